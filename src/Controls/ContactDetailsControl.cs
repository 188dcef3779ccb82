/*
 * Edits one contact's name, address, phone numbers, email, birthday, sex and notes in a WinForms
 * control, moving data between its fields and a ContactDetails object through the ContactDetails
 * property. Setting the property keeps the object and fills the fields. Reading it writes the
 * fields back into that same object, creating one if none was set. A birthday with its year hidden
 * is stored in a marker year that the two accessors encode and decode. Leaving the suburb or state
 * box asks Core.Suburb for a state and postcode, and the form's AcceptButton is held aside while
 * the suburb box has focus.
 */
using System;
using System.Windows.Forms;
using SolveIT2.Database;
using System.Drawing;
using BelreTro.Objects;

namespace BelreTro.Controls
{
    public class ContactDetailsControl : UserControl
    {
        #region Properties

        /// <summary>
        /// Both accessors share the contactDetails field, so a get after a set writes into and
        /// returns the caller's own object rather than a new one.
        /// </summary>
        public ContactDetails ContactDetails
        {
            get
            {
                try
                {
                    if (contactDetails == null)
                        contactDetails = new ContactDetails();
                    contactDetails.FirstName = txtFirstName.Text;
                    contactDetails.Surname = txtLastName.Text;
                    contactDetails.StreetPrefix = txtStreetPrefix.Text;
                    contactDetails.StreetName = txtStreetName.Text;
                    contactDetails.StreetType = txtStreetType.Text;
                    contactDetails.Suburb = txtSuburb.Text;
                    // State takes the combo box text, so a value typed outside the listed items is
                    // kept as typed.
                    contactDetails.State = cmbState.Text;
                    contactDetails.Postcode = txtPostcode.Text;
                    contactDetails.Country = txtCountry.Text;
                    contactDetails.Email = txtEmail.Text;
                    contactDetails.Fax = txtFax.Text;
                    contactDetails.Mobile = txtMobile.Text;
                    contactDetails.Phone = txtPhone.Text;

                    // A picker still on today's date is read as "no birthday entered", as the setter
                    // shows today for a null birthday, which round-trips back to null. A birthday
                    // without a year that falls on today is kept.
                    if (dtpDateOfBirth.Value.Date == DateTime.Now.Date && (chkDisplayYear.Checked || contactDetails.DateOfBirth == null))
                    {
                        contactDetails.DateOfBirth = null;
                    }
                    else
                    {
                        // The checkbox decides the encoding. When checked, the picker's date is
                        // stored with its time dropped, e.g. 14 Mar 1980 10:30 becomes 14 Mar 1980
                        // 00:00.
                        if (!chkDisplayYear.Checked)
                        {
                            // With the year hidden, the birthday is stored in the year of
                            // DateTime.MinValue (year 1), e.g. 14 Mar becomes 14 Mar 0001; the
                            // setter detects that year to restore the hidden-year state. Year 1 has
                            // no 29 Feb, so that day is stored in 9996, a leap year that the setter
                            // reads as hidden too, being later than the current year.
                            DateTime dt = DateTime.MinValue;
                            if (dtpDateOfBirth.Value.Month == 2 && dtpDateOfBirth.Value.Day == 29)
                                dt = new DateTime(9996, 1, 1);
                            dt = new DateTime(dt.Year, dtpDateOfBirth.Value.Month, dtpDateOfBirth.Value.Day);
                            contactDetails.DateOfBirth = dt;
                        }
                        else

                            contactDetails.DateOfBirth = dtpDateOfBirth.Value.Date;
                    }

                    contactDetails.Notes = txtNotes.Text;

                    // Sex becomes "F", "M" or null. The setter checks neither button for any other
                    // value, so such a value reads back as null.
                    if (optFemale.Checked)
                        contactDetails.Sex = "F";
                    else if (optMale.Checked)
                        contactDetails.Sex = "M";
                    else
                        contactDetails.Sex = null;

                    return contactDetails;
                }
                catch
                {
                    // Any exception while copying yields null, though fields copied before it stay
                    // written into the held object.
                    return null;
                }
            }
            set
            {
                // A null value clears the held object but leaves the fields as they were, so the
                // next get builds a new object from whatever they still show.
                contactDetails = value;
                if (contactDetails != null)
                {
                    txtFirstName.Text = contactDetails.FirstName;
                    txtLastName.Text = contactDetails.Surname;
                    txtStreetPrefix.Text = contactDetails.StreetPrefix;
                    txtStreetName.Text = contactDetails.StreetName;
                    txtStreetType.Text = contactDetails.StreetType;
                    txtSuburb.Text = contactDetails.Suburb;
                    // State is set before Postcode because filling txtPostcode raises
                    // txtPostcode_TextChanged, which can replace the state just loaded, e.g. a
                    // stored NSW with postcode 4000 shows QLD.
                    cmbState.Text = contactDetails.State;
                    txtPostcode.Text = contactDetails.Postcode;
                    txtCountry.Text = contactDetails.Country;
                    txtEmail.Text = contactDetails.Email;
                    txtFax.Text = contactDetails.Fax;
                    txtMobile.Text = contactDetails.Mobile;
                    txtPhone.Text = contactDetails.Phone;

                    // The year marks the hidden-year form: year 1, or any year after the current
                    // one such as 9996, unchecks Display Year.
                    if(contactDetails.DateOfBirth != null && (contactDetails.DateOfBirth.Value.Year == DateTime.MinValue.Year || contactDetails.DateOfBirth.Value.Year > DateTime.Now.Year))
                    {
                        // Changing the checkbox here raises chkDisplayYear_CheckedChanged, which
                        // switches the picker's display format to match.
                        chkDisplayYear.Checked = false;
                        // Month and day are moved into the current year because the picker cannot
                        // show year 1. A 29 Feb birthday stays in its own leap year when the current
                        // year has no 29 Feb.
                        dtpDateOfBirth.Value = new DateTime(DateTime.DaysInMonth(DateTime.Now.Year, contactDetails.DateOfBirth.Value.Month) < contactDetails.DateOfBirth.Value.Day ? contactDetails.DateOfBirth.Value.Year : DateTime.Now.Year, contactDetails.DateOfBirth.Value.Month, contactDetails.DateOfBirth.Value.Day);
                    }
                    else
                    {
                        chkDisplayYear.Checked = true;
                        dtpDateOfBirth.Value = (contactDetails.DateOfBirth == null) ? DateTime.Now : contactDetails.DateOfBirth.Value;
                    }
                    
                    txtNotes.Text = contactDetails.Notes;

                    // When Sex is neither "F" nor "M", neither radio button is checked.
                    if (contactDetails.Sex == "F")
                        optFemale.Checked = true;
                    else if (contactDetails.Sex == "M")
                        optMale.Checked = true;
                    else
                        optFemale.Checked = optMale.Checked = false;
                }
            }
        }

        #endregion

        #region Constructor
    
        public ContactDetailsControl()
        {
            // Builds the child controls and hooks the TextChanged, Enter, Leave, CheckedChanged
            // and Load handlers further down.
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose disposes the child controls held in Controls.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
    
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.optFemale = new System.Windows.Forms.RadioButton();
            this.optMale = new System.Windows.Forms.RadioButton();
            this.dtpDateOfBirth = new System.Windows.Forms.DateTimePicker();
            this.solveLabel16 = new SolveIT2.SolveControls.SolveLabel();
            this.txtNotes = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel15 = new SolveIT2.SolveControls.SolveLabel();
            this.solveLabel14 = new SolveIT2.SolveControls.SolveLabel();
            this.txtEmail = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel13 = new SolveIT2.SolveControls.SolveLabel();
            this.txtMobile = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel12 = new SolveIT2.SolveControls.SolveLabel();
            this.txtFax = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel11 = new SolveIT2.SolveControls.SolveLabel();
            this.txtPhone = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel10 = new SolveIT2.SolveControls.SolveLabel();
            this.txtCountry = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel9 = new SolveIT2.SolveControls.SolveLabel();
            this.txtPostcode = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel8 = new SolveIT2.SolveControls.SolveLabel();
            this.solveLabel7 = new SolveIT2.SolveControls.SolveLabel();
            this.txtSuburb = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel6 = new SolveIT2.SolveControls.SolveLabel();
            this.txtStreetType = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel5 = new SolveIT2.SolveControls.SolveLabel();
            this.txtStreetName = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel4 = new SolveIT2.SolveControls.SolveLabel();
            this.txtStreetPrefix = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel3 = new SolveIT2.SolveControls.SolveLabel();
            this.txtLastName = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel2 = new SolveIT2.SolveControls.SolveLabel();
            this.txtFirstName = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel1 = new SolveIT2.SolveControls.SolveLabel();
            this.cmbState = new SolveIT2.SolveControls.SolveComboBox();
            this.chkDisplayYear = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // optFemale
            // 
            this.optFemale.AutoSize = true;
            this.optFemale.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optFemale.Location = new System.Drawing.Point(287, 314);
            this.optFemale.Name = "optFemale";
            this.optFemale.Size = new System.Drawing.Size(80, 24);
            this.optFemale.TabIndex = 15;
            this.optFemale.TabStop = true;
            this.optFemale.Text = "Female";
            this.optFemale.UseVisualStyleBackColor = true;
            // 
            // optMale
            // 
            this.optMale.AutoSize = true;
            this.optMale.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optMale.Location = new System.Drawing.Point(220, 314);
            this.optMale.Name = "optMale";
            this.optMale.Size = new System.Drawing.Size(61, 24);
            this.optMale.TabIndex = 14;
            this.optMale.TabStop = true;
            this.optMale.Text = "Male";
            this.optMale.UseVisualStyleBackColor = true;
            // 
            // dtpDateOfBirth
            // 
            this.dtpDateOfBirth.CustomFormat = "dd MMM yyyy";
            this.dtpDateOfBirth.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDateOfBirth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateOfBirth.Location = new System.Drawing.Point(0, 314);
            this.dtpDateOfBirth.Name = "dtpDateOfBirth";
            this.dtpDateOfBirth.Size = new System.Drawing.Size(172, 26);
            this.dtpDateOfBirth.TabIndex = 13;
            // 
            // solveLabel16
            // 
            this.solveLabel16.AutoSize = true;
            this.solveLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel16.Location = new System.Drawing.Point(-3, 343);
            this.solveLabel16.Name = "solveLabel16";
            this.solveLabel16.Size = new System.Drawing.Size(45, 17);
            this.solveLabel16.TabIndex = 71;
            this.solveLabel16.Text = "Notes";
            // 
            // txtNotes
            // 
            this.txtNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtNotes.Location = new System.Drawing.Point(0, 363);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(437, 87);
            this.txtNotes.TabIndex = 16;
            // 
            // solveLabel15
            // 
            this.solveLabel15.AutoSize = true;
            this.solveLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel15.Location = new System.Drawing.Point(217, 294);
            this.solveLabel15.Name = "solveLabel15";
            this.solveLabel15.Size = new System.Drawing.Size(56, 17);
            this.solveLabel15.TabIndex = 66;
            this.solveLabel15.Text = "Gender";
            // 
            // solveLabel14
            // 
            this.solveLabel14.AutoSize = true;
            this.solveLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel14.Location = new System.Drawing.Point(-3, 294);
            this.solveLabel14.Name = "solveLabel14";
            this.solveLabel14.Size = new System.Drawing.Size(90, 17);
            this.solveLabel14.TabIndex = 65;
            this.solveLabel14.Text = "Date Of Birth";
            // 
            // txtEmail
            // 
            this.txtEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtEmail.Location = new System.Drawing.Point(220, 265);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(217, 26);
            this.txtEmail.TabIndex = 12;
            // 
            // solveLabel13
            // 
            this.solveLabel13.AutoSize = true;
            this.solveLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel13.Location = new System.Drawing.Point(217, 245);
            this.solveLabel13.Name = "solveLabel13";
            this.solveLabel13.Size = new System.Drawing.Size(42, 17);
            this.solveLabel13.TabIndex = 63;
            this.solveLabel13.Text = "Email";
            // 
            // txtMobile
            // 
            this.txtMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtMobile.Location = new System.Drawing.Point(0, 265);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(214, 26);
            this.txtMobile.TabIndex = 11;
            // 
            // solveLabel12
            // 
            this.solveLabel12.AutoSize = true;
            this.solveLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel12.Location = new System.Drawing.Point(-3, 245);
            this.solveLabel12.Name = "solveLabel12";
            this.solveLabel12.Size = new System.Drawing.Size(49, 17);
            this.solveLabel12.TabIndex = 61;
            this.solveLabel12.Text = "Mobile";
            // 
            // txtFax
            // 
            this.txtFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtFax.Location = new System.Drawing.Point(220, 216);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(217, 26);
            this.txtFax.TabIndex = 10;
            // 
            // solveLabel11
            // 
            this.solveLabel11.AutoSize = true;
            this.solveLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel11.Location = new System.Drawing.Point(217, 196);
            this.solveLabel11.Name = "solveLabel11";
            this.solveLabel11.Size = new System.Drawing.Size(30, 17);
            this.solveLabel11.TabIndex = 59;
            this.solveLabel11.Text = "Fax";
            // 
            // txtPhone
            // 
            this.txtPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtPhone.Location = new System.Drawing.Point(0, 216);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(214, 26);
            this.txtPhone.TabIndex = 9;
            // 
            // solveLabel10
            // 
            this.solveLabel10.AutoSize = true;
            this.solveLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel10.Location = new System.Drawing.Point(-3, 196);
            this.solveLabel10.Name = "solveLabel10";
            this.solveLabel10.Size = new System.Drawing.Size(49, 17);
            this.solveLabel10.TabIndex = 57;
            this.solveLabel10.Text = "Phone";
            // 
            // txtCountry
            // 
            this.txtCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtCountry.Location = new System.Drawing.Point(0, 167);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(249, 26);
            this.txtCountry.TabIndex = 8;
            // 
            // solveLabel9
            // 
            this.solveLabel9.AutoSize = true;
            this.solveLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel9.Location = new System.Drawing.Point(-3, 147);
            this.solveLabel9.Name = "solveLabel9";
            this.solveLabel9.Size = new System.Drawing.Size(57, 17);
            this.solveLabel9.TabIndex = 55;
            this.solveLabel9.Text = "Country";
            // 
            // txtPostcode
            // 
            this.txtPostcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtPostcode.Location = new System.Drawing.Point(346, 118);
            this.txtPostcode.Name = "txtPostcode";
            this.txtPostcode.Size = new System.Drawing.Size(91, 26);
            this.txtPostcode.TabIndex = 7;
            this.txtPostcode.TextChanged += new System.EventHandler(this.txtPostcode_TextChanged);
            // 
            // solveLabel8
            // 
            this.solveLabel8.AutoSize = true;
            this.solveLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel8.Location = new System.Drawing.Point(343, 98);
            this.solveLabel8.Name = "solveLabel8";
            this.solveLabel8.Size = new System.Drawing.Size(67, 17);
            this.solveLabel8.TabIndex = 53;
            this.solveLabel8.Text = "Postcode";
            // 
            // solveLabel7
            // 
            this.solveLabel7.AutoSize = true;
            this.solveLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel7.Location = new System.Drawing.Point(252, 98);
            this.solveLabel7.Name = "solveLabel7";
            this.solveLabel7.Size = new System.Drawing.Size(41, 17);
            this.solveLabel7.TabIndex = 51;
            this.solveLabel7.Text = "State";
            // 
            // txtSuburb
            // 
            this.txtSuburb.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtSuburb.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtSuburb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtSuburb.Location = new System.Drawing.Point(0, 118);
            this.txtSuburb.Name = "txtSuburb";
            this.txtSuburb.Size = new System.Drawing.Size(249, 26);
            this.txtSuburb.TabIndex = 5;
            this.txtSuburb.Leave += new System.EventHandler(this.txtSuburb_Leave);
            this.txtSuburb.Enter += new System.EventHandler(this.txtSuburb_Enter);
            // 
            // solveLabel6
            // 
            this.solveLabel6.AutoSize = true;
            this.solveLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel6.Location = new System.Drawing.Point(-3, 98);
            this.solveLabel6.Name = "solveLabel6";
            this.solveLabel6.Size = new System.Drawing.Size(54, 17);
            this.solveLabel6.TabIndex = 49;
            this.solveLabel6.Text = "Suburb";
            // 
            // txtStreetType
            // 
            this.txtStreetType.AutoCompleteCustomSource.AddRange(new string[] {
            "Street",
            "Avenue",
            "Boulevard",
            "Circuit",
            "Close",
            "Court",
            "Crescent",
            "Drive",
            "Esplanade",
            "Lane",
            "Parade",
            "Place",
            "Road"});
            this.txtStreetType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtStreetType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtStreetType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtStreetType.Location = new System.Drawing.Point(325, 69);
            this.txtStreetType.Name = "txtStreetType";
            this.txtStreetType.Size = new System.Drawing.Size(112, 26);
            this.txtStreetType.TabIndex = 4;
            // 
            // solveLabel5
            // 
            this.solveLabel5.AutoSize = true;
            this.solveLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel5.Location = new System.Drawing.Point(322, 49);
            this.solveLabel5.Name = "solveLabel5";
            this.solveLabel5.Size = new System.Drawing.Size(82, 17);
            this.solveLabel5.TabIndex = 47;
            this.solveLabel5.Text = "Street Type";
            // 
            // txtStreetName
            // 
            this.txtStreetName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtStreetName.Location = new System.Drawing.Point(105, 69);
            this.txtStreetName.Name = "txtStreetName";
            this.txtStreetName.Size = new System.Drawing.Size(214, 26);
            this.txtStreetName.TabIndex = 3;
            // 
            // solveLabel4
            // 
            this.solveLabel4.AutoSize = true;
            this.solveLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel4.Location = new System.Drawing.Point(102, 49);
            this.solveLabel4.Name = "solveLabel4";
            this.solveLabel4.Size = new System.Drawing.Size(87, 17);
            this.solveLabel4.TabIndex = 45;
            this.solveLabel4.Text = "Street Name";
            // 
            // txtStreetPrefix
            // 
            this.txtStreetPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtStreetPrefix.Location = new System.Drawing.Point(0, 69);
            this.txtStreetPrefix.Name = "txtStreetPrefix";
            this.txtStreetPrefix.Size = new System.Drawing.Size(99, 26);
            this.txtStreetPrefix.TabIndex = 2;
            // 
            // solveLabel3
            // 
            this.solveLabel3.AutoSize = true;
            this.solveLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel3.Location = new System.Drawing.Point(-3, 49);
            this.solveLabel3.Name = "solveLabel3";
            this.solveLabel3.Size = new System.Drawing.Size(85, 17);
            this.solveLabel3.TabIndex = 43;
            this.solveLabel3.Text = "Street Prefix";
            // 
            // txtLastName
            // 
            this.txtLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtLastName.Location = new System.Drawing.Point(220, 20);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(217, 26);
            this.txtLastName.TabIndex = 1;
            // 
            // solveLabel2
            // 
            this.solveLabel2.AutoSize = true;
            this.solveLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel2.Location = new System.Drawing.Point(217, 0);
            this.solveLabel2.Name = "solveLabel2";
            this.solveLabel2.Size = new System.Drawing.Size(76, 17);
            this.solveLabel2.TabIndex = 41;
            this.solveLabel2.Text = "Last Name";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtFirstName.Location = new System.Drawing.Point(0, 20);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(214, 26);
            this.txtFirstName.TabIndex = 0;
            // 
            // solveLabel1
            // 
            this.solveLabel1.AutoSize = true;
            this.solveLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel1.Location = new System.Drawing.Point(-3, 0);
            this.solveLabel1.Name = "solveLabel1";
            this.solveLabel1.Size = new System.Drawing.Size(76, 17);
            this.solveLabel1.TabIndex = 39;
            this.solveLabel1.Text = "First Name";
            // 
            // cmbState
            // 
            this.cmbState.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Items.AddRange(new object[] {
            "QLD",
            "NSW",
            "SA",
            "NT",
            "WA",
            "ACT",
            "TAS"});
            this.cmbState.Location = new System.Drawing.Point(255, 118);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(85, 28);
            this.cmbState.TabIndex = 6;
            this.cmbState.Leave += new System.EventHandler(this.cmbState_Leave);
            // 
            // chkDisplayYear
            // 
            this.chkDisplayYear.AutoSize = true;
            this.chkDisplayYear.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDisplayYear.Checked = true;
            this.chkDisplayYear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDisplayYear.Location = new System.Drawing.Point(91, 343);
            this.chkDisplayYear.Name = "chkDisplayYear";
            this.chkDisplayYear.Size = new System.Drawing.Size(85, 17);
            this.chkDisplayYear.TabIndex = 72;
            this.chkDisplayYear.Text = "Display Year";
            this.chkDisplayYear.UseVisualStyleBackColor = true;
            this.chkDisplayYear.CheckedChanged += new System.EventHandler(this.chkDisplayYear_CheckedChanged);
            // 
            // ContactDetailsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkDisplayYear);
            this.Controls.Add(this.cmbState);
            this.Controls.Add(this.solveLabel16);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.optFemale);
            this.Controls.Add(this.optMale);
            this.Controls.Add(this.dtpDateOfBirth);
            this.Controls.Add(this.solveLabel15);
            this.Controls.Add(this.solveLabel14);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.solveLabel13);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.solveLabel12);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.solveLabel11);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.solveLabel10);
            this.Controls.Add(this.txtCountry);
            this.Controls.Add(this.solveLabel9);
            this.Controls.Add(this.txtPostcode);
            this.Controls.Add(this.solveLabel8);
            this.Controls.Add(this.solveLabel7);
            this.Controls.Add(this.txtSuburb);
            this.Controls.Add(this.solveLabel6);
            this.Controls.Add(this.txtStreetType);
            this.Controls.Add(this.solveLabel5);
            this.Controls.Add(this.txtStreetName);
            this.Controls.Add(this.solveLabel4);
            this.Controls.Add(this.txtStreetPrefix);
            this.Controls.Add(this.solveLabel3);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.solveLabel2);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.solveLabel1);
            this.Name = "ContactDetailsControl";
            this.Size = new System.Drawing.Size(437, 450);
            this.Load += new System.EventHandler(this.ContactDetailsControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    
    
        #endregion
        
    
    
    
        #region Controls

        private System.ComponentModel.IContainer components;
        private SolveIT2.SolveControls.SolveLabel solveLabel16;
        private SolveIT2.SolveControls.SolveTextBox txtNotes;
        private System.Windows.Forms.RadioButton optFemale;
        private System.Windows.Forms.RadioButton optMale;
        private System.Windows.Forms.DateTimePicker dtpDateOfBirth;
        private SolveIT2.SolveControls.SolveLabel solveLabel15;
        private SolveIT2.SolveControls.SolveLabel solveLabel14;
        private SolveIT2.SolveControls.SolveTextBox txtEmail;
        private SolveIT2.SolveControls.SolveLabel solveLabel13;
        private SolveIT2.SolveControls.SolveTextBox txtMobile;
        private SolveIT2.SolveControls.SolveLabel solveLabel12;
        private SolveIT2.SolveControls.SolveTextBox txtFax;
        private SolveIT2.SolveControls.SolveLabel solveLabel11;
        private SolveIT2.SolveControls.SolveTextBox txtPhone;
        private SolveIT2.SolveControls.SolveLabel solveLabel10;
        private SolveIT2.SolveControls.SolveTextBox txtCountry;
        private SolveIT2.SolveControls.SolveLabel solveLabel9;
        private SolveIT2.SolveControls.SolveTextBox txtPostcode;
        private SolveIT2.SolveControls.SolveLabel solveLabel8;
        private SolveIT2.SolveControls.SolveLabel solveLabel7;
        private SolveIT2.SolveControls.SolveTextBox txtSuburb;
        private SolveIT2.SolveControls.SolveLabel solveLabel6;
        private SolveIT2.SolveControls.SolveTextBox txtStreetType;
        private SolveIT2.SolveControls.SolveLabel solveLabel5;
        private SolveIT2.SolveControls.SolveTextBox txtStreetName;
        private SolveIT2.SolveControls.SolveLabel solveLabel4;
        private SolveIT2.SolveControls.SolveTextBox txtStreetPrefix;
        private SolveIT2.SolveControls.SolveLabel solveLabel3;
        private SolveIT2.SolveControls.SolveTextBox txtLastName;
        private SolveIT2.SolveControls.SolveLabel solveLabel2;
        private SolveIT2.SolveControls.SolveTextBox txtFirstName;
        private SolveIT2.SolveControls.SolveLabel solveLabel1;
        private SolveIT2.SolveControls.SolveComboBox cmbState;
        private System.Windows.Forms.CheckBox chkDisplayYear;

        #endregion
    
        #endregion

        /// <summary>
        /// Object last set through the property or created by its getter; null until either
        /// happens.
        /// </summary>
        private ContactDetails contactDetails;
        /// <summary>
        /// The form's AcceptButton saved by txtSuburb_Enter and put back by txtSuburb_Leave; null
        /// until the suburb box first gets focus inside a form.
        /// </summary>
        private Button acceptButton;

        /// <summary>
        /// Only a four-character postcode starting with 4 sets the state to QLD, e.g. 4000. Any
        /// other text, such as 2000 or 400, leaves the state unchanged. This also runs when code
        /// assigns the postcode.
        /// </summary>
        private void txtPostcode_TextChanged(object sender, EventArgs e)
        {
            if (txtPostcode.Text.Length == 4)
            {
                switch (txtPostcode.Text.Substring(0, 1))
                {
                    case "4":
                        cmbState.Text = "QLD";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Only the display format changes. The picker's Value keeps its year, which the getter
        /// replaces with the marker year when the box is unchecked.
        /// </summary>
        private void chkDisplayYear_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDisplayYear.Checked == false)
                dtpDateOfBirth.CustomFormat = "dd MMM";
            else
                dtpDateOfBirth.CustomFormat = "dd MMM yyyy";
        }

        #region Suburb Search

        /// <summary>
        /// The suburb list is loaded once here with whatever state the box shows at load time;
        /// cmbState_Leave reloads it later.
        /// </summary>
        private void ContactDetailsControl_Load(object sender, EventArgs e)
        {
            LoadSuburbList();
        }

        /// <summary>
        /// A blank or whitespace-only state loads the unfiltered collection; otherwise the
        /// collection is requested for the state text.
        /// </summary>
        private void LoadSuburbList()
        {
            // add the custom source list to the suburb textbox
            if (cmbState.Text.Trim() != "")
                txtSuburb.AutoCompleteCustomSource = Core.Suburb.LoadStringCollection(cmbState.Text);
            else
                txtSuburb.AutoCompleteCustomSource = Core.Suburb.LoadStringCollection();
        }

        /// <summary>
        /// The suggestion list is refreshed before the postcode lookup. A null prediction keeps the
        /// postcode already typed.
        /// </summary>
        private void cmbState_Leave(object sender, EventArgs e)
        {
            // refresh the list
            LoadSuburbList();

            // predict the postcode from database
            string postcode = Core.Suburb.PredictPostcode(txtSuburb.Text, cmbState.Text, txtPostcode.Text);
            if (postcode != null)
                txtPostcode.Text = postcode;
        }

        private void txtSuburb_Leave(object sender, EventArgs e)
        {
            // predict the state if one doesn't exist
            string state;
            // A blank state falls back to Settings.DefaultState for the lookup only; the box stays
            // blank unless a state is predicted.
            if (cmbState.Text.Trim() == "")
                state = Settings.DefaultState;
            else
                state = cmbState.Text;
            string state_result = Core.Suburb.PredictState(txtSuburb.Text, state);

            // With no predicted state, state and postcode are left untouched and no postcode
            // lookup is made.
            if (state_result != null)
            {
                // predict the postcode
                string pc_result = Core.Suburb.PredictPostcode(txtSuburb.Text, state_result, txtPostcode.Text);
                cmbState.Text = state_result;
                // The postcode is written after the state, so txtPostcode_TextChanged can still
                // overwrite the predicted state when a four-character postcode starts with 4.
                if (pc_result != null)
                    txtPostcode.Text = pc_result;
            }

            // This restores the AcceptButton that txtSuburb_Enter removed, on the form that holds
            // the control, directly or inside a panel.
            Form frm = FindForm();
            // Whatever was last saved is assigned, which is null if txtSuburb_Enter never found a
            // form.
            if (frm != null)
            {
                frm.AcceptButton = acceptButton;
            }
        }

        private void txtSuburb_Enter(object sender, EventArgs e)
        {
            Form frm = FindForm();
            if (frm != null)
            {
                // The cast requires the form's AcceptButton to be a Button or null. Any other
                // IButtonControl throws InvalidCastException here.
                acceptButton = (Button)frm.AcceptButton;
                // Clearing it stops the Enter key in the suburb box from clicking the form's
                // accept button until the box loses focus.
                frm.AcceptButton = null;
            }
        }

        #endregion
    }
}
