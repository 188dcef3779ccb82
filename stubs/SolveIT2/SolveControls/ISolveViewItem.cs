// Replacement for the outside SolveIT2 library's ISolveViewItem, written from its callers in this program.
using System.Drawing;

namespace SolveIT2.SolveControls
{
    /// <summary>
    /// A list item that also carries the colour it is shown in (Item: products and services).
    /// </summary>
    public interface ISolveViewItem : ISolveListItem
    {
        Color Colour { get; }
    }
}
