/*
 * Maps an appointment row, linking a client, invoice and staff member, and records its scheduled
 * times, actual times and status. The scheduled start and finish fill in defaults on first read,
 * and changing the status stamps the actual times. ToString, Text and SubText build the list
 * display text, and GetValue supplies grid cells by column key. Compare orders appointments by
 * start time, and appointments that are null or do not exist sort before those that do.
 */
using System;
using SolveIT2.Database;
using SolveIT2.Utilities;
using SolveIT2.SolveControls;
using SolveIT2.SolveControls.Solve_iGrid;

namespace BelreTro.Objects
{
    [DBTable("Appointment")]
    public class Appointment : DBRow, ISolveListItem, ISolve_iGridRow, IComparable<Appointment>
    {
        private DateTime start, finish;

        public Appointment()
        {
            // This goes through the Status setter, but Normal has no case in its switch, so no
            // times are stamped.
            this.Status = AppointmentStatus.Normal;

            // Each new appointment gets its own unsaved invoice, dated now and marked as not
            // inbound.
            Invoice = new Invoice();
            Invoice.Client = Client;

            Invoice.Date = DateTime.Now;
            Invoice.DueDate = DateTime.Now;
            Invoice.Inbound = false;
        }

        #region DBFields
        [DBField("Contact_Id")]
        public Client Client;
        [DBField("Invoice_Id")]
        public Invoice Invoice;
        [DBField("User_Id")]
        public Staff Staff;

        [DBField("Start")]
        public DateTime Start
        {
            get
            {
                // if the start is null, set it to round up to the
                // nearest 5 min mark on the clock
                if (start == DateTime.MinValue)
                {
                    // The default is fixed on first read, so later reads return the same time even
                    // as the clock moves on, and a stored MinValue is replaced the same way.
                    start = Utilities.RoundMinutes(DateTime.Now, 5, true);
                }
                return start;
            }
            set
            {
                start = value;
            }
        }
        [DBField("Finish")]
        public DateTime Finish
        {
            get
            {
                // if the finish time is null, set it to the start
                if (finish == DateTime.MinValue)
                {
                    // Finish copies Start only once, so a new appointment has zero Length, and
                    // moving Start afterwards does not move Finish.
                    finish = Start;
                }
                return finish;
            }
            set
            {
                finish = value;
            }
        }

        // TimeSpan of start -> finish
        public TimeSpan Length
        {
            get
            {
                // For example, a start of 9:00 and a finish of 9:45 gives 45 minutes, which
                // GetValue reports for the "Length" key.
                return Finish - Start;
            }
        }

        [DBField("Actual_Start")]
        public DateTime? ActualStart;
        [DBField("Actual_Finish")]
        public DateTime? ActualFinish;
        [DBField("Arrival_Time")]
        public DateTime? ArrivalTime;

        [DBField("Status")]
        public AppointmentStatus Status
        {
            get
            {
                return this.status;
            }
            set
            {
                // The setter stamps times as a side effect when the status changes, so assigning
                // the same status again keeps the recorded times.
                if (value == this.status)
                    return;
                switch (value)
                {
                    // Moving from FinishedUnpaid to FinishedPaid keeps the finish time already
                    // stamped, so paying later does not change it.
                    case AppointmentStatus.FinishedPaid:
                        if (this.status != AppointmentStatus.FinishedUnpaid)
                        {
                            ActualFinish = DateTime.Now;
                        }
                        break;
                    case AppointmentStatus.FinishedUnpaid:
                        ActualFinish = DateTime.Now;
                        break;
                    // Arrival is stamped here only when the appointment skips Waiting, because
                    // Waiting already recorded the arrival.
                    case AppointmentStatus.InService:
                        ActualStart = DateTime.Now;
                        if (this.status != AppointmentStatus.Waiting)
                        {
                            ArrivalTime = DateTime.Now;
                        }
                        break;
                    case AppointmentStatus.Waiting:
                        ArrivalTime = DateTime.Now;
                        break;
                }
                // The backing field is updated only after the switch, because each case compares
                // against the old status.
                this.status = (AppointmentStatus)value;
            }
        }
        AppointmentStatus status;

        [DBField("Comments")]
        public string Comments;
        #endregion

        #region ISolveListItem Implementation

        public override string ToString()
        {
            string n;
            // String concatenation treats a null Client or Comments as empty, so only the invoice
            // needs an explicit check.
            if (Invoice != null)
            {
                n = Invoice + "\n";
            }
            else
            {
                n = "";
            }
            
            return Client + "\n" + n + Comments;
        }

        public string Text
        {
            get
            {
                return Start.ToShortTimeString() + " " + Start.ToShortDateString();
            }
        }

        public string SubText
        {
            get
            {
                string str = "";

                // Client must be set here, because its Text is read directly.
                str += "Client: " + Client.Text + "\n";

                if (Comments != "") {
                    str += "Comments: " + Comments;
                }
                if (Invoice != null)
                {
                    // The newline separates the two parts only when a comments line was written.
                    if (Comments != "")
                    {
                        str += "\n";
                    }
                    str += "Amount Owing: " + String.Format("{0:C}", Invoice.TotalOwing);
                }
                return str;
            }
        }
        #endregion

        #region ISolve_iGridRow Implementation

        /// <summary>
        /// Gets the indexed value from the appointment
        /// </summary>
        /// <param name="key">The key to get the data from</param>
        /// <returns>The value requested</returns>
        public object GetValue(string key)
        {
            // Unknown keys fall through to an empty string. "FirstName" and "LastName" need Client
            // and its ContactDetails to be set.
            switch (key)
            {
                case "FirstName":
                    return Client.ContactDetails.FirstName;
                case "LastName":
                    return Client.ContactDetails.Surname;
                case "Date":
                    return Start.Date;
                case "Start":
                    return Start.TimeOfDay;
                case "Finish":
                    return Finish.TimeOfDay;
                case "Length":
                    return this.Length.TotalMinutes;
                case "Status":
                    return Status;
                case "Staff":
                    // An appointment with no staff assigned shows a blank cell.
                    if (Staff == null)
                    {
                        return "";
                    }
                    else
                    {
                        return Staff.ContactDetails.FirstName;
                    }
                case "Comments":
                    return Comments;
            }
            return "";
        }

        #endregion


        public static int Compare(Appointment x, Appointment y)
        {
            // if its equal if both null
            if (x == null && y == null)
            {
                return 0;
            }

            // both non null
            if (x != null && y != null && x.Exists && y.Exists)
            {
                return x.Start.CompareTo(y.Start);
            }
            // only x is non-null
            else if (x != null && x.Exists && (y == null || !y.Exists))
            {
                return 1;
            }
            // only y is non-null
            else if ((x == null || !x.Exists) && (y != null && y.Exists))
            {
                return -1;
            }
            // This is reached when neither side exists, and such pairs count as equal.
            return 0;
        }

        #region IComparable<Appointment> Members

        /// <summary>
        /// Because this is an explicit implementation, CompareTo is reached only through the
        /// interface, for example by a default sort of a list of appointments.
        /// </summary>
        int IComparable<Appointment>.CompareTo(Appointment other)
        {
            return Compare(this, other);
        }

        #endregion
    }
}
