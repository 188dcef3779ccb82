/*
 * Maps a Pack_Group row linking one Pack to one Group; it displays as its group.
 */
using SolveIT2.Database;

namespace BelreTro.Objects
{
    [DBTable("Pack_Group")]
    public class PackGroup : DBRow
    {
        [DBField("Group_Id")]
        public Group Group;

        [DBField("Pack_Id")]
        public Pack Pack;

        public override string ToString()
        {
            return Group.ToString();
        }
    }
}
