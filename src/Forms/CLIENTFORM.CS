using System;
using System.ComponentModel;
using System.Windows.Forms;
using SolveIT2.SolveControls;
using BelreTro.Objects;

namespace BelreTro.Forms
{
   public class ClientForm : SolveForm
   {
      private IContainer components;
      private SolveButton btnCancel;
      private SolveButton btnOK;
      private SolveListBox lstChildAccounts;
      private SolveLabel solveLabel17;
      private SolveLabel solveLabel18;
      private SolveComboBox cmbParentAccount;
      private BelreTro.Controls.ContactDetailsControl codContact;
      private BelreTro.Controls.PointsControl pocPoints;

      private Client client;

      public ClientForm(Client client)
      {
         InitializeComponent();

         this.client = client;
      }

      private void ContactForm_Load(object sender, EventArgs e)
      {
         codContact.ContactDetails = client.ContactDetails;
         pocPoints.CurrentPoints = client.Points;

         if (!Settings.ClientPoints)
         {
            this.Height -= pocPoints.Height;
            pocPoints.Visible = false;
         }
      }

      private void btnOK_Click(object sender, EventArgs e)
      {
         client.ContactDetails = codContact.ContactDetails;

         client.Points = pocPoints.CurrentPoints;

         if (client.ContactDetails.FullName.Trim().Length == 0)
         {
            MessageBox.Show("Please provide a name.", "Name Missing", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.DialogResult = DialogResult.None;
            return;
         }

         client.Save();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         btnCancel = new SolveIT2.SolveControls.SolveButton();
         btnOK = new SolveIT2.SolveControls.SolveButton();
         lstChildAccounts = new SolveIT2.SolveControls.SolveListBox();
         solveLabel17 = new SolveIT2.SolveControls.SolveLabel();
         solveLabel18 = new SolveIT2.SolveControls.SolveLabel();
         cmbParentAccount = new SolveIT2.SolveControls.SolveComboBox();
         codContact = new BelreTro.Controls.ContactDetailsControl();
         pocPoints = new BelreTro.Controls.PointsControl();
         SuspendLayout();
         // 
         // btnCancel
         // 
         btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         btnCancel.BackColor = System.Drawing.Color.White;
         btnCancel.DialogResult = DialogResult.Cancel;
         btnCancel.Location = new System.Drawing.Point(374, 528);
         btnCancel.Name = "btnCancel";
         btnCancel.Size = new System.Drawing.Size(80, 60);
         btnCancel.TabIndex = 4;
         btnCancel.Text = "Cancel";
         btnCancel.TextImageRelation = TextImageRelation.ImageAboveText;
         btnCancel.UseVisualStyleBackColor = false;
         // 
         // btnOK
         // 
         btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         btnOK.BackColor = System.Drawing.Color.White;
         btnOK.DialogResult = DialogResult.OK;
         btnOK.Location = new System.Drawing.Point(288, 528);
         btnOK.Name = "btnOK";
         btnOK.Size = new System.Drawing.Size(80, 60);
         btnOK.TabIndex = 3;
         btnOK.Text = "OK";
         btnOK.TextImageRelation = TextImageRelation.ImageAboveText;
         btnOK.UseVisualStyleBackColor = false;
         btnOK.Click += new EventHandler(btnOK_Click);
         // 
         // lstChildAccounts
         // 
         lstChildAccounts.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         lstChildAccounts.DrawMode = DrawMode.OwnerDrawFixed;
         lstChildAccounts.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
         lstChildAccounts.ItemHeight = 65;
         lstChildAccounts.Location = new System.Drawing.Point(271, 29);
         lstChildAccounts.Name = "lstChildAccounts";
         lstChildAccounts.Size = new System.Drawing.Size(184, 264);
         lstChildAccounts.TabIndex = 1;
         lstChildAccounts.Visible = false;
         // 
         // solveLabel17
         // 
         solveLabel17.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         solveLabel17.AutoSize = true;
         solveLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
         solveLabel17.Location = new System.Drawing.Point(268, 9);
         solveLabel17.Name = "solveLabel17";
         solveLabel17.Size = new System.Drawing.Size(101, 17);
         solveLabel17.TabIndex = 40;
         solveLabel17.Text = "Child Accounts";
         solveLabel17.Visible = false;
         // 
         // solveLabel18
         // 
         solveLabel18.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         solveLabel18.AutoSize = true;
         solveLabel18.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
         solveLabel18.Location = new System.Drawing.Point(268, 297);
         solveLabel18.Name = "solveLabel18";
         solveLabel18.Size = new System.Drawing.Size(105, 17);
         solveLabel18.TabIndex = 41;
         solveLabel18.Text = "Parent Account";
         solveLabel18.Visible = false;
         // 
         // cmbParentAccount
         // 
         cmbParentAccount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         cmbParentAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
         cmbParentAccount.FormattingEnabled = true;
         cmbParentAccount.Location = new System.Drawing.Point(271, 317);
         cmbParentAccount.Name = "cmbParentAccount";
         cmbParentAccount.Size = new System.Drawing.Size(184, 28);
         cmbParentAccount.TabIndex = 2;
         cmbParentAccount.Visible = false;
         // 
         // codContact
         // 
         codContact.ContactDetails = null;
         codContact.Location = new System.Drawing.Point(12, 12);
         codContact.Name = "codContact";
         codContact.Size = new System.Drawing.Size(447, 450);
         codContact.TabIndex = 0;
         // 
         // pocPoints
         // 
         pocPoints.CurrentPoints = 0;
         pocPoints.Location = new System.Drawing.Point(12, 471);
         pocPoints.Name = "pocPoints";
         pocPoints.Size = new System.Drawing.Size(447, 51);
         pocPoints.TabIndex = 42;
         // 
         // ClientForm
         // 
         AcceptButton = btnOK;
         AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         AutoScaleMode = AutoScaleMode.Font;
         CancelButton = btnCancel;
         ClientSize = new System.Drawing.Size(467, 600);
         ControlBox = false;
         Controls.Add(pocPoints);
         Controls.Add(codContact);
         Controls.Add(cmbParentAccount);
         Controls.Add(solveLabel18);
         Controls.Add(solveLabel17);
         Controls.Add(lstChildAccounts);
         Controls.Add(btnCancel);
         Controls.Add(btnOK);
         FormBorderStyle = FormBorderStyle.FixedDialog;
         Name = "ClientForm";
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.CenterScreen;
         Text = "Client";
         Load += new EventHandler(ContactForm_Load);
         ResumeLayout(false);
         PerformLayout();
      }

      #endregion
   }
}
