/*
 * Converts an amount between currencies: the constructor shows the amount and fills both code
 * lists from CurrencyConverter, and the Convert button parses the From text, passes both chosen
 * codes to CurrencyConverter.Convert and shows the result in the read-only To box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelreTro.Modules
{
    public partial class CurrencyConverterForm : Form
    {
        public CurrencyConverterForm(double amount)
        {
            InitializeComponent();
            SetFromAmount(amount);

            cmbFromCode.Items.AddRange(CurrencyConverter.Codes);
            cmbToCode.Items.AddRange(CurrencyConverter.Codes);
            // Only the From list gets a default; the To list starts with nothing chosen.
            cmbFromCode.Text = CurrencyConverter.DefaultCode; 
        }

        private void SetFromAmount(double amount)
        {
            try
            {
                // For example, 3.5 shows as "3.50".
                txtFromAmount.Text = amount.ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                // Non-numeric text throws here, so the catch shows the message and the To box
                // keeps its old value.
                double fromAmount = double.Parse(txtFromAmount.Text);
                string fromCode = cmbFromCode.Text;
                string toCode = cmbToCode.Text;
                txtToAmount.Text = CurrencyConverter.Convert(fromAmount, fromCode, toCode).ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
