/*
 * A text-entry control for picking a client by first name, last name and phone. It keeps one
 * cached client; any edit to the three text boxes clears that cache. Reading Client then resolves
 * a client again from the typed text: it looks up matches, builds a new client, or asks the user
 * in a search dialog. Setting or resolving a client writes its details back into the boxes through
 * UpdateFields, so the boxes and the cache stay in step.
 */
using System;
using System.Windows.Forms;

namespace BelreTro.Controls
{
    public partial class ClientControl : UserControl
    {
        private Objects.Client client;
        public Objects.Client Client {
            get {
                // Resolving may open a modal search dialog, and a null result clears the three
                // text boxes through UpdateFields.
                client = SelectClient();
                UpdateFields();
                return client; 
            }
            set { 
                client = value;
                UpdateFields();
            }
        }
        public bool HasAnyDetails{
            get {return (txtFirstName.Text.Trim() != "" || txtLastName.Text.Trim() != "" || txtPhone.Text.Trim() != "");}
        }
        public bool HasAllDetails
        {
            get { return (txtFirstName.Text.Trim() != "" && txtLastName.Text.Trim() != "" && txtPhone.Text.Trim() != ""); }
        }
        public string ClientText {
            get { return (txtFirstName.Text + " " + txtLastName.Text + " " + txtPhone.Text).Trim(); }
        }
        /// <summary>
        /// A single match is used only when all three fields are filled. With just a first name
        /// typed and no matches, the result is a new client holding that name. Two or more matches
        /// open the search dialog, and cancelling it returns null.
        /// </summary>
        private Objects.Client SelectClient()
        {
            // A cached client is still valid, because any edit to the boxes would have cleared it.
            if (client != null)
                return client;

            if (!HasAnyDetails)
                return null;
            
            Objects.Client[] clients = Program.LoadClients(txtFirstName.Text, txtLastName.Text, txtPhone.Text);
            if (HasAllDetails && clients.Length == 1)
                return clients[0];
            Objects.Client newClient = new BelreTro.Objects.Client();
            newClient.ContactDetails.FirstName = txtFirstName.Text;
            newClient.ContactDetails.Surname = txtLastName.Text;
            newClient.ContactDetails.PrimaryPhone = txtPhone.Text;

            if (clients.Length == 0)
                return newClient;

            using (BelreTro.Forms.ClientSearchForm sform = new BelreTro.Forms.ClientSearchForm())
            if (sform.ShowDialog(this) == DialogResult.OK) {
                return (Objects.Client)sform.SelectedItem;
            } 
            return null;
        }

        public ClientControl()
        {
            InitializeComponent();
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            using (BelreTro.Forms.ClientSearchForm sform = new BelreTro.Forms.ClientSearchForm())
            if (sform.ShowDialog(this) == DialogResult.OK)
            {
                Client = (Objects.Client)sform.SelectedItem;    
            }
        }


        private void btnDetails_Click(object sender, EventArgs e)
        {
            // Reading Client here may open the search dialog. Once it returns, the resolved client
            // is cached, so the next read returns the same object.
            if (Client == null)
                return;
            BelreTro.Forms.ClientForm cform = new BelreTro.Forms.ClientForm(Client);
            if (cform.ShowDialog(this) == DialogResult.OK)
            {
                UpdateFields();
            }
            else
                this.client = null;
        }
        private void UpdateFields()
        {
            // Setting the Text properties fires txtDetail_TextChanged, which nulls the cache. The
            // client is held in a local variable and restored afterwards for that reason.
            BelreTro.Objects.Client savedClient = this.client;
            if (savedClient != null)
            {
                txtFirstName.Text = savedClient.ContactDetails.FirstName;
                txtLastName.Text = savedClient.ContactDetails.Surname;
                txtPhone.Text = savedClient.ContactDetails.PrimaryPhone;
                this.client = savedClient;
            }
            else
            {
                txtFirstName.Text = "";
                txtLastName.Text = "";
                txtPhone.Text = "";
            }
        }

        /// <summary>
        /// All three text boxes share this handler, so typing in any of them drops the selected
        /// client.
        /// </summary>
        private void txtDetail_TextChanged(object sender, EventArgs e)
        {
            client = null;
        }

        public void SetFocusToFirstname()
        {
            ActiveControl = txtFirstName;
        }

        public Control GetFirstnameTextbox()
        {
            return txtFirstName;
        }
    }
}
