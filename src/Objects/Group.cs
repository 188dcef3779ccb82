/*
 * A named item group stored in the Group table, which can also be shown as a list item and a grid
 * row. Setting AllItemsGroup turns an instance into a "[All Items]" pseudo-group whose Save writes
 * nothing and whose Items and Packs load everything from Program rather than only this group's
 * members.
 */
using SolveIT2.Database;
using SolveIT2.SolveControls;

namespace BelreTro.Objects
{
    [DBTable("Group")]
    public class Group : DBRow, ISolveListItem, SolveIT2.SolveControls.Solve_iGrid.ISolve_iGridRow
    {
        private bool allItemsGroup;

        [DBField("Name", OrderBy=true)]
        public string Name;

        [DBField("Description")]
        public string Description;

        public bool AllItemsGroup
        {
            get
            {
                return allItemsGroup;
            }
            set
            {
                // Clearing the flag leaves Name as "[All Items]".
                if (value)
                {
                    Name = "[All Items]";
                }
                allItemsGroup = value;
            }
        }

        public override int? Save()
        {
            // Returns 0 without touching the database.
            if (AllItemsGroup)
                return 0;
            return base.Save();
        }

        public Item[] Items
        {
            get
            {
                // Calls the parameterless overload to get every item instead of this group's.
                if (AllItemsGroup)
                    return Program.LoadItems();

                return Program.LoadItems(this);
            }
        }

        public Pack[] Packs
        {
            get
            {
                if (AllItemsGroup)
                    return Program.LoadPacks();

                return Program.LoadPacks(this);
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public string Text
        {
            get
            {
                return Name;
            }
        }

        public string SubText
        {
            get
            {
                return Description;
            }
        }

        /// <summary>
        /// Only the "Name" key has a value, and any other key yields an empty string.
        /// </summary>
        public object GetValue(string key)
        {
            if (key == "Name")
                return Name;

            return "";
        }
    }
}
