// Replacement for the outside SolveIT2 library's TrialForm, written from its callers in this program.
using System;
using System.Drawing;
using System.Windows.Forms;
using SolveIT2.Objects;

namespace SolveIT2.Forms
{
    /// <summary>
    /// Says the program is unregistered. Continue (DialogResult.OK) is offered only while the
    /// trial lasts; afterwards the dialog can only be closed.
    /// </summary>
    public class TrialForm : Form
    {
        public const int TrialDays = 30;

        /// <summary>
        /// Days of the trial left on the given day: 30 on the registration's date, 0 from day 30 on.
        /// </summary>
        public static int DaysLeft(Registration reg, DateTime today)
        {
            int left = (reg.Date.Date.AddDays(TrialDays) - today.Date).Days;
            return Math.Max(0, Math.Min(TrialDays, left));
        }

        public TrialForm(Registration reg)
        {
            int left = DaysLeft(reg, DateTime.Now);
            Text = "Unregistered";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 130);

            Label label = new Label();
            label.Location = new Point(12, 12);
            label.Size = new Size(336, 60);
            label.Text = left > 0
                ? "This program is not registered. The trial ends in " + left + " day(s)."
                : "This program is not registered and the trial has ended.";
            Controls.Add(label);

            Button btnContinue = new Button();
            btnContinue.Text = "Continue";
            btnContinue.Location = new Point(192, 90);
            btnContinue.Enabled = left > 0;
            btnContinue.DialogResult = DialogResult.OK;
            Controls.Add(btnContinue);

            Button btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.Location = new Point(273, 90);
            btnClose.DialogResult = DialogResult.Cancel;
            Controls.Add(btnClose);

            AcceptButton = left > 0 ? btnContinue : btnClose;
            CancelButton = btnClose;
        }
    }
}
