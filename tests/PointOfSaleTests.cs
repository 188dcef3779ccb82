// Tests of the Point of Sale screen's jobs, its payment dialog, and the sale rules they rest on.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelreTro.Forms;
using BelreTro.Objects;
using BelreTro.Screens;
using SolveIT2.SolveControls.Solve_iGrid;
using Xunit;

using static BelreTro.Tests.Ui;

namespace BelreTro.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test and calls Dispose after it, so every test starts
    /// with no leftover windows.
    /// </summary>
    public class PointOfSaleTests : IDisposable
    {
        // closes the windows a test leaves open
        public void Dispose()
        {
            // The open forms are copied to a list first, because closing a form changes
            // Application.OpenForms while it is being enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
        }

        private static string Text(Control parent, string name)
        {
            return Find<Control>(parent, name).Text;
        }

        // selects the first row of the grid in parent, as a click on it would
        private static void SelectFirstRow(Control parent)
        {
            // Single requires exactly one DataGridView among the controls that All returns, so a
            // parent with none or several throws.
            DataGridView grid = All(parent).OfType<DataGridView>().Single();
            // The current cell is set as well as the row's selection, so code reading either one
            // sees the first row.
            grid.CurrentCell = grid.Rows[0].Cells[0];
            grid.Rows[0].Selected = true;
        }

        // in a search dialog: chooses the first row, then OK
        private static void Choose(Form dialog)
        {
            SelectFirstRow(dialog);
            Click(dialog, "btnOK");
        }

        // Pay on the screen, answered with these buttons then OK
        private static void Pay(PointOfSaleScreen screen, params string[] captions)
        {
            // The buttons are pressed in the payment dialog that btnPay opens, so "1", "0" enters
            // 10 and "$20" adds a twenty-dollar note.
            Answer(() => Click(screen, "btnPay"), d => { Press(d, captions); Click(d, "btnOK"); });
        }

        private static PaymentForm ShowPayment(Invoice invoice)
        {
            PaymentForm form = new PaymentForm(invoice);
            // Show is used, not ShowDialog, so the test can keep working with the form, and
            // DoEvents lets its load handling run first.
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static Item NewItem(string name, double price, double stock)
        {
            Item item = new Item();
            item.Name = name;
            item.Type = StockType.Product;
            item.PricePerUnit = price;
            // PriceGST marks the price as including the tax, so a 22.00 item carries 2.00 tax, one
            // eleventh of 22.
            item.PriceGST = true;
            item.StockCount = stock;
            item.Save();
            return item;
        }

        private static double StockOf(Item item)
        {
            // The item is read back from the database, so the count reflects what payments saved,
            // not the object held in memory.
            return Program.LoadItems().Single(i => i.Id == item.Id).StockCount;
        }

        private static Client NewClient()
        {
            Client client = new Client();
            client.ContactDetails.FirstName = "Ann";
            client.ContactDetails.Surname = "Lee";
            client.Save();
            return client;
        }

        // a finished appointment of a new client, its invoice holding the item, loaded back
        private static Appointment Book(Item item)
        {
            Appointment appointment = new Appointment();
            appointment.Client = NewClient();
            appointment.Start = DateTime.Now;
            appointment.Invoice.AddItem(item);
            appointment.Save();
            // Reloading through the invoice gives the appointment as the database holds it.
            appointment = Program.LoadAppointment(appointment.Invoice);
            // The FinishedUnpaid status is set only on the loaded object and is not saved here.
            appointment.Status = AppointmentStatus.FinishedUnpaid;
            return appointment;
        }

        private static string Totals(double total, double tax, double paid, double owing)
        {
            // The format matches the screen's totals label exactly, including the four spaces
            // between the parts.
            return string.Format("Total {0:$0.00}    Tax {1:$0.00}    Paid {2:$0.00}    Owing {3:$0.00}", total, tax, paid, owing);
        }

        [Fact]
        public void AppointmentShowsItsInvoiceAndClientAndTheTabStartsANewSale()
        {
            TestDatabase.ConnectProgram();
            PointOfSaleScreen screen = ShowScreen<PointOfSaleScreen>();
            screen.Appointment = Book(NewItem("Cut", 22, 10));
            // SetAppropriateFocus is called directly because it is the step that moves focus to
            // btnAddItem, which is asserted below.
            screen.SetAppropriateFocus();
            Solve_iGrid grid = Find<Solve_iGrid>(screen, "igrItems");
            Assert.Equal("Cut", grid.Cells[0, "Item"].Value);
            Assert.Equal(1.0, grid.Cells[0, "Quantity"].Value);
            Assert.Equal("Ann Lee", Text(screen, "lblClient"));
            Assert.Equal(Totals(22, 2, 0, 22), Text(screen, "lblTotals"));
            Assert.True(Find<Button>(screen, "btnAddItem").Focused);

            // Reload drops the appointment and empties the grid and client label, which is what a
            // new sale starts from.
            screen.Reload();
            Assert.Null(screen.Appointment);
            Assert.Equal(0, grid.Rows.Count);
            Assert.Equal("[No Client]", Text(screen, "lblClient"));
        }

        [Fact]
        public void AddItemRaisesTheQuantityOfARepeatAndRemoveItemTakesOneOff()
        {
            TestDatabase.ConnectProgram();
            NewItem("Gel", 22, 10);
            PointOfSaleScreen screen = ShowScreen<PointOfSaleScreen>();
            // The same item is chosen twice through the search dialog, and both choices must land
            // on one line.
            for (int i = 0; i < 2; i++)
            {
                Answer(() => Click(screen, "btnAddItem"), Choose);
            }
            Solve_iGrid grid = Find<Solve_iGrid>(screen, "igrItems");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(2.0, grid.Cells[0, "Quantity"].Value);
            // Two at 22.00 gives 44.00 with 4.00 tax, twice the tax of a single unit.
            Assert.Equal(Totals(44, 4, 0, 44), Text(screen, "lblTotals"));

            // the line's tax falls with its quantity
            SelectFirstRow(screen);
            Click(screen, "btnRemoveItem");
            Assert.Equal(1.0, grid.Cells[0, "Quantity"].Value);
            Assert.Equal(Totals(22, 2, 0, 22), Text(screen, "lblTotals"));
            // Removing the last unit removes the line instead of leaving it at quantity zero.
            Click(screen, "btnRemoveItem");
            Assert.Equal(0, grid.Rows.Count);
        }

        [Fact]
        public void ClientPicksTheInvoicesClient()
        {
            TestDatabase.ConnectProgram();
            NewClient();
            PointOfSaleScreen screen = ShowScreen<PointOfSaleScreen>();
            Answer(() => Click(screen, "btnClient"), Choose);
            Assert.Equal("Ann Lee", Text(screen, "lblClient"));
        }

        [Fact]
        public void PartPaymentThenTheRestFinishesTheAppointmentAndCountsStockOnce()
        {
            TestDatabase.ConnectProgram();
            // A unique name lets PrintedText find this invoice's PDF among others printed earlier.
            string name = "Shampoo " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Item item = NewItem(name, 22, 10);
            PointOfSaleScreen screen = ShowScreen<PointOfSaleScreen>();
            screen.Appointment = Book(item);

            // Pressing 1 then 0 pays 10 of 22, so 12 stays owing and the stock count drops by one
            // when the first payment is taken.
            Pay(screen, "1", "0");
            Assert.Equal(9, StockOf(item));
            Assert.NotEqual(AppointmentStatus.FinishedPaid, Program.LoadAppointment(screen.Appointment.Invoice).Status);
            Assert.Equal(Totals(22, 2, 10, 12), Text(screen, "lblTotals"));

            // the rest with a note, the invoice printed as the Print setting says: change is given, stock stays
            Settings.Print = true;
            // The start time is set a second early, so a PDF stamped just before the click still
            // counts as new.
            DateTime start = DateTime.Now.AddSeconds(-1);
            // A 20 note against the 12 owing gives 8 change, which the receipt prints as -8.00,
            // and the stock count stays at 9.
            Pay(screen, "$20");
            Assert.Matches(@"Change\s+-8\.00[\s\S]*TOTAL \$22\.00", PrintedText(name, start));
            Assert.Equal(9, StockOf(item));
            Appointment saved = Program.LoadAppointment(screen.Appointment.Invoice);
            Assert.Equal(AppointmentStatus.FinishedPaid, saved.Status);
            // Each payment keeps its own change: none on the 10 and 8 on the 20.
            Assert.Equal(new[] { 0, 8.0 }, saved.Invoice.Payments.Select(p => p.Change));
            Assert.True(saved.Invoice.Paid);
            Assert.Equal(Totals(22, 2, 22, 0), Text(screen, "lblTotals"));
        }

        [Fact]
        public void InvoiceWhosePaymentsAndLinesAreNotYetReadIsPaidAndCleared()
        {
            TestDatabase.ConnectProgram();
            Item item = NewItem("Gel", 10.1, 10);
            Invoice invoice = new Invoice();
            // Invoice.Pay saves the unsaved invoice with its lines, since the loading calls below
            // find it.
            invoice.AddItem(item);
            invoice.AddItem(NewItem("Wax", 20.2, 10));
            invoice.Pay(new Payment { Date = DateTime.Now, Cash = 10 });
            // Only the first payment takes the stock, so Gel falls from 10 to 9.
            Assert.Equal(9, StockOf(item));

            // loaded back, the rest counts no stock again, and its cents make it paid
            Invoice saved = Program.LoadInvoices(DateTime.Today, DateTime.Today.AddDays(1)).Single();
            // 10 then 30 less 9.70 change comes to 30.30, the total of 10.10 and 20.20, so the
            // invoice must count as paid.
            saved.Pay(new Payment { Date = DateTime.Now, Cash = 30, Change = 9.7 });
            Assert.Equal(9, StockOf(item));
            Assert.True(saved.Paid);

            saved = Program.LoadInvoices(DateTime.Today, DateTime.Today.AddDays(1)).Single();
            // After Clear and Save, the reloaded invoice has no lines.
            saved.Clear();
            saved.Save();
            Assert.Empty(Program.LoadInvoices(DateTime.Today, DateTime.Today.AddDays(1)).Single().Items);
        }

        [Fact]
        public void SaleWithoutAppointmentIsSavedAndEarnsTheClientPoints()
        {
            TestDatabase.ConnectProgram();
            Settings.ClientPoints = true;
            NewItem("Gel", 22, 10);
            NewClient();
            PointOfSaleScreen screen = ShowScreen<PointOfSaleScreen>();
            Answer(() => Click(screen, "btnAddItem"), Choose);
            Answer(() => Click(screen, "btnClient"), Choose);
            // Notes of 20 and 5 make 25 against 22 owing, leaving 3 change.
            Pay(screen, "$20", "$5");

            Invoice saved = Program.LoadInvoices(DateTime.Today, DateTime.Today.AddDays(1)).Single();
            Assert.True(saved.Paid);
            Assert.Equal(3, saved.Payments.Single().Change);
            // cash 25 less change 3, at one point a dollar
            Assert.Equal(22, Program.LoadClients().Single().Points);
        }

        [Fact]
        public void KeypadAndNotesFillTheChosenBoxAndOwingChangeAndTenderFollow()
        {
            TestDatabase.ConnectProgram();
            Invoice invoice = new Invoice();
            invoice.AddItem(NewItem("Gel", 22, 10));
            PaymentForm form = ShowPayment(invoice);
            Assert.Equal("22.00", Text(form, "txtOwing"));

            // a second point is dropped
            Press(form, "1", "2", ".", ".", "5");
            Assert.Equal("12.50", Text(form, "txtCash"));
            Assert.Equal("9.50", Text(form, "txtOwing"));

            // keys pressed after a note go on from its total
            form.ActiveControl = Find<TextBox>(form, "txtEftpos");
            Press(form, "$20", ".", "5");
            Assert.Equal("12.50", Text(form, "txtCash"));
            Assert.Equal("20.50", Text(form, "txtEftpos"));
            // 12.50 cash and 20.50 eftpos tender 33.00, clearing the 22.00 owing with 11.00
            // change.
            Assert.Equal("33.00", Text(form, "txtTender"));
            Assert.Equal("0.00", Text(form, "txtOwing"));
            Assert.Equal("11.00", Text(form, "txtChange"));

            // Clear empties only the chosen box, so the tender falls back to the cash alone.
            Press(form, "Clear");
            Assert.Equal("0.00", Text(form, "txtEftpos"));
            Assert.Equal("12.50", Text(form, "txtTender"));
        }

        [Fact]
        public void NothingEnteredClosesWithoutAPayment()
        {
            TestDatabase.ConnectProgram();
            Item item = NewItem("Gel", 22, 10);
            Invoice invoice = new Invoice();
            invoice.AddItem(item);
            PaymentForm form = ShowPayment(invoice);
            // OK with nothing entered cancels, and the invoice gets no payment, is not saved and
            // takes no stock.
            Click(form, "btnOK");
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            Assert.Empty(invoice.Payments);
            Assert.False(invoice.Exists);
            Assert.Equal(10, StockOf(item));

            // nor does an amount beside an emptied box
            form = ShowPayment(invoice);
            // After a note is pressed, the eftpos box is emptied and OK raises a message box,
            // which is answered with OK.
            Press(form, "$20");
            Find<TextBox>(form, "txtEftpos").Text = "";
            Answer(() => Click(form, "btnOK"), d => Press(d, "OK"));
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            Assert.Empty(invoice.Payments);
            Assert.Equal(10, StockOf(item));
        }

        [Fact]
        public void CashDrawerOpensForAPayment()
        {
            TestDatabase.ConnectProgram();
            Settings.CashDrawer = true;
            string log = Path.Combine(Path.GetTempPath(), "usbcr-" + Guid.NewGuid().ToString("N") + ".log");
            // USBCR_LOG names the file that receives the drawer's log lines, and a new name per
            // run keeps lines from earlier runs out.
            Environment.SetEnvironmentVariable("USBCR_LOG", log);
            Invoice invoice = new Invoice();
            invoice.AddItem(NewItem("Gel", 22, 10));
            PaymentForm form = ShowPayment(invoice);
            Press(form, "$50");
            Click(form, "btnOK");
            // Exactly one log line must report the drawer opening, so one payment opens it once.
            Assert.Single(File.ReadAllLines(log), l => l.EndsWith("drawer 7 opened"));
            // A 50 note against 22 owing gives 28 change.
            Assert.Equal(28, invoice.Payments.Single().Change);
        }

        [Fact]
        public void SpentPointsKeepToTheVisitLimitAndTheAmountOwing()
        {
            TestDatabase.ConnectProgram();
            Settings.ClientPoints = true;
            Invoice invoice = new Invoice();
            invoice.Client = NewClient();
            invoice.Client.Points = 500;
            invoice.AddItem(NewItem("Gel", 22, 10));
            PaymentForm form = ShowPayment(invoice);

            // at most 100 points a visit, at ten cents a point
            Click(form, "btnAutoSpendPoints");
            Assert.Equal("10.00", Text(form, "txtDiscount"));
            Assert.Equal("12.00", Text(form, "txtOwing"));
            // A second click leaves 400 points, one visit's 100 taken, so the limit holds across
            // clicks.
            Click(form, "btnAutoSpendPoints");
            Assert.Equal(400, invoice.Client.Points);
            // Undo returns the discount to zero and puts all 500 points back on the client.
            Click(form, "btnUndoPointsSpent");
            Assert.Equal("0.00", Text(form, "txtDiscount"));
            Assert.Equal(500, invoice.Client.Points);

            // Typing 150 is cut back in the box to the visit limit of 100.
            Find<TextBox>(form, "txtSpendPoints").Text = "150";
            Assert.Equal("100", Text(form, "txtSpendPoints"));
            Find<TextBox>(form, "txtSpendPoints").Text = "30";
            Click(form, "btnSpendPoints");
            Assert.Equal(470, invoice.Client.Points);
            // an emptied discount box still gives the points back
            Find<TextBox>(form, "txtDiscount").Text = "";
            Click(form, "btnCancel");
            Assert.Equal(500, invoice.Client.Points);
            form.Close();

            // only the points whose worth fits under 7.70 owing are spent
            invoice = new Invoice();
            invoice.Client = NewClient();
            invoice.Client.Points = 500;
            invoice.AddItem(NewItem("Wax", 7.7, 10));
            form = ShowPayment(invoice);
            // 7.70 owing is worth 77 points at ten cents each, so 500 less 77 leaves 423 and
            // nothing owing.
            Click(form, "btnAutoSpendPoints");
            Assert.Equal("7.70", Text(form, "txtDiscount"));
            Assert.Equal("0.00", Text(form, "txtOwing"));
            Assert.Equal(423, invoice.Client.Points);
        }

        [Fact]
        public void CurrencyConverterOpensOnTheBoxsAmount()
        {
            TestDatabase.ConnectProgram();
            Invoice invoice = new Invoice();
            invoice.AddItem(NewItem("Gel", 22, 10));
            PaymentForm form = ShowPayment(invoice);
            TextBox owing = Find<TextBox>(form, "txtOwing");
            // as a right click on the box opens its menu under mono
            owing.ContextMenuStrip.GetType().GetMethod("SetSourceControl", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owing.ContextMenuStrip, new object[] { owing });
            owing.ContextMenuStrip.Show(owing, System.Drawing.Point.Empty);
            string amount = null;
            // The menu's first item opens the converter, whose amount box starts at the owing
            // box's 22.00.
            Answer(() => owing.ContextMenuStrip.Items[0].PerformClick(), d => { amount = Text(d, "txtFromAmount"); d.Close(); });
            Assert.Equal("22.00", amount);
            // an emptied box opens it at nothing
            owing.Text = "";
            // An emptied owing box opens the converter at 0.00.
            Answer(() => owing.ContextMenuStrip.Items[0].PerformClick(), d => { amount = Text(d, "txtFromAmount"); d.Close(); });
            Assert.Equal("0.00", amount);
        }

        [Fact]
        public void RefundGivesTheMoneyStockAndPointsBack()
        {
            TestDatabase.ConnectProgram();
            Settings.ClientPoints = true;
            Item item = NewItem("Shampoo", 22, 10);
            PointOfSaleScreen screen = ShowScreen<PointOfSaleScreen>();
            screen.Appointment = Book(item);
            // 25 tendered against 22 earns 22 points, as in the sale without an appointment.
            Pay(screen, "$20", "$5");
            Assert.Equal(9, StockOf(item));
            Assert.Equal(22, Program.LoadClients().Single().Points);

            // The refund's confirmation is answered Yes, then stock, points and payments are all
            // checked as returned.
            Answer(() => Click(screen, "btnRefund"), d => Press(d, "Yes"));
            Assert.Equal(10, StockOf(item));
            Assert.Equal(0, Program.LoadClients().Single().Points);
            Invoice saved = Program.LoadInvoices(DateTime.Today, DateTime.Today.AddDays(1)).Single();
            Assert.Equal(0, saved.TotalPaid);
            Assert.Equal(Totals(0, 0, 0, 0), Text(screen, "lblTotals"));
        }

        [Fact]
        public void FindOpensTheChosenInvoiceWithItsAppointment()
        {
            TestDatabase.ConnectProgram();
            Appointment appointment = Book(NewItem("Cut", 22, 10));
            PointOfSaleScreen screen = ShowScreen<PointOfSaleScreen>();
            // Choose takes the first row of the search dialog, which is the only invoice saved so
            // far, the booked one.
            Answer(() => Click(screen, "btnFind"), Choose);
            Assert.Equal(appointment.Id, screen.Appointment.Id);
            Assert.Equal("Ann Lee", Text(screen, "lblClient"));

            // a sale without an appointment
            Invoice sale = new Invoice();
            sale.AddItem(NewItem("Gel", 11, 10));
            sale.Save();
            // Open with an invoice saved without an appointment leaves Appointment null but still
            // fills the grid.
            screen.Open(sale);
            Assert.Null(screen.Appointment);
            Assert.Equal("Gel", Find<Solve_iGrid>(screen, "igrItems").Cells[0, "Item"].Value);
        }

        [Fact]
        public void PrintedInvoiceHasItsLinesPaymentsAndTotals()
        {
            TestDatabase.ConnectProgram();
            string name = "Wax " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Invoice invoice = new Invoice();
            // Two Gel at 11.00 make a 22.00 line with 2.00 tax.
            invoice.AddItem(NewItem("Gel", 11, 10), 2, 0);
            // a discounted line's tax is cut by the share of its price charged
            invoice.AddItem(NewItem(name, 22, 10), 1, 5.5);
            Payment payment = new Payment();
            payment.Date = DateTime.Now;
            payment.Cash = 40;
            payment.Change = 1.5;
            Assert.Empty(invoice.Payments);
            invoice.Pay(payment);
            // The line's tax is checked after Pay, so the cut tax holds on the invoice that Pay
            // handled.
            Assert.Equal(1.5, invoice.Items[1].Tax);

            PointOfSaleScreen screen = ShowScreen<PointOfSaleScreen>();
            screen.Open(invoice);
            DateTime start = DateTime.Now.AddSeconds(-1);
            Click(screen, "btnPrint");
            string text = PrintedText(name, start);
            Assert.Contains("Tax Invoice", text);
            Assert.Matches(@"Gel\s+2\s+11\.00\s+2\.00\s+22\.00", text);
            Assert.Matches(name + @"\s+1\s+16\.50\s+1\.50\s+16\.50", text);
            Assert.Matches(@"Cash\s+40\.00", text);
            Assert.Matches(@"Change\s+-1\.50", text);
            // 22.00 plus 16.50 makes the 38.50 total, its tax 2.00 plus 1.50 makes 3.50, and 35.00
            // net remains; 40 cash less 1.50 change pays it exactly.
            Assert.Matches(@"Net Total \$35\.00\s+GST Total \$3\.50\s+TOTAL \$38\.50", text);
        }

        // the text of the PDF printed since start that holds marker
        private static string PrintedText(string marker, DateTime start)
        {
            // cups-pdf writes to the home that the user database gives, not $HOME
            string home = File.ReadLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5];
            // 120 tries half a second apart wait about a minute for the PDF before timing out.
            for (int i = 0; i < 120; i++)
            {
                // Both the home PDF folder and the anonymous spool folder are searched, skipping
                // whichever does not exist.
                foreach (string dir in new[] { Path.Combine(home, "PDF"), "/var/spool/cups-pdf/ANONYMOUS" }.Where(Directory.Exists))
                {
                    // Only PDFs written since start are read, so an invoice printed by an earlier
                    // test is not matched unless it holds the marker.
                    foreach (string pdf in Directory.GetFiles(dir, "*.pdf").Where(f => File.GetLastWriteTime(f) >= start))
                    {
                        // pdftotext with -layout keeps columns on one line, which the regexes in
                        // the tests rely on, and "-" sends the text to standard output.
                        Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                        string text = p.StandardOutput.ReadToEnd();
                        // Standard output is read to its end before WaitForExit, so a large output
                        // cannot block the child process on a full pipe.
                        p.WaitForExit();
                        if (text.Contains(marker))
                        {
                            return text;
                        }
                    }
                }
                Thread.Sleep(500);
            }
            throw new TimeoutException("no printed invoice");
        }
    }
}
