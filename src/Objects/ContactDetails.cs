/*
 * Holds one contact's personal and address details, with each public field bound to a
 * Contact_Details column through DBField attributes on a DBRow. String fields start as empty
 * strings, and the display properties rely on that when they join and trim them. FullName,
 * Address, PrimaryPhone and ToString build display text from the fields. The PrimaryPhone setter
 * decides whether a number is stored in Phone or in Mobile.
 */
using System;
using SolveIT2.Database;

namespace BelreTro.Objects
{
    [DBTable("Contact_Details")]
    public class ContactDetails : DBRow
    {
        /// <summary>
        /// Nullable, so a contact can have no birth date.
        /// </summary>
        [DBField("DateOfBirth")]
        public DateTime? DateOfBirth = null;
        [DBField("StreetPrefix")]
        public String StreetPrefix = "";
        [DBField("StreetName")]
        public String StreetName = "";
        [DBField("StreetType")]
        public String StreetType = "";
        [DBField("Suburb")]
        public String Suburb = "";
        [DBField("State")]
        public String State = "";
        [DBField("Postcode")]
        public String Postcode = "";
        [DBField("Country")]
        public String Country = "";
        [DBField("FirstName")]
        public String FirstName = "";
        [DBField("Surname")]
        public String Surname = "";
        [DBField("Sex")]
        public String Sex = "";
        [DBField("Phone")]
        public String Phone = "";
        [DBField("Mobile")]
        public String Mobile = "";
        [DBField("Fax")]
        public String Fax = "";
        [DBField("Email")]
        public String Email = "";
        [DBField("Notes")]
        public String Notes = "";
        public ContactDetails() { }

        
        /// <summary>
        /// Fullname display.
        /// </summary>
        public string FullName
        {
            get { return FirstName + " " + Surname; }
        }
        public String Street
        {
            get { return StreetPrefix + " " + StreetName + " " + StreetType; }
        }

        public String Address
        {
            get
            {
                
                // Gives two lines: the street, then suburb, state and postcode in upper case. The
                // line break is added only when the street is non-blank, so with all street parts
                // empty only the suburb line is returned.
                String suburb = Suburb + " " + State + " " + Postcode;
                return Street.Trim() + (Street.Trim() != ""?"\n":"") + suburb.ToUpper().Trim();
            }
        }

        /// <summary>
        /// This will getthe phone or mobile numbers from the client
        /// </summary>
        public String PrimaryPhone
        {
            get
            {
                String primary = Phone;
                // Falls back to Mobile when Phone is empty or whitespace.
                if (primary.Trim() == "")
                {
                    primary = Mobile;
                }

                return primary.ToString();
            }
            set
            {
                // A value starting with 04 after trimming goes to Mobile and any other value goes
                // to Phone. The untrimmed value is what gets stored.
                if (value.Trim().StartsWith("04")) Mobile = value;
                else Phone = value;
            }
        }

        public override string  ToString()
        {
            String fullName = FirstName + " " + Surname;
            // A blank name becomes a placeholder. When a phone is present it is appended after a
            // dash.
            if (fullName.Trim() == "") fullName = "(Name not provided)";
            if (PrimaryPhone.Trim() != "") fullName += " - " + PrimaryPhone;
            return fullName.Trim();
        }
    }
}
