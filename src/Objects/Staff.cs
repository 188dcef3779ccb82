/*
 * Represents a row of the Staff table: login name, password, hourly rate, employment dates and
 * linked contact details. The ToString, Text, SubText and GetValue members supply display text for
 * lists and grids. A null DateOfTermination allows a staff member with no termination date.
 */
using System;
using SolveIT2.Database;
using SolveIT2.SolveControls;
using SolveIT2.SolveControls.Solve_iGrid;

namespace BelreTro.Objects
{
    [SolveIT2.Database.DBTable("Staff")]
    public class Staff : DBRow,ISolveListItem,ISolve_iGridRow
    {
        [SolveIT2.Database.DBField("Username")]
        public string Username;
        [SolveIT2.Database.DBField("Password")]
        public string Password;
        [SolveIT2.Database.DBField("Hourly_Rate")]
        public double HourlyRate;
        [SolveIT2.Database.DBField("Contact_Details_Id")]
        public ContactDetails ContactDetails;
        [SolveIT2.Database.DBField("Date_Of_Employment")]
        public DateTime DateOfEmployment;
        [SolveIT2.Database.DBField("Date_Of_Termination")]
        public DateTime? DateOfTermination;
        /// <summary>
        /// The first name and surname are joined with a space. If both are empty or whitespace, the
        /// username is shown instead.
        /// </summary>
        public override string ToString()
        {
            string name = ContactDetails.FirstName + " " + ContactDetails.Surname;
            if (name.Trim() == "")
                name = Username;
            return name;
        }
        #region ISolve_iGridRow Members

        public string Text
        {
            get { return ContactDetails.FullName; }
        }

        public string SubText
        {
            get { return ContactDetails.Address; }
        }

        /// <summary>
        /// Only the "Name" key is supported, and every other key returns an empty string.
        /// </summary>
        public object GetValue(string key)
        {
            switch (key)
            {
                case "Name":
                    return ContactDetails.FullName;
                default:
                    return "";
            }
        }

        #endregion
    }
}
