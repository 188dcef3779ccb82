/*
 * Maps a Unit_Type row: a name, a format string, and whether the unit is time based.
 */
using SolveIT2;
using SolveIT2.Database;

namespace BelreTro.Objects
{
    [DBTable("Unit_Type")]

    public class UnitType : DBRow
    {
        [DBField("Name")]
        public string Name;

        [DBField("Format")]
        public string Format;

        [DBField("Time_Based")]
        public bool TimeBased;
    }
}
