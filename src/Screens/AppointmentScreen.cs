/*
 * Lists the appointments of the day picked in the date box, sorted with Appointment.Compare, in a
 * read-only grid. Choosing a row hands its Appointment to the editing control, and changing the
 * day clears the control, reloads its staff and refills the grid. New puts a fresh appointment in
 * the control. Save and Finish both need the control's Valid check, then store the appointment
 * with its client set on its invoice; only Save refills the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolveIT2.SolveControls;
using SolveIT2.SolveControls.Solve_iGrid;
using TenTec.Windows.iGridLib;
using BelreTro.Controls;
using BelreTro.Objects;

namespace BelreTro.Screens
{
    /// <summary>
    /// The day's appointments in start order; the chosen one is edited in the control below and
    /// saved, or finished at the point of sale.
    /// </summary>
    public class AppointmentScreen : SolveScreen
    {
        #region designer
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DateTimePicker dtpDay;
        private Solve_iGrid igrAppointments;
        private AppointmentControl aptAppointment;
        private SolveButton btnNew;
        private SolveButton btnSave;
        private SolveButton btnFinish;

        private void InitializeComponent()
        {
            this.dtpDay = new DateTimePicker();
            this.igrAppointments = new Solve_iGrid("aQAgAE0AZABvAGkAVgBXAE8ALgBsAFQATQBuAGUAbwBsAHQAMAAzAHQAbABuAEcASgBWAGkAZAA5AEQATQB5AGEAcgBzAHkATgBTADkASgB2ADYAdAAgADcASQByADAAZABUADIAbABhADkAIABhADkAUAB0ACAAQQBiADEAZQBpAEwAMQAuAHUAMAB5AHMAMAAgADYAMAAuAHoAdABhAA==");
            this.aptAppointment = new AppointmentControl();
            this.btnNew = new SolveButton();
            this.btnSave = new SolveButton();
            this.btnFinish = new SolveButton();
            this.SuspendLayout();
            // 
            // dtpDay
            // 
            this.dtpDay.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.dtpDay.Location = new Point(13, 73);
            this.dtpDay.Name = "dtpDay";
            this.dtpDay.Size = new Size(250, 24);
            this.dtpDay.TabIndex = 0;
            this.dtpDay.ValueChanged += new EventHandler(this.dtpDay_ValueChanged);
            // 
            // igrAppointments
            // 
            this.igrAppointments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.igrAppointments.Appearance = iGControlPaintAppearance.Flat;
            this.igrAppointments.AutoResizeCols = true;
            this.igrAppointments.BorderStyle = iGBorderStyle.Flat;
            this.igrAppointments.Cols.AddRange(new iGColPattern[] {
                new iGColPattern { Key = "Start", Text = "Start", Width = 60, CellStyle = new iGCellStyle { FormatString = @"{0:hh\:mm}" } },
                new iGColPattern { Key = "Finish", Text = "Finish", Width = 60, CellStyle = new iGCellStyle { FormatString = @"{0:hh\:mm}" } },
                new iGColPattern { Key = "Length", Text = "Length", Width = 70, CellStyle = new iGCellStyle { FormatString = "{0} mins" } },
                new iGColPattern { Key = "FirstName", Text = "First Name", Width = 100 },
                new iGColPattern { Key = "LastName", Text = "Last Name", Width = 100 },
                new iGColPattern { Key = "Staff", Text = "Staff", Width = 80 },
                new iGColPattern { Key = "Status", Text = "Status", Width = 100 },
                new iGColPattern { Key = "Comments", Text = "Comments", Width = 150 }});
            this.igrAppointments.FocusRect = false;
            this.igrAppointments.Font = new Font("Microsoft Sans Serif", 10F);
            this.igrAppointments.Header.Height = 22;
            this.igrAppointments.Location = new Point(13, 103);
            this.igrAppointments.Name = "igrAppointments";
            this.igrAppointments.ReadOnly = true;
            this.igrAppointments.RowMode = true;
            this.igrAppointments.Size = new Size(680, 365);
            this.igrAppointments.TabIndex = 1;
            this.igrAppointments.CurRowChanged += new EventHandler(this.igrAppointments_CurRowChanged);
            this.aptAppointment.Load += new EventHandler(this.igrAppointments_CurRowChanged);
            // 
            // aptAppointment
            // 
            this.aptAppointment.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.aptAppointment.Location = new Point(13, 476);
            this.aptAppointment.Name = "aptAppointment";
            this.aptAppointment.Size = new Size(740, 160);
            this.aptAppointment.TabIndex = 2;
            this.aptAppointment.PredictLengthClick += new AppointmentControl.PredictLengthClickEventHandler(this.aptAppointment_PredictLengthClick);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnNew.BackColor = Color.White;
            this.btnNew.Location = new Point(699, 103);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(80, 60);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "New";
            this.btnNew.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.BackColor = Color.White;
            this.btnSave.Location = new Point(699, 169);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(80, 60);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFinish.BackColor = Color.White;
            this.btnFinish.Location = new Point(699, 235);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new Size(80, 60);
            this.btnFinish.TabIndex = 5;
            this.btnFinish.Text = "Finish";
            this.btnFinish.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.Click += new EventHandler(this.btnFinish_Click);
            // 
            // AppointmentScreen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dtpDay);
            this.Controls.Add(this.igrAppointments);
            this.Controls.Add(this.aptAppointment);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnFinish);
            this.Name = "AppointmentScreen";
            this.Size = new Size(788, 648);
            this.Title = "Appointments";
            this.ResumeLayout(false);
        }
        #endregion

        public AppointmentScreen()
        {
            InitializeComponent();
        }

        public override void BeforeReload()
        {
            // Clears the control before the grid is refilled, so it does not keep an appointment
            // from the previous day.
            aptAppointment.Appointment = null;
            aptAppointment.LoadStaff();
        }

        public override void Reload()
        {
            Appointment[] appointments = Program.LoadAppointments(dtpDay.Value);
            Array.Sort(appointments, Appointment.Compare);
            igrAppointments.FillRows(appointments);
        }

        private void dtpDay_ValueChanged(object sender, EventArgs e)
        {
            BeforeReload();
            Reload();
        }

        private void igrAppointments_CurRowChanged(object sender, EventArgs e)
        {
            // the control fills its lists when it loads, and its Load brings the chosen row in
            if (aptAppointment.Created && igrAppointments.SelectedRows.Count > 0)
            {
                // The row's Tag is cast to an Appointment, and the control then edits that same
                // object.
                aptAppointment.Appointment = (Appointment)igrAppointments.SelectedRows[0].Tag;
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // starts at the chosen day's opening time, with no length yet
            Appointment appointment = new Appointment();
            // Only the time of day comes from the opening hours: a day picked at 15:20 whose
            // opening time is 09:00 gives a start of 09:00 on that day.
            appointment.Start = dtpDay.Value.Date.Add(BusinessHours.ForDate(dtpDay.Value).Start.TimeOfDay);
            aptAppointment.Appointment = appointment;
            aptAppointment.SetFocusToFirstname();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (aptAppointment.Valid())
            {
                Save(aptAppointment.Appointment);
                Reload();
            }
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            if (aptAppointment.Valid())
            {
                Appointment appointment = aptAppointment.Appointment;
                // Called before Save, so the save comes after whatever this does to the
                // appointment.
                Program.FinishAppointment(appointment);
                Save(appointment);
            }
        }

        // the client and the invoice are saved with it
        private static void Save(Appointment appointment)
        {
            appointment.Invoice.Client = appointment.Client;
            appointment.Save();
        }

        private void aptAppointment_PredictLengthClick(object sender, bool isChecked)
        {
            Appointment appointment = aptAppointment.Appointment;
            // Acts only when the box is ticked and the invoice has a length above zero; unticking,
            // or a zero length, leaves the control's length as it is.
            if (isChecked && appointment != null && appointment.Invoice.Length > 0)
            {
                aptAppointment.Length = appointment.Invoice.Length;
            }
        }
    }
}
