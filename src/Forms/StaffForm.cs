/*
 * Dialog for editing one Staff record's contact details. On Load it copies the staff's
 * ContactDetails into the control; OK writes them back and saves the staff before the form closes
 * with DialogResult.OK, while Cancel closes without saving.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BelreTro.Objects;
using SolveIT2.SolveControls;
using BelreTro.Controls;

namespace BelreTro.Forms {
    public class StaffForm : SolveForm {
        #region designer
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private SolveButton btnCancel;
        private SolveButton btnOK;
        private ContactDetailsControl codUser;
        private void InitializeComponent() {
            this.btnCancel = new SolveIT2.SolveControls.SolveButton();
            this.btnOK = new SolveIT2.SolveControls.SolveButton();
            this.codUser = new BelreTro.Controls.ContactDetailsControl();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(369, 474);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 60);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.BackColor = Color.White;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(283, 474);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 60);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // codUser
            // 
            this.codUser.ContactDetails = null;
            this.codUser.Location = new System.Drawing.Point(12, 12);
            this.codUser.Name = "codUser";
            this.codUser.Size = new System.Drawing.Size(447, 450);
            this.codUser.TabIndex = 0;
            // 
            // UserDetailsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(461, 546);
            this.ControlBox = false;
            this.Controls.Add(this.codUser);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "UserDetailsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Staff";
            this.Load += new System.EventHandler(this.UserDetailsForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
        #region fields
        Staff user;
        #endregion

        #region constructors
        /// <summary>
        /// The staff object is kept and read again on Load and on OK, so it must not be null.
        /// </summary>
        public StaffForm(Staff user) {
            InitializeComponent();
            this.user = user;
        }
        #endregion 

        /// <summary>
        /// Saving happens here, before the dialog closes with the button's OK result.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            user.ContactDetails = codUser.ContactDetails;
            user.Save();
        }

        private void UserDetailsForm_Load(object sender, EventArgs e) {
            codUser.ContactDetails = user.ContactDetails;
        }

    }
}
