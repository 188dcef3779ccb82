/*
 * Shows the stored connection details for editing and writes them back to RegistrySettings only
 * when OK is clicked, while Cancel closes without touching them. New Database asks for a file
 * name, has Upgrader create the file, and on success fills the fields with the details it was made
 * with. Those filled-in details are stored only if OK is clicked afterwards.
 */
using System;
using System.Windows.Forms;
using SolveIT2.SolveControls;
using SolveIT2.Utilities;
using BelreTro.Core;

namespace BelreTro.Forms
{
    /// <summary>
    /// Asks for the database connection when connecting fails. OK writes the details to the
    /// registry settings; New Database makes a database and fills its details in.
    /// </summary>
    public class DatabaseSettingsForm : SolveForm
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

        private SolveLabel lblServer;
        private SolveTextBox txtServer;
        private SolveLabel lblPath;
        private SolveTextBox txtPath;
        private SolveLabel lblPort;
        private NumericUpDown nudPort;
        private SolveLabel lblUsername;
        private SolveTextBox txtUsername;
        private SolveLabel lblPassword;
        private SolveTextBox txtPassword;
        private SolveButton btnNewDatabase;
        private SolveButton btnOK;
        private SolveButton btnCancel;
        private SaveFileDialog sfdNewDatabase;

        private void InitializeComponent()
        {
            this.lblServer = new SolveIT2.SolveControls.SolveLabel();
            this.txtServer = new SolveIT2.SolveControls.SolveTextBox();
            this.lblPath = new SolveIT2.SolveControls.SolveLabel();
            this.txtPath = new SolveIT2.SolveControls.SolveTextBox();
            this.lblPort = new SolveIT2.SolveControls.SolveLabel();
            this.nudPort = new System.Windows.Forms.NumericUpDown();
            this.lblUsername = new SolveIT2.SolveControls.SolveLabel();
            this.txtUsername = new SolveIT2.SolveControls.SolveTextBox();
            this.lblPassword = new SolveIT2.SolveControls.SolveLabel();
            this.txtPassword = new SolveIT2.SolveControls.SolveTextBox();
            this.btnNewDatabase = new SolveIT2.SolveControls.SolveButton();
            this.btnOK = new SolveIT2.SolveControls.SolveButton();
            this.btnCancel = new SolveIT2.SolveControls.SolveButton();
            this.sfdNewDatabase = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
            this.SuspendLayout();
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(12, 15);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(80, 20);
            this.lblServer.TabIndex = 0;
            this.lblServer.Text = "Server";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(98, 12);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(300, 20);
            this.txtServer.TabIndex = 1;
            // 
            // lblPath
            // 
            this.lblPath.Location = new System.Drawing.Point(12, 43);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(80, 20);
            this.lblPath.TabIndex = 2;
            this.lblPath.Text = "Alias/Path";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(98, 40);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(300, 20);
            this.txtPath.TabIndex = 3;
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(12, 71);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(80, 20);
            this.lblPort.TabIndex = 4;
            this.lblPort.Text = "Port";
            // 
            // nudPort
            // 
            this.nudPort.Location = new System.Drawing.Point(98, 68);
            this.nudPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudPort.Name = "nudPort";
            this.nudPort.Size = new System.Drawing.Size(300, 20);
            this.nudPort.TabIndex = 5;
            // 
            // lblUsername
            // 
            this.lblUsername.Location = new System.Drawing.Point(12, 99);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(80, 20);
            this.lblUsername.TabIndex = 6;
            this.lblUsername.Text = "Username";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(98, 96);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(300, 20);
            this.txtUsername.TabIndex = 7;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(12, 127);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(80, 20);
            this.lblPassword.TabIndex = 8;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(98, 124);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(300, 20);
            this.txtPassword.TabIndex = 9;
            // 
            // btnNewDatabase
            // 
            this.btnNewDatabase.Location = new System.Drawing.Point(12, 160);
            this.btnNewDatabase.Name = "btnNewDatabase";
            this.btnNewDatabase.Size = new System.Drawing.Size(120, 28);
            this.btnNewDatabase.TabIndex = 10;
            this.btnNewDatabase.Text = "New Database...";
            this.btnNewDatabase.Click += new System.EventHandler(this.btnNewDatabase_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(232, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(318, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            // 
            // sfdNewDatabase
            // 
            this.sfdNewDatabase.Filter = "Firebird database (*.fdb)|*.fdb";
            this.sfdNewDatabase.Title = "New Database";
            // 
            // DatabaseSettingsForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(410, 200);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.nudPort);
            this.Controls.Add(this.lblUsername);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnNewDatabase);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Database Settings";
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public DatabaseSettingsForm()
        {
            InitializeComponent();

            txtServer.Text = RegistrySettings.DatabaseServer;
            txtPath.Text = RegistrySettings.DatabasePath;
            // NumericUpDown throws when given a value outside its 0 to 65535 range set in the
            // designer, so the stored port must lie in that range.
            nudPort.Value = RegistrySettings.DatabasePort;
            txtUsername.Text = RegistrySettings.DatabaseUsername;
            txtPassword.Text = RegistrySettings.DatabasePassword;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Runs before the dialog closes, since btnOK's DialogResult ends the dialog only after
            // its Click handlers return.
            RegistrySettings.DatabaseServer = txtServer.Text;
            RegistrySettings.DatabasePath = txtPath.Text;
            // The cast loses nothing because the control holds a whole number between 0 and 65535.
            RegistrySettings.DatabasePort = (int)nudPort.Value;
            RegistrySettings.DatabaseUsername = txtUsername.Text;
            RegistrySettings.DatabasePassword = txtPassword.Text;
        }

        private void btnNewDatabase_Click(object sender, EventArgs e)
        {
            // The && means no database is made when the prompt is cancelled, and the fields stay
            // unchanged when CreateNewDatabase returns false.
            if (sfdNewDatabase.ShowDialog() == DialogResult.OK &&
                Upgrader.CreateNewDatabase(sfdNewDatabase.FileName))
            {
                // The details CreateNewDatabase made the database with.
                txtServer.Text = "localhost";
                txtPath.Text = sfdNewDatabase.FileName;
                nudPort.Value = 3050;
                txtUsername.Text = "SYSDBA";
                txtPassword.Text = "masterkey";
            }
        }
    }
}
