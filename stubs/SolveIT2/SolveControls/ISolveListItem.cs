// Replacement for the outside SolveIT2 library's ISolveListItem, written from its callers in this program.
namespace SolveIT2.SolveControls
{
    /// <summary>
    /// A row shown in a SolveListBox: a main line and the lines under it.
    /// </summary>
    public interface ISolveListItem
    {
        string Text { get; }
        string SubText { get; }
    }
}
