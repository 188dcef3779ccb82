// Replacement for the outside SolveIT2 library's SolveToolStrip, written from its callers in this program.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolveIT2.SolveControls
{
    /// <summary>
    /// A vertical menu of TabStripButtons of which one, the selected tab, is shown checked.
    /// </summary>
    public class SolveToolStrip : ToolStrip
    {
        private TabStripButton selectedTab;
        private ToolStripRenderMode renderStyle = ToolStripRenderMode.ManagerRenderMode;

        public SolveToolStrip()
        {
            LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
        }

        /// <summary>
        /// Set by the designer; the vertical layout already keeps the buttons' text upright.
        /// </summary>
        public bool FlipButtons { get; set; }

        /// <summary>
        /// Set by the designer; the renderer draws the same either way.
        /// </summary>
        public bool UseVisualStyles { get; set; }

        /// <summary>
        /// Professional draws the tabs with TabRenderer, so a selected tab gets its own font and colour.
        /// </summary>
        public ToolStripRenderMode RenderStyle
        {
            get { return renderStyle; }
            set
            {
                renderStyle = value;
                if (value == ToolStripRenderMode.Professional)
                    Renderer = new TabRenderer();
                else
                    RenderMode = value;
            }
        }

        public TabStripButton SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (selectedTab != null)
                    selectedTab.IsSelected = false;
                selectedTab = value;
                if (selectedTab != null)
                    selectedTab.IsSelected = true;
            }
        }

        // Lays the tabs out before a dialog shown from the form's Load paints over them (mono).
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            PerformLayout();
        }

        private class TabRenderer : ToolStripProfessionalRenderer
        {
            // The strip's own BackColor instead of the professional gradient.
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                using (SolidBrush back = new SolidBrush(e.BackColor))
                {
                    e.Graphics.FillRectangle(back, e.AffectedBounds);
                }
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                TabStripButton tab = e.Item as TabStripButton;
                if (tab != null)
                {
                    if (tab.IsSelected)
                    {
                        if (tab.SelectedFont != null)
                            e.TextFont = tab.SelectedFont;
                        e.TextColor = tab.SelectedTextColor;
                    }
                    else if (tab.Selected)
                    {
                        e.TextColor = tab.HotTextColor;
                    }
                }
                base.OnRenderItemText(e);
            }
        }
    }
}
