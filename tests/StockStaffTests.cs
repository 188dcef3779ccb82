// Tests of the Stock and Staff screens' jobs and the stock rules they rest on.
using System;
using System.Linq;
using System.Windows.Forms;
using BelreTro.Objects;
using BelreTro.Screens;
using SolveIT2.SolveControls;
using SolveIT2.SolveControls.Solve_iGrid;
using Xunit;

using static BelreTro.Tests.Ui;

namespace BelreTro.Tests
{
    public class StockStaffTests
    {
        private static Item NewItem(string name)
        {
            // The item is saved with only a name; tests set other fields and save again as they
            // need.
            Item item = new Item();
            item.Name = name;
            item.Save();
            return item;
        }

        private static Group NewGroup(string name, params Item[] items)
        {
            Group group = new Group();
            group.Name = name;
            group.Save();
            foreach (Item item in items)
            {
                // Membership is one ItemGroup row per item, linking it to this group.
                ItemGroup itemGroup = new ItemGroup();
                itemGroup.Group = group;
                itemGroup.Item = item;
                itemGroup.Save();
            }
            return group;
        }

        private static void ChooseGroup(StockScreen screen, string name)
        {
            ListBox groups = Find<ListBox>(screen, "lstGroups");
            // Single throws unless exactly one listed group has the name. DoEvents lets the screen
            // show that group's items before the caller reads them.
            groups.SelectedItem = groups.Items.Cast<Group>().Single(g => g.Name == name);
            Application.DoEvents();
        }

        // the row found by typing its name into the grid
        private static void Choose(Control parent, string grid, string name)
        {
            // Unlike the Reports screen's Choose, this one does not pump messages after searching.
            Find<Solve_iGrid>(parent, grid).SearchAsType.SearchText = name;
        }

        private static string[] Names(Solve_iGrid grid)
        {
            return grid.Rows.Select(r => (string)r.Cells["Name"].Value).ToArray();
        }

        private static Item Stored(Item item)
        {
            // Reloads the item so the asserts see what was stored.
            return Program.LoadItems().Single(i => i.Id == item.Id);
        }

        [Fact]
        public void GroupsStartWithAllItemsAndNewGroupIsStored()
        {
            TestDatabase.ConnectProgram();
            NewGroup("Colour");
            StockScreen screen = ShowScreen<StockScreen>();
            ListBox groups = Find<ListBox>(screen, "lstGroups");
            // The list opens with an "[All Items]" entry flagged as the all-items group, followed
            // by the stored groups.
            Assert.Equal(new[] { "[All Items]", "Colour" }, groups.Items.Cast<Group>().Select(g => g.Name));
            Assert.True(((Group)groups.Items[0]).AllItemsGroup);

            Find<TextBox>(screen, "txtGroupName").Text = "Hair";
            Find<TextBox>(screen, "txtGroupDescription").Text = "Shampoos";
            Click(screen, "btnNewGroup");
            Group stored = Program.LoadGroups().Single(g => g.Name == "Hair");
            Assert.Equal("Shampoos", stored.Description);
            // The new group is selected, and its name box is emptied for the next one.
            Assert.Equal("Hair", ((Group)groups.SelectedItem).Name);
            Assert.Equal("", Find<TextBox>(screen, "txtGroupName").Text);
        }

        [Fact]
        public void ChosenGroupShowsItsItems()
        {
            TestDatabase.ConnectProgram();
            Item cut = NewItem("Cut");
            cut.PricePerUnit = 22;
            cut.PriceGST = true;
            cut.StockCount = 3;
            cut.Save();
            NewItem("Wax");
            NewGroup("Hair", cut);
            StockScreen screen = ShowScreen<StockScreen>();
            Solve_iGrid grid = Find<Solve_iGrid>(screen, "igrItems");
            // With All Items chosen at start, the grid shows Wax too, although Wax belongs to no
            // group.
            Assert.Equal(new[] { "Cut", "Wax" }, Names(grid));

            ChooseGroup(screen, "Hair");
            Assert.Equal(new[] { "Cut" }, Names(grid));
            // The grid shows price and count as doubles, even though the item was given int
            // values.
            Assert.Equal(22.0, grid.Cells[0, "Price"].Value);
            Assert.Equal(true, grid.Cells[0, "GST"].Value);
            Assert.Equal(3.0, grid.Cells[0, "Count"].Value);
            Choose(screen, "igrItems", "Cut");
            // Choosing a row loads that item into the property grid.
            Assert.Equal("Cut", Find<SolvePropertyGrid>(screen, "spgItem").GetProperty("Name"));
        }

        [Fact]
        public void NewItemJoinsTheChosenGroupAndSaveStoresItsFields()
        {
            TestDatabase.ConnectProgram();
            Group hair = NewGroup("Hair");
            StockScreen screen = ShowScreen<StockScreen>();
            ChooseGroup(screen, "Hair");
            Click(screen, "btnNewItem");
            SolvePropertyGrid properties = Find<SolvePropertyGrid>(screen, "spgItem");
            properties.SetProperty("Name", "Shampoo");
            properties.SetProperty("Code", "SH1");
            properties.SetProperty("Description", "500ml");
            // Several grid names differ from the item's fields: Code is ReorderCode, Cost is
            // CostPerUnit and Price is PricePerUnit.
            properties.SetProperty("Type", StockType.Service);
            properties.SetProperty("Barcode", "9300");
            properties.SetProperty("Cost", 8);
            properties.SetProperty("Price", 33);
            properties.SetProperty("Price GST", true);
            properties.SetProperty("Stock Count", 12);
            properties.SetProperty("Stock Required", 4);
            properties.SetProperty("Length", 30);
            Click(screen, "btnSave");

            // Loading only Hair's items and taking the one element shows the new item joined the
            // group that was chosen when it was made.
            Item stored = Program.LoadItems(hair).Single();
            Assert.Equal(new object[] { "Shampoo", "SH1", "500ml", StockType.Service, "9300", 8.0, 33.0, 12.0, 4.0, 30.0 },
                new object[] { stored.Name, stored.ReorderCode, stored.Description, stored.Type, stored.Barcode, stored.CostPerUnit, stored.PricePerUnit, stored.StockCount, stored.StockRequired, stored.Length });
            Assert.Equal(new[] { "Shampoo" }, Names(Find<Solve_iGrid>(screen, "igrItems")));
        }

        [Fact]
        public void RemoveDisablesTheItemAndTakesItOutOfItsGroup()
        {
            TestDatabase.ConnectProgram();
            Item cut = NewItem("Cut");
            Group hair = NewGroup("Hair", cut, NewItem("Dye"));
            StockScreen screen = ShowScreen<StockScreen>();
            ChooseGroup(screen, "Hair");
            Choose(screen, "igrItems", "Cut");
            Click(screen, "btnRemove");
            Assert.Equal(new[] { "Dye" }, Names(Find<Solve_iGrid>(screen, "igrItems")));
            // The removed item is no longer loaded, and the item left in the group is still
            // listed.
            Assert.Equal(new[] { "Dye" }, Program.LoadItems().Select(i => i.Name));
            Assert.Equal(new[] { "Dye" }, hair.Items.Select(i => i.Name));
        }

        [Fact]
        public void AllItemsGroupIsNeverStoredAndHoldsEveryItemWithoutMembership()
        {
            TestDatabase.ConnectProgram();
            StockScreen screen = ShowScreen<StockScreen>();
            // A new item made while All Items is chosen joins no group.
            Click(screen, "btnNewItem");
            Item item = Program.LoadItems().Single();
            Assert.Empty(item.Groups);

            Group all = new Group();
            all.AllItemsGroup = true;
            // Saving the all-items group stores nothing and returns 0.
            Assert.Equal(0, all.Save());
            Assert.Empty(Program.LoadGroups());
            NewGroup("Hair", NewItem("Cut"));
            // Its items include Cut, which is in Hair, and "New Item", which is in no group. "New
            // Item" is the name btnNewItem gives.
            Assert.Equal(new[] { "Cut", "New Item" }, all.Items.Select(i => i.Name));
        }

        [Fact]
        public void PriceGstIsWorkedOutFromThePriceSavedWithIt()
        {
            TestDatabase.ConnectProgram();
            Item item = NewItem("Cut");
            item.PricePerUnit = 22;
            item.PriceGST = true;
            item.Save();
            StockScreen screen = ShowScreen<StockScreen>();
            Choose(screen, "igrItems", "Cut");
            // a new price with GST still ticked gives the tax of the new price
            SolvePropertyGrid properties = Find<SolvePropertyGrid>(screen, "spgItem");
            properties.SetProperty("Price", 55);
            Click(screen, "btnSave");
            // The tax is one eleventh of the GST-inclusive price: 55 / 11 = 5.
            Assert.Equal(5.0, Stored(item).PriceTaxPerUnit, 6);

            properties.SetProperty("Price GST", false);
            Click(screen, "btnSave");
            Assert.Equal(0.0, Stored(item).PriceTaxPerUnit);
            Assert.Equal(false, Find<Solve_iGrid>(screen, "igrItems").Cells[0, "GST"].Value);
        }

        [Fact]
        public void ItemsBelongOnlyToTheGroupsTheyJoined()
        {
            TestDatabase.ConnectProgram();
            Item cut = NewItem("Cut");
            Item dye = NewItem("Dye");
            Group hair = NewGroup("Hair", cut, dye);
            Group colour = NewGroup("Colour", dye);
            Assert.Equal(new[] { "Cut", "Dye" }, hair.Items.Select(i => i.Name));
            Assert.Equal(new[] { "Dye" }, colour.Items.Select(i => i.Name));
            // The names are sorted because the test does not rely on the order in which an item's
            // groups come back.
            Assert.Equal(new[] { "Colour", "Hair" }, dye.Groups.Select(g => g.Name).OrderBy(n => n));
        }

        [Fact]
        public void NewStaffIsListedAndOfferedByTheAppointmentEditor()
        {
            TestDatabase.ConnectProgram();
            // The Appointments screen is built before the staff member exists, so it has to pick
            // the new staff up on reload.
            AppointmentScreen appointments = ShowScreen<AppointmentScreen>();
            StaffScreen screen = ShowScreen<StaffScreen>();
            Answer(() => Click(screen, "btnNew"), d =>
            {
                Find<TextBox>(d, "txtFirstName").Text = "Anna";
                Find<TextBox>(d, "txtLastName").Text = "Lee";
                Click(d, "btnOK");
            });
            Assert.Equal(new[] { "Anna Lee" }, Names(Find<Solve_iGrid>(screen, "igrStaff")));

            // the Appointments screen, made before, offers the new staff once chosen again
            appointments.BeforeReload();
            // BeforeReload is called first, then Reload refreshes the staff choices.
            appointments.Reload();
            Assert.Equal(new[] { "Anna Lee" }, Find<ComboBox>(appointments, "cmbStaff").Items.Cast<Staff>().Select(s => s.ToString()));
        }

        [Fact]
        public void EditChangesTheChosenStaffInPlace()
        {
            TestDatabase.ConnectProgram();
            Staff staff = new Staff();
            staff.ContactDetails = new ContactDetails();
            staff.ContactDetails.FirstName = "Anna";
            staff.Save();
            StaffScreen screen = ShowScreen<StaffScreen>();
            Choose(screen, "igrStaff", "Anna");
            Answer(() => Click(screen, "btnEdit"), d =>
            {
                Find<TextBox>(d, "txtFirstName").Text = "Annie";
                Click(d, "btnOK");
            });
            // The grid's name is the first name, a space and the last name. With no last name,
            // this leaves a trailing space.
            Assert.Equal(new[] { "Annie " }, Names(Find<Solve_iGrid>(screen, "igrStaff")));
            Assert.Equal("Annie", Program.LoadActiveUsers().Single().ContactDetails.FirstName);
        }

        [Fact]
        public void RemoveTakesStaffOutOnlyWhenConfirmed()
        {
            TestDatabase.ConnectProgram();
            Staff staff = new Staff();
            staff.ContactDetails = new ContactDetails();
            staff.ContactDetails.FirstName = "Anna";
            staff.Save();
            StaffScreen screen = ShowScreen<StaffScreen>();
            Solve_iGrid grid = Find<Solve_iGrid>(screen, "igrStaff");
            Choose(screen, "igrStaff", "Anna");
            // Setting DialogResult on the confirmation closes it with that answer; No keeps the
            // staff member.
            Answer(() => Click(screen, "btnRemove"), d => d.DialogResult = DialogResult.No);
            Assert.Equal(1, grid.Rows.Count);
            Assert.Single(Program.LoadActiveUsers());

            // Yes takes the staff member out of the grid and out of the active users.
            Answer(() => Click(screen, "btnRemove"), d => d.DialogResult = DialogResult.Yes);
            Assert.Equal(0, grid.Rows.Count);
            Assert.Empty(Program.LoadActiveUsers());
        }
    }
}
