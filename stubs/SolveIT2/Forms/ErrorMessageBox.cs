// Replacement for the outside SolveIT2 library's ErrorMessageBox, written from its callers in this program.
using System.Windows.Forms;

namespace SolveIT2.Forms
{
    public static class ErrorMessageBox
    {
        public static DialogResult Show(string message)
        {
            return MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
