/*
 * Edits a single Appointment held in a private field. LoadAppointment copies that object into the
 * pickers, combos, client control and comment box, and reading the Appointment property writes the
 * on-screen values back into the same object. The start and finish pickers and the Less and More
 * buttons change the held appointment's times as they move, and UpdateTimeFields redraws the
 * pickers and the length text. The Load handler fills the status and staff lists and leaves the
 * control disabled until an appointment is loaded. Valid checks the fields before the caller uses
 * the result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelreTro;
using BelreTro.Objects;
using SolveIT2.Utilities;

namespace BelreTro.Controls
{
    public partial class AppointmentControl : UserControl
    {
        /// <summary>
        /// The appointment being edited; the time handlers and buttons read and change it directly,
        /// so they rely on one being loaded.
        /// </summary>
        private Appointment appointment;

        /// <summary>
        /// Raised with the new checked state whenever the Predict Length box changes, including
        /// when the PredictLength setter changes it.
        /// </summary>
        public event PredictLengthClickEventHandler PredictLengthClick;
        public delegate void PredictLengthClickEventHandler(object sender, bool isChecked);

        public AppointmentControl()
        {
            InitializeComponent();
        }

        public bool PredictLength
        {
            get { return chkPredictLength.Checked;}
            set { chkPredictLength.Checked = value; }
        }

        /// <summary>
        /// Length in minutes: setting it moves Finish to Start plus the value, so a 9:00 start with
        /// 45 gives a 9:45 finish. It reads as 0 and ignores sets while no appointment is loaded.
        /// </summary>
        public double Length
        {
            get 
            {
                if (appointment == null) return 0;
                return appointment.Length.TotalMinutes; 
            }
            set
            {
                if (appointment != null)
                {
                    appointment.Finish = appointment.Start.AddMinutes(value);
                    UpdateTimeFields();
                }
            }
        }

        public String ClientName
        {
            get { return clcClient.ClientText; }
        }

        /// <summary>
        /// Take the information from the controls on screen, and create an Appointment object.
        /// </summary>
        public Appointment Appointment
        {
            get { return CommitAppointment(); }
            set { LoadAppointment(value); }
        }

        /// <summary>
        /// Rebuilds Start and Finish from the day in dtpDate plus each picker's time of day, so a
        /// start picker showing 10:30 gives 10:30 on the picked day.
        /// </summary>
        private Appointment CommitAppointment()
        {
            if (appointment == null) return null;
            appointment.Start = dtpDate.Value.Date.Add(dtpStart.Value.TimeOfDay);
            appointment.Finish = dtpDate.Value.Date.Add(dtpFinish.Value.TimeOfDay);
            appointment.Status = (AppointmentStatus)cmbStatus.SelectedIndex;
            appointment.Staff = (Staff)cmbStaff.SelectedItem;
            appointment.Client = clcClient.Client; 
            appointment.Comments = txtComments.Text;

            return appointment;
        }

        private void LoadAppointment(Appointment appointment)
        {
            this.appointment = appointment;
            if (appointment != null)
            {
                // Treats the enum value as the list index, which relies on the Load handler having
                // filled the list in enum order first.
                cmbStatus.SelectedIndex = (int)appointment.Status;
                cmbStaff.SelectedItem = appointment.Staff;
                clcClient.Client = appointment.Client;
                txtComments.Text = appointment.Comments;
                dtpDate.Value = appointment.Start.Date;
                UpdateTimeFields();
                this.Enabled = true;
                
            }
            else
            {
                // With no appointment the fields are blanked and the control is disabled until one
                // is loaded.
                dtpDate.Value = DateTime.Now;
                clcClient.Client = null;
                cmbStaff.SelectedItem = null;
                cmbStatus.SelectedItem = null;
                txtComments.Text = "";
                this.Enabled = false;
                
            }
        }

        /// <summary>
        /// Collects every failing check so all problems appear together in one error box; returns
        /// false after showing it, or true when nothing failed.
        /// </summary>
        public Boolean Valid()
        {
            //An Appointment must have at least one client 
            //an Appointment must have a staff member allocated to it
            List<String> messages = new List<string>();
            if (cmbStaff.SelectedItem == null)
            {
                messages.Add("Please assign a staff member to this appointment.");
            }

            if (cmbStatus.SelectedItem == null)
            {
                messages.Add("Please set the appointment status.");
            }

            // Only times of day are compared, so an equal or earlier finish fails, including one
            // that would run past midnight.
            if (dtpFinish.Value.TimeOfDay <= dtpStart.Value.TimeOfDay)
            {
                messages.Add("You cannot create an appointment of 0 mins length");
            }

            if (clcClient.Client == null)
            {
                messages.Add("Please select a client for this appointment");
            }

            if (messages.Count > 0)
            {
                MessageBox.Show(String.Join("\n",messages.ToArray()),"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Setting dtpStart raises dtpStart_ValueChanged, which moves dtpFinish by the current
        /// length, and setting dtpFinish raises its own handler. The length text is written last,
        /// so this " mins" format replaces the handler's text.
        /// </summary>
        private void UpdateTimeFields()
        {
            TimeSpan span = appointment.Finish.Subtract(appointment.Start);
            dtpStart.Value = appointment.Start;
            dtpFinish.Value = appointment.Finish;
            txtLength.Text = span.TotalMinutes.ToString("0") + " mins";
        }

        private void AppointmentControl_Load(object sender, EventArgs e)
        {
            //Load combo boxes with statuses and active users
            cmbStatus.Items.Clear();
            foreach (AppointmentStatus status in Enum.GetValues(typeof(AppointmentStatus)))
            {
                cmbStatus.Items.Add(status.ToString().SpaceOutCapitals());
            }

            // The control starts disabled; LoadAppointment enables it once an appointment is set.
            LoadStaff();
            this.Enabled = false;
        }

        /// <summary>
        /// Fills the staff list with the active users. The Appointments screen calls it again on
        /// each reload, so staff added since are offered.
        /// </summary>
        public void LoadStaff()
        {
            // If the user list comes back null, the existing staff items are kept rather than
            // cleared.
            Staff[] users = Program.LoadActiveUsers();
            if (users != null)
            {
                cmbStaff.Items.Clear();
                foreach (Staff staff in users)
                {
                    cmbStaff.Items.Add(staff);
                }
            }
        }

        /// <summary>
        /// Keeps the length fixed when the start moves. The span is taken before Start is updated,
        /// so 9:00 to 9:30 moved to 9:15 becomes 9:15 to 9:45. Setting dtpFinish raises its
        /// handler, which stores the new Finish.
        /// </summary>
        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            TimeSpan span = appointment.Finish - appointment.Start;

            dtpFinish.Value = dtpStart.Value.Add(span);

            appointment.Start = dtpStart.Value;
        }

        /// <summary>
        /// A finish earlier than the start is pulled back to the start. That reassignment raises
        /// this handler again, which then passes the check and stores the finish. The length is
        /// rounded to whole minutes.
        /// </summary>
        private void dtpFinish_ValueChanged(object sender, EventArgs e)
        {
            //set to valid range if they han entered outside the range.
            if (dtpFinish.Value < dtpStart.Value) dtpFinish.Value = dtpStart.Value;
            appointment.Finish = dtpFinish.Value;

            TimeSpan span = dtpFinish.Value - dtpStart.Value;
            txtLength.Text = Math.Round(span.TotalMinutes, 0).ToString() + "mins";
        }

        private void btnLess_Click(object sender, EventArgs e)
        {
            TimeSpan span;
            span = appointment.Finish.Subtract(appointment.Start);


            // Shortens by 5 minutes only while the length is over 5, so 7 minutes becomes 2 and
            // exactly 5 is left unchanged.
            if (span.TotalMinutes > 5)
            {
                appointment.Finish = appointment.Finish.AddMinutes(-5);
                UpdateTimeFields();
            }
        }

        private void btnMore_Click(object sender, EventArgs e)
        {
            // No upper limit is applied here; each click adds 5 minutes to the finish.
            appointment.Finish = appointment.Finish.AddMinutes(5);
            UpdateTimeFields();
        }

        private void chkPredictLength_CheckedChanged(object sender, EventArgs e)
        {
            if (PredictLengthClick != null)
            {
                PredictLengthClick.Invoke(this, chkPredictLength.Checked);
            }
        }

        public void SetFocusToFirstname()
        {
            // Makes the client control the active child before asking it to focus its first-name
            // box.
            this.ActiveControl = clcClient;
            clcClient.SetFocusToFirstname();
        }

        public Control GetFirstnameTextbox()
        {
            return clcClient.GetFirstnameTextbox();
        }
    }
}
