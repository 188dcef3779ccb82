// Tests of the Appointments screen's jobs and the appointment rules they rest on.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelreTro.Controls;
using BelreTro.Objects;
using BelreTro.Screens;
using SolveIT2.SolveControls.Solve_iGrid;
using Xunit;

using static BelreTro.Tests.Ui;

namespace BelreTro.Tests
{
    /// <summary>
    /// Every test but StatusChangesStampTheirTimes calls TestDatabase.ConnectProgram first.
    /// StatusChangesStampTheirTimes works only on unsaved Appointment objects and so needs no
    /// connection.
    /// </summary>
    public class AppointmentTests
    {
        /// <summary>
        /// Saves a staff member whose first name "Sam" is read back from the grid's Staff column.
        /// NewAndSaveBooksTheClientAtOpeningTime expects this staff member at index 0 of cmbStaff,
        /// because it asserts that index 0 gives this staff member's Id.
        /// </summary>
        private static Staff NewStaff()
        {
            Staff staff = new Staff();
            staff.Username = "sam";
            staff.ContactDetails = new ContactDetails();
            staff.ContactDetails.FirstName = "Sam";
            staff.Save();
            return staff;
        }

        /// <summary>
        /// Saves a 30-minute appointment for a new client named "Ann". The tests later find such a
        /// booking by typing its start hour into the grid search, as with "14" for the booking at
        /// 14:00.
        /// </summary>
        private static Appointment Book(Staff staff, DateTime start)
        {
            Appointment appointment = new Appointment();
            appointment.Client = new Client();
            appointment.Client.ContactDetails.FirstName = "Ann";
            appointment.Staff = staff;
            appointment.Start = start;
            appointment.Finish = start.AddMinutes(30);
            appointment.Save();
            return appointment;
        }

        // runs the action, closing the message box it shows; returns the box's strings
        private static string CloseMessage(Action action)
        {
            // Collects the text of every modal form the timer closes; it stays empty if no modal
            // form opened while the action ran.
            string text = "";
            // The Windows Forms Timer ticks through the UI thread's message loop. It therefore
            // still fires while a message box's own modal loop runs inside action(), and closing
            // the box lets the blocked action return.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                // ToList copies the matching forms before any is closed. Closing a form removes it
                // from Application.OpenForms, and changing that collection while enumerating it
                // would throw.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Reflection reads every private instance string field of the box's type and
                    // joins them with newlines. The result holds the message among any other
                    // strings, which is why the test checks it with Contains rather than equality.
                    text += string.Join("\n", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
                    box.Close();
                }
            };
            timer.Start();
            action();
            // Stopping right after the action keeps the timer from closing forms that later code
            // opens.
            timer.Stop();
            return text;
        }

        [Fact]
        public void ListShowsTheChosenDayInStartOrder()
        {
            TestDatabase.ConnectProgram();
            Staff staff = NewStaff();
            // The bookings are saved after the screen is already open, so the test reloads the
            // screen before it reads the grid.
            AppointmentScreen screen = ShowScreen<AppointmentScreen>();
            Appointment late = Book(staff, DateTime.Today.AddHours(14));
            Appointment early = Book(staff, DateTime.Today.AddHours(10));
            Appointment tomorrow = Book(staff, DateTime.Today.AddDays(1).AddHours(9));

            // chosen again, the screen shows what was booked meanwhile
            screen.BeforeReload();
            screen.Reload();
            Solve_iGrid grid = Find<Solve_iGrid>(screen, "igrAppointments");
            // Rows follow start time, not save order. The 14:00 booking was saved before the 10:00
            // one, yet the 10:00 one comes first, and tomorrow's 09:00 booking is left out of
            // today's list.
            Assert.Equal(new int?[] { early.Id, late.Id }, grid.Rows.Select(r => ((Appointment)r.Tag).Id));
            // The Start cell holds only the time of day, as a TimeSpan, not the full DateTime.
            Assert.Equal(TimeSpan.FromHours(10), grid.Cells[0, "Start"].Value);
            Assert.Equal("Ann", grid.Cells[0, "FirstName"].Value);
            Assert.Equal("Sam", grid.Cells[0, "Staff"].Value);

            // Setting the day picker alone refreshes the grid; no Reload call is needed.
            Find<DateTimePicker>(screen, "dtpDay").Value = DateTime.Today.AddDays(1);
            Assert.Equal(tomorrow.Id, ((Appointment)grid.Rows.Single().Tag).Id);
            // a day with none leaves nothing in the editor
            Find<DateTimePicker>(screen, "dtpDay").Value = DateTime.Today.AddDays(2);
            // The editor's Appointment being null shows that no appointment is left loaded from
            // the previous day.
            Assert.Null(Find<AppointmentControl>(screen, "aptAppointment").Appointment);
        }

        [Fact]
        public void NewAndSaveBooksTheClientAtOpeningTime()
        {
            TestDatabase.ConnectProgram();
            Staff staff = NewStaff();
            AppointmentScreen screen = ShowScreen<AppointmentScreen>();
            DateTime day = DateTime.Today.AddDays(3);
            // A day three days ahead is used, and the test later loads that day to find the single
            // new booking.
            Find<DateTimePicker>(screen, "dtpDay").Value = day;

            Click(screen, "btnNew");
            Find<TextBox>(screen, "txtFirstName").Text = "Zoe";
            Find<TextBox>(screen, "txtLastName").Text = "Ng";
            Find<TextBox>(screen, "txtPhone").Text = "5551234";
            Find<ComboBox>(screen, "cmbStaff").SelectedIndex = 0;
            Click(screen, "btnMore");
            Click(screen, "btnSave");

            Appointment saved = Program.LoadAppointments(day).Single();
            // The new booking starts at the day's opening time from BusinessHours.ForDate. For
            // example, if that day opens at 09:00, Start is that date plus 09:00.
            Assert.Equal(day.Add(BusinessHours.ForDate(day).Start.TimeOfDay), saved.Start);
            // The new appointment is expected to take the 5-minute default length.
            Assert.Equal(5, saved.Length.TotalMinutes);
            Assert.Equal(staff.Id, saved.Staff.Id);
            Assert.Equal("Zoe", saved.Client.ContactDetails.FirstName);
            // The invoice saved with the appointment belongs to the same client that was entered
            // on the screen.
            Assert.Equal(saved.Client.Id, saved.Invoice.Client.Id);
            // the Clients screen lists the client's appointments
            Assert.Equal(saved.Id, Program.LoadAppointments(saved.Client).Single().Id);
            // After the save, the grid shows the new booking on the chosen day without a manual
            // reload.
            Assert.Single(Find<Solve_iGrid>(screen, "igrAppointments").Rows);
        }

        [Fact]
        public void SelectedAppointmentIsEditedAndSaved()
        {
            TestDatabase.ConnectProgram();
            Staff staff = NewStaff();
            Book(staff, DateTime.Today.AddHours(10));
            Appointment second = Book(staff, DateTime.Today.AddHours(14));
            AppointmentScreen screen = ShowScreen<AppointmentScreen>();

            // Typing "14" selects the 14:00 booking. Selecting it fills cmbStaff and txtFirstName
            // with that booking's staff and client, as the next two assertions check.
            Find<Solve_iGrid>(screen, "igrAppointments").SearchAsType.SearchText = "14";
            Assert.Equal(staff.Id, ((Staff)Find<ComboBox>(screen, "cmbStaff").SelectedItem).Id);
            Assert.Equal("Ann", Find<TextBox>(screen, "txtFirstName").Text);
            Find<TextBox>(screen, "txtComments").Text = "Cut";
            // The enum value is used as the combo index, so this test expects cmbStatus to list
            // the statuses in enum order.
            Find<ComboBox>(screen, "cmbStatus").SelectedIndex = (int)AppointmentStatus.Confirmed;
            Click(screen, "btnSave");

            Appointment[] day = Program.LoadAppointments(DateTime.Today);
            // The save updates the selected booking rather than adding one. The day still holds
            // two bookings, and the edited one keeps its start.
            Assert.Equal(2, day.Length);
            Appointment saved = day.Single(a => a.Id == second.Id);
            Assert.Equal("Cut", saved.Comments);
            Assert.Equal(AppointmentStatus.Confirmed, saved.Status);
            Assert.Equal(second.Start, saved.Start);
        }

        [Fact]
        public void FinishSendsTheAppointmentToThePointOfSale()
        {
            TestDatabase.ConnectProgram();
            Staff staff = NewStaff();
            Appointment booked = Book(staff, DateTime.Today.AddHours(10));
            MainForm mainForm = new MainForm();
            // Program keeps its main form in a private static field named mainForm. The test sets
            // it by reflection so that finishing has a form on which to place the
            // PointOfSaleScreen.
            typeof(Program).GetField("mainForm", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, mainForm);
            AppointmentScreen screen = ShowScreen<AppointmentScreen>();

            Find<Solve_iGrid>(screen, "igrAppointments").SearchAsType.SearchText = "10";
            // Finishing sets the selected booking to FinishedUnpaid and stamps ActualFinish. It
            // also adds a PointOfSaleScreen that holds the booking to the main form's controls.
            Click(screen, "btnFinish");

            Appointment saved = Program.LoadAppointments(DateTime.Today).Single();
            Assert.Equal(AppointmentStatus.FinishedUnpaid, saved.Status);
            Assert.NotNull(saved.ActualFinish);
            PointOfSaleScreen pos = mainForm.Controls.OfType<PointOfSaleScreen>().Single();
            Assert.Equal(booked.Id, pos.Appointment.Id);

            // a paid appointment stays paid
            pos.Appointment.Status = AppointmentStatus.FinishedPaid;
            // FinishAppointment leaves a FinishedPaid status as it is instead of moving it back to
            // FinishedUnpaid.
            Program.FinishAppointment(pos.Appointment);
            Assert.Equal(AppointmentStatus.FinishedPaid, pos.Appointment.Status);
        }

        [Fact]
        public void SaveListsWhatIsMissingAndSavesNothing()
        {
            TestDatabase.ConnectProgram();
            AppointmentScreen screen = ShowScreen<AppointmentScreen>();
            Click(screen, "btnNew");
            // Index -1 clears the status choice, so the status check fails along with the others.
            Find<ComboBox>(screen, "cmbStatus").SelectedIndex = -1;

            // All four messages come from one save attempt. This shows that every failed check is
            // gathered into a single message, and the final assertion shows that nothing was
            // saved.
            string message = CloseMessage(() => Click(screen, "btnSave"));
            Assert.Contains("Please assign a staff member to this appointment.", message);
            Assert.Contains("Please set the appointment status.", message);
            Assert.Contains("You cannot create an appointment of 0 mins length", message);
            Assert.Contains("Please select a client for this appointment", message);
            Assert.Empty(Program.LoadAppointments(DateTime.Today));
        }

        [Fact]
        public void PredictLengthTakesTheInvoiceLengthAboveZero()
        {
            TestDatabase.ConnectProgram();
            AppointmentScreen screen = ShowScreen<AppointmentScreen>();
            Click(screen, "btnNew");
            AppointmentControl control = Find<AppointmentControl>(screen, "aptAppointment");
            // The length is in minutes and is set to a known value that the first prediction must
            // leave alone.
            control.Length = 15;

            // an invoice with no length leaves the length alone
            control.PredictLength = true;
            Assert.Equal(15, control.Length);
            control.PredictLength = false;

            Item item = new Item();
            item.Name = "Colour";
            item.Length = 30;
            // The expected 60 is the item's 30-minute length times the 2 passed to AddItem.
            control.Appointment.Invoice.AddItem(item, 2, 0);
            control.PredictLength = true;
            Assert.Equal(60, control.Length);
        }

        [Fact]
        public void StatusChangesStampTheirTimes()
        {
            Appointment walkIn = new Appointment();
            // Going straight to InService stamps both ActualStart and ArrivalTime, so a walk-in
            // gets an arrival time too.
            walkIn.Status = AppointmentStatus.InService;
            Assert.NotNull(walkIn.ActualStart);
            Assert.NotNull(walkIn.ArrivalTime);

            // a waiting client keeps the arrival time when served
            Appointment waiting = new Appointment();
            waiting.Status = AppointmentStatus.Waiting;
            DateTime arrived = DateTime.Now.AddMinutes(-20);
            waiting.ArrivalTime = arrived;
            // Because ArrivalTime is already set, the move to InService leaves it unchanged.
            waiting.Status = AppointmentStatus.InService;
            Assert.Equal(arrived, waiting.ArrivalTime);

            // paying after finishing keeps the finish time
            waiting.Status = AppointmentStatus.FinishedUnpaid;
            DateTime finished = DateTime.Now.AddMinutes(-5);
            waiting.ActualFinish = finished;
            // Moving from FinishedUnpaid to FinishedPaid keeps the ActualFinish that was already
            // set.
            waiting.Status = AppointmentStatus.FinishedPaid;
            Assert.Equal(finished, waiting.ActualFinish);

            // paying straight away stamps it
            walkIn.Status = AppointmentStatus.FinishedPaid;
            Assert.NotNull(walkIn.ActualFinish);

            // the same status saved again keeps its stamp
            walkIn.ActualFinish = finished;
            // Setting the status the appointment already has does not stamp ActualFinish again.
            walkIn.Status = AppointmentStatus.FinishedPaid;
            Assert.Equal(finished, walkIn.ActualFinish);
        }
    }
}
