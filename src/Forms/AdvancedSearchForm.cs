using System;
using System.Windows.Forms;

using SolveIT2.SolveControls.Solve_iGrid;

namespace BelreTro.Forms
{
    public partial class AdvancedSearchForm : Form
    {
        /// <summary>
        /// Stays null if OK is pressed with no row selected, because btnOK still closes the dialog
        /// through its DialogResult.
        /// </summary>
        ISolve_iGridRow selectedItem;
        public ISolve_iGridRow SelectedItem { get { return selectedItem; } }

        public AdvancedSearchForm()
        {
            InitializeComponent();
        }

        private void AdvancedSearchForm_Load(object sender, EventArgs e)
        {
            LoadInvoices();
        }

        void LoadInvoices()
        {

            // Both pickers are cut to midnight, so the time of day never affects the range; the To
            // day is taken up to the next midnight, so that it is included.
            this.igrItems.FillRows(Program.LoadInvoices(this.dtpFrom.Value.Date,this.dtpTo.Value.Date.AddDays(1)));      
        }



        private void btnFind_Click(object sender, EventArgs e)
        {
            LoadInvoices();

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.igrItems.SelectedRows.Count > 0)
            {
                selectedItem = (ISolve_iGridRow)this.igrItems.SelectedRows[0].Tag;
            }
             
        }

        private void igrItems_CellDoubleClick(object sender, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e)
        {
            if (this.igrItems.SelectedRows.Count > 0)
            {
                selectedItem = (ISolve_iGridRow)this.igrItems.SelectedRows[0].Tag;
                this.DialogResult = DialogResult.OK;
                this.Close();


            }
        }



    }
}
