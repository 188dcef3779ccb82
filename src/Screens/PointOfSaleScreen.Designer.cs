namespace BelreTro.Screens
{
    partial class PointOfSaleScreen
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            TenTec.Windows.iGridLib.iGColPattern iGColPattern1 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern2 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern3 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern4 = new TenTec.Windows.iGridLib.iGColPattern();
            this.igrItemsMoneyCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.igrItems = new SolveIT2.SolveControls.Solve_iGrid.Solve_iGrid("aQAgAE0AZABvAGkAVgBXAE8ALgBsAFQATQBuAGUAbwBsAHQAMAAzAHQAbABuAEcASgBWAGkAZAA5AEQATQB5AGEAcgBzAHkATgBTADkASgB2ADYAdAAgADcASQByADAAZABUADIAbABhADkAIABhADkAUAB0ACAAQQBiADEAZQBpAEwAMQAuAHUAMAB5AHMAMAAgADYAMAAuAHoAdABhAA==");
            this.lblClient = new SolveIT2.SolveControls.SolveLabel();
            this.lblTotals = new SolveIT2.SolveControls.SolveLabel();
            this.btnAddItem = new SolveIT2.SolveControls.SolveButton();
            this.btnRemoveItem = new SolveIT2.SolveControls.SolveButton();
            this.btnClient = new SolveIT2.SolveControls.SolveButton();
            this.btnFind = new SolveIT2.SolveControls.SolveButton();
            this.btnRefund = new SolveIT2.SolveControls.SolveButton();
            this.btnPrint = new SolveIT2.SolveControls.SolveButton();
            this.btnPay = new SolveIT2.SolveControls.SolveButton();
            ((System.ComponentModel.ISupportInitialize)(this.igrItems)).BeginInit();
            this.SuspendLayout();
            // 
            // igrItemsMoneyCellStyle
            // 
            this.igrItemsMoneyCellStyle.FormatString = "0.00";
            this.igrItemsMoneyCellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGColPattern1
            // 
            iGColPattern1.Key = "Item";
            iGColPattern1.Text = "Item";
            iGColPattern1.Width = 300;
            // 
            // iGColPattern2
            // 
            iGColPattern2.Key = "Quantity";
            iGColPattern2.Text = "Qty";
            iGColPattern2.Width = 60;
            // 
            // iGColPattern3
            // 
            iGColPattern3.CellStyle = this.igrItemsMoneyCellStyle;
            iGColPattern3.Key = "Price";
            iGColPattern3.Text = "Price";
            iGColPattern3.Width = 90;
            // 
            // iGColPattern4
            // 
            iGColPattern4.CellStyle = this.igrItemsMoneyCellStyle;
            iGColPattern4.Key = "ActualPrice";
            iGColPattern4.Text = "Amount";
            iGColPattern4.Width = 90;
            // 
            // igrItems
            // 
            this.igrItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.igrItems.AutoResizeCols = true;
            this.igrItems.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4});
            this.igrItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.igrItems.Location = new System.Drawing.Point(16, 100);
            this.igrItems.Name = "igrItems";
            this.igrItems.ReadOnly = true;
            this.igrItems.RowMode = true;
            this.igrItems.Size = new System.Drawing.Size(660, 430);
            this.igrItems.TabIndex = 1;
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblClient.Location = new System.Drawing.Point(13, 74);
            this.lblClient.Name = "lblClient";
            this.lblClient.TabIndex = 0;
            this.lblClient.Text = "[No Client]";
            // 
            // lblTotals
            // 
            this.lblTotals.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotals.AutoSize = true;
            this.lblTotals.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblTotals.Location = new System.Drawing.Point(13, 545);
            this.lblTotals.Name = "lblTotals";
            this.lblTotals.TabIndex = 2;
            // 
            // btnAddItem
            // 
            this.btnAddItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddItem.BackColor = System.Drawing.Color.White;
            this.btnAddItem.Location = new System.Drawing.Point(690, 100);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(80, 60);
            this.btnAddItem.TabIndex = 3;
            this.btnAddItem.Text = "Add Item";
            this.btnAddItem.UseVisualStyleBackColor = false;
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // btnRemoveItem
            // 
            this.btnRemoveItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveItem.BackColor = System.Drawing.Color.White;
            this.btnRemoveItem.Location = new System.Drawing.Point(690, 166);
            this.btnRemoveItem.Name = "btnRemoveItem";
            this.btnRemoveItem.Size = new System.Drawing.Size(80, 60);
            this.btnRemoveItem.TabIndex = 4;
            this.btnRemoveItem.Text = "Remove Item";
            this.btnRemoveItem.UseVisualStyleBackColor = false;
            this.btnRemoveItem.Click += new System.EventHandler(this.btnRemoveItem_Click);
            // 
            // btnClient
            // 
            this.btnClient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClient.BackColor = System.Drawing.Color.White;
            this.btnClient.Location = new System.Drawing.Point(690, 232);
            this.btnClient.Name = "btnClient";
            this.btnClient.Size = new System.Drawing.Size(80, 60);
            this.btnClient.TabIndex = 5;
            this.btnClient.Text = "Client";
            this.btnClient.UseVisualStyleBackColor = false;
            this.btnClient.Click += new System.EventHandler(this.btnClient_Click);
            // 
            // btnFind
            // 
            this.btnFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFind.BackColor = System.Drawing.Color.White;
            this.btnFind.Location = new System.Drawing.Point(690, 298);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(80, 60);
            this.btnFind.TabIndex = 6;
            this.btnFind.Text = "Find";
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnRefund
            // 
            this.btnRefund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefund.BackColor = System.Drawing.Color.White;
            this.btnRefund.Location = new System.Drawing.Point(690, 364);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Size = new System.Drawing.Size(80, 60);
            this.btnRefund.TabIndex = 7;
            this.btnRefund.Text = "Refund";
            this.btnRefund.UseVisualStyleBackColor = false;
            this.btnRefund.Click += new System.EventHandler(this.btnRefund_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.Color.White;
            this.btnPrint.Location = new System.Drawing.Point(690, 430);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 60);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPay
            // 
            this.btnPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPay.BackColor = System.Drawing.Color.White;
            this.btnPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnPay.Location = new System.Drawing.Point(690, 496);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(80, 60);
            this.btnPay.TabIndex = 9;
            this.btnPay.Text = "Pay";
            this.btnPay.UseVisualStyleBackColor = false;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // PointOfSaleScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPay);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnRefund);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.btnClient);
            this.Controls.Add(this.btnRemoveItem);
            this.Controls.Add(this.btnAddItem);
            this.Controls.Add(this.lblTotals);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.igrItems);
            this.Name = "PointOfSaleScreen";
            this.Size = new System.Drawing.Size(786, 580);
            this.Title = "Point of Sale";
            ((System.ComponentModel.ISupportInitialize)(this.igrItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SolveIT2.SolveControls.Solve_iGrid.Solve_iGrid igrItems;
        private TenTec.Windows.iGridLib.iGCellStyle igrItemsMoneyCellStyle;
        private SolveIT2.SolveControls.SolveLabel lblClient;
        private SolveIT2.SolveControls.SolveLabel lblTotals;
        private SolveIT2.SolveControls.SolveButton btnAddItem;
        private SolveIT2.SolveControls.SolveButton btnRemoveItem;
        private SolveIT2.SolveControls.SolveButton btnClient;
        private SolveIT2.SolveControls.SolveButton btnFind;
        private SolveIT2.SolveControls.SolveButton btnRefund;
        private SolveIT2.SolveControls.SolveButton btnPrint;
        private SolveIT2.SolveControls.SolveButton btnPay;
    }
}
