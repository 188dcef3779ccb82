// Tests of the Reports screen's jobs: running, updating, printing, exporting, importing and removing reports.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelreTro.Objects;
using BelreTro.Screens;
using SolveIT2.Objects;
using SolveIT2.SolveControls;
using SolveIT2.SolveControls.Solve_iGrid;
using Xunit;

using static BelreTro.Tests.Ui;

namespace BelreTro.Tests
{
    /// <summary>
    /// A new database for the report tests, with payments and appointments today and 60 days ago.
    /// </summary>
    public class ReportData
    {
        /// <summary>
        /// xUnit builds this once and shares it with every test in ReportScreenTests, so reports
        /// that one test saves stay in the database that later tests in the class see. Today's
        /// payment falls inside the Payments report's default range (30 days ago to today). The one
        /// 60 days ago falls outside it, and is brought in only when a test widens From.
        /// </summary>
        public ReportData()
        {
            TestDatabase.ConnectProgram();
            // Today's rows sit at 10:00, which is the PAID value the tests expect. The older rows
            // sit at midnight 60 days back.
            foreach (DateTime day in new DateTime[] { DateTime.Today.AddHours(10), DateTime.Today.AddDays(-60) })
            {
                Invoice invoice = new Invoice();
                invoice.Save();
                Payment payment = new Payment();
                payment.InvoiceId = invoice.Id;
                payment.Date = day;
                // Each payment is taken as 65.5 in the reports, which matches 50 cash + 20.5
                // Eftpos − 5 change.
                payment.Cash = 50;
                payment.Eftpos = 20.5;
                payment.Change = 5;
                payment.Save();
                // Each day gets two FinishedUnpaid appointments and one Cancelled. Within the
                // default range this gives status counts of 2 and 1, with a total of 3.
                foreach (AppointmentStatus status in new AppointmentStatus[] { AppointmentStatus.FinishedUnpaid, AppointmentStatus.Cancelled, AppointmentStatus.FinishedUnpaid })
                {
                    Appointment appointment = new Appointment();
                    appointment.Start = day;
                    appointment.Finish = day.AddHours(1);
                    appointment.Status = status;
                    appointment.Save();
                }
            }
        }
    }

    public class ReportScreenTests : IClassFixture<ReportData>
    {
        /// <summary>
        /// This is a report the screen lists on its first show, without any import.
        /// </summary>
        private const string Payments = "Payments between two dates";

        // the report found by typing its name into the list
        private static void Choose(ReportScreen screen, string name)
        {
            // Setting the search text makes the list select the row whose name matches. DoEvents
            // then runs the pending window messages, so the chosen report is shown before the
            // caller reads the grids.
            Find<Solve_iGrid>(screen, "igrReportList").SearchAsType.SearchText = name;
            Application.DoEvents();
        }

        private static string[] Listed(ReportScreen screen)
        {
            // Gives the names of the reports the screen currently offers, in list order.
            return Find<Solve_iGrid>(screen, "igrReportList").Rows.Select(r => (string)r.Cells["Name"].Value).ToArray();
        }

        private static object[] Column(ReportScreen screen, string key)
        {
            // Gives one column's values from the report grid, top to bottom. The last entry is the
            // totals row, so index 1 with one data row, or index 2 with two.
            return Find<Solve_iGrid>(screen, "igrReport").Rows.Select(r => r.Cells[key].Value).ToArray();
        }

        /// <summary>
        /// Writes a one-field report that counts PAYMENT rows into N, titled "Payments", to a
        /// unique temp file and returns its path. Name and replace go into the XML unescaped, so
        /// they must hold no quotes or angle brackets. A non-empty replace names the stored report
        /// that importing this one disables.
        /// </summary>
        private static string NewDefinition(string name, string replace)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<report name=\"" + name + "\" replace=\"" + replace + "\"><sql>select count(*) as N from PAYMENT</sql><field name=\"N\" title=\"Payments\"/></report>");
            return file;
        }

        [Fact]
        public void ChoosingAReportFillsItsParamsAndShowsItsRowsAndTotals()
        {
            // With the default range, only today's payment is shown: one data row followed by the
            // totals row.
            ReportScreen screen = ShowScreen<ReportScreen>();
            Assert.Contains(Payments, Listed(screen));
            Choose(screen, Payments);
            SolvePropertyGrid parameters = Find<SolvePropertyGrid>(screen, "spgReport");
            Assert.Equal(DateTime.Today.AddDays(-30), parameters.GetProperty("From"));
            Assert.Equal(DateTime.Today, parameters.GetProperty("To"));
            // The date column gets no total, so the totals row holds null there.
            Assert.Equal(new object[] { DateTime.Today.AddHours(10), null }, Column(screen, "PAID"));
            Assert.Equal(new object[] { 65.5, 65.5 }, Column(screen, "TAKEN"));
            // Row 1 is the totals row, which the screen shades light grey.
            Assert.Equal(Color.LightGray, Find<Solve_iGrid>(screen, "igrReport").Rows[1].BackColor);

            // an enum field shows the member's name and gets no total; the count does
            Choose(screen, "Appointments by status");
            // Only today's three appointments are counted: 2 FinishedUnpaid and 1 Cancelled. If
            // the 60-day-old ones were in range, the counts would be 4 and 2.
            Assert.Equal(new object[] { "FinishedUnpaid", "Cancelled", null }, Column(screen, "STATUS"));
            // The counts come back as long, but their total is a double: 2 + 1 = 3.0.
            Assert.Equal(new object[] { 2L, 1L, 3.0 }, Column(screen, "APPOINTMENTS"));
        }

        [Fact]
        public void ABooleanColumnIsShownWithoutATotal()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            // The SQL yields a boolean PAID next to a count N. Neither field has a title.
            File.WriteAllText(file, "<report name=\"Paid or not\" replace=\"\"><sql>select (count(*) > 0) as PAID, count(*) as N from PAYMENT</sql><field name=\"PAID\"/><field name=\"N\"/></report>");
            // Importing and saving directly stores the report without going through the screen.
            Report.Import(file).Save();
            ReportScreen screen = ShowScreen<ReportScreen>();
            // Any dialog that appears while the report runs fails the test, so a boolean column
            // must not raise an error box.
            Answer(() => Choose(screen, "Paid or not"), d => Assert.Fail("an error box"));
            Assert.Equal(new object[] { true, null }, Column(screen, "PAID"));
            // This report has no date parameters, so it counts both fixture payments: 2 rows,
            // totalled as 2.0.
            Assert.Equal(new object[] { 2L, 2.0 }, Column(screen, "N"));
        }

        [Fact]
        public void UpdateReportRunsItWithTheEditedParams()
        {
            ReportScreen screen = ShowScreen<ReportScreen>();
            Choose(screen, Payments);
            // Moving From back 90 days brings the 60-day-old payment into range, and btnLoad
            // reruns the report with the edited value.
            Find<SolvePropertyGrid>(screen, "spgReport").SetProperty("From", DateTime.Today.AddDays(-90));
            Click(screen, "btnLoad");
            // Two payments give 50 + 50 = 100 cash and 65.5 + 65.5 = 131 taken.
            Assert.Equal(new object[] { 50.0, 50.0, 100.0 }, Column(screen, "CASH"));
            Assert.Equal(new object[] { 65.5, 65.5, 131.0 }, Column(screen, "TAKEN"));
            // text columns are not totalled, even when their values are numbers
            Assert.Null(Column(screen, "INVOICE_ID")[2]);
        }

        [Fact]
        public void PrintShowsAPreviewOfTheShownReport()
        {
            ReportScreen screen = ShowScreen<ReportScreen>();
            Choose(screen, Payments);
            int pages = 0;
            // The preview dialog is handled here rather than shown to a user.
            Answer(() => Click(screen, "btnPrint"), d =>
            {
                PrintDocument document = ((PrintPreviewDialog)d).Document;
                // A PreviewPrintController renders the document's pages into memory instead of
                // sending them to a printer, so the number of pages can be counted.
                PreviewPrintController preview = new PreviewPrintController();
                document.PrintController = preview;
                document.Print();
                pages = preview.GetPreviewPageInfo().Length;
                // The preview is closed once its pages are counted.
                d.Close();
            });
            Assert.Equal(1, pages);
        }

        [Fact]
        public void ExportWritesTheReportAsTheChosenType()
        {
            ReportScreen screen = ShowScreen<ReportScreen>();
            Choose(screen, Payments);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            // The dialog is answered with the temp path. The meaning of the helper's third
            // argument is left to the Ui helper.
            Answer(() => Click(screen, "btnExport"), d => ChooseFile(d, file, 2));
            string[] lines = File.ReadAllLines(file);
            // The file is deleted before the asserts, so a failing assert does not leave it
            // behind.
            File.Delete(file);
            // The default range holds one payment, so the file has the header line plus one more.
            Assert.Equal(2, lines.Length);
            // The header carries the fields' titles, such as Date for PAID and Taken for TAKEN,
            // not the column keys.
            Assert.Equal("Date,Invoice,Cash,Eftpos,Credit,Change,Taken", lines[0]);
        }

        [Fact]
        public void ImportDisablesTheReportOfTheSameNameAndTheOneItReplaces()
        {
            ReportScreen screen = ShowScreen<ReportScreen>();
            Answer(() => Click(screen, "btnImport"), d => ChooseFile(d, NewDefinition("Old takings", ""), 0));
            Assert.Contains("Old takings", Listed(screen));
            // Importing Takings with replace="Old takings" disables the stored Old takings.
            Answer(() => Click(screen, "btnImport"), d => ChooseFile(d, NewDefinition("Takings", "Old takings"), 0));
            // Importing a second Takings disables the first, so exactly one active Takings
            // remains.
            Answer(() => Click(screen, "btnImport"), d => ChooseFile(d, NewDefinition("Takings", ""), 0));
            // The filter "akings" matches both "Takings" and "Old takings", whatever the case of
            // the first letter. Only one name survives it.
            Assert.Equal(new string[] { "Takings" }, Program.LoadReports().Select(r => r.Name).Where(n => n.Contains("akings")));
            Assert.DoesNotContain("Old takings", Listed(screen));
            // The built-in report is untouched by the imports.
            Assert.Contains(Payments, Listed(screen));
        }

        [Fact]
        public void RemoveDisablesTheChosenReportOnlyAfterYes()
        {
            Report.Import(NewDefinition("Unwanted", "")).Save();
            ReportScreen screen = ShowScreen<ReportScreen>();
            Choose(screen, "Unwanted");
            // Answering No leaves the report both listed and stored.
            Answer(() => Click(screen, "btnRemoveReport"), d => Press(d, "No"));
            Assert.Contains("Unwanted", Listed(screen));
            Answer(() => Click(screen, "btnRemoveReport"), d => Press(d, "Yes"));
            Assert.DoesNotContain("Unwanted", Listed(screen));
            // Removal reaches the database too: the stored reports no longer include it.
            Assert.DoesNotContain("Unwanted", Program.LoadReports().Select(r => r.Name));
        }
    }
}
