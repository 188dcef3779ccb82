/*
 * Client picker built on SearchForm that can turn the typed search text into a new client.
 * Clicking OK runs the base handler first, which takes the selected grid row or, since null is
 * allowed here, leaves selectedItem null. This class's handler then either keeps that row or
 * builds a client through ClientForm.
 */
using System;
using System.Windows.Forms;
using SolveIT2;
using SolveIT2.SolveControls;
using SolveIT2.SolveControls.Solve_iGrid;
using BelreTro.Objects;
using BelreTro.Forms;

namespace BelreTro.Forms {
	public class ClientSearchForm : SearchForm {
		public ClientSearchForm() : base(Program.LoadClients(), new Client()) {
			this.AllowNullSelectedItem = true;
			btnOK.Click += new EventHandler(btnOK_Click);
			// Unhooks the base New handler, which would return the blank template Client without
			// any editing.
			this.btnNew.Click -= new EventHandler(base.btnNew_Click);
			this.btnNew.Click += new EventHandler(btnNew_Click);
		}
		protected new void btnOK_Click(object sender, EventArgs e) {
			if (this.selectedItem != null) return;
			
			if (this.selectedItem == null && this.SearchText.Length > 0) {
				//no client selected, but text in the textbox
				//create a new client with the text in the textbox
				btnNew_Click(sender, e);
			} else {
				// With nothing chosen and nothing typed, this overrides the OK button's own
				// DialogResult so the caller sees Cancel.
				this.DialogResult = DialogResult.Cancel;
			}
		}
		protected new void btnNew_Click(object sender, EventArgs e) {
			selectedItem = null;
			Client newClient = new Client();
			string searchText = SearchText;
			if (searchText.Length > 0) {
				// The first word becomes the first name and, with two or more words, the last word
				// becomes the surname: "Ann Marie Lee" gives Ann and Lee, and Marie is dropped.
				string[] tokens = searchText.Split(' ');
				if (tokens.Length > 0) {
					newClient.ContactDetails.FirstName = tokens[0];
					if (tokens.Length > 1) {
						newClient.ContactDetails.Surname = tokens[tokens.Length - 1];
					}
					
					using (ClientForm newClientForm = new ClientForm(newClient))
					if (newClientForm.ShowDialog() == DialogResult.OK) {
						this.selectedItem = newClient;
					}
				}
			} else {
				using (ClientForm newClientForm = new ClientForm(newClient))
				if (newClientForm.ShowDialog() == DialogResult.OK) {
					this.selectedItem = newClient;
				}
			}
			if (this.SelectedItem != null) {
				DialogResult = DialogResult.OK;
				this.Close();
			} else {
				this.DialogResult = DialogResult.Cancel;
			}
		}
	}
}
