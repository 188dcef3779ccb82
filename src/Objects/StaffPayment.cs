/*
 * Describes one staff payment as a DBRow, linked to a Staff member, holding gross amount, tax,
 * superannuation, another deduction and comments, each mapped by attribute to a named column.
 */
using SolveIT2.Database;

namespace BelreTro.Objects
{
    [DBTable("Staff_Payment")]
    public class StaffPayment : DBRow
    {
        [DBField("User_Id")]
        public Staff User;

        [DBField("Gross")]
        public double Gross;

        [DBField("Tax")]
        public double Tax;

        [DBField("Superannuation")]
        public double Superannuation;

        [DBField("Other_Deduction")]
        public double OtherDeduction;

        [DBField("Comments")]
        public string Comments;
    }
}
