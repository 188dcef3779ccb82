// Tests of the program's start (database settings, trial, main window), the data layer and the
// schema against the local Firebird server.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelreTro.Core;
using BelreTro.Forms;
using BelreTro.Objects;
using BelreTro.Screens;
using SolveIT2.Database;
using SolveIT2.Objects;
using SolveIT2.SolveControls;
using SolveIT2.Utilities;
using Xunit;

using static BelreTro.Tests.Ui;

namespace BelreTro.Tests
{
    /// <summary>
    /// Each test connects to, or creates, its own database under a new path from TestDatabase, so
    /// no test depends on rows left behind by another.
    /// </summary>
    public class DatabaseTests
    {
        [Fact]
        public void NewDatabaseGetsTheWholeSchemaOnce()
        {
            string path = TestDatabase.NewPath();
            // CreateNewDatabase reports success with its return value, so a false here fails the
            // test before anything is opened.
            Assert.True(Upgrader.CreateNewDatabase(path));
            FbDatabase database = TestDatabase.Open(path);
            // The VERSION table is quoted because the statement names it in quotes, and its single
            // row is expected to hold exactly this date.
            Assert.Equal(new DateTime(2010, 1, 1), (DateTime)TestDatabase.Scalar(database, "select DATE_TIME from \"VERSION\""));
            int suburbs = Convert.ToInt32(TestDatabase.Scalar(database, "select count(*) from SUBURB"));
            int reports = Convert.ToInt32(TestDatabase.Scalar(database, "select count(*) from REPORT"));
            // Both seeded tables must be non-empty, and their counts are kept to check the later
            // upgrade against.
            Assert.True(suburbs > 0);
            Assert.True(reports > 0);

            // every class with a DBTable has its table and columns
            foreach (Type type in typeof(Program).Assembly.GetTypes().Concat(typeof(Report).Assembly.GetTypes()))
            {
                // Only types marked with DBTable are mapped to a table; every other type is
                // skipped.
                DBTable table = type.GetCustomAttribute<DBTable>();
                if (table == null)
                    continue;
                // A reader's GetOrdinal throws when the column is missing, so each call below
                // fails the test for a table or column that the schema lacks.
                using (var reader = database.ExecuteLoad("select * from \"" + table.Name + "\""))
                {
                    // ID and DISABLED are checked on every mapped table besides the columns its
                    // type names through DBField.
                    reader.GetOrdinal("ID");
                    reader.GetOrdinal("DISABLED");
                    // GetMembers returns only public members, so a DBField on a non-public member
                    // is not checked here.
                    foreach (MemberInfo member in type.GetMembers())
                    {
                        DBField field = member.GetCustomAttribute<DBField>();
                        if (field != null)
                            reader.GetOrdinal(field.Name);
                    }
                }
            }

            // a second upgrade changes nothing
            Assert.True(Upgrader.UpgradeDatabase(database));
            // Equal counts after UpgradeDatabase show that upgrading an up-to-date database does
            // not seed its rows again.
            Assert.Equal(suburbs, Convert.ToInt32(TestDatabase.Scalar(database, "select count(*) from SUBURB")));
            Assert.Equal(reports, Convert.ToInt32(TestDatabase.Scalar(database, "select count(*) from REPORT")));
        }

        [Fact]
        public void SettingsDialogMakesANewDatabaseThatTheProgramThenConnectsTo()
        {
            // settings that fail, as on a first start
            RegistrySettings.ProgramName = "BelreTro.Tests";
            // The server, port and credentials below are made so that the first connection fails,
            // as it would on a first start.
            RegistrySettings.DatabaseServer = "127.0.0.1";
            RegistrySettings.DatabasePath = TestDatabase.NewPath();
            RegistrySettings.DatabasePort = 3051;
            RegistrySettings.DatabaseUsername = "nobody";
            RegistrySettings.DatabasePassword = "none";
            bool connected = true;
            // The error box that the failed connection raises is dismissed with OK, and
            // ConnectToDatabase must then return false.
            Answer(() => connected = Program.ConnectToDatabase(), box => Press(box, "OK"));
            Assert.False(connected);

            // as Program.Main does then: the dialog, New Database, OK, and connect again
            string path = TestDatabase.NewPath();
            DialogResult result = DialogResult.None;
            // Inside the settings dialog, New Database opens a file chooser that is given the new
            // path before OK is clicked.
            Answer(() => result = new DatabaseSettingsForm().ShowDialog(), d =>
            {
                Answer(() => Click(d, "btnNewDatabase"), f => ChooseFile(f, path, 0));
                Click(d, "btnOK");
            });
            Assert.Equal(DialogResult.OK, result);
            // After OK, every setting is replaced by the asserted value, and only the path comes
            // from the chooser.
            Assert.Equal(new object[] { "localhost", path, 3050, "SYSDBA", "masterkey" }, new object[] { RegistrySettings.DatabaseServer,
                RegistrySettings.DatabasePath, RegistrySettings.DatabasePort, RegistrySettings.DatabaseUsername, RegistrySettings.DatabasePassword });
            // The new database must accept the connection and hold the seeded reports.
            Assert.True(Program.ConnectToDatabase());
            Assert.NotEmpty(Program.LoadReports());
        }

        [Fact]
        public void AnEndedTrialClosesTheMainForm()
        {
            TestDatabase.ConnectProgram();
            Registration reg = new Registration();
            // A registration dated thirty days back is what this test treats as an ended trial.
            reg.Date = DateTime.Today.AddDays(-30);
            reg.Save();
            MainForm form = new MainForm();
            // Continue does nothing, Close closes the form while it loads (after which mono's Show
            // throws, where Windows' returns)
            Answer(() => Record.Exception(() => form.Show()), d =>
            {
                Press(d, "Continue");
                // DialogResult stays None after Continue, which shows that the dialog is still
                // open at that point.
                Assert.Equal(DialogResult.None, d.DialogResult);
                Press(d, "Close");
            });
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void InTheTrialEachTabShowsItsScreenAndExitCloses()
        {
            TestDatabase.ConnectProgram();
            MainForm form = new MainForm();
            // The trial dialog raised by Show is answered with Continue, so the form stays open
            // for the tab checks.
            Answer(() => form.Show(), d => Press(d, "Continue"));
            ToolStrip menu = Find<ToolStrip>(form, "tlsMenu");
            foreach ((string tab, Type screen) in new[] { ("tabPointOfSale", typeof(PointOfSaleScreen)), ("tabClientManagement", typeof(ClientScreen)),
                ("tabStaff", typeof(StaffScreen)), ("tabStock", typeof(StockScreen)), ("tabSettings", typeof(SettingsScreen)),
                ("tabReports", typeof(ReportScreen)), ("tabAppointments", typeof(AppointmentScreen)) })
            {
                menu.Items[tab].PerformClick();
                // Single demands exactly one visible SolveScreen after each click, so a tab that
                // left an earlier screen showing would fail.
                Assert.IsType(screen, form.Controls.OfType<SolveScreen>().Single(s => s.Visible));
            }
            menu.Items["tabExit"].PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ClientKeepsItsDetailsUntilRemoved()
        {
            TestDatabase.ConnectProgram();
            Client client = new Client();
            client.ContactDetails.FirstName = "Ann";
            client.ContactDetails.Surname = "O'Neil";
            client.Save();

            // as ClientForm does: edit the details, save only the client
            Client loaded = Program.LoadClients().Single();
            Assert.Equal("O'Neil", loaded.ContactDetails.Surname);
            // Only the client is saved after its details are edited, so the new surname persists
            // through the client's Save alone.
            loaded.ContactDetails.Surname = "Lee";
            loaded.Save();
            Assert.Equal("Lee", Program.LoadClients().Single().ContactDetails.Surname);

            // A disabled client is saved rather than deleted, and LoadClients then leaves it out.
            loaded.Disable();
            loaded.Save();
            Assert.Empty(Program.LoadClients());
        }

        [Fact]
        public void AppointmentsOfADayAreFoundByItsDate()
        {
            TestDatabase.ConnectProgram();
            Client client = new Client();
            client.ContactDetails.FirstName = "Ben";
            Appointment late = new Appointment();
            late.Client = client;
            // The appointment starts at 23:30 and ends at 23:50, both on today's date.
            late.Start = DateTime.Today.AddHours(23.5);
            late.Finish = late.Start.AddMinutes(20);
            late.Save();
            Appointment tomorrow = new Appointment();
            tomorrow.Client = client;
            // The second appointment starts at 00:30 tomorrow, just past midnight, so a day query
            // for today must leave it out.
            tomorrow.Start = DateTime.Today.AddDays(1).AddMinutes(30);
            tomorrow.Save();

            Appointment found = Program.LoadAppointments(DateTime.Today).Single();
            Assert.Equal(late.Id, found.Id);
            Assert.Equal(late.Start, found.Start);
            Assert.Equal("Ben", found.Client.ContactDetails.FirstName);
            // The invoice is saved along with the appointment, because only the appointment's Save
            // is called.
            Assert.True(found.Invoice.Exists);
        }
    }
}
