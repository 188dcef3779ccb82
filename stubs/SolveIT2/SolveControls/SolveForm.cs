// Replacement for the outside SolveIT2 library's SolveForm, written from its callers in this program.
using System.Windows.Forms;

namespace SolveIT2.SolveControls
{
    /// <summary>
    /// Base of the program's dialogs; they set everything they need in their designers.
    /// </summary>
    public class SolveForm : Form
    {
    }
}
