// Tests of the Control Panel: the settings list, save and undo, business hours, client points,
// backup and restore, a new database and the currency table.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelreTro.Modules;
using BelreTro.Objects;
using BelreTro.Screens;
using SolveIT2.Database;
using SolveIT2.SolveControls;
using SolveIT2.SolveControls.Solve_iGrid;
using SolveIT2.Utilities;
using Xunit;
using static BelreTro.Tests.Ui;

namespace BelreTro.Tests
{
    public class SettingsTests
    {
        private static Button Button(Control parent, string caption)
        {
            // Finds the one button directly on parent whose text, with its mnemonic '&' removed,
            // equals caption. Single throws if there is none or more than one.
            return parent.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == caption);
        }

        // runs action, pressing the button with this caption on the message box it shows; whether one was shown
        private static bool Answer(Action action, string caption)
        {
            // This method hides Ui.Answer inside this class. Tests that need a different dialog
            // handler, such as choosing a file, call Ui.Answer explicitly.
            bool shown = false;
            Ui.Answer(action, box => { shown = true; Button(box, caption).PerformClick(); });
            return shown;
        }

        // a fresh database in use, with what the program keeps in memory read from it as on a new start
        private static void Connect()
        {
            TestDatabase.ConnectProgram();
            // These static caches outlive a database change. Each is emptied through its type's
            // Clear method, so rows or rates from an earlier test's database cannot leak into this
            // one.
            foreach (FieldInfo field in new[] { typeof(BusinessHours).GetField("week", BindingFlags.NonPublic | BindingFlags.Static),
                typeof(CurrencyConverter).GetField("currencyRateDictionary", BindingFlags.NonPublic | BindingFlags.Static),
                typeof(CurrencyConverter).GetField("removedRates", BindingFlags.NonPublic | BindingFlags.Static) })
            {
                field.FieldType.GetMethod("Clear").Invoke(field.GetValue(null), null);
            }
            // The rates are read again from the new database. The business-hours week is only
            // cleared here.
            Program.LoadCurrencyRates();
        }

        private static SolvePropertyGrid Grid(SettingsScreen screen)
        {
            return Find<SolvePropertyGrid>(screen, "spgSettings");
        }

        // types text into the value's editing box, as a user does; the text the box started with
        private static string Edit(SolvePropertyGrid grid, string name, string text)
        {
            // Works on the single DataGridView inside the property grid. It assumes that grid's
            // row for name has the same index in the view.
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            view.CurrentCell = view.Rows[grid.Rows[name].Index].Cells["Value"];
            // BeginEdit(false) opens the cell's editor without selecting its text. EndEdit then
            // commits the typed text, which the grid converts to the property's type.
            view.BeginEdit(false);
            string shown = view.EditingControl.Text;
            view.EditingControl.Text = text;
            view.EndEdit();
            return shown;
        }

        private static string Status(SettingsScreen screen)
        {
            // The screen appends its messages to this box, so tests check with Contains.
            return Find<RichTextBox>(screen, "txtStatus").Text;
        }

        [Fact]
        public void ControlPanelShowsEachSettingUnderItsCategory()
        {
            Connect();
            // These are set before the screen is shown, so the grid shows current values.
            Settings.BusinessName = "Belle Hair";
            Settings.MaximumPointsPerVisit = 40;
            SettingsScreen screen = ShowScreen<SettingsScreen>();
            SolvePropertyGrid grid = Grid(screen);

            // a heading row, then that category's rows
            List<object> names = grid.Rows.Select(r => r.Key == null ? "[" + r.Cells["Name"].Value + "]" : r.Cells["Name"].Value).ToList();
            Assert.Equal(new object[] { "[General]", "Business Name", "ABN", "Default State", "Cash Drawer", "Print",
                "[Database]", "Server", "Alias/Path", "Port", "Username", "Password",
                "[Client Points]", "Use Client Points", "Points To Currency Ratio", "Maximum Points Per Visit", "Currency To Points Ratio" }, names);
            Assert.Equal("Database", grid.Rows["Port"].Cells["Category"].Value);
            Assert.Equal("Belle Hair", grid.GetProperty("Business Name"));
            Assert.Equal(40, (int)grid.GetProperty("Maximum Points Per Visit"));
            Assert.False((bool)grid.GetProperty("Print"));

            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            // The grid shows the password as nine asterisks while the property keeps the real
            // text, "masterkey" in a new database.
            Assert.Equal("*********", view.Rows[grid.Rows["Password"].Index].Cells["Value"].FormattedValue);
            Assert.Equal("masterkey", grid.GetProperty("Password"));
            // The path row carries an ellipsis button cell beside its value.
            Assert.IsType<DataGridViewButtonCell>(view.Rows[grid.Rows["Alias/Path"].Index].Cells["Ellipsis"]);
        }

        [Fact]
        public void EditedValuesKeepTheirTypesAndThePasswordItsText()
        {
            Connect();
            SolvePropertyGrid grid = Grid(ShowScreen<SettingsScreen>());
            Edit(grid, "Maximum Points Per Visit", "25");
            Edit(grid, "Points To Currency Ratio", "0.5");
            Edit(grid, "Port", "3051");
            Assert.Equal(25, (int)grid.GetProperty("Maximum Points Per Visit"));
            // "0.5" becomes a double, while "25" and "3051" become ints, each by its property's
            // type.
            Assert.Equal(0.5, (double)grid.GetProperty("Points To Currency Ratio"));
            Assert.Equal(3051, (int)grid.GetProperty("Port"));

            // the box starts with the password, not its mask
            Assert.Equal("masterkey", Edit(grid, "Password", "secret"));
            Assert.Equal("secret", grid.GetProperty("Password"));
        }

        [Fact]
        public void SaveWritesTheSettingsAndUndoReloadsThem()
        {
            Connect();
            SettingsScreen screen = ShowScreen<SettingsScreen>();
            SolvePropertyGrid grid = Grid(screen);
            // Values set in the grid stay on screen until btnSave writes them to Settings.
            grid.SetProperty("Business Name", "Salon Nine");
            grid.SetProperty("Print", true);
            grid.SetProperty("Maximum Points Per Visit", 25);
            grid.SetProperty("Currency To Points Ratio", 2.5);
            Click(screen, "btnSave");
            Assert.Contains("Settings saved.", Status(screen));
            Assert.Equal("Salon Nine", Settings.BusinessName);
            Assert.True(Settings.Print);
            Assert.Equal(25, Settings.MaximumPointsPerVisit);
            Assert.Equal(2.5, Settings.CurrencyToPointsRatio);

            // These edits are not saved. Undo must bring back the saved values, Salon Nine and
            // true.
            grid.SetProperty("Business Name", "Unsaved");
            grid.SetProperty("Print", false);
            Click(screen, "btnUndo");
            Assert.Equal("Salon Nine", grid.GetProperty("Business Name"));
            Assert.True((bool)grid.GetProperty("Print"));
        }

        [Fact]
        public void BadDatabaseSettingsAreRolledBack()
        {
            Connect();
            SettingsScreen screen = ShowScreen<SettingsScreen>();
            SolvePropertyGrid grid = Grid(screen);
            // The current port is 3050, so 3051 makes the save try a connection with settings that
            // fail.
            grid.SetProperty("Port", 3051);
            grid.SetProperty("Business Name", "Not Saved");
            // the failed connection's message
            Assert.True(Answer(() => Click(screen, "btnSave"), "OK"));
            Assert.Contains("Unable to connect.", Status(screen));
            Assert.Contains("Settings not saved.", Status(screen));
            // The registry keeps the old port because the save was refused.
            Assert.Equal(3050, RegistrySettings.DatabasePort);
            // connected again with the old settings, which still hold the old name
            Assert.Equal("", Settings.BusinessName);

            // an empty port stops the save before any connection setting changes
            grid.SetProperty("Server", "elsewhere");
            grid.SetProperty("Port", null);
            // Clearing the port makes the click throw, and the server edit is not written.
            Assert.Throws<FormatException>(() => Click(screen, "btnSave"));
            Assert.Equal("localhost", RegistrySettings.DatabaseServer);
        }

        [Fact]
        public void BusinessHoursSaveStoresEachDay()
        {
            Connect();
            SettingsScreen screen = ShowScreen<SettingsScreen>();
            Solve_iGrid hours = Find<Solve_iGrid>(screen, "igrBusinessHours");
            // Day rows are keyed by upper-case day names. 8.5 hours after midnight is 08:30.
            hours.Rows["MONDAY"].Cells["Start"].Value = DateTime.Today.AddHours(8.5);
            hours.Rows["SUNDAY"].Cells["Open"].Value = false;
            Click(screen, "btnSave");

            BusinessHours[] week = Program.LoadBusinessHours();
            // All seven days are stored. Saturday, left alone, keeps the new database's 17:00
            // finish and stays open.
            Assert.Equal(7, week.Length);
            Assert.Equal(new TimeSpan(8, 30, 0), week.Single(h => h.Day == DayOfWeek.Monday).Start.TimeOfDay);
            Assert.False(week.Single(h => h.Day == DayOfWeek.Sunday).Open);
            Assert.True(week.Single(h => h.Day == DayOfWeek.Saturday).Open);
            Assert.Equal(new TimeSpan(17, 0, 0), week.Single(h => h.Day == DayOfWeek.Saturday).Finish.TimeOfDay);
        }

        /// <summary>
        /// Saves a client with only a first name. Each payment then gets its own new invoice for
        /// that client, and the payment is saved against that invoice.
        /// </summary>
        private static Client Paid(string name, params Payment[] payments)
        {
            Client client = new Client();
            client.ContactDetails.FirstName = name;
            client.Save();
            foreach (Payment payment in payments)
            {
                Invoice invoice = new Invoice();
                invoice.Client = client;
                invoice.Save();
                payment.InvoiceId = invoice.Id;
                payment.Save();
            }
            return client;
        }

        private static int? PointsOf(Client client)
        {
            // Reloads the client so the value read is the stored points, not those on the object
            // in hand.
            return Program.LoadClients().Single(c => c.Id == client.Id).Points;
        }

        [Fact]
        public void TurningClientPointsOnOffersPointsForEarlierPayments()
        {
            Connect();
            Client client = Paid("Ann", new Payment { Cash = 30 });
            SettingsScreen screen = ShowScreen<SettingsScreen>();
            Grid(screen).SetProperty("Use Client Points", true);
            // Turning points on while payments already exist asks a Yes/No question, and Yes
            // issues points for those payments.
            Assert.True(Answer(() => Click(screen, "btnSave"), "Yes"));
            Assert.True(Settings.ClientPoints);
            // The 30 cash paid gives 30 points.
            Assert.Equal(30, PointsOf(client));

            // already on: not asked again
            Assert.False(Answer(() => Click(screen, "btnSave"), "Yes"));
        }

        [Fact]
        public void RetroactivePointsArePaymentsLessChangeTimesTheRatio()
        {
            Connect();
            // With this ratio, Bob's payments give (100 + 50 − 10) + 40 = 180, and 180 × 0.5 = 90
            // points.
            Settings.CurrencyToPointsRatio = 0.5;
            Client two = Paid("Bob", new Payment { Cash = 100, Eftpos = 50, Change = 10 }, new Payment { Credit = 40 });
            Client none = Paid("Cy");
            // No client has points before the retroactive issue; afterwards HasPoints turns true.
            Assert.False(Program.HasPoints());
            Program.RetroactivelyIssuePoints();
            Assert.Equal(90, PointsOf(two));
            // no payments: no points
            Assert.Equal(0, PointsOf(none));
            Assert.True(Program.HasPoints());
        }

        [Fact]
        public void BackupDataThenRestoreDataPutsTheBackedUpDataInUse()
        {
            Connect();
            Paid("Ann");
            // The backup path is a new database path with its extension swapped to .gbk.
            string backup = Path.ChangeExtension(TestDatabase.NewPath(), ".gbk");
            SettingsScreen screen = ShowScreen<SettingsScreen>();
            Ui.Answer(() => Click(screen, "btnBackupDB"), d => ChooseFile(d, backup, 0));
            // The status box carries the server's own progress text from the backup.
            Assert.Contains("closing file, committing, and finishing", Status(screen));
            // Bob is added after the backup, so a correct restore must not contain him.
            Paid("Bob");

            // restored beside the backup, and in use
            Ui.Answer(() => Click(screen, "btnRestoreDB"), d => ChooseFile(d, backup, 0));
            // The restore writes beside the backup with the .fdb extension and switches the
            // program to that database.
            Assert.Equal(Path.ChangeExtension(backup, ".fdb"), DBAccess.Database.Path);
            Assert.Equal(new[] { "Ann" }, Program.LoadClients().Select(c => c.ContactDetails.FirstName));

            // a file that is no backup: the server's reason, not a file that exists
            string bad = Path.ChangeExtension(TestDatabase.NewPath(), ".gbk");
            File.WriteAllText(bad, "not a backup");
            // The bad file's target .fdb does not exist yet, so any failure reported must be the
            // server's own reason.
            Ui.Answer(() => Click(screen, "btnRestoreDB"), d => ChooseFile(d, bad, 0));
            Assert.DoesNotContain("already exists", Status(screen));
            // After the failed restore, the program is still on the database restored earlier.
            Assert.Equal(Path.ChangeExtension(backup, ".fdb"), DBAccess.Database.Path);

            // a restore never overwrites a file
            Ui.Answer(() => Click(screen, "btnRestoreDB"), d => ChooseFile(d, backup, 0));
            // The target from the first restore now exists, so this restore is refused.
            Assert.Contains("already exists", Status(screen));
        }

        [Fact]
        public void NewDatabaseBecomesTheOneInUse()
        {
            Connect();
            string path = TestDatabase.NewPath();
            SettingsScreen screen = ShowScreen<SettingsScreen>();
            // The unsaved name in the grid travels into the new database.
            Grid(screen).SetProperty("Business Name", "Fresh");
            Ui.Answer(() => Click(screen, "btnCreatenewDatabase"), d => ChooseFile(d, path, 0));
            Assert.Contains("Settings saved.", Status(screen));
            // A database created here is served from this machine, by name.
            Assert.Equal(Environment.MachineName, RegistrySettings.DatabaseServer);
            Assert.Equal(path, DBAccess.Database.Path);
            // The setting is read straight from the new file's SETTING table, not from the
            // program's memory.
            Assert.Equal("Fresh", StoredSetting(path, "BusinessName"));
        }

        // the table set as a user does, then OK
        private static void EditCurrencyTable(Action<CurrencyTableForm> edit)
        {
            // The form is shown non-modally so the test can work its controls before pressing OK.
            CurrencyTableForm form = new CurrencyTableForm();
            form.Show();
            edit(form);
            Button(form, "OK").PerformClick();
            form.Close();
        }

        private static void SetRate(CurrencyTableForm form, string code, string rate)
        {
            // The code and rate boxes are taken by their order among the form's controls: first
            // the code, then the rate.
            TextBox[] boxes = form.Controls.OfType<TextBox>().ToArray();
            boxes[0].Text = code;
            boxes[1].Text = rate;
            Button(form, "Add / Change").PerformClick();
        }

        // the rows a query gives in the database at path
        private static List<object[]> Rows(string path, string sql)
        {
            // Uses its own connection to the file at path, separate from the one the program
            // holds, and closes it after reading.
            FbDatabase database = TestDatabase.Open(path);
            List<object[]> rows = new List<object[]>();
            using (var reader = database.ExecuteLoad(sql))
            {
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }
            database.Close();
            return rows;
        }

        private static object StoredSetting(string path, string name)
        {
            // Single throws if the name is stored zero times or more than once.
            return Rows(path, "select SETTINGNAME, SETTINGVALUE from SETTING").Single(r => (string)r[0] == name)[1];
        }

        // the stored rows of a code, newest first, as "rate disabled"
        private static string[] StoredRates(string code)
        {
            // Invariant formatting keeps a dot in rates such as 0.25. DISABLED reads as 0 or 1.
            return Rows(RegistrySettings.DatabasePath, "select CODE, RATE, DISABLED from CURRENCY_RATE order by ID desc")
                .Where(r => (string)r[0] == code).Select(r => string.Format(CultureInfo.InvariantCulture, "{0} {1}", r[1], r[2])).ToArray();
        }

        [Fact]
        public void CurrencyTableSavesRatesThatTheConverterUses()
        {
            Connect();
            EditCurrencyTable(form =>
            {
                SetRate(form, "AUD", "1");
                // Lower-case input is stored upper-case, as the NZD lookup below shows.
                SetRate(form, "nzd", "2");
                form.Controls.OfType<ComboBox>().Single().SelectedItem = "AUD";
            });
            Assert.Equal("AUD", CurrencyConverter.DefaultCode);
            // One enabled row with rate 2 is stored for NZD.
            Assert.Equal(new[] { "2 0" }, StoredRates("NZD"));

            CurrencyConverterForm converter = new CurrencyConverterForm(10);
            converter.Show();
            Find<ComboBox>(converter, "cmbToCode").SelectedItem = "NZD";
            Click(converter, "btnConvert");
            // 10 AUD at rate 1 to NZD at rate 2 gives 20, shown to two decimals.
            Assert.Equal("20.00", Find<Control>(converter, "txtToAmount").Text);
        }

        [Fact]
        public void RemovedCodeAddedAgainIsInUse()
        {
            Connect();
            EditCurrencyTable(form =>
            {
                SetRate(form, "USD", "0.8");
                SetRate(form, "GBP", "0.5");
            });
            EditCurrencyTable(form =>
            {
                form.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Single(i => i.Text == "USD").Selected = true;
                // Removing a code disables its stored row rather than deleting it, as the next
                // assert shows.
                Button(form, "Remove").PerformClick();
            });
            Assert.Equal(new[] { "0.8 1" }, StoredRates("USD"));
            Assert.DoesNotContain("USD", CurrencyConverter.Codes);

            EditCurrencyTable(form => SetRate(form, "USD", "0.25"));
            // Adding the code again stores a new enabled row and leaves the disabled one in place.
            Assert.Equal(new[] { "0.25 0", "0.8 1" }, StoredRates("USD"));
            // The new rate is used: 10 / 0.25 × 0.5 = 20. The old 0.8 would give 6.25.
            Assert.Equal(20, CurrencyConverter.Convert(10, "USD", "GBP"), 6);
        }
    }
}
