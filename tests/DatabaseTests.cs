// Tests of the data layer and the schema against the local Firebird server.
using System;
using System.Linq;
using System.Reflection;
using BelreTro.Core;
using BelreTro.Objects;
using SolveIT2.Database;
using SolveIT2.Objects;
using Xunit;

namespace BelreTro.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void NewDatabaseGetsTheWholeSchemaOnce()
        {
            string path = TestDatabase.NewPath();
            Assert.True(Upgrader.CreateNewDatabase(path));
            FbDatabase database = TestDatabase.Open(path);
            Assert.Equal(new DateTime(2010, 1, 1), (DateTime)TestDatabase.Scalar(database, "select DATE_TIME from \"VERSION\""));
            int suburbs = Convert.ToInt32(TestDatabase.Scalar(database, "select count(*) from SUBURB"));
            int reports = Convert.ToInt32(TestDatabase.Scalar(database, "select count(*) from REPORT"));
            Assert.True(suburbs > 0);
            Assert.True(reports > 0);

            // every class with a DBTable has its table and columns
            foreach (Type type in typeof(Program).Assembly.GetTypes().Concat(typeof(Report).Assembly.GetTypes()))
            {
                DBTable table = type.GetCustomAttribute<DBTable>();
                if (table == null)
                    continue;
                using (var reader = database.ExecuteLoad("select * from \"" + table.Name + "\""))
                {
                    reader.GetOrdinal("ID");
                    reader.GetOrdinal("DISABLED");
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
            Assert.Equal(suburbs, Convert.ToInt32(TestDatabase.Scalar(database, "select count(*) from SUBURB")));
            Assert.Equal(reports, Convert.ToInt32(TestDatabase.Scalar(database, "select count(*) from REPORT")));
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
            loaded.ContactDetails.Surname = "Lee";
            loaded.Save();
            Assert.Equal("Lee", Program.LoadClients().Single().ContactDetails.Surname);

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
            late.Start = DateTime.Today.AddHours(23.5);
            late.Finish = late.Start.AddMinutes(20);
            late.Save();
            Appointment tomorrow = new Appointment();
            tomorrow.Client = client;
            tomorrow.Start = DateTime.Today.AddDays(1).AddMinutes(30);
            tomorrow.Save();

            Appointment found = Program.LoadAppointments(DateTime.Today).Single();
            Assert.Equal(late.Id, found.Id);
            Assert.Equal(late.Start, found.Start);
            Assert.Equal("Ben", found.Client.ContactDetails.FirstName);
            Assert.True(found.Invoice.Exists);
        }
    }
}
