/*
 * Models an invoice row with lazily loaded line items and payments, derives its totals from them,
 * and handles adding and removing lines, taking payments, cash refunds and printing. Items and
 * Payments load from Program the first time they are read and are cached in private lists. Their
 * getters return array copies, so changes to those arrays do not reach the cache, and lines are
 * added or removed through AddItem, RemoveItem, RemoveLine and Clear. Removed lines wait in
 * removedItems until the next Save. Pay updates stock and client points, saves the invoice to get
 * its id, then saves the payment; CashRefund adds refund lines and a balancing payment and goes
 * through Pay.
 */
using System;
using System.Collections.Generic;
using SolveIT2.Database;
using SolveIT2.Objects;
using SolveIT2.Utilities;
using SolveIT2.Utilities.Printing;
using System.Drawing;
using System.Windows.Forms;
using SolveIT2.SolveControls;
using SolveIT2.SolveControls.Solve_iGrid;

namespace BelreTro.Objects
{
    [DBTable("Invoice")]
    public class Invoice : DBRow, ISolve_iGridRow
    {
        [DBField("Date")]
        public DateTime Date;
        [DBField("DueDate")]
        public DateTime DueDate;
        [DBField("Contact_Id")]
        public Client Client;
        [DBField("Inbound")]
        public bool Inbound;

        public Invoice() {
            // Date and DueDate start at the current time, and Save(bool) sets both to the current
            // time again on every save.
            Date = DateTime.Now;
            Inbound = false;
            DueDate = DateTime.Now;
            removedItems = new List<InvoiceItem>();
        }

        /// <summary>
        /// Null until Items is first read. While it is null, Save treats the lines as never loaded
        /// and skips saving them.
        /// </summary>
        List<InvoiceItem> items;
        /// <summary>
        /// Lines taken off the invoice, kept so Save can disable the ones that are already stored.
        /// </summary>
        List<InvoiceItem> removedItems;
        /// <summary>
        /// Null until Payments is first read; Pay relies on HasHadAtleastOnePayment having loaded
        /// it before it adds a payment.
        /// </summary>
        List<Payment> payments;

        /// <summary>
        /// Compares to the cent, so a rounding difference between the line totals and the
        /// payments does not leave this false.
        /// </summary>
        public bool Paid { get { return Math.Round(TotalOwing, 2) == 0; } }
        public bool HasHadAtleastOnePayment { get { return Payments.Length > 0; } }

        public double Length
        {
            // Adds up each item's Length times the line quantity: lines of 1.5 × 2 and 0.5 × 4
            // give 5.
            get { double length = 0; foreach (InvoiceItem inv in Items) { length += (inv.Item.Length * inv.Quantity); } return length; }
        }
        public double Total
        {
            // Adds up ActualPrice per line, so Total includes tax and NetTotal takes the tax back
            // out.
            get { double total = 0; foreach (InvoiceItem item in Items) { total += item.ActualPrice; } return total; }
        }
        public double TotalTax
        {
            get { double totalTax = 0; foreach (InvoiceItem item in Items) { totalTax += item.Tax; } return totalTax; }
        }
        public double NetTotal
        {
            get { return Total - TotalTax; }
        }
        public double TotalPaid
        {
            get { double totalpaid = 0; foreach (Payment p in Payments) { totalpaid += p.Amount; } return totalpaid; }
        }
        /// <summary>
        /// Adds up CurrencyAmount rather than Amount; CashRefund uses this total as the refund
        /// payment's Change.
        /// </summary>
        public double TotalCurrencyPaid
        {
            get { double totalpaid = 0; foreach (Payment p in Payments) { totalpaid += p.CurrencyAmount; } return totalpaid; }
        }
        public double TotalOwing
        {
            // Uses Amount, not CurrencyAmount: a Total of 50 with payments of 20 and 30 leaves 0,
            // which makes Paid true.
            get { return Total - TotalPaid; }
        }

        public InvoiceItem[] Items
        {
            get
            {
                // Loads only once. A null result from Program.LoadInvoiceItems becomes an empty
                // list, so the cache is never null after this.
                if (items == null)
                {
                    InvoiceItem[] objs = Program.LoadInvoiceItems(this);
                    if (objs == null)
                    {
                        items = new List<InvoiceItem>();
                    }
                    else
                    {
                        items = new List<InvoiceItem>(objs);
                    }
                }
                // Returns a copy, so callers can loop over it while the invoice adds or removes
                // lines, as CashRefund does.
                return items.ToArray();
            }
        }

        public Payment[] Payments
        {
            get
            {
                if (payments == null)
                {
                    Payment[] objs = Program.LoadPayments(this);
                    if (objs == null)
                    {
                        payments = new List<Payment>();
                    }
                    else
                    {
                        payments = new List<Payment>(Program.LoadPayments(this));
                    }
                }
                return payments.ToArray();
            }
        }

        public void Pay(Payment payment)
        {
            // Stock is reduced only with the first payment, so later part-payments do not reduce
            // it again. HasHadAtleastOnePayment also reads Payments, which loads the payments list
            // that payments.Add uses below.
            if (!HasHadAtleastOnePayment)
            {
                foreach (InvoiceItem item in this.Items)
                {
                    // Decrement stock when payment is first made
                    if (item.Item.Type == StockType.Product)
                    {
                        item.Item.StockCount -= item.Quantity;
                        item.Item.Save();
                    }
                }
            }
            else 
            {
                // Later payments touch stock only when the payment is a refund payment, and then
                // only for product lines that are refund lines.
                if (payment.IsRefundPayment())
                {
                    foreach (InvoiceItem item in this.Items)
                    {
                        if (item.Item.Type == StockType.Product && item.IsRefundInvoiceItem())
                        {
                            // Increment stock when refund is to be given
                            item.Item.StockCount -= item.Quantity;
                            item.Item.Save();
                        }
                    }
                }
            }

            payments.Add(payment);
            // Points are the currency amount times the ratio, truncated by the int cast: 25.7 at a
            // ratio of 2 gives 51.4, stored as 51.
            if (Settings.ClientPoints && this.Client != null)
            {
                if (!this.Client.Points.HasValue) this.Client.Points = 0;
                Client.Points += (int)((double)payment.CurrencyAmount * Settings.CurrencyToPointsRatio);
            }
            // The invoice is saved first so that its returned id can be set on the payment before
            // the payment is saved.
            payment.InvoiceId = Save();
            payment.Save();
        }

        public override int? Save()
        {
            return Save(false);
        }

        public int? Save(bool isInbound)
        {
            // Each save stamps both dates with the current time and overwrites Inbound, so Save()
            // always stores Inbound as false.
            Date = DateTime.Now;
            DueDate = DateTime.Now;
            Inbound = isInbound;
            int? invoiceId = base.Save();
            // Lines are saved only when they have been loaded. An invoice whose Items were never
            // read saves just its own row, and its queued removals are not processed either.
            if (items != null)
            {
                foreach (InvoiceItem ii in this.Items)
                {
                    Item item = ii.Item;
                    // A zero price gets zero tax, which also avoids dividing by zero.
                    if (ii.Price == 0)
                    {
                        ii.Tax = 0;
                    }
                    else
                    {
                        // Tax is scaled by the share of the list price actually charged: unit tax
                        // 1, quantity 2, Price 22 and ActualPrice 11 give 1 × 2 × 0.5 = 1.
                        ii.Tax = item.PriceTaxPerUnit * ii.Quantity * (ii.ActualPrice / ii.Price);
                    }
                    ii.InvoiceId = invoiceId;
                    ii.Save();
                }
                foreach (InvoiceItem ii in removedItems)
                {
                    // Only lines already in the database are disabled; a line added and removed
                    // before any save is dropped without a write.
                    if (ii.Exists)
                    {
                        ii.Disable();
                        ii.Save();
                    }
                }
            }
            return invoiceId;
        }

        public override string ToString()
        {
            string name;
            if (Client != null)
                name = Client.ContactDetails.FullName;
            else
                name = "[No Name]";
            return Date.ToString("dd/MM/yyyy HH:mm") + " - " + name;
        }

        #region Utility Functions

        public InvoiceItem AddItem(Item item)
        {
            return AddItem(item, 1, 0);
        }

        public InvoiceItem AddItem(Item item, double quantity, double discount)
        {
            // Reading Items loads the list, so items.Add below has a list to add to. Lines merge
            // by name, ignoring case: adding 1 of an item priced 5 to a line of 2 with price 10
            // gives quantity 3 and price 15.
            foreach (InvoiceItem invoiceItem in Items)
            {
                if (invoiceItem.Name.ToLower() == item.Name.ToLower())
                {
                    invoiceItem.Quantity += quantity;
                    invoiceItem.Price += item.PricePerUnit * quantity;
                    invoiceItem.Tax += item.PriceTaxPerUnit * quantity;
                    invoiceItem.Discount += discount;
                    return invoiceItem;
                }
            }

            InvoiceItem ii = new InvoiceItem();
            ii.Item = item;
            ii.Name = item.Name;
            ii.Price = item.PricePerUnit * quantity;
            ii.Tax = item.PriceTaxPerUnit * quantity;
            ii.Quantity = quantity;
            ii.Discount = discount;
            items.Add(ii);
            return ii;
        }

        public InvoiceItem RemoveItem(string key)
        {
            foreach (InvoiceItem invoiceItem in Items)
            {
                // Each line's Key is compared with the lowercased argument.
                if (invoiceItem.Key == key.ToLower())
                {
                    // Works out the unit price and tax before reducing the quantity. For example, a
                    // price of 30 for 3 gives 10, so 2 units leave a price of 20.
                    double price = invoiceItem.Price / invoiceItem.Quantity;
                    double tax = invoiceItem.Tax / invoiceItem.Quantity;

                    // Each call removes exactly one unit.
                    invoiceItem.Quantity--;
                    invoiceItem.Price = invoiceItem.Quantity * price;
                    invoiceItem.Tax = invoiceItem.Quantity * tax;

                    // A line that reaches zero or less is moved to the removed queue and null is
                    // returned; null is also returned when no line has the key.
                    if (invoiceItem.Quantity <= 0)
                    {
                        RemoveLine(invoiceItem);
                        return null;
                    }
                    else
                        return invoiceItem;
                }
            }
            return null;
        }

        public void RemoveLine(InvoiceItem invoiceItem)
        {
            // Moving the line to the removed queue lets the next Save disable it if it was stored.
            items.Remove(invoiceItem);
            removedItems.Add(invoiceItem);
        }

        public void Clear()
        {
            // Reading Items first loads the list, so every stored line is queued for disabling
            // before the list is emptied.
            removedItems.AddRange(Items);
            items.Clear();
        }

        public void CashRefund()
        {
            CashRefund(true);
        }
        public void CashRefund(bool recoverStock)
        {
            // Items is a copy, so adding each refund line to items inside this loop does not
            // disturb it; each existing line gets one refund line from CreateRefundItem.
            foreach (InvoiceItem item in this.Items)
            {
                InvoiceItem refundItem = item.CreateRefundItem(recoverStock);
                items.Add(refundItem);
            }
            Payment payment = new Payment();
            payment.InvoiceId = this.Id;
            // The refund payment's Change is the total currency paid so far.
            payment.Change = this.TotalCurrencyPaid;
            payment.Date = DateTime.Now;
            // Since payments already exist, Pay takes its later-payment branch, touching stock
            // only if IsRefundPayment reports true. It then saves the invoice and the payment, and
            // the invoice is saved once more afterwards.
            this.Pay(payment);
            this.Save();
        }

        /// <summary>
        /// Builds a print layout from blocks and prints it: a heading, business name and ABN at top
        /// right, the client's name and address when a client is set, today's date, a table of
        /// lines, a payments table linked after it, and a totals block.
        /// </summary>
        public void Print()
        {
            SolvePrintManager manager = new SolvePrintManager();

            SolvePrintTextBlock block;
            block = new SolvePrintTextBlock("Tax Invoice");
            block.Font = new Font(FontFamily.GenericSansSerif, 12.0f, FontStyle.Bold);
            manager.Blocks.Add(block);

            block = new SolvePrintTextBlock(Settings.BusinessName + "\r\nABN " + Settings.ABN);
            block.Format.Alignment = StringAlignment.Far;
            block.AnchorStyle = AnchorStyles.Right | AnchorStyles.Top;
            manager.Blocks.Add(block);

            if (Client != null)
            {
                block = new SolvePrintTextBlock(Client.FullName + "\r\n" + Client.ContactDetails.Address);
                block.AnchorStyle = AnchorStyles.Left | AnchorStyles.Top;
                block.Indent = new Point(30, 100);
                manager.Blocks.Add(block);
            }

            block = new SolvePrintTextBlock(DateTime.Now.ToString("dd-MMM-yyyy").ToUpper());
            block.AnchorStyle = AnchorStyles.Right | AnchorStyles.Top;
            block.Indent = new Point(0, 200);
            block.Font = new Font(FontFamily.GenericSansSerif, block.Font.Size, FontStyle.Bold);
            manager.Blocks.Add(block);

            SolvePrintTableBlock tableBlock;
            SolvePrintRow row;
            tableBlock = new SolvePrintTableBlock();
            tableBlock.AnchorStyle = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            tableBlock.Columns.Add(new SolvePrintColumn("Item"));
            // Numeric columns are given a width of 80 and far alignment, while the Item column
            // uses the column's defaults.
            tableBlock.Columns.Add(new SolvePrintColumn("Qty", 80f, StringAlignment.Far));
            tableBlock.Columns.Add(new SolvePrintColumn("Unit Price", 80f, StringAlignment.Far));
            tableBlock.Columns.Add(new SolvePrintColumn("GST", 80f, StringAlignment.Far));
            tableBlock.Columns.Add(new SolvePrintColumn("Amount", 80f, StringAlignment.Far));

            foreach (InvoiceItem ii in Items)
            {
                row = new SolvePrintRow();
                row.Values.Add(ii.Name);
                row.Values.Add(ii.Quantity.ToString());
                row.Values.Add(ii.UnitPrice.ToString("0.00"));
                row.Values.Add(ii.Tax.ToString("0.00"));
                row.Values.Add(ii.ActualPrice.ToString("0.00"));
                tableBlock.Rows.Add(row);
            }

            tableBlock.Indent = new Point(0, 220);
            tableBlock.MaxY = 700;
            manager.Blocks.Add(tableBlock);
            {
                SolvePrintTableBlock tableBlock2;
                tableBlock2 = new SolvePrintTableBlock();
                tableBlock2.AnchorStyle = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
                tableBlock2.FlowAfter = tableBlock;
                tableBlock2.MaxY = 700;
                tableBlock2.Columns.Add(new SolvePrintColumn("Date", 100f));
                tableBlock2.Columns.Add(new SolvePrintColumn("Payment Type"));
                tableBlock2.Columns.Add(new SolvePrintColumn("Amount", 80f, StringAlignment.Far));
                SolvePrintRow row2;
                foreach(Payment p in Payments)
                {
                    // Each payment adds one row per entry in its TypeBreakdown, so a payment split
                    // across types prints several rows with the same date.
                    foreach (string key in p.TypeBreakdown.Keys)
                    {
                        row2 = new SolvePrintRow();
                        row2.Values.Add(p.Date.ToShortDateString());
                        row2.Values.Add(key);
                        row2.Values.Add(p.TypeBreakdown[key].ToString("0.00"));
                        tableBlock2.Rows.Add(row2);
                    }
                }
                tableBlock2.Indent = new Point(0, 0);
                manager.Blocks.Add(tableBlock2);
                // Labels and values are two separate blocks anchored bottom-right, with the labels
                // indented 80 further than the values. Their lines match in order: net, tax,
                // total.
                block = new SolvePrintTextBlock("Net Total\r\nGST Total\r\nTOTAL");
                block.AnchorStyle = AnchorStyles.Right | AnchorStyles.Bottom ;
                block.Font = new Font(FontFamily.GenericSansSerif, 10.0f, FontStyle.Bold);
                block.Format.Alignment = StringAlignment.Far;
                block.Indent = new Point(80, 250);
                manager.Blocks.Add(block);

                block = new SolvePrintTextBlock(NetTotal.ToString("$0.00") + "\r\n" + TotalTax.ToString("$0.00") + "\r\n" + Total.ToString("$0.00"));
                block.AnchorStyle = AnchorStyles.Right | AnchorStyles.Bottom;
                block.Font = new Font(FontFamily.GenericSansSerif, 10.0f, FontStyle.Bold);
                block.Format.Alignment = StringAlignment.Far;
                block.Indent = new Point(0, 250);
                manager.Blocks.Add(block);

                manager.Print();
            }
        }

        #endregion

        /// <summary>
        /// Both client name parts default to empty strings when no client is set; an unknown key
        /// returns an empty string.
        /// </summary>
        public object GetValue(string key)
        {
            string _firstName = "", _lastName = "";
            if (Client != null)
            {
                _firstName = Client.ContactDetails.FirstName;
                _lastName = Client.ContactDetails.Surname;
            }
            switch (key)
            {
                case "Date": return Date;
                case "FirstName": return _firstName;
                case "LastName": return _lastName;
                case "Total": return Total;
                case "Paid": return Paid;
                default: return "";
            }
        }
    }
}
