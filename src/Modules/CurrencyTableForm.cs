using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelreTro.Modules
{
    /// <summary>
    /// Edits the currency rates and the default code. Changes are kept in the form and handed to
    /// CurrencyConverter only on OK, so Cancel leaves the rates as they were.
    /// </summary>
    public class CurrencyTableForm : Form
    {
        private ListView lvwRates = new ListView();
        private TextBox txtCode = new TextBox();
        private TextBox txtRate = new TextBox();
        private ComboBox cmbDefault = new ComboBox();
        private Button btnSet = new Button();
        private Button btnRemove = new Button();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        private SortedDictionary<string, double> rates = new SortedDictionary<string, double>();
        private HashSet<string> removedCodes = new HashSet<string>();

        public CurrencyTableForm()
        {
            lvwRates.Location = new Point(12, 12);
            lvwRates.Size = new Size(220, 230);
            lvwRates.View = View.Details;
            lvwRates.FullRowSelect = true;
            lvwRates.HideSelection = false;
            lvwRates.MultiSelect = false;
            lvwRates.Columns.Add("Code", 100);
            lvwRates.Columns.Add("Rate", 100);
            lvwRates.SelectedIndexChanged += new EventHandler(lvwRates_SelectedIndexChanged);
            Controls.Add(lvwRates);

            AddLabel("Code", 12);
            AddControl(txtCode, 30);
            AddLabel("Rate", 56);
            AddControl(txtRate, 74);
            AddControl(btnSet, 102);
            AddControl(btnRemove, 132);
            AddLabel("Default code", 176);
            AddControl(cmbDefault, 194);
            btnSet.Text = "Add / Change";
            btnSet.Click += new EventHandler(btnSet_Click);
            btnRemove.Text = "Remove";
            btnRemove.Click += new EventHandler(btnRemove_Click);
            cmbDefault.DropDownStyle = ComboBoxStyle.DropDownList;

            btnOK.Text = "OK";
            btnOK.Location = new Point(232, 254);
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(318, 254);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);

            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(405, 290);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Currency Table";

            // Rates removed earlier stay in the converter, disabled once saved.
            foreach (CurrencyRate rate in CurrencyConverter.Rates)
            {
                if (!rate.Disabled)
                {
                    rates[rate.Code] = rate.Rate;
                }
            }
            FillList();
        }

        private void AddLabel(string text, int y)
        {
            Label label = new Label();
            label.Text = text;
            AddControl(label, y);
        }

        private void AddControl(Control control, int y)
        {
            control.Location = new Point(244, y);
            control.Size = new Size(150, control is Button ? 26 : 20);
            Controls.Add(control);
        }

        // Shows the rates and offers their codes as the default, keeping the chosen one (the
        // saved one while none is chosen) selected.
        private void FillList()
        {
            string defaultCode = cmbDefault.SelectedItem != null ? cmbDefault.Text : CurrencyConverter.DefaultCode;
            lvwRates.Items.Clear();
            cmbDefault.Items.Clear();
            foreach (KeyValuePair<string, double> rate in rates)
            {
                lvwRates.Items.Add(new ListViewItem(new string[] { rate.Key, rate.Value.ToString() }));
                cmbDefault.Items.Add(rate.Key);
            }
            cmbDefault.SelectedItem = defaultCode;
        }

        private void lvwRates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvwRates.SelectedItems.Count > 0)
            {
                txtCode.Text = lvwRates.SelectedItems[0].SubItems[0].Text;
                txtRate.Text = lvwRates.SelectedItems[0].SubItems[1].Text;
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // A rate divides in CurrencyConverter.Convert, so it must be above zero.
            string code = txtCode.Text.Trim().ToUpper();
            double rate;
            if (code == "" || !double.TryParse(txtRate.Text, out rate) || rate <= 0)
            {
                MessageBox.Show("Enter a code and a rate above zero.");
                return;
            }
            rates[code] = rate;
            removedCodes.Remove(code);
            FillList();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lvwRates.SelectedItems.Count > 0)
            {
                string code = lvwRates.SelectedItems[0].Text;
                rates.Remove(code);
                removedCodes.Add(code);
                FillList();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (CurrencyRate rate in CurrencyConverter.Rates)
            {
                if (removedCodes.Contains(rate.Code))
                {
                    CurrencyConverter.RemoveRate(rate);
                }
            }
            foreach (KeyValuePair<string, double> rate in rates)
            {
                CurrencyConverter.AddRate(rate.Key, rate.Value);
            }
            CurrencyConverter.DefaultCode = cmbDefault.Text;
            CurrencyConverter.Save();
        }
    }
}
