/*
 * Lists the active staff in a grid, with each row's Tag holding its Staff object, and opens
 * StaffForm to add or edit one. Reload refills the grid from Program.LoadActiveUsers. New reloads
 * the whole grid after an OK dialog, while Edit redraws only the selected row. Remove disables and
 * saves the member, then drops the row by hand. Double-clicking a cell runs the same path as Edit.
 */
using System;
using System.Windows.Forms;
using SolveIT2.SolveControls;
using BelreTro.Objects;
using BelreTro.Forms;
using TenTec.Windows.iGridLib;

namespace BelreTro.Screens
{
    /// <summary>
    /// Staff: the active staff, added and edited through StaffForm.
    /// </summary>
    public class StaffScreen : SolveScreen
    {
        #region designer
        private SolveIT2.SolveControls.Solve_iGrid.Solve_iGrid igrStaff;
        private SolveButton btnNew;
        private SolveButton btnEdit;
        private SolveButton btnRemove;

        private void InitializeComponent()
        {
            this.igrStaff = new SolveIT2.SolveControls.Solve_iGrid.Solve_iGrid("aQAgAE0AZABvAGkAVgBXAE8ALgBsAFQATQBuAGUAbwBsAHQAMAAzAHQAbABuAEcASgBWAGkAZAA5AEQATQB5AGEAcgBzAHkATgBTADkASgB2ADYAdAAgADcASQByADAAZABUADIAbABhADkAIABhADkAUAB0ACAAQQBiADEAZQBpAEwAMQAuAHUAMAB5AHMAMAAgADYAMAAuAHoAdABhAA==");
            this.btnNew = new SolveButton();
            this.btnEdit = new SolveButton();
            this.btnRemove = new SolveButton();
            this.SuspendLayout();
            // 
            // igrStaff
            // 
            this.igrStaff.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.igrStaff.Cols.AddRange(new iGColPattern[] {
            new iGColPattern { Key = "Name", Text = "Name", Width = 400 }});
            this.igrStaff.AutoResizeCols = true;
            this.igrStaff.Location = new System.Drawing.Point(13, 73);
            this.igrStaff.Name = "igrStaff";
            this.igrStaff.ReadOnly = true;
            this.igrStaff.RowMode = true;
            this.igrStaff.Size = new System.Drawing.Size(770, 444);
            this.igrStaff.TabIndex = 0;
            this.igrStaff.CellDoubleClick += new iGCellDoubleClickEventHandler(this.igrStaff_CellDoubleClick);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnNew.BackColor = System.Drawing.Color.White;
            this.btnNew.Location = new System.Drawing.Point(13, 523);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(80, 60);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "New";
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnEdit.BackColor = System.Drawing.Color.White;
            this.btnEdit.Location = new System.Drawing.Point(99, 523);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 60);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnRemove.BackColor = System.Drawing.Color.White;
            this.btnRemove.Location = new System.Drawing.Point(185, 523);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 60);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // StaffScreen
            // 
            this.Controls.Add(this.igrStaff);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnRemove);
            this.Name = "StaffScreen";
            this.Size = new System.Drawing.Size(796, 596);
            this.Title = "Staff";
            this.ResumeLayout(false);
        }
        #endregion

        public StaffScreen()
        {
            InitializeComponent();
        }

        public override void Reload()
        {
            // Only active users come back, so a member disabled by Remove stays out on every later
            // reload.
            igrStaff.FillRows(Program.LoadActiveUsers());
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            StaffForm form = new StaffForm(new Staff());
            // Only an OK result reloads; a new member has no row yet, so the whole grid is
            // refilled rather than one row patched.
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.Reload();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (igrStaff.SelectedRows.Count > 0)
            {
                Staff staff = (Staff)igrStaff.SelectedRows[0].Tag;
                StaffForm form = new StaffForm(staff);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The form was given the Staff object held in the row's Tag, so the row is
                    // redrawn from that same object in place.
                    igrStaff.UpdateRow(igrStaff.SelectedRows[0].Index, staff);
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (igrStaff.SelectedRows.Count > 0)
            {
                Staff staff = (Staff)igrStaff.SelectedRows[0].Tag;
                if (MessageBox.Show(this, "Are you sure you want to remove this staff member?", "Remove Staff", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The member is disabled rather than deleted, and Save stores that change.
                    staff.Disable();
                    staff.Save();
                    igrStaff.Rows.RemoveAt(igrStaff.SelectedRows[0].Index);
                }
            }
        }

        private void igrStaff_CellDoubleClick(object sender, iGCellDoubleClickEventArgs e)
        {
            // Reuses Edit, which acts on the grid's selected row rather than on the cell given in
            // e.
            btnEdit_Click(this, EventArgs.Empty);
        }
    }
}
