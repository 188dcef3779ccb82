// Replacement for the outside SolveIT2 library's SolveScreen, written from its callers in this program.
using System.Drawing;
using System.Windows.Forms;

namespace SolveIT2.SolveControls
{
    /// <summary>
    /// A screen of the main window. The title is drawn in the band at the top that the screens
    /// leave free (their controls start at y=70).
    /// </summary>
    public class SolveScreen : UserControl
    {
        private string title = "";

        public string Title
        {
            get { return title; }
            set { title = value; Invalidate(); }
        }

        /// <summary>
        /// Called by the main window while the screen is still hidden, before it is shown.
        /// </summary>
        public virtual void BeforeReload()
        {
        }

        /// <summary>
        /// Called by the main window each time the screen is shown: refills it from the database.
        /// </summary>
        public virtual void Reload()
        {
        }

        // the size the screens' designers lay out against when they set none (5 free at right and bottom)
        protected override Size DefaultSize
        {
            get { return new Size(788, 588); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font font = new Font(Font.FontFamily, 20F, FontStyle.Bold))
            {
                e.Graphics.DrawString(title, font, Brushes.SteelBlue, 10, 20);
            }
        }
    }
}
