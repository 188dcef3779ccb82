// Tests of the Clients screen's jobs, ClientForm, ClientSearchForm and the rules they rest on.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelreTro.Controls;
using BelreTro.Forms;
using BelreTro.Objects;
using BelreTro.Screens;
using FirebirdSql.Data.FirebirdClient;
using SolveIT2.Database;
using SolveIT2.SolveControls.Solve_iGrid;
using Xunit;

using static BelreTro.Tests.Ui;

namespace BelreTro.Tests
{
    /// <summary>
    /// Every test but PointsTextIsKeptToAWholeNumberAndSpendToTheBalance connects the test database
    /// first. That one test works on a PointsControl alone. The tests read saved clients back
    /// through Program.LoadClients and read screen results from the visible grid rows.
    /// </summary>
    public class ClientTests
    {
        // fills ClientForm's names and presses OK
        private static Action<Form> Names(string first, string last)
        {
            // The tests pass this callback to Answer together with the click that opens
            // ClientForm. The callback fills both name boxes by control name and then presses OK
            // on that form.
            return form =>
            {
                Find<Control>(form, "txtFirstName").Text = first;
                Find<Control>(form, "txtLastName").Text = last;
                Click(form, "btnOK");
            };
        }

        private static ClientForm ShowForm(Client client)
        {
            ClientForm form = new ClientForm(client);
            form.Show();
            // DoEvents handles the window messages queued by Show before the test reads or sets
            // the form's controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Saves the client directly, without ClientForm, so that a screen or form opened
        /// afterwards loads it.
        /// </summary>
        private static Client NewClient(string first, string last)
        {
            Client client = new Client();
            client.ContactDetails.FirstName = first;
            client.ContactDetails.Surname = last;
            client.Save();
            return client;
        }

        private static string[] Shown(Solve_iGrid grid, string key)
        {
            // Only visible rows are counted, so rows hidden by a search filter don't show up in
            // the results. Convert.ToString turns a null cell into "".
            return grid.Rows.Where(r => r.Visible).Select(r => Convert.ToString(r.Cells[key].Value)).ToArray();
        }

        // a double click on the row of the view the grid shows
        private static void DoubleClick(Solve_iGrid grid, int row)
        {
            // Single expects the grid to hold exactly one DataGridView child and throws otherwise.
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            view.CurrentCell = view.Rows[row].Cells[0];
            // OnCellDoubleClick is protected, so reflection calls it to raise CellDoubleClick for
            // the chosen row, as a real double click would, without mouse input.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        [Fact]
        public void ScreenListsEveryClientAndFiltersByNamePrefixesIgnoringCase()
        {
            TestDatabase.ConnectProgram();
            // The names are chosen so that "JO" starts John and joanne but only appears in the
            // middle of Bojo, while "s" starts both Smith and Smithers.
            NewClient("John", "Smith");
            NewClient("joanne", "Lee");
            NewClient("Bojo", "Smithers");
            NewClient("Anna", "Jones");
            ClientScreen screen = ShowScreen<ClientScreen>();
            Solve_iGrid grid = Find<Solve_iGrid>(screen, "igrClient");
            Assert.Equal(4, Shown(grid, "FirstName").Length);
            // The label counts the clients that currently match; with no search text, all four
            // match.
            Assert.Equal("4 client(s) found", Find<Label>(screen, "lblMatches").Text);

            // a prefix, not any part of the name
            Find<Control>(screen, "txtSearchFirstName").Text = "JO";
            // Upper-case "JO" still matches "joanne", so the match ignores case; Bojo is left out.
            Assert.Equal(new[] { "John", "joanne" }, Shown(grid, "FirstName"));
            Assert.Equal("2 client(s) found", Find<Label>(screen, "lblMatches").Text);
            // both boxes must match
            Find<Control>(screen, "txtSearchLastName").Text = "s";
            // Only John passes both boxes: Smithers starts with "s", but its first name, Bojo,
            // doesn't start with "JO".
            Assert.Equal(new[] { "John" }, Shown(grid, "FirstName"));
            Find<Control>(screen, "txtSearchFirstName").Text = "";
            // An empty first-name box matches every first name, so only the surname filter is
            // left.
            Assert.Equal(new[] { "Smith", "Smithers" }, Shown(grid, "Surname"));
            Assert.Equal("2 client(s) found", Find<Label>(screen, "lblMatches").Text);
        }

        [Fact]
        public void NewEditAndRemoveGoThroughClientFormAndShowInTheList()
        {
            TestDatabase.ConnectProgram();
            NewClient("Bob", "Brown");
            ClientScreen screen = ShowScreen<ClientScreen>();
            Solve_iGrid grid = Find<Solve_iGrid>(screen, "igrClient");

            Answer(() => Click(screen, "btnNew"), Names("Ann", "Lee"));
            // The client made through ClientForm is added to the list after Bob.
            Assert.Equal(new[] { "Bob", "Ann" }, Shown(grid, "FirstName"));

            // a double click edits
            grid.SearchAsType.SearchText = "Ann";
            // After the search selects Ann's row, the double click opens ClientForm on that
            // client, and the new surname shows in the list.
            Answer(() => DoubleClick(grid, grid.SelectedRows[0].Index), Names("Ann", "Leigh"));
            Assert.Equal(new[] { "Brown", "Leigh" }, Shown(grid, "Surname"));
            Answer(() => Click(screen, "btnEdit"), Names("Anne", "Leigh"));
            Assert.Equal(new[] { "Bob", "Anne" }, Shown(grid, "FirstName"));
            // The edit reaches the database, not just the grid.
            Assert.Equal("Anne", Program.LoadClients().Single(c => c.ContactDetails.Surname == "Leigh").ContactDetails.FirstName);

            // removing asks first
            grid.SearchAsType.SearchText = "Bob";
            Answer(() => Click(screen, "btnRemove"), box => box.DialogResult = DialogResult.No);
            // Answering No removes nothing, so both rows remain.
            Assert.Equal(2, grid.Rows.Count);
            Answer(() => Click(screen, "btnRemove"), box => box.DialogResult = DialogResult.Yes);
            Assert.Equal(new[] { "Anne" }, Shown(grid, "FirstName"));
            Assert.Equal("1 client(s) found", Find<Label>(screen, "lblMatches").Text);
            // Answering Yes deletes Bob from the database as well as from the list.
            Assert.Equal("Anne", Program.LoadClients().Single().ContactDetails.FirstName);
        }

        [Fact]
        public void ClientFormSavesEveryFieldAndABirthdayWithoutItsYear()
        {
            TestDatabase.ConnectProgram();
            ClientForm form = ShowForm(new Client());
            // Each control is given its own name minus the three-letter prefix; for example,
            // "txtSuburb" gets "Suburb". The array's order matches the order of the saved fields
            // compared later.
            string[] boxes = { "txtFirstName", "txtLastName", "txtStreetPrefix", "txtStreetName", "txtStreetType", "txtSuburb", "cmbState", "txtPostcode", "txtCountry", "txtEmail", "txtFax", "txtMobile", "txtPhone", "txtNotes" };
            foreach (string box in boxes)
            {
                Find<Control>(form, box).Text = box.Substring(3);
            }
            Find<DateTimePicker>(form, "dtpDateOfBirth").Value = new DateTime(1980, 3, 14);
            Find<CheckBox>(form, "chkDisplayYear").Checked = false;
            Find<RadioButton>(form, "optFemale").Checked = true;
            Click(form, "btnOK");

            ContactDetails saved = Program.LoadClients().Single().ContactDetails;
            Assert.Equal(boxes.Select(b => b.Substring(3)), new[] { saved.FirstName, saved.Surname, saved.StreetPrefix, saved.StreetName, saved.StreetType, saved.Suburb, saved.State, saved.Postcode, saved.Country, saved.Email, saved.Fax, saved.Mobile, saved.Phone, saved.Notes });
            // With chkDisplayYear unchecked, the birthday is saved in year 1, so 14 March 1980
            // comes back as 0001-03-14.
            Assert.Equal(new DateTime(1, 3, 14), saved.DateOfBirth);
            // The female option is saved as "F".
            Assert.Equal("F", saved.Sex);

            // shown again without the year
            form = ShowForm(Program.LoadClients().Single());
            Assert.False(Find<CheckBox>(form, "chkDisplayYear").Checked);
            // A birthday saved without its year is shown in the current year.
            Assert.Equal(new DateTime(DateTime.Now.Year, 3, 14), Find<DateTimePicker>(form, "dtpDateOfBirth").Value.Date);
            Assert.True(Find<RadioButton>(form, "optFemale").Checked);

            // a 29 February birthday without its year is kept and shown again
            Find<DateTimePicker>(form, "dtpDateOfBirth").Value = new DateTime(2000, 2, 29);
            Click(form, "btnOK");
            form = ShowForm(Program.LoadClients().Single());
            Assert.False(Find<CheckBox>(form, "chkDisplayYear").Checked);
            Assert.Equal("02-29", Find<DateTimePicker>(form, "dtpDateOfBirth").Value.ToString("MM-dd"));
        }

        [Fact]
        public void ClientFormRefusesAnEmptyName()
        {
            TestDatabase.ConnectProgram();
            ClientForm form = ShowForm(new Client());
            // A single space counts as no name. The phone is filled in so that the name is the
            // check that fails.
            Find<Control>(form, "txtFirstName").Text = " ";
            Find<Control>(form, "txtPhone").Text = "0733334444";
            string caption = null;
            Answer(() => Click(form, "btnOK"), box => { caption = box.Text; box.Close(); });
            Assert.Equal("Name Missing", caption);
            // DialogResult None means OK did not close the form, and the empty database shows
            // nothing was saved.
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.Empty(Program.LoadClients());
        }

        [Fact]
        public void SuburbSuggestionsAndPredictionsComeFromTheSuburbRows()
        {
            TestDatabase.ConnectProgram();
            // a second Richmond, in the default state
            using (FbCommand insert = new FbCommand("insert into SUBURB (STATE, SUBURB, POSTCODE, DISTRICT) values (@state, @suburb, @postcode, @district)", DBAccess.Database.Connection))
            {
                insert.Parameters.AddWithValue("@state", "QLD");
                insert.Parameters.AddWithValue("@suburb", "Richmond");
                insert.Parameters.AddWithValue("@postcode", "4822");
                insert.Parameters.AddWithValue("@district", "Richmond Shire");
                insert.ExecuteNonQuery();
            }
            // LoadSuburbs is called after the insert so that the suggestions and predictions built
            // later include the new row.
            Program.LoadSuburbs();
            ClientForm form = ShowForm(new Client());
            TextBox suburb = Find<TextBox>(form, "txtSuburb");
            ComboBox state = Find<ComboBox>(form, "cmbState");
            // With no state chosen, suggestions cover suburbs from more than one state.
            Assert.Contains("Fitzroy", suburb.AutoCompleteCustomSource.Cast<string>());
            Assert.Contains("Brisbane City", suburb.AutoCompleteCustomSource.Cast<string>());

            // Enter in the suburb box takes a suggestion, not OK; leaving it with no state predicts
            // from the Default State setting
            form.ActiveControl = suburb;
            // While the suburb box is active the form has no AcceptButton, so Enter doesn't press
            // OK; leaving the box restores OK as the AcceptButton.
            Assert.Null(form.AcceptButton);
            suburb.Text = "richmond";
            form.ActiveControl = Find<Control>(form, "txtPhone");
            Assert.Same(Find<Button>(form, "btnOK"), form.AcceptButton);
            // Lower-case "richmond" still matches. With no state chosen, the Default State setting
            // picks the inserted QLD row, giving postcode 4822.
            Assert.Equal("QLD", state.Text);
            Assert.Equal("4822", Find<Control>(form, "txtPostcode").Text);

            // leaving another state gives its postcode and its suburbs only
            form.ActiveControl = state;
            state.Text = "VIC";
            form.ActiveControl = Find<Control>(form, "txtPhone");
            // Choosing VIC and leaving the box gives Richmond's VIC postcode, 3121, and narrows
            // the suggestions to VIC suburbs.
            Assert.Equal("3121", Find<Control>(form, "txtPostcode").Text);
            Assert.Contains("Fitzroy", suburb.AutoCompleteCustomSource.Cast<string>());
            Assert.DoesNotContain("Brisbane City", suburb.AutoCompleteCustomSource.Cast<string>());
        }

        [Fact]
        public void PointsShowWithTheSettingAndSetSpendAndClearChangeThem()
        {
            TestDatabase.ConnectProgram();
            Client client = NewClient("Ann", "Lee");
            Assert.False(Find<Control>(ShowForm(client), "pocPoints").Visible);
            // With Settings.ClientPoints false the points panel is hidden; once it is set to true,
            // a newly shown form shows the panel.
            Settings.ClientPoints = true;
            ClientForm form = ShowForm(client);
            Assert.True(Find<Control>(form, "pocPoints").Visible);

            Find<Control>(form, "txtCurrentPoints").Text = "50";
            Find<Control>(form, "txtSpendPoints").Text = "20";
            Click(form, "btnSpendPoints");
            Click(form, "btnOK");
            // Spending 20 of 50 leaves 30, and OK saves the new balance.
            Assert.Equal(30, Program.LoadClients().Single().Points);

            form = ShowForm(Program.LoadClients().Single());
            Assert.Equal("30", Find<Control>(form, "txtCurrentPoints").Text);
            Click(form, "btnClearPoints");
            Click(form, "btnOK");
            // Clearing sets the saved points to 0.
            Assert.Equal(0, Program.LoadClients().Single().Points);
        }

        [Fact]
        public void PointsTextIsKeptToAWholeNumberAndSpendToTheBalance()
        {
            PointsControl form = new PointsControl();
            Control current = Find<Control>(form, "txtCurrentPoints"), spend = Find<Control>(form, "txtSpendPoints");
            current.Text = "40";
            // Text with a non-digit goes back to the last whole number, 40.
            current.Text = "4x";
            Assert.Equal("40", current.Text);
            spend.Text = "90";
            // A spend of 90 is cut down to the balance of 40.
            Assert.Equal("40", spend.Text);
            spend.Text = "-";
            // A lone "-" becomes "0".
            Assert.Equal("0", spend.Text);

            // a spend is kept to the balance when it is spent too, and is never below nothing
            spend.Text = "40";
            Click(form, "btnSpendPoints");
            Click(form, "btnSpendPoints");
            // The first click spends 40 of 40, leaving 0. The second click's spend is cut to the
            // new balance of 0, so the balance stays 0.
            Assert.Equal("0", current.Text);
            current.Text = "30";
            spend.Text = "-5";
            Click(form, "btnSpendPoints");
            // A spend of -5 leaves the 30 points unchanged rather than adding to them.
            Assert.Equal("30", current.Text);
        }

        [Fact]
        public void SelectingAClientListsItsAppointmentsFilteredByTheChoice()
        {
            TestDatabase.ConnectProgram();
            Client ann = NewClient("Ann", "Lee");
            // The helper's second argument is a day offset from today, so negative offsets are
            // past bookings; Bob's booking must not appear in Ann's list.
            Book(NewClient("Bob", "Brown"), 1, AppointmentStatus.Normal);
            Book(ann, -10, AppointmentStatus.FinishedPaid);
            Book(ann, 5, AppointmentStatus.Normal);
            Book(ann, -3, AppointmentStatus.Cancelled);
            Book(ann, 7, AppointmentStatus.DidNotAttend);
            ClientScreen screen = ShowScreen<ClientScreen>();
            Solve_iGrid appointments = Find<Solve_iGrid>(screen, "igrAppointment");

            Find<Solve_iGrid>(screen, "igrClient").SearchAsType.SearchText = "Ann";
            // The expected order follows save order, not start order: the Cancelled booking three
            // days ago comes after the Normal one five days ahead.
            Assert.Equal(new[] { "FinishedPaid", "Normal", "Cancelled", "DidNotAttend" }, Shown(appointments, "Status"));
            // current: from today on, whatever the status
            Find<RadioButton>(screen, "rdoCurrent").Checked = true;
            // Current keeps the bookings five and seven days ahead, DidNotAttend included.
            Assert.Equal(new[] { "Normal", "DidNotAttend" }, Shown(appointments, "Status"));
            Find<RadioButton>(screen, "rdoCancelled").Checked = true;
            // The cancelled filter lists DidNotAttend as well as Cancelled.
            Assert.Equal(new[] { "Cancelled", "DidNotAttend" }, Shown(appointments, "Status"));
            Find<RadioButton>(screen, "rdoAll").Checked = true;
            Assert.Equal(4, Shown(appointments, "Status").Length);
        }

        [Fact]
        public void DoubleClickingAnAppointmentOpensItInThePointOfSale()
        {
            TestDatabase.ConnectProgram();
            Appointment booked = Book(NewClient("Ann", "Lee"), 1, AppointmentStatus.Normal);
            MainForm mainForm = new MainForm();
            // The main form is set by reflection, as in the appointment tests, so that the
            // point-of-sale screen has a form to open on.
            typeof(Program).GetField("mainForm", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, mainForm);
            ClientScreen screen = ShowScreen<ClientScreen>();
            Find<Solve_iGrid>(screen, "igrClient").SearchAsType.SearchText = "Ann";

            // Row 0 is Ann's only booking.
            DoubleClick(Find<Solve_iGrid>(screen, "igrAppointment"), 0);
            Assert.Equal(booked.Id, mainForm.Controls.OfType<PointOfSaleScreen>().Single().Appointment.Id);
        }

        [Fact]
        public void SearchFormListsClientsAndOKTakesTheRowFoundByTyping()
        {
            TestDatabase.ConnectProgram();
            NewClient("Bojo", "Smithers");
            Client john = NewClient("John", "Smith");
            NewClient("Anna", "Jones");
            ClientSearchForm form = new ClientSearchForm();
            form.Show();
            Application.DoEvents();
            // Names are listed alphabetically, not in save order, and may carry padding, which
            // Trim removes before the comparison.
            Assert.Equal(new[] { "Anna Jones", "Bojo Smithers", "John Smith" }, Shown(Find<Solve_iGrid>(form, "igrItems"), "Name").Select(n => n.Trim()));

            Find<Control>(form, "txtSearch").Text = "jo";
            Click(form, "btnOK");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // Typing "jo" selects John Smith's row, and OK returns that client with DialogResult
            // OK.
            Assert.Equal(john.Id, ((Client)form.SelectedItem).Id);
        }

        [Fact]
        public void OKOrNewWithOnlyTypedTextMakesANewClientNamedByIt()
        {
            TestDatabase.ConnectProgram();
            NewClient("Anna", "Jones");
            ClientSearchForm form = new ClientSearchForm();
            form.Show();
            // the first and last words; a word that matches no row selects none
            Find<Control>(form, "txtSearch").Text = "Zed Van Brown";
            string names = null;
            Answer(() => Click(form, "btnOK"), dialog =>
            {
                names = Find<Control>(dialog, "txtFirstName").Text + "|" + Find<Control>(dialog, "txtLastName").Text;
                Click(dialog, "btnOK");
            });
            Assert.Equal("Zed|Brown", names);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Client made = (Client)form.SelectedItem;
            // The client made in ClientForm is saved and returned as the search form's
            // SelectedItem.
            Assert.Equal(made.Id, Program.LoadClients().Single(c => c.ContactDetails.FirstName == "Zed").Id);

            // one word is the first name; cancelling the client cancels the search
            form = new ClientSearchForm();
            form.Show();
            Find<Control>(form, "txtSearch").Text = "Zoe";
            // The New button fills ClientForm from the typed text in the same way.
            Answer(() => Click(form, "btnNew"), dialog =>
            {
                names = Find<Control>(dialog, "txtFirstName").Text + "|" + Find<Control>(dialog, "txtLastName").Text;
                Click(dialog, "btnCancel");
            });
            // A single word becomes the first name, and the surname stays empty.
            Assert.Equal("Zoe|", names);
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            Assert.Null(form.SelectedItem);
        }

        /// <summary>
        /// Saves a 30-minute booking with no staff at 10:00, `days` days from today, with the given
        /// status.
        /// </summary>
        private static Appointment Book(Client client, int days, AppointmentStatus status)
        {
            Appointment appointment = new Appointment();
            appointment.Client = client;
            appointment.Start = DateTime.Today.AddDays(days).AddHours(10);
            appointment.Finish = appointment.Start.AddMinutes(30);
            appointment.Status = status;
            appointment.Save();
            return appointment;
        }
    }
}
