/*
 * Represents one staff member's schedule entry from the Schedule table, with a time span, a type
 * and an optional weekly recurrence. Colour maps the type to a display colour, and IsAvailable
 * tests for the Available type. IsValidForDate decides whether the entry applies on a given
 * calendar day.
 */
using System;
using SolveIT2.Database;
using SolveIT2.SolveControls.Solve_iGrid;
using System.Drawing;

namespace BelreTro.Objects
{
    [SolveIT2.Database.DBTable("Schedule")]
    public class Schedule : DBRow
    {
        public enum ScheduleType
        {
            Available,
            Unavailable,
            OnPaidLeave,
            OnUnpaidLeave
        }

        [SolveIT2.Database.DBField("User_Id")]
        public Staff UserId;
        [SolveIT2.Database.DBField("Start")]
        public DateTime Start;
        [SolveIT2.Database.DBField("Finish")]
        public DateTime Finish;
        [SolveIT2.Database.DBField("Recurring")]
        public bool Recurring;
        [SolveIT2.Database.DBField("Type")]
        public ScheduleType Type;
        [SolveIT2.Database.DBField("Open")]
        public bool Open;
        [SolveIT2.Database.DBField("Comments")]
        public string Comments;

        public Color Colour {
            get {

                Color retVal;
                // Available, and any value not listed here, shows as light blue.
                switch (Type)
                {
                    case ScheduleType.Unavailable:
                        retVal = Color.Red;
                        break;
                    case ScheduleType.OnPaidLeave:
                        retVal = Color.Green;
                        break;
                    case ScheduleType.OnUnpaidLeave:
                        retVal = Color.GreenYellow;
                        break;
                    case ScheduleType.Available:
                    default:
                        retVal = Color.LightBlue;
                        break;
                }
                return retVal;
            }
        }
        public bool IsAvailable()
        {
            return Type == ScheduleType.Available;
        }
        /// <summary>
        /// Only calendar days are compared, so times of day are ignored. Take a recurring entry
        /// that starts on a Monday and finishes four weeks later. Any Monday in that range matches,
        /// and a Tuesday does not. An entry is never valid while its Disabled flag is set.
        /// </summary>
        internal bool IsValidForDate(DateTime date)
        {
            if (Disabled)
                return false;
            
            // The start day matches even when the entry does not recur.
            if (date.Date == Start.Date)
                return true;

            if (!Recurring)
                return false;

            if (date.Date < Start.Date)
                return false;

            if (date.Date > Finish.Date)
                return false;

            // Recurrence is weekly: the date's weekday must equal the weekday of Start.
            if(date.Date.DayOfWeek == Start.DayOfWeek)
                return true;

            return false;
        }

        /// <summary>
        /// The text shows the start and finish times, then the staff member on a second line, named
        /// by Staff.ToString.
        /// </summary>
        public override string ToString()
        {
            string retVal = "";
            retVal = Start.ToShortTimeString() + " - " + Finish.ToShortTimeString() + "\n" +
                UserId;
            return retVal;
        }
    }
}
