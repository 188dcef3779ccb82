/*
 * Shows a task's name in both the caption and a label, above a bar that runs from zero to the
 * given maximum.
 */
using System.Windows.Forms;
using SolveIT2.SolveControls;

namespace BelreTro.Forms
{
    /// <summary>
    /// Shows a task and how far it has got. It is shown before any message loop runs, so each
    /// new value lets the pending paints through.
    /// </summary>
    public class ProgressForm : SolveForm
    {
        #region designer
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private SolveLabel lblTask;
        private ProgressBar prgProgress;

        private void InitializeComponent()
        {
            this.lblTask = new SolveIT2.SolveControls.SolveLabel();
            this.prgProgress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblTask
            // 
            this.lblTask.Location = new System.Drawing.Point(12, 12);
            this.lblTask.Name = "lblTask";
            this.lblTask.Size = new System.Drawing.Size(336, 20);
            this.lblTask.TabIndex = 0;
            // 
            // prgProgress
            // 
            this.prgProgress.Location = new System.Drawing.Point(12, 38);
            this.prgProgress.Name = "prgProgress";
            this.prgProgress.Size = new System.Drawing.Size(336, 23);
            this.prgProgress.TabIndex = 1;
            // 
            // ProgressForm
            // 
            this.ClientSize = new System.Drawing.Size(360, 73);
            this.Controls.Add(this.lblTask);
            this.Controls.Add(this.prgProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion

        public ProgressForm(string task, int max)
        {
            InitializeComponent();

            lblTask.Text = task;
            prgProgress.Maximum = max;
            Text = task;
        }

        public int Value
        {
            get { return prgProgress.Value; }
            set
            {
                // ProgressBar throws for a value below its Minimum, zero here, or above max, so
                // callers must stay in that range.
                prgProgress.Value = value;
                // DoEvents handles every waiting window message, so input and other events can
                // also run at this point.
                Application.DoEvents();
            }
        }
    }
}
