/*
 * Copies the converter's enabled rates into a sorted map from code to rate, and rebuilds the list
 * and the default-code drop-down from that map after every edit. Add/Change and Remove touch only
 * the map and a set of codes removed while the form is open. On OK, each converter rate whose code
 * is in that set is removed, every rate in the map is added, then the chosen default is stored and
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolveIT2.SolveControls;

namespace BelreTro.Modules
{
    /// <summary>
    /// Edits the currency rates and the default code. Changes are kept in the form and handed to
    /// CurrencyConverter only on OK, so Cancel leaves the rates as they were.
    /// </summary>
    public class CurrencyTableForm : SolveForm
    {
        #region designer
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ListView lvwRates;
        private ColumnHeader colCode;
        private ColumnHeader colRate;
        private SolveLabel lblCode;
        private SolveTextBox txtCode;
        private SolveLabel lblRate;
        private SolveTextBox txtRate;
        private SolveButton btnSet;
        private SolveButton btnRemove;
        private SolveLabel lblDefault;
        private ComboBox cmbDefault;
        private SolveButton btnOK;
        private SolveButton btnCancel;

        private void InitializeComponent()
        {
            this.lvwRates = new System.Windows.Forms.ListView();
            this.colCode = new System.Windows.Forms.ColumnHeader();
            this.colRate = new System.Windows.Forms.ColumnHeader();
            this.lblCode = new SolveIT2.SolveControls.SolveLabel();
            this.txtCode = new SolveIT2.SolveControls.SolveTextBox();
            this.lblRate = new SolveIT2.SolveControls.SolveLabel();
            this.txtRate = new SolveIT2.SolveControls.SolveTextBox();
            this.btnSet = new SolveIT2.SolveControls.SolveButton();
            this.btnRemove = new SolveIT2.SolveControls.SolveButton();
            this.lblDefault = new SolveIT2.SolveControls.SolveLabel();
            this.cmbDefault = new System.Windows.Forms.ComboBox();
            this.btnOK = new SolveIT2.SolveControls.SolveButton();
            this.btnCancel = new SolveIT2.SolveControls.SolveButton();
            this.SuspendLayout();
            // 
            // lvwRates
            // 
            this.lvwRates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCode,
            this.colRate});
            this.lvwRates.FullRowSelect = true;
            this.lvwRates.HideSelection = false;
            this.lvwRates.Location = new System.Drawing.Point(12, 12);
            this.lvwRates.MultiSelect = false;
            this.lvwRates.Name = "lvwRates";
            this.lvwRates.Size = new System.Drawing.Size(220, 230);
            this.lvwRates.TabIndex = 0;
            this.lvwRates.View = System.Windows.Forms.View.Details;
            this.lvwRates.SelectedIndexChanged += new System.EventHandler(this.lvwRates_SelectedIndexChanged);
            // 
            // colCode
            // 
            this.colCode.Text = "Code";
            this.colCode.Width = 100;
            // 
            // colRate
            // 
            this.colRate.Text = "Rate";
            this.colRate.Width = 100;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(244, 12);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(150, 20);
            this.lblCode.TabIndex = 1;
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(244, 30);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(150, 20);
            this.txtCode.TabIndex = 2;
            // 
            // lblRate
            // 
            this.lblRate.Location = new System.Drawing.Point(244, 56);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(150, 20);
            this.lblRate.TabIndex = 3;
            this.lblRate.Text = "Rate";
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(244, 74);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(150, 20);
            this.txtRate.TabIndex = 4;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(244, 102);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(150, 26);
            this.btnSet.TabIndex = 5;
            this.btnSet.Text = "Add / Change";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(244, 132);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(150, 26);
            this.btnRemove.TabIndex = 6;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblDefault
            // 
            this.lblDefault.Location = new System.Drawing.Point(244, 176);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(150, 20);
            this.lblDefault.TabIndex = 7;
            this.lblDefault.Text = "Default code";
            // 
            // cmbDefault
            // 
            this.cmbDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefault.Location = new System.Drawing.Point(244, 194);
            this.cmbDefault.Name = "cmbDefault";
            this.cmbDefault.Size = new System.Drawing.Size(150, 20);
            this.cmbDefault.TabIndex = 8;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(232, 254);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(318, 254);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            // 
            // CurrencyTableForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(405, 290);
            this.Controls.Add(this.lvwRates);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblRate);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.lblDefault);
            this.Controls.Add(this.cmbDefault);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CurrencyTableForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Currency Table";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Keyed by code, so there is one rate per code and setting a code again replaces its rate.
        /// </summary>
        private SortedDictionary<string, double> rates = new SortedDictionary<string, double>();
        /// <summary>
        /// Codes to take out of the converter on OK; a code that is set again is dropped from this
        /// set.
        /// </summary>
        private HashSet<string> removedCodes = new HashSet<string>();

        public CurrencyTableForm()
        {
            InitializeComponent();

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

        // Shows the rates and offers their codes as the default, keeping the chosen one (the
        // saved one while none is chosen) selected.
        private void FillList()
        {
            // Read before the lists are cleared, since clearing loses the selection; while nothing
            // is selected yet, as on the first fill, the converter's saved default is used.
            string defaultCode = cmbDefault.SelectedItem != null ? cmbDefault.Text : CurrencyConverter.DefaultCode;
            lvwRates.Items.Clear();
            cmbDefault.Items.Clear();
            foreach (KeyValuePair<string, double> rate in rates)
            {
                lvwRates.Items.Add(new ListViewItem(new string[] { rate.Key, rate.Value.ToString() }));
                cmbDefault.Items.Add(rate.Key);
            }
            // A code that is no longer listed, such as one just removed, leaves the drop-down with
            // no selection.
            cmbDefault.SelectedItem = defaultCode;
        }

        private void lvwRates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvwRates.SelectedItems.Count > 0)
            {
                // Copies the chosen row into the edit boxes, so Add/Change then overwrites that
                // code's rate.
                txtCode.Text = lvwRates.SelectedItems[0].SubItems[0].Text;
                txtRate.Text = lvwRates.SelectedItems[0].SubItems[1].Text;
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // A rate divides in CurrencyConverter.Convert, so it must be above zero.
            string code = txtCode.Text.Trim().ToUpper();
            double rate;
            // The code is trimmed and upper-cased, so " usd " and "USD" name one entry; a blank
            // code, unparsable text or a rate of 0 or less is refused and nothing changes.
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
                // The first column holds the code, so the item's Text is its key in rates.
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
                // Every rate in the map is handed over, whether or not it was edited here.
                CurrencyConverter.AddRate(rate.Key, rate.Value);
            }
            // Empty when no code is selected in the drop-down.
            CurrencyConverter.DefaultCode = cmbDefault.Text;
            CurrencyConverter.Save();
        }
    }
}
