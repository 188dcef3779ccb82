// Replacement for the outside SolveIT2 library's SolveListBox, written from its callers in this program.
using System.Drawing;
using System.Windows.Forms;

namespace SolveIT2.SolveControls
{
    /// <summary>
    /// When owner drawn, shows each ISolveListItem as its Text in bold over its SubText, on its
    /// Colour when it is an ISolveViewItem. Other objects show their ToString().
    /// </summary>
    public class SolveListBox : ListBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object item = Items[e.Index];
                ISolveViewItem view = item as ISolveViewItem;
                if (view != null && (e.State & DrawItemState.Selected) == 0)
                {
                    using (Brush back = new SolidBrush(view.Colour))
                    {
                        e.Graphics.FillRectangle(back, e.Bounds);
                    }
                }
                ISolveListItem list = item as ISolveListItem;
                using (Brush fore = new SolidBrush(e.ForeColor))
                {
                    if (list == null)
                    {
                        e.Graphics.DrawString(item.ToString(), e.Font, fore, e.Bounds);
                    }
                    else
                    {
                        using (Font bold = new Font(e.Font, FontStyle.Bold))
                        {
                            e.Graphics.DrawString(list.Text, bold, fore, e.Bounds.X, e.Bounds.Y);
                            RectangleF sub = new RectangleF(e.Bounds.X, e.Bounds.Y + bold.Height, e.Bounds.Width, e.Bounds.Height - bold.Height);
                            e.Graphics.DrawString(list.SubText, e.Font, fore, sub);
                        }
                    }
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
