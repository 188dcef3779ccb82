/*
 * Maps an Item_Group row linking one Item to one Group; it displays as its group.
 */
using SolveIT2.Database;

namespace BelreTro.Objects
{
    [DBTable("Item_Group")]
    public class ItemGroup : DBRow
    {
        [DBField("Group_Id")]
        public Group Group;

        [DBField("Item_Id")]
        public Item Item;

        public override string ToString()
        {
            return Group.ToString();
        }
    }
}
