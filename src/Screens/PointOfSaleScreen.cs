using System;
using System.Windows.Forms;
using SolveIT2.SolveControls;
using BelreTro.Objects;
using BelreTro.Forms;

namespace BelreTro.Screens
{
    /// <summary>
    /// Sells the lines of one invoice: an appointment's, one found by date, or a new sale.
    /// </summary>
    public partial class PointOfSaleScreen : SolveScreen
    {
        private Appointment appointment;
        private Invoice invoice;

        public PointOfSaleScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the appointment's invoice and client; null starts a new sale.
        /// </summary>
        public Appointment Appointment
        {
            get { return appointment; }
            set
            {
                appointment = value;
                invoice = value != null ? value.Invoice : new Invoice();
                // An appointment's invoice is made before the appointment has its client.
                if (value != null && invoice.Client == null)
                {
                    invoice.Client = value.Client;
                }
                ShowInvoice();
            }
        }

        /// <summary>
        /// Called after the appointment is set: the next item is chosen with Add Item.
        /// </summary>
        public void SetAppropriateFocus()
        {
            btnAddItem.Focus();
        }

        // The tab chosen directly starts a new sale; MainForm sets its appointment after this.
        public override void Reload()
        {
            Appointment = null;
        }

        private void ShowInvoice()
        {
            igrItems.FillRows(invoice.Items);
            lblClient.Text = invoice.Client != null ? invoice.Client.FullName : "[No Client]";
            lblTotals.Text = string.Format("Total {0:$0.00}    Tax {1:$0.00}    Paid {2:$0.00}    Owing {3:$0.00}",
                invoice.Total, invoice.TotalTax, invoice.TotalPaid, invoice.TotalOwing);
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            SearchForm form = new SearchForm(Program.LoadItems());
            if (form.ShowDialog() == DialogResult.OK && form.SelectedItem != null)
            {
                // A repeat of an item raises its line's quantity.
                invoice.AddItem((Item)form.SelectedItem);
                ShowInvoice();
            }
        }

        private void btnRemoveItem_Click(object sender, EventArgs e)
        {
            if (igrItems.SelectedRows.Count > 0)
            {
                // Takes one unit off the line; the last unit drops the line.
                invoice.RemoveItem(((InvoiceItem)igrItems.SelectedRows[0].Tag).Key);
                ShowInvoice();
            }
        }

        private void btnClient_Click(object sender, EventArgs e)
        {
            ClientSearchForm form = new ClientSearchForm();
            if (form.ShowDialog() == DialogResult.OK && form.SelectedItem != null)
            {
                invoice.Client = (Client)form.SelectedItem;
                ShowInvoice();
            }
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            PaymentForm form = new PaymentForm(invoice);
            if (form.ShowDialog() == DialogResult.OK)
            {
                Paid(form);
            }
        }

        /// <summary>
        /// After the form saved its payment: paid in full finishes the appointment.
        /// </summary>
        internal void Paid(PaymentForm form)
        {
            if (form.PaidInFull && appointment != null)
            {
                appointment.Status = AppointmentStatus.FinishedPaid;
                appointment.Save();
            }
            if (form.PrintInvoice)
            {
                invoice.Print();
            }
            ShowInvoice();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            invoice.Print();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            AdvancedSearchForm form = new AdvancedSearchForm();
            if (form.ShowDialog() == DialogResult.OK && form.SelectedItem != null)
            {
                Open((Invoice)form.SelectedItem);
            }
        }

        /// <summary>
        /// Shows a found invoice, through its appointment where it has one.
        /// </summary>
        internal void Open(Invoice found)
        {
            Appointment app = Program.LoadAppointment(found);
            if (app != null)
            {
                Appointment = app;
            }
            else
            {
                appointment = null;
                invoice = found;
                ShowInvoice();
            }
        }

        private void btnRefund_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Refund everything paid on this invoice?", "Refund", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                invoice.CashRefund();
                ShowInvoice();
            }
        }
    }
}
