// Replacement for the outside SolveIT2 library's SolveComboBox, written from its callers in this program.
using System.Windows.Forms;

namespace SolveIT2.SolveControls
{
    public class SolveComboBox : ComboBox
    {
    }
}
