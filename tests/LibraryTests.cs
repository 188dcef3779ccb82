// Tests for the rules the library's replacement holds: trial period, report definitions, exports, utilities.
using System;
using System.Data;
using System.IO;
using BelreTro.Objects;
using SolveIT2.Forms;
using SolveIT2.Objects;
using SolveIT2.Utilities;
using Xunit;

namespace BelreTro.Tests
{
    public class LibraryTests
    {
        private static readonly string ReportsDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports");

        [Fact]
        public void RegistrationNeverValidates()
        {
            Registration reg = new Registration();
            reg.Name = "Anyone";
            reg.Date = DateTime.Today;
            Assert.False(reg.Validate());
        }

        [Fact]
        public void TrialLastsThirtyDays()
        {
            Registration reg = new Registration();
            reg.Date = new DateTime(2024, 1, 1);
            Assert.Equal(30, TrialForm.DaysLeft(reg, new DateTime(2024, 1, 1, 15, 0, 0)));
            Assert.Equal(1, TrialForm.DaysLeft(reg, new DateTime(2024, 1, 30)));
            Assert.Equal(0, TrialForm.DaysLeft(reg, new DateTime(2024, 1, 31)));
            Assert.Equal(0, TrialForm.DaysLeft(reg, new DateTime(2025, 6, 1)));
        }

        [Fact]
        public void SpaceOutCapitalsSplitsWords()
        {
            Assert.Equal("Finished Unpaid", "FinishedUnpaid".SpaceOutCapitals());
            Assert.Equal("Did Not Attend", AppointmentStatus.DidNotAttend.ToString().SpaceOutCapitals());
        }

        [Fact]
        public void RoundMinutesUpAndDown()
        {
            DateTime t = new DateTime(2024, 1, 1, 10, 2, 30);
            Assert.Equal(new DateTime(2024, 1, 1, 10, 5, 0), SolveIT2.Utilities.Utilities.RoundMinutes(t, 5, true));
            Assert.Equal(new DateTime(2024, 1, 1, 10, 0, 0), SolveIT2.Utilities.Utilities.RoundMinutes(t, 5, false));
            Assert.Equal(new DateTime(2024, 1, 1, 10, 5, 0), SolveIT2.Utilities.Utilities.RoundMinutes(new DateTime(2024, 1, 1, 10, 5, 0), 5, true));
        }

        [Fact]
        public void ImportReadsEnumFieldAndDateParams()
        {
            Report report = Report.Import(Path.Combine(ReportsDir, "AppointmentsByStatus.xml"));
            Assert.Equal("Appointments by status between two dates", report.Name);
            Assert.Equal(typeof(AppointmentStatus), report.Fields[0].Type);
            Assert.Equal(FieldAlignment.Right, report.Fields[1].Alignment);
            Assert.Equal(2, report.Params.Count);
            Assert.Equal(typeof(DateTime), report.Params[0].Type);
            Assert.Equal(DateTime.Today.AddDays(-30), report.Params[0].Value);
        }

        [Fact]
        public void ExportWritesCsvAndExcelXml()
        {
            DataTable table = new DataTable("Payments");
            table.Columns.Add("A", typeof(object)).Caption = "Name, first";
            table.Columns.Add("B", typeof(object)).Caption = "Cash";
            table.Rows.Add("Smith \"Jo\"", 12.5);
            table.Rows.Add(DBNull.Value, 3);
            string csv = Path.GetTempFileName();
            string xls = Path.GetTempFileName();
            GenericExport.Export(table, csv, GenericExport.ExportType.CSV);
            GenericExport.Export(table, xls, GenericExport.ExportType.Excel);
            Assert.Equal(new string[] { "\"Name, first\",Cash", "\"Smith \"\"Jo\"\"\",12.5", ",3" }, File.ReadAllLines(csv));
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(xls);
            Assert.Contains("<Data ss:Type=\"Number\">12.5</Data>", doc.OuterXml);
            Assert.Contains("<Data ss:Type=\"String\">Smith \"Jo\"</Data>", doc.OuterXml);
            File.Delete(csv);
            File.Delete(xls);
        }
    }

    /// <summary>
    /// A new database for the report tests, with payments and appointments today and 60 days ago.
    /// </summary>
    public class ReportData
    {
        public ReportData()
        {
            TestDatabase.ConnectProgram();
            foreach (DateTime day in new DateTime[] { DateTime.Today.AddHours(10), DateTime.Today.AddDays(-60) })
            {
                Invoice invoice = new Invoice();
                invoice.Save();
                Payment payment = new Payment();
                payment.InvoiceId = invoice.Id;
                payment.Date = day;
                payment.Cash = 50;
                payment.Eftpos = 20.5;
                payment.Change = 5;
                payment.Save();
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

        public Report Find(string name)
        {
            foreach (Report report in Program.LoadReports())
            {
                if (report.Name == name)
                {
                    return report;
                }
            }
            return null;
        }
    }

    public class ReportTests : IClassFixture<ReportData>
    {
        private readonly ReportData data;

        public ReportTests(ReportData data)
        {
            this.data = data;
        }

        private static string[] ExportCsv(Report report)
        {
            string file = Path.GetTempFileName();
            Assert.True(report.Export(file, GenericExport.ExportType.CSV));
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            return lines;
        }

        [Fact]
        public void StoredReportKeepsFieldsInOrder()
        {
            Report report = data.Find("Payments between two dates");
            Assert.Equal(new string[] { "PAID", "INVOICE_ID", "CASH", "EFTPOS", "CREDIT", "CHANGE", "TAKEN" }, report.Fields.ConvertAll(f => f.Key).ToArray());
            Assert.Equal(FieldAlignment.Right, report.Fields[2].Alignment);
            Assert.Equal("0.00", report.Fields[2].Format);
            Assert.Equal(typeof(double), report.Fields[2].Type);
        }

        [Fact]
        public void PaymentsReportTakesTheDatesAsParameters()
        {
            Report report = data.Find("Payments between two dates");
            report.Params.Find(p => p.Name == "From").Value = DateTime.Today.AddDays(-1);
            report.Params.Find(p => p.Name == "To").Value = DateTime.Today;
            using (IDataReader reader = report.Load())
            {
                Assert.True(reader.Read());
                Assert.Equal(DateTime.Today.AddHours(10), reader["PAID"]);
                Assert.Equal(65.5, reader["TAKEN"]);
                Assert.False(reader.Read());
            }
            report.Params.Find(p => p.Name == "From").Value = DateTime.Today.AddDays(-90);
            string[] lines = ExportCsv(report);
            Assert.Equal(3, lines.Length);
            Assert.Equal("Date,Invoice,Cash,Eftpos,Credit,Change,Taken", lines[0]);
            Assert.EndsWith(",50,20.5,0,5,65.5", lines[2]);
        }

        [Fact]
        public void AppointmentsReportShowsStatusNames()
        {
            Report report = data.Find("Appointments by status between two dates");
            Assert.Equal(new string[] { "Status,Appointments", "FinishedUnpaid,2", "Cancelled,1" }, ExportCsv(report));
            string xls = Path.GetTempFileName();
            Assert.True(report.Export(xls, GenericExport.ExportType.Excel));
            string xml = File.ReadAllText(xls);
            File.Delete(xls);
            Assert.Contains("<Data ss:Type=\"String\">FinishedUnpaid</Data></Cell><Cell><Data ss:Type=\"Number\">2</Data>", xml);
            Assert.False(report.Export(xls, null));
        }
    }
}
