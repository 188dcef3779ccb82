/*
 * Shows clients in a grid that can be narrowed by first- and last-name prefixes, and the
 * appointments of the current client in a second grid filtered by three radio buttons. Reload
 * fills the client grid and reapplies the name filter; moving the current client row loads that
 * client's appointments and reapplies the appointment filter. Each grid row carries its Client or
 * Appointment object in its Tag, which the edit, remove and open handlers cast back.
 */
using System;
using System.Windows.Forms;
using SolveIT2.SolveControls;
using SolveIT2.SolveControls.Solve_iGrid;
using SolveIT2.Database;
using BelreTro.Objects;
using BelreTro.Forms;

namespace BelreTro.Screens
{
  public partial class ClientScreen : SolveScreen
  {
    public ClientScreen()
    {
      InitializeComponent();
    }

    public override void Reload()
    {
      // FilterName must follow the fill so the text already in the search boxes applies to the
      // fresh rows and the match count is updated.
      Client[] clients = Program.LoadClients();
      igrClient.FillRows(clients);

      FilterName();
    }

    private void btnNew_Click(object sender, EventArgs e)
    {
      // A new client needs a new row, so a full Reload runs, and only when the dialog returns OK.
      Client client = new Client();
      using (ClientForm form = new ClientForm(client))
      if (form.ShowDialog() == DialogResult.OK) {
        this.Reload();
      }
    }

    private void btnEdit_Click(object sender, EventArgs e)
    {
      if (igrClient.SelectedRows.Count > 0) {
        
        // The form edits this same Client instance, so on OK the row is redrawn from it in place
        // without reloading every client.
        Client client = (Client)igrClient.SelectedRows[0].Tag;
        using (ClientForm form = new ClientForm(client))
        if (form.ShowDialog() == DialogResult.OK) {
          igrClient.UpdateRow(igrClient.SelectedRows[0].Index, client);
        }
      }
    }

    private void btnRemove_Click(object sender, EventArgs e)
    {
      if (igrClient.SelectedRows.Count > 0)
      {

        Client client = (Client)igrClient.SelectedRows[0].Tag;
        ClientForm form = new ClientForm(client);
        if (MessageBox.Show(this, "Are you sure you want to remove this client?", "Remove Client", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
          // Removal disables and saves the client rather than deleting it.
          client.Disable();
          client.Save();
          // The row is taken out of the grid directly instead of calling Reload; the search
          // filter is rerun for the match count. The removed client's appointments are cleared;
          // the row that becomes current loads its own.
          igrAppointment.Rows.Clear();
          igrClient.Rows.RemoveAt(igrClient.SelectedRows[0].Index);
          FilterName();
        }
      }
    }

    /// <summary>
    /// Hides rows whose first or last name does not start with the matching search box text,
    /// ignoring case. An empty box matches every name, so with "jo" and an empty last name, "John
    /// Smith" and "Joanne Lee" stay visible and the label reads "2 client(s) found".
    /// </summary>
    private void FilterName()
    {
      int count = 0;

      igrClient.BeginUpdate();
      try
      {
        for (int i = igrClient.Rows.Count - 1; i >= 0; i--)
        {
          string first = (string)igrClient.Cells[i, "FirstName"].Value;
          string last = (string)igrClient.Cells[i, "Surname"].Value;

          if (first.ToUpper().StartsWith(txtSearchFirstName.Text.ToUpper()) && last.ToUpper().StartsWith(txtSearchLastName.Text.ToUpper()))
          {
            igrClient.Rows[i].Visible = true;
            count++;
          }
          else
          {
            igrClient.Rows[i].Visible = false;
          }
        }
      }
      finally
      {
        igrClient.EndUpdate();
        // Set in finally so the label is updated even if a cell read throws.
        lblMatches.Text = count.ToString("0") + " client(s) found";
      }
    }

    private void txtSearchFirstName_TextChanged(object sender, EventArgs e)
    {
      FilterName();
    }

    private void txtSearchLastName_TextChanged(object sender, EventArgs e)
    {
      FilterName();
    }

    private void igrClient_CurRowChanged(object sender, EventArgs e)
    {
      LoadClientAppointments();
    }

    private void LoadClientAppointments()
    {
      // With no selected row, or a row without a Client tag, the appointment grid keeps whatever
      // it showed before.
      if (igrClient.SelectedRows.Count > 0)
      {
        Client client = (Client)igrClient.SelectedRows[0].Tag;
        if (client != null)
        {
          Appointment[] appointments = Program.LoadAppointments(client);
          igrAppointment.FillRows(appointments);
          
          //Filter
          FilterAppointment();
        }
      }
    }

    private void rdoAppFilter_CheckedChanged(object sender, EventArgs e)
    {
      // All three buttons share this handler, and it runs on both the button being unchecked and
      // the one being checked.
      FilterAppointment();
    }

    /// <summary>
    /// Show All makes every row visible. Current keeps rows dated on or after midnight today, so an
    /// earlier appointment today still shows. Cancelled keeps rows with status Cancelled or
    /// DidNotAttend.
    /// </summary>
    private void FilterAppointment()
    {
      igrAppointment.BeginUpdate();
      try
      {
        for (int i = igrAppointment.Rows.Count - 1; i >= 0; i--)
        {
          if (rdoCurrent.Checked)
          {
            DateTime date = (DateTime)igrAppointment.Cells[i, "Date"].Value;
            if (date >= DateTime.Now.Date)
            {
              igrAppointment.Rows[i].Visible = true;
            }
            else
            {
              igrAppointment.Rows[i].Visible = false;
            }
          }
          else if (rdoCancelled.Checked)
          {
            AppointmentStatus status = (AppointmentStatus)igrAppointment.Cells[i, "Status"].Value;
            if (status == AppointmentStatus.Cancelled || status == AppointmentStatus.DidNotAttend)
            {
              igrAppointment.Rows[i].Visible = true;
            }
            else
            {
              igrAppointment.Rows[i].Visible = false;
            }
          }
          else
          {
            igrAppointment.Rows[i].Visible = true;
          }
        }
      }
      finally
      {
        igrAppointment.EndUpdate();
      }
    }

    private void igrAppointment_CellDoubleClick(object sender, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e)
    {
      if (igrAppointment.SelectedRows.Count > 0)
      {
        Appointment appointment = (Appointment)igrAppointment.SelectedRows[0].Tag;
        Program.OpenAppointment(this, appointment);
      }
    }

    private void igrClient_CellDoubleClick(object sender, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e)
    {
      // Double-clicking a client row does the same as pressing Edit.
      btnEdit_Click(this, EventArgs.Empty);
    }
  }
}
