/*
 * Keeps each weekday's opening hours from the Business_Hours table in a static dictionary that is
 * shared across all callers and filled the first time a lookup finds it empty. ForDate reduces a
 * date to its weekday and passes it to ForDayOfWeek, which returns the cached row or else a new,
 * unsaved 9:00am to 5:00pm open default. SetDay replaces or adds the cached entry and then saves
 * the row.
 */
using System;
using System.Collections.Generic;
using SolveIT2.Database;

namespace BelreTro.Objects
{
    [DBTable("Business_Hours")]
    public class BusinessHours : DBRow
    {
        [DBField("Day")]
        public DayOfWeek Day;

        [DBField("Start")]
        public DateTime Start;

        [DBField("Finish")]
        public DateTime Finish;

        [DBField("Open")]
        public bool Open;

        static Dictionary<DayOfWeek, BusinessHours> week = new Dictionary<DayOfWeek, BusinessHours>();

        internal static BusinessHours ForDate(DateTime date)
        {
            return ForDayOfWeek(date.DayOfWeek);
        }

        internal static BusinessHours ForDayOfWeek(DayOfWeek day)
        {
            // Loading depends only on the dictionary being empty, so an empty table is queried
            // again on every call.
            if (week.Count == 0) LoadWeek();

            if (week.ContainsKey(day))
                return week[day];
            else
            {
                // This default is not added to the cache, so every call for a missing day builds a
                // new instance.
                BusinessHours bh = new BusinessHours();
                bh.Day = day;
                bh.Start = DateTime.Parse("9:00am");
                bh.Finish = DateTime.Parse("5:00pm");
                bh.Open = true;
                return bh;
            }
        }

        internal static void SetDay(DayOfWeek day, BusinessHours hours)
        {
            if (week.ContainsKey(day))
                week[day] = hours;
            else
                week.Add(day, hours);
            // The cache key comes from the day argument, not from hours.Day.
            hours.Save();
        }

        private static void LoadWeek()
        {
            week.Clear();
            var hours = DBAccess.Database.RowList<BusinessHours>();
            foreach (BusinessHours h in hours)
            {
                // Add throws if the table holds two rows with the same Day.
                week.Add(h.Day, h);
            }
        }
    }
}
