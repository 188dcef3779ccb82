// Replacement for the outside SolveIT2 library's TabStripButton, written from its callers in this program.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolveIT2.SolveControls
{
    /// <summary>
    /// A tab of a SolveToolStrip: clicking it makes it the strip's selected tab.
    /// </summary>
    public class TabStripButton : ToolStripButton
    {
        private bool isSelected;

        public Color HotTextColor { get; set; } = SystemColors.ControlText;
        public Color SelectedTextColor { get; set; } = SystemColors.ControlText;
        public Font SelectedFont { get; set; }

        /// <summary>
        /// A selected tab is shown checked.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                Checked = value;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            SolveToolStrip strip = Owner as SolveToolStrip;
            if (strip != null)
                strip.SelectedTab = this;
            base.OnClick(e);
        }
    }
}
