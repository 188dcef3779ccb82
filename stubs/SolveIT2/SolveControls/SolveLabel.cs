// Replacement for the outside SolveIT2 library's SolveLabel, written from its callers in this program.
using System.Windows.Forms;

namespace SolveIT2.SolveControls
{
    public class SolveLabel : Label
    {
    }
}
