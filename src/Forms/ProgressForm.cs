using System.Drawing;
using System.Windows.Forms;

namespace BelreTro.Forms
{
    /// <summary>
    /// Shows a task and how far it has got. It is shown before any message loop runs, so each
    /// new value lets the pending paints through.
    /// </summary>
    public class ProgressForm : Form
    {
        private Label lblTask;
        private ProgressBar prgProgress;

        public ProgressForm(string task, int max)
        {
            lblTask = new Label();
            lblTask.Location = new Point(12, 12);
            lblTask.Size = new Size(336, 20);
            lblTask.Text = task;

            prgProgress = new ProgressBar();
            prgProgress.Location = new Point(12, 38);
            prgProgress.Size = new Size(336, 23);
            prgProgress.Maximum = max;

            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(360, 73);
            Controls.Add(lblTask);
            Controls.Add(prgProgress);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = task;
        }

        public int Value
        {
            get { return prgProgress.Value; }
            set
            {
                prgProgress.Value = value;
                Application.DoEvents();
            }
        }
    }
}
