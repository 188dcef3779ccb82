namespace BelreTro.Modules
{
    partial class CurrencyConverterForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnConvert = new SolveIT2.SolveControls.SolveButton();
            this.txtToAmount = new SolveIT2.SolveControls.SolveTextBox();
            this.txtFromAmount = new SolveIT2.SolveControls.SolveTextBox();
            this.cmbFromCode = new SolveIT2.SolveControls.SolveComboBox();
            this.cmbToCode = new SolveIT2.SolveControls.SolveComboBox();
            this.solveLabel2 = new SolveIT2.SolveControls.SolveLabel();
            this.solveLabel3 = new SolveIT2.SolveControls.SolveLabel();
            this.SuspendLayout();
            // 
            // btnConvert
            // 
            this.btnConvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConvert.BackColor = System.Drawing.Color.White;
            this.btnConvert.Location = new System.Drawing.Point(176, 112);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(80, 35);
            this.btnConvert.TabIndex = 0;
            this.btnConvert.Text = "Convert";
            this.btnConvert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnConvert.UseVisualStyleBackColor = false;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // txtToAmount
            // 
            this.txtToAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtToAmount.Location = new System.Drawing.Point(12, 77);
            this.txtToAmount.Name = "txtToAmount";
            this.txtToAmount.ReadOnly = true;
            this.txtToAmount.Size = new System.Drawing.Size(86, 26);
            this.txtToAmount.TabIndex = 13;
            this.txtToAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtFromAmount
            // 
            this.txtFromAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtFromAmount.Location = new System.Drawing.Point(12, 29);
            this.txtFromAmount.Name = "txtFromAmount";
            this.txtFromAmount.Size = new System.Drawing.Size(86, 26);
            this.txtFromAmount.TabIndex = 12;
            this.txtFromAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbFromCode
            // 
            this.cmbFromCode.BackColor = System.Drawing.SystemColors.Window;
            this.cmbFromCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbFromCode.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFromCode.FormattingEnabled = true;
            this.cmbFromCode.Location = new System.Drawing.Point(104, 29);
            this.cmbFromCode.Name = "cmbFromCode";
            this.cmbFromCode.Size = new System.Drawing.Size(152, 26);
            this.cmbFromCode.TabIndex = 103;
            // 
            // cmbToCode
            // 
            this.cmbToCode.BackColor = System.Drawing.SystemColors.Window;
            this.cmbToCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbToCode.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbToCode.FormattingEnabled = true;
            this.cmbToCode.Location = new System.Drawing.Point(104, 77);
            this.cmbToCode.Name = "cmbToCode";
            this.cmbToCode.Size = new System.Drawing.Size(152, 26);
            this.cmbToCode.TabIndex = 105;
            // 
            // solveLabel2
            // 
            this.solveLabel2.AutoSize = true;
            this.solveLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel2.Location = new System.Drawing.Point(9, 58);
            this.solveLabel2.Name = "solveLabel2";
            this.solveLabel2.Size = new System.Drawing.Size(25, 17);
            this.solveLabel2.TabIndex = 107;
            this.solveLabel2.Text = "To";
            // 
            // solveLabel3
            // 
            this.solveLabel3.AutoSize = true;
            this.solveLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel3.Location = new System.Drawing.Point(9, 9);
            this.solveLabel3.Name = "solveLabel3";
            this.solveLabel3.Size = new System.Drawing.Size(40, 17);
            this.solveLabel3.TabIndex = 108;
            this.solveLabel3.Text = "From";
            // 
            // CurrencyConverterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(268, 159);
            this.Controls.Add(this.solveLabel3);
            this.Controls.Add(this.solveLabel2);
            this.Controls.Add(this.cmbToCode);
            this.Controls.Add(this.cmbFromCode);
            this.Controls.Add(this.txtToAmount);
            this.Controls.Add(this.txtFromAmount);
            this.Controls.Add(this.btnConvert);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CurrencyConverterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Currency Converter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SolveIT2.SolveControls.SolveButton btnConvert;
        private SolveIT2.SolveControls.SolveTextBox txtToAmount;
        private SolveIT2.SolveControls.SolveTextBox txtFromAmount;
        private SolveIT2.SolveControls.SolveComboBox cmbFromCode;
        private SolveIT2.SolveControls.SolveComboBox cmbToCode;
        private SolveIT2.SolveControls.SolveLabel solveLabel2;
        private SolveIT2.SolveControls.SolveLabel solveLabel3;
    }
}
