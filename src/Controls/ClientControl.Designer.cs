namespace BelreTro.Controls
{
    partial class ClientControl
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
            this.btnSearch = new SolveIT2.SolveControls.SolveButton();
            this.btnDetails = new SolveIT2.SolveControls.SolveButton();
            this.solveLabel3 = new SolveIT2.SolveControls.SolveLabel();
            this.txtPhone = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel2 = new SolveIT2.SolveControls.SolveLabel();
            this.txtLastName = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel1 = new SolveIT2.SolveControls.SolveLabel();
            this.txtFirstName = new SolveIT2.SolveControls.SolveTextBox();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(499, 18);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(77, 28);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "Search";
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnDetails
            // 
            this.btnDetails.BackColor = System.Drawing.Color.White;
            this.btnDetails.Location = new System.Drawing.Point(419, 18);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(74, 28);
            this.btnDetails.TabIndex = 3;
            this.btnDetails.Text = "Details";
            this.btnDetails.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDetails.UseVisualStyleBackColor = false;
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // solveLabel3
            // 
            this.solveLabel3.AutoSize = true;
            this.solveLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel3.Location = new System.Drawing.Point(273, 0);
            this.solveLabel3.Name = "solveLabel3";
            this.solveLabel3.Size = new System.Drawing.Size(49, 17);
            this.solveLabel3.TabIndex = 91;
            this.solveLabel3.Text = "Phone";
            // 
            // txtPhone
            // 
            this.txtPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhone.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhone.Location = new System.Drawing.Point(276, 20);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(132, 26);
            this.txtPhone.TabIndex = 2;
            this.txtPhone.TextChanged += new System.EventHandler(this.txtDetail_TextChanged);
            // 
            // solveLabel2
            // 
            this.solveLabel2.AutoSize = true;
            this.solveLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel2.Location = new System.Drawing.Point(135, 0);
            this.solveLabel2.Name = "solveLabel2";
            this.solveLabel2.Size = new System.Drawing.Size(76, 17);
            this.solveLabel2.TabIndex = 90;
            this.solveLabel2.Text = "Last Name";
            // 
            // txtLastName
            // 
            this.txtLastName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLastName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLastName.Location = new System.Drawing.Point(138, 20);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(132, 26);
            this.txtLastName.TabIndex = 1;
            this.txtLastName.TextChanged += new System.EventHandler(this.txtDetail_TextChanged);
            // 
            // solveLabel1
            // 
            this.solveLabel1.AutoSize = true;
            this.solveLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel1.Location = new System.Drawing.Point(-3, 0);
            this.solveLabel1.Name = "solveLabel1";
            this.solveLabel1.Size = new System.Drawing.Size(76, 17);
            this.solveLabel1.TabIndex = 89;
            this.solveLabel1.Text = "First Name";
            // 
            // txtFirstName
            // 
            this.txtFirstName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFirstName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFirstName.Location = new System.Drawing.Point(0, 20);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(132, 26);
            this.txtFirstName.TabIndex = 0;
            this.txtFirstName.TextChanged += new System.EventHandler(this.txtDetail_TextChanged);
            // 
            // ClientControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnDetails);
            this.Controls.Add(this.solveLabel3);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.solveLabel2);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.solveLabel1);
            this.Controls.Add(this.txtFirstName);
            this.Name = "ClientControl";
            this.Size = new System.Drawing.Size(577, 48);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SolveIT2.SolveControls.SolveButton btnSearch;
        private SolveIT2.SolveControls.SolveButton btnDetails;
        private SolveIT2.SolveControls.SolveLabel solveLabel3;
        private SolveIT2.SolveControls.SolveTextBox txtPhone;
        private SolveIT2.SolveControls.SolveLabel solveLabel2;
        private SolveIT2.SolveControls.SolveTextBox txtLastName;
        private SolveIT2.SolveControls.SolveLabel solveLabel1;
        private SolveIT2.SolveControls.SolveTextBox txtFirstName;
    }
}
