using System;
using System.Drawing;
using System.Windows.Forms;
using SolveIT2.Utilities;
using BelreTro.Core;

namespace BelreTro.Forms
{
    /// <summary>
    /// Asks for the database connection when connecting fails. OK writes the details to the
    /// registry settings; New Database makes a database and fills its details in.
    /// </summary>
    public class DatabaseSettingsForm : Form
    {
        private TextBox txtServer = new TextBox();
        private TextBox txtPath = new TextBox();
        private NumericUpDown nudPort = new NumericUpDown();
        private TextBox txtUsername = new TextBox();
        private TextBox txtPassword = new TextBox();
        private Button btnNewDatabase = new Button();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();
        private SaveFileDialog sfdNewDatabase = new SaveFileDialog();

        public DatabaseSettingsForm()
        {
            AddRow("Server", txtServer, 0);
            AddRow("Alias/Path", txtPath, 1);
            AddRow("Port", nudPort, 2);
            AddRow("Username", txtUsername, 3);
            AddRow("Password", txtPassword, 4);
            nudPort.Maximum = 65535;
            txtPassword.PasswordChar = '*';

            AddButton(btnNewDatabase, "New Database...", 12, 120);
            AddButton(btnOK, "OK", 232, 80);
            AddButton(btnCancel, "Cancel", 318, 80);
            btnNewDatabase.Click += new EventHandler(btnNewDatabase_Click);
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.DialogResult = DialogResult.Cancel;

            sfdNewDatabase.Filter = "Firebird database (*.fdb)|*.fdb";
            sfdNewDatabase.Title = "New Database";

            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(410, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Database Settings";

            txtServer.Text = RegistrySettings.DatabaseServer;
            txtPath.Text = RegistrySettings.DatabasePath;
            nudPort.Value = RegistrySettings.DatabasePort;
            txtUsername.Text = RegistrySettings.DatabaseUsername;
            txtPassword.Text = RegistrySettings.DatabasePassword;
        }

        private void AddRow(string caption, Control box, int row)
        {
            Label label = new Label();
            label.Text = caption;
            label.Location = new Point(12, 15 + row * 28);
            label.Size = new Size(80, 20);
            box.Location = new Point(98, 12 + row * 28);
            box.Size = new Size(300, 20);
            Controls.Add(label);
            Controls.Add(box);
        }

        private void AddButton(Button button, string text, int x, int width)
        {
            button.Text = text;
            button.Location = new Point(x, 160);
            button.Size = new Size(width, 28);
            Controls.Add(button);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            RegistrySettings.DatabaseServer = txtServer.Text;
            RegistrySettings.DatabasePath = txtPath.Text;
            RegistrySettings.DatabasePort = (int)nudPort.Value;
            RegistrySettings.DatabaseUsername = txtUsername.Text;
            RegistrySettings.DatabasePassword = txtPassword.Text;
        }

        private void btnNewDatabase_Click(object sender, EventArgs e)
        {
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
