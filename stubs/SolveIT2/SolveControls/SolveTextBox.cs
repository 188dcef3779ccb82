// Replacement for the outside SolveIT2 library's SolveTextBox, written from its callers in this program.
using System.Windows.Forms;

namespace SolveIT2.SolveControls
{
    public class SolveTextBox : TextBox
    {
        // mono's text box shows its own edit menu rather than a given strip
        public override ContextMenuStrip ContextMenuStrip
        {
            get { return base.ContextMenuStrip; }
            set
            {
                base.ContextMenuStrip = value;
                ContextMenu = null;
            }
        }
    }
}
