/*
 * Maps contact rows and their contact types to database tables, and shapes a contact for display
 * in lists and grids. Client keeps its personal data in a ContactDetails object that the
 * constructor creates, so ToString, FullName, Text, SubText and GetValue read it without a null
 * check. Company is optional and is preferred for the display name only when that name is not
 * blank.
 */
using System;
using SolveIT2.Database;
using SolveIT2.SolveControls;
using SolveIT2.SolveControls.Solve_iGrid;

namespace BelreTro.Objects
{
    /// <summary>
    /// Lookup row holding only a name, referenced by Client.ContactType.
    /// </summary>
    [DBTable("Contact_Type")]
    public class ContactType : DBRow
    {
        [DBField("Name")]
        public string Name;
    }

    [DBTable("Contact")]
    public class Client : DBRow, ISolveListItem, ISolve_iGridRow
    {
        [DBField("Contact_Details_Id")]
        public ContactDetails ContactDetails;
        [DBField("Company_Id")]
        public Company Company;
        [DBField("Contact_Type_Id")]
        public ContactType ContactType;
        [DBField("Parent_Id")]
        public int? ParentId;
        [DBField("Comments")]
        public string Comments = "";
        /// <summary>
        /// Nullable in storage but starts at 0 for new clients; Invoice.Pay sets a null value to 0
        /// before adding points.
        /// </summary>
        [DBField("Points")]
        public int? Points = 0;

        public Client() {
            // Created here so every display member can read contact details on a client that was
            // never loaded.
            ContactDetails = new ContactDetails();
        }

        public override string ToString()
        {
            // Each check guards the next one: a missing company, or a null or whitespace-only
            // company name, falls back to the contact details.
            if (Company != null && Company.Name != null && Company.Name.Trim() != "")
                return Company.Name;
            return ContactDetails.ToString();
        }

        public string FullName
        {
            get { return ContactDetails.FullName; }
        }

        public override int? Save()
        {
            return base.Save();
        }

        #region ISolveListItem Members

        public string Text
        {
            get
            {
                string details = ContactDetails.FullName;
                // A blank full name falls back to the company name, and to a placeholder when
                // there is no company either.
                if (details.Trim() == "")
                {
                    if (Company != null)
                        return Company.Name;
                    return "(Name Not Provided)";
                }
                return details;
            }
        }

        public string SubText
        {
            get {
                string details = ContactDetails.Address + "\n" + ContactDetails.PrimaryPhone;
                // Collapses a doubled line break, such as one that appears when Address already
                // ends with a newline, so the list shows no empty line between address and phone.
                return details.Replace("\n\n","\n");
            }
        }

        #endregion

        #region ISolve_iGridRow Members
        public object GetValue(string key)
        {
            switch (key)
            {
                // The Name column joins the full name, primary phone and street with spaces into
                // one value.
                case "Name": return ContactDetails.FullName + " " + ContactDetails.PrimaryPhone + " " + ContactDetails.Street;
                case "FirstName": return ContactDetails.FirstName;
                case "Surname": return ContactDetails.Surname;
                case "Email": return ContactDetails.Email;
                case "Street": return ContactDetails.Street;
                case "Phone": return ContactDetails.Phone;
                case "Mobile": return ContactDetails.Mobile;
                case "Suburb": return ContactDetails.Suburb;
                case "State": return ContactDetails.State;
                case "Postcode": return ContactDetails.Postcode;
                case "Sex": return ContactDetails.Sex;
                case "Notes": return ContactDetails.Notes;
                case "DateOfBirth": return ContactDetails.DateOfBirth;
                // Returns the nullable Points as it stands, so a client whose points were never
                // set gives null here.
                case "Points": return Points;
                // An unrecognised key gives an empty string rather than null or an exception.
                default: return "";
            }
        }
        #endregion
    }
}
