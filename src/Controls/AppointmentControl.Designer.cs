namespace BelreTro.Controls
{
    partial class AppointmentControl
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
            this.solveLabel9 = new SolveIT2.SolveControls.SolveLabel();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.solveLabel8 = new SolveIT2.SolveControls.SolveLabel();
            this.cmbStatus = new SolveIT2.SolveControls.SolveComboBox();
            this.solveLabel7 = new SolveIT2.SolveControls.SolveLabel();
            this.cmbStaff = new SolveIT2.SolveControls.SolveComboBox();
            this.btnMore = new SolveIT2.SolveControls.SolveButton();
            this.btnLess = new SolveIT2.SolveControls.SolveButton();
            this.solveLabel6 = new SolveIT2.SolveControls.SolveLabel();
            this.solveLabel5 = new SolveIT2.SolveControls.SolveLabel();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtpFinish = new System.Windows.Forms.DateTimePicker();
            this.solveLabel4 = new SolveIT2.SolveControls.SolveLabel();
            this.txtLength = new SolveIT2.SolveControls.SolveTextBox();
            this.clcClient = new BelreTro.Controls.ClientControl();
            this.solveLabel10 = new SolveIT2.SolveControls.SolveLabel();
            this.txtComments = new SolveIT2.SolveControls.SolveTextBox();
            this.chkPredictLength = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // solveLabel9
            // 
            this.solveLabel9.AutoSize = true;
            this.solveLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel9.Location = new System.Drawing.Point(-3, 47);
            this.solveLabel9.Name = "solveLabel9";
            this.solveLabel9.Size = new System.Drawing.Size(38, 17);
            this.solveLabel9.TabIndex = 104;
            this.solveLabel9.Text = "Date";
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "dd/MM/yyyy";
            this.dtpDate.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(0, 67);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(132, 26);
            this.dtpDate.TabIndex = 2;
            // 
            // solveLabel8
            // 
            this.solveLabel8.AutoSize = true;
            this.solveLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel8.Location = new System.Drawing.Point(579, 47);
            this.solveLabel8.Name = "solveLabel8";
            this.solveLabel8.Size = new System.Drawing.Size(48, 17);
            this.solveLabel8.TabIndex = 103;
            this.solveLabel8.Text = "Status";
            // 
            // cmbStatus
            // 
            this.cmbStatus.BackColor = System.Drawing.SystemColors.Window;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbStatus.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(582, 64);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(155, 26);
            this.cmbStatus.TabIndex = 8;
            // 
            // solveLabel7
            // 
            this.solveLabel7.AutoSize = true;
            this.solveLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel7.Location = new System.Drawing.Point(579, 0);
            this.solveLabel7.Name = "solveLabel7";
            this.solveLabel7.Size = new System.Drawing.Size(37, 17);
            this.solveLabel7.TabIndex = 102;
            this.solveLabel7.Text = "Staff";
            // 
            // cmbStaff
            // 
            this.cmbStaff.BackColor = System.Drawing.SystemColors.Window;
            this.cmbStaff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStaff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbStaff.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStaff.FormattingEnabled = true;
            this.cmbStaff.Location = new System.Drawing.Point(582, 20);
            this.cmbStaff.Name = "cmbStaff";
            this.cmbStaff.Size = new System.Drawing.Size(153, 26);
            this.cmbStaff.TabIndex = 1;
            // 
            // btnMore
            // 
            this.btnMore.BackColor = System.Drawing.Color.White;
            this.btnMore.Location = new System.Drawing.Point(499, 64);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new System.Drawing.Size(77, 28);
            this.btnMore.TabIndex = 7;
            this.btnMore.Text = "More";
            this.btnMore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnMore.UseVisualStyleBackColor = false;
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // btnLess
            // 
            this.btnLess.BackColor = System.Drawing.Color.White;
            this.btnLess.Location = new System.Drawing.Point(419, 64);
            this.btnLess.Name = "btnLess";
            this.btnLess.Size = new System.Drawing.Size(74, 28);
            this.btnLess.TabIndex = 6;
            this.btnLess.Text = "Less";
            this.btnLess.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLess.UseVisualStyleBackColor = false;
            this.btnLess.Click += new System.EventHandler(this.btnLess_Click);
            // 
            // solveLabel6
            // 
            this.solveLabel6.AutoSize = true;
            this.solveLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel6.Location = new System.Drawing.Point(205, 47);
            this.solveLabel6.Name = "solveLabel6";
            this.solveLabel6.Size = new System.Drawing.Size(45, 17);
            this.solveLabel6.TabIndex = 101;
            this.solveLabel6.Text = "Finish";
            // 
            // solveLabel5
            // 
            this.solveLabel5.AutoSize = true;
            this.solveLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel5.Location = new System.Drawing.Point(135, 47);
            this.solveLabel5.Name = "solveLabel5";
            this.solveLabel5.Size = new System.Drawing.Size(38, 17);
            this.solveLabel5.TabIndex = 100;
            this.solveLabel5.Text = "Start";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "HH:mm";
            this.dtpStart.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(138, 67);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.ShowUpDown = true;
            this.dtpStart.Size = new System.Drawing.Size(64, 26);
            this.dtpStart.TabIndex = 3;
            this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
            // 
            // dtpFinish
            // 
            this.dtpFinish.CustomFormat = "HH:mm";
            this.dtpFinish.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFinish.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFinish.Location = new System.Drawing.Point(208, 67);
            this.dtpFinish.Name = "dtpFinish";
            this.dtpFinish.ShowUpDown = true;
            this.dtpFinish.Size = new System.Drawing.Size(64, 26);
            this.dtpFinish.TabIndex = 4;
            this.dtpFinish.ValueChanged += new System.EventHandler(this.dtpFinish_ValueChanged);
            // 
            // solveLabel4
            // 
            this.solveLabel4.AutoSize = true;
            this.solveLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel4.Location = new System.Drawing.Point(273, 47);
            this.solveLabel4.Name = "solveLabel4";
            this.solveLabel4.Size = new System.Drawing.Size(52, 17);
            this.solveLabel4.TabIndex = 99;
            this.solveLabel4.Text = "Length";
            // 
            // txtLength
            // 
            this.txtLength.BackColor = System.Drawing.SystemColors.Window;
            this.txtLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLength.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLength.Location = new System.Drawing.Point(276, 66);
            this.txtLength.Name = "txtLength";
            this.txtLength.ReadOnly = true;
            this.txtLength.Size = new System.Drawing.Size(132, 26);
            this.txtLength.TabIndex = 5;
            // 
            // clcClient
            // 
            this.clcClient.Client = null;
            this.clcClient.Location = new System.Drawing.Point(0, 0);
            this.clcClient.Name = "clcClient";
            this.clcClient.Size = new System.Drawing.Size(577, 48);
            this.clcClient.TabIndex = 0;
            // 
            // solveLabel10
            // 
            this.solveLabel10.AutoSize = true;
            this.solveLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel10.Location = new System.Drawing.Point(-3, 93);
            this.solveLabel10.Name = "solveLabel10";
            this.solveLabel10.Size = new System.Drawing.Size(74, 17);
            this.solveLabel10.TabIndex = 107;
            this.solveLabel10.Text = "Comments";
            // 
            // txtComments
            // 
            this.txtComments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.txtComments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtComments.Location = new System.Drawing.Point(0, 113);
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComments.Size = new System.Drawing.Size(740, 47);
            this.txtComments.TabIndex = 9;
            // 
            // chkPredictLength
            // 
            this.chkPredictLength.AutoSize = true;
            this.chkPredictLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPredictLength.Location = new System.Drawing.Point(276, 92);
            this.chkPredictLength.Name = "chkPredictLength";
            this.chkPredictLength.Size = new System.Drawing.Size(112, 20);
            this.chkPredictLength.TabIndex = 108;
            this.chkPredictLength.Text = "Predict Length";
            this.chkPredictLength.UseVisualStyleBackColor = true;
            this.chkPredictLength.CheckedChanged += new System.EventHandler(this.chkPredictLength_CheckedChanged);
            // 
            // AppointmentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkPredictLength);
            this.Controls.Add(this.solveLabel10);
            this.Controls.Add(this.txtComments);
            this.Controls.Add(this.clcClient);
            this.Controls.Add(this.solveLabel9);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.solveLabel8);
            this.Controls.Add(this.cmbStatus);
            this.Controls.Add(this.solveLabel7);
            this.Controls.Add(this.cmbStaff);
            this.Controls.Add(this.btnMore);
            this.Controls.Add(this.btnLess);
            this.Controls.Add(this.solveLabel6);
            this.Controls.Add(this.solveLabel5);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.dtpFinish);
            this.Controls.Add(this.solveLabel4);
            this.Controls.Add(this.txtLength);
            this.Name = "AppointmentControl";
            this.Size = new System.Drawing.Size(740, 160);
            this.Load += new System.EventHandler(this.AppointmentControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ClientControl clcClient;
        private SolveIT2.SolveControls.SolveLabel solveLabel9;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private SolveIT2.SolveControls.SolveLabel solveLabel8;
        private SolveIT2.SolveControls.SolveComboBox cmbStatus;
        private SolveIT2.SolveControls.SolveLabel solveLabel7;
        private SolveIT2.SolveControls.SolveComboBox cmbStaff;
        private SolveIT2.SolveControls.SolveButton btnMore;
        private SolveIT2.SolveControls.SolveButton btnLess;
        private SolveIT2.SolveControls.SolveLabel solveLabel6;
        private SolveIT2.SolveControls.SolveLabel solveLabel5;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpFinish;
        private SolveIT2.SolveControls.SolveLabel solveLabel4;
        private SolveIT2.SolveControls.SolveTextBox txtLength;
        private SolveIT2.SolveControls.SolveLabel solveLabel10;
        private SolveIT2.SolveControls.SolveTextBox txtComments;
        private System.Windows.Forms.CheckBox chkPredictLength;
    }
}
