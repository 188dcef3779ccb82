/*
 * Manages stock in three linked panes: a group list, a grid of the chosen group's items with each
 * row's Tag holding an Item, and a property grid showing one item. Reload puts a made-up all-items
 * group first and selects it. That raises SelectedIndexChanged, which clears the property grid and
 * fills the item grid. Moving the grid's current row loads that Item into the property grid and
 * into the item field. Save and Remove work through that field, and they and New Item then patch
 * the item grid in place instead of reloading it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolveIT2.SolveControls;
using BelreTro.Objects;
using TenTec.Windows.iGridLib;

namespace BelreTro.Screens
{
    /// <summary>
    /// Stock: the groups on the left, the chosen group's items in the middle and the chosen
    /// item's fields on the right.
    /// </summary>
    public class StockScreen : SolveScreen
    {
        #region designer
        private SolveListBox lstGroups;
        private SolveLabel lblGroupName;
        private SolveTextBox txtGroupName;
        private SolveLabel lblGroupDescription;
        private SolveTextBox txtGroupDescription;
        private SolveButton btnNewGroup;
        private SolveIT2.SolveControls.Solve_iGrid.Solve_iGrid igrItems;
        private SolvePropertyGrid spgItem;
        private SolveButton btnNewItem;
        private SolveButton btnRemove;
        private SolveButton btnSave;

        private void InitializeComponent()
        {
            this.lstGroups = new SolveListBox();
            this.lblGroupName = new SolveLabel();
            this.txtGroupName = new SolveTextBox();
            this.lblGroupDescription = new SolveLabel();
            this.txtGroupDescription = new SolveTextBox();
            this.btnNewGroup = new SolveButton();
            this.igrItems = new SolveIT2.SolveControls.Solve_iGrid.Solve_iGrid("aQAgAE0AZABvAGkAVgBXAE8ALgBsAFQATQBuAGUAbwBsAHQAMAAzAHQAbABuAEcASgBWAGkAZAA5AEQATQB5AGEAcgBzAHkATgBTADkASgB2ADYAdAAgADcASQByADAAZABUADIAbABhADkAIABhADkAUAB0ACAAQQBiADEAZQBpAEwAMQAuAHUAMAB5AHMAMAAgADYAMAAuAHoAdABhAA==");
            this.spgItem = new SolvePropertyGrid("aQAgAE0AZABvAGkAVgBXAE8ALgBsAFQATQBuAGUAbwBsAHQAMAAzAHQAbABuAEcASgBWAGkAZAA5AEQATQB5AGEAcgBzAHkATgBTADkASgB2ADYAdAAgADcASQByADAAZABUADIAbABhADkAIABhADkAUAB0ACAAQQBiADEAZQBpAEwAMQAuAHUAMAB5AHMAMAAgADYAMAAuAHoAdABhAA==");
            this.btnNewItem = new SolveButton();
            this.btnRemove = new SolveButton();
            this.btnSave = new SolveButton();
            this.SuspendLayout();
            // 
            // lstGroups
            // 
            this.lstGroups.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lstGroups.DrawMode = DrawMode.OwnerDrawFixed;
            this.lstGroups.IntegralHeight = false;
            this.lstGroups.ItemHeight = 34;
            this.lstGroups.Location = new System.Drawing.Point(13, 73);
            this.lstGroups.Name = "lstGroups";
            this.lstGroups.Size = new System.Drawing.Size(200, 360);
            this.lstGroups.TabIndex = 0;
            this.lstGroups.SelectedIndexChanged += new EventHandler(this.lstGroups_SelectedIndexChanged);
            // 
            // lblGroupName
            // 
            this.lblGroupName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Location = new System.Drawing.Point(10, 440);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Text = "New group name";
            // 
            // txtGroupName
            // 
            this.txtGroupName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtGroupName.Location = new System.Drawing.Point(13, 456);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(200, 20);
            this.txtGroupName.TabIndex = 1;
            // 
            // lblGroupDescription
            // 
            this.lblGroupDescription.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblGroupDescription.AutoSize = true;
            this.lblGroupDescription.Location = new System.Drawing.Point(10, 480);
            this.lblGroupDescription.Name = "lblGroupDescription";
            this.lblGroupDescription.Text = "Description";
            // 
            // txtGroupDescription
            // 
            this.txtGroupDescription.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtGroupDescription.Location = new System.Drawing.Point(13, 496);
            this.txtGroupDescription.Name = "txtGroupDescription";
            this.txtGroupDescription.Size = new System.Drawing.Size(200, 20);
            this.txtGroupDescription.TabIndex = 2;
            // 
            // btnNewGroup
            // 
            this.btnNewGroup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnNewGroup.BackColor = System.Drawing.Color.White;
            this.btnNewGroup.Location = new System.Drawing.Point(13, 523);
            this.btnNewGroup.Name = "btnNewGroup";
            this.btnNewGroup.Size = new System.Drawing.Size(80, 60);
            this.btnNewGroup.TabIndex = 3;
            this.btnNewGroup.Text = "New Group";
            this.btnNewGroup.Click += new EventHandler(this.btnNewGroup_Click);
            // 
            // igrItems
            // 
            this.igrItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.igrItems.Cols.AddRange(new iGColPattern[] {
            new iGColPattern { Key = "Name", Text = "Name", Width = 120 },
            new iGColPattern { Key = "Code", Text = "Code", Width = 60 },
            new iGColPattern { Key = "Type", Text = "Type", Width = 60 },
            new iGColPattern { Key = "Price", Text = "Price", Width = 50 },
            new iGColPattern { Key = "GST", Text = "GST", Width = 35 },
            new iGColPattern { Key = "Count", Text = "Count", Width = 45 },
            new iGColPattern { Key = "Required", Text = "Required", Width = 55 }});
            this.igrItems.AutoResizeCols = true;
            this.igrItems.Location = new System.Drawing.Point(219, 73);
            this.igrItems.Name = "igrItems";
            this.igrItems.ReadOnly = true;
            this.igrItems.RowMode = true;
            this.igrItems.Size = new System.Drawing.Size(330, 444);
            this.igrItems.TabIndex = 4;
            this.igrItems.CurRowChanged += new EventHandler(this.igrItems_CurRowChanged);
            // 
            // spgItem
            // 
            this.spgItem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.spgItem.Cols.AddRange(new iGColPattern[] {
            new iGColPattern { Key = "Name", Text = "Name", Width = 90, CellStyle = new iGCellStyle { ReadOnly = iGBool.True } },
            new iGColPattern { Key = "Value", Text = "Value", Width = 130 },
            new iGColPattern { Key = "Category", Text = "Category", Visible = false }});
            this.spgItem.AutoResizeCols = true;
            this.spgItem.Location = new System.Drawing.Point(555, 73);
            this.spgItem.Name = "spgItem";
            this.spgItem.SingleClickEdit = true;
            this.spgItem.Size = new System.Drawing.Size(228, 444);
            this.spgItem.TabIndex = 5;
            // 
            // btnNewItem
            // 
            this.btnNewItem.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnNewItem.BackColor = System.Drawing.Color.White;
            this.btnNewItem.Location = new System.Drawing.Point(219, 523);
            this.btnNewItem.Name = "btnNewItem";
            this.btnNewItem.Size = new System.Drawing.Size(80, 60);
            this.btnNewItem.TabIndex = 6;
            this.btnNewItem.Text = "New Item";
            this.btnNewItem.Click += new EventHandler(this.btnNewItem_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnRemove.BackColor = System.Drawing.Color.White;
            this.btnRemove.Location = new System.Drawing.Point(305, 523);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 60);
            this.btnRemove.TabIndex = 7;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(703, 523);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 60);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // StockScreen
            // 
            this.Controls.Add(this.lstGroups);
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.lblGroupDescription);
            this.Controls.Add(this.txtGroupDescription);
            this.Controls.Add(this.btnNewGroup);
            this.Controls.Add(this.igrItems);
            this.Controls.Add(this.spgItem);
            this.Controls.Add(this.btnNewItem);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnSave);
            this.Name = "StockScreen";
            this.Size = new System.Drawing.Size(796, 596);
            this.Title = "Stock";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// The item shown in the property grid; Save writes to it.
        /// </summary>
        private Item item;

        public StockScreen()
        {
            InitializeComponent();
        }

        public override void Reload()
        {
            // A Group with AllItemsGroup set stands for every item; it is built here, not loaded,
            // and always sits at index 0.
            Group all = new Group();
            all.AllItemsGroup = true;
            lstGroups.Items.Clear();
            lstGroups.Items.Add(all);
            lstGroups.Items.AddRange(Program.LoadGroups());
            // After Clear the index is -1, so setting 0 always raises SelectedIndexChanged, which
            // fills the item grid.
            lstGroups.SelectedIndex = 0;
        }

        private void lstGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first, so Save and Remove cannot act on an item from the previous group.
            ShowItem(null);
            igrItems.FillRows(((Group)lstGroups.SelectedItem).Items);
        }

        private void igrItems_CurRowChanged(object sender, EventArgs e)
        {
            // With no selected row, the item shown last stays in the property grid.
            if (igrItems.SelectedRows.Count > 0)
            {
                ShowItem((Item)igrItems.SelectedRows[0].Tag);
            }
        }

        private void ShowItem(Item item)
        {
            // Kept in the field so Save and Remove know which item is shown; null makes both do
            // nothing.
            this.item = item;
            spgItem.Clear();
            if (item == null)
                return;
            // These names are the keys btnSave_Click reads back, so a label changed here must
            // change there too.
            spgItem.AddProperty("Name", item.Name);
            spgItem.AddProperty("Code", item.ReorderCode);
            spgItem.AddProperty("Description", item.Description);
            spgItem.AddProperty("Type", item.Type);
            spgItem.AddProperty("Barcode", item.Barcode);
            spgItem.AddProperty("Cost", item.CostPerUnit);
            spgItem.AddProperty("Price", item.PricePerUnit);
            spgItem.AddProperty("Price GST", item.PriceGST);
            spgItem.AddProperty("Stock Count", item.StockCount);
            spgItem.AddProperty("Stock Required", item.StockRequired);
            spgItem.AddProperty("Length", item.Length);
        }

        // the index of the item's row in the grid
        private int RowIndex(Item item)
        {
            // Compares each row's Tag by reference, so only the same Item object matches, not an
            // equal copy; -1 when absent.
            for (int i = 0; i < igrItems.Rows.Count; i++)
            {
                if (igrItems.Rows[i].Tag == item)
                {
                    return i;
                }
            }
            return -1;
        }

        private void btnNewGroup_Click(object sender, EventArgs e)
        {
            // The name and description are taken as typed, even when empty, and the group is saved
            // before it is listed.
            Group group = new Group();
            group.Name = txtGroupName.Text;
            group.Description = txtGroupDescription.Text;
            group.Save();
            txtGroupName.Text = "";
            txtGroupDescription.Text = "";
            // Items.Add returns the new index; selecting it shows the new group's items at once.
            lstGroups.SelectedIndex = lstGroups.Items.Add(group);
        }

        /// <summary>
        /// Saves a new item in the chosen group and shows it for editing.
        /// </summary>
        private void btnNewItem_Click(object sender, EventArgs e)
        {
            // The item is saved first, before any membership row that refers to it.
            Item item = new Item();
            item.Name = "New Item";
            item.Save();
            Group group = (Group)lstGroups.SelectedItem;
            // "[All Items]" holds every item already, so it gets no membership row.
            if (!group.AllItemsGroup)
            {
                ItemGroup itemGroup = new ItemGroup();
                itemGroup.Group = group;
                itemGroup.Item = item;
                itemGroup.Save();
            }
            // The new item goes first, where the grid's current row falls after filling.
            List<Item> items = new List<Item>();
            items.Add(item);
            // The existing rows keep their order after the new item; for example, rows A, B become
            // New Item, A, B.
            for (int i = 0; i < igrItems.Rows.Count; i++)
            {
                items.Add((Item)igrItems.Rows[i].Tag);
            }
            igrItems.FillRows(items);
            ShowItem(item);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (item == null)
                return;
            // Each value is cast back to the type ShowItem stored under that name.
            item.Name = (string)spgItem.GetProperty("Name");
            item.ReorderCode = (string)spgItem.GetProperty("Code");
            item.Description = (string)spgItem.GetProperty("Description");
            item.Type = (StockType)spgItem.GetProperty("Type");
            item.Barcode = (string)spgItem.GetProperty("Barcode");
            item.CostPerUnit = (double)spgItem.GetProperty("Cost");
            item.PricePerUnit = (double)spgItem.GetProperty("Price");
            // Set after the price, since the tax is worked out from it.
            item.PriceGST = (bool)spgItem.GetProperty("Price GST");
            item.StockCount = (double)spgItem.GetProperty("Stock Count");
            item.StockRequired = (double)spgItem.GetProperty("Stock Required");
            item.Length = (double)spgItem.GetProperty("Length");
            item.Save();
            // RowIndex finds the row by reference, so the grid redraws the edited object with its
            // new values.
            igrItems.UpdateRow(RowIndex(item), item);
        }

        /// <summary>
        /// Disables the item and its group memberships, so no group lists it again.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (item == null)
                return;
            item.Disable();
            item.Save();
            // Each membership is disabled and saved, so no group's Items lists the item again.
            foreach (ItemGroup itemGroup in Program.LoadItemGroups(item))
            {
                itemGroup.Disable();
                itemGroup.Save();
            }
            // The index is taken before ShowItem(null) clears the item field that RowIndex is
            // given.
            int index = RowIndex(item);
            ShowItem(null);
            igrItems.Rows.RemoveAt(index);
        }
    }
}
