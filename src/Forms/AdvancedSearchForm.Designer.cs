namespace BelreTro.Forms
{
    partial class AdvancedSearchForm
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
            TenTec.Windows.iGridLib.iGColPattern iGColPattern1 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern2 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern3 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern4 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern5 = new TenTec.Windows.iGridLib.iGColPattern();
            this.igrItems = new SolveIT2.SolveControls.Solve_iGrid.Solve_iGrid("aQAgAE0AZABvAGkAVgBXAE8ALgBsAFQATQBuAGUAbwBsAHQAMAAzAHQAbABuAEcASgBWAGkAZAA5AEQATQB5AGEAcgBzAHkATgBTADkASgB2ADYAdAAgADcASQByADAAZABUADIAbABhADkAIABhADkAUAB0ACAAQQBiADEAZQBpAEwAMQAuAHUAMAB5AHMAMAAgADYAMAAuAHoAdABhAA==");
            this.solve_iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.solve_iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.solve_iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.btnOK = new SolveIT2.SolveControls.SolveButton();
            this.btnCancel = new SolveIT2.SolveControls.SolveButton();
            this.solveLabel9 = new SolveIT2.SolveControls.SolveLabel();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.solveLabel1 = new SolveIT2.SolveControls.SolveLabel();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.btnFind = new SolveIT2.SolveControls.SolveButton();
            this.solveLabel6 = new SolveIT2.SolveControls.SolveLabel();
            this.solveLabel5 = new SolveIT2.SolveControls.SolveLabel();
            this.txtSearchLastName = new SolveIT2.SolveControls.SolveTextBox();
            this.txtSearchFirstName = new SolveIT2.SolveControls.SolveTextBox();
            this.igrItemsCol0CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.igrItemsCol0ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.igrItemsCol1CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.igrItemsCol1ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.igrItemsCol2CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.igrItemsCol2ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.igrItemsCol4CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.igrItemsCol4ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.igrItemsCol4CellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.igrItemsCol4ColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.igrItems)).BeginInit();
            this.SuspendLayout();
            // 
            // igrItemsCol4CellStyle
            // 
            this.igrItemsCol4CellStyle.FormatString = "{0:F2}";
            this.igrItemsCol4CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // igrItemsCol4CellStyle1
            // 
            this.igrItemsCol4CellStyle1.ImageAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.igrItemsCol4CellStyle1.Type = TenTec.Windows.iGridLib.iGCellType.CheckBox;
            // 
            // igrItems
            // 
            this.igrItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.igrItems.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.Office2007;
            this.igrItems.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            iGColPattern1.CellStyle = this.igrItemsCol0CellStyle;
            iGColPattern1.ColHdrStyle = this.igrItemsCol0ColHdrStyle;
            iGColPattern1.Key = "Date";
            iGColPattern1.Text = "Date";
            iGColPattern1.Width = 116;
            iGColPattern2.CellStyle = this.igrItemsCol1CellStyle;
            iGColPattern2.ColHdrStyle = this.igrItemsCol1ColHdrStyle;
            iGColPattern2.Key = "FirstName";
            iGColPattern2.Text = "First Name";
            iGColPattern2.Width = 117;
            iGColPattern3.CellStyle = this.igrItemsCol2CellStyle;
            iGColPattern3.ColHdrStyle = this.igrItemsCol2ColHdrStyle;
            iGColPattern3.Key = "LastName";
            iGColPattern3.Text = "Last Name";
            iGColPattern3.Width = 118;
            iGColPattern4.CellStyle = this.igrItemsCol4CellStyle;
            iGColPattern4.ColHdrStyle = this.igrItemsCol4ColHdrStyle;
            iGColPattern4.Key = "Total";
            iGColPattern4.Text = "Total";
            iGColPattern4.Width = 101;
            iGColPattern5.CellStyle = this.igrItemsCol4CellStyle1;
            iGColPattern5.ColHdrStyle = this.igrItemsCol4ColHdrStyle1;
            iGColPattern5.Key = "Paid";
            iGColPattern5.Text = "Paid";
            this.igrItems.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5});
            this.igrItems.DefaultCol.CellStyle = this.solve_iGrid1DefaultCellStyle;
            this.igrItems.DefaultCol.ColHdrStyle = this.solve_iGrid1DefaultColHdrStyle;
            this.igrItems.FocusRect = false;
            this.igrItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.igrItems.Header.Height = 22;
            this.igrItems.Location = new System.Drawing.Point(12, 66);
            this.igrItems.Name = "igrItems";
            this.igrItems.ReadOnly = true;
            this.igrItems.RowMode = true;
            this.igrItems.RowTextCol.CellStyle = this.solve_iGrid1RowTextColCellStyle;
            this.igrItems.SingleClickEdit = true;
            this.igrItems.Size = new System.Drawing.Size(707, 329);
            this.igrItems.TabIndex = 0;
            this.igrItems.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(this.igrItems_CellDoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(553, 401);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 60);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(639, 401);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 60);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // solveLabel9
            // 
            this.solveLabel9.AutoSize = true;
            this.solveLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel9.Location = new System.Drawing.Point(360, 14);
            this.solveLabel9.Name = "solveLabel9";
            this.solveLabel9.Size = new System.Drawing.Size(40, 17);
            this.solveLabel9.TabIndex = 106;
            this.solveLabel9.Text = "From";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "dd/MM/yyyy";
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(363, 34);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(132, 26);
            this.dtpFrom.TabIndex = 105;
            // 
            // solveLabel1
            // 
            this.solveLabel1.AutoSize = true;
            this.solveLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel1.Location = new System.Drawing.Point(498, 14);
            this.solveLabel1.Name = "solveLabel1";
            this.solveLabel1.Size = new System.Drawing.Size(25, 17);
            this.solveLabel1.TabIndex = 108;
            this.solveLabel1.Text = "To";
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "dd/MM/yyyy";
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(501, 34);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(132, 26);
            this.dtpTo.TabIndex = 107;
            // 
            // btnFind
            // 
            this.btnFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFind.BackColor = System.Drawing.Color.White;
            this.btnFind.Location = new System.Drawing.Point(639, 29);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(80, 31);
            this.btnFind.TabIndex = 109;
            this.btnFind.Text = "Find";
            this.btnFind.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // solveLabel6
            // 
            this.solveLabel6.AutoSize = true;
            this.solveLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel6.Location = new System.Drawing.Point(147, 14);
            this.solveLabel6.Name = "solveLabel6";
            this.solveLabel6.Size = new System.Drawing.Size(76, 17);
            this.solveLabel6.TabIndex = 113;
            this.solveLabel6.Text = "Last Name";
            this.solveLabel6.Visible = false;
            // 
            // solveLabel5
            // 
            this.solveLabel5.AutoSize = true;
            this.solveLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel5.Location = new System.Drawing.Point(9, 14);
            this.solveLabel5.Name = "solveLabel5";
            this.solveLabel5.Size = new System.Drawing.Size(76, 17);
            this.solveLabel5.TabIndex = 112;
            this.solveLabel5.Text = "First Name";
            this.solveLabel5.Visible = false;
            // 
            // txtSearchLastName
            // 
            this.txtSearchLastName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchLastName.Location = new System.Drawing.Point(150, 34);
            this.txtSearchLastName.Name = "txtSearchLastName";
            this.txtSearchLastName.Size = new System.Drawing.Size(132, 24);
            this.txtSearchLastName.TabIndex = 111;
            this.txtSearchLastName.Visible = false;
            // 
            // txtSearchFirstName
            // 
            this.txtSearchFirstName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchFirstName.Location = new System.Drawing.Point(12, 34);
            this.txtSearchFirstName.Name = "txtSearchFirstName";
            this.txtSearchFirstName.Size = new System.Drawing.Size(132, 24);
            this.txtSearchFirstName.TabIndex = 110;
            this.txtSearchFirstName.Visible = false;
            // 
            // AdvancedSearchForm
            // 
            this.AcceptButton = this.btnFind;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(731, 473);
            this.Controls.Add(this.solveLabel6);
            this.Controls.Add(this.solveLabel5);
            this.Controls.Add(this.txtSearchLastName);
            this.Controls.Add(this.txtSearchFirstName);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.solveLabel1);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.solveLabel9);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.igrItems);
            this.Name = "AdvancedSearchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Advanced Search";
            this.Load += new System.EventHandler(this.AdvancedSearchForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.igrItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            
        }

        #endregion

        private SolveIT2.SolveControls.Solve_iGrid.Solve_iGrid igrItems;
        private TenTec.Windows.iGridLib.iGCellStyle solve_iGrid1DefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle solve_iGrid1DefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle solve_iGrid1RowTextColCellStyle;
        private SolveIT2.SolveControls.SolveButton btnOK;
        private SolveIT2.SolveControls.SolveButton btnCancel;
        private SolveIT2.SolveControls.SolveLabel solveLabel9;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private SolveIT2.SolveControls.SolveLabel solveLabel1;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private SolveIT2.SolveControls.SolveButton btnFind;
        private SolveIT2.SolveControls.SolveLabel solveLabel6;
        private SolveIT2.SolveControls.SolveLabel solveLabel5;
        private SolveIT2.SolveControls.SolveTextBox txtSearchLastName;
        private SolveIT2.SolveControls.SolveTextBox txtSearchFirstName;
        private TenTec.Windows.iGridLib.iGCellStyle igrItemsCol0CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle igrItemsCol0ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle igrItemsCol1CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle igrItemsCol1ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle igrItemsCol2CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle igrItemsCol2ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle igrItemsCol4CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle igrItemsCol4ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle igrItemsCol4CellStyle1;
        private TenTec.Windows.iGridLib.iGColHdrStyle igrItemsCol4ColHdrStyle1;
    }
}
