// Replacement for the outside SolveIT2 library's Utilities, written from its callers in this program.
using System;
using System.Text;

namespace SolveIT2.Utilities
{
    public static class Utilities
    {
        /// <summary>
        /// Rounds to a multiple of the given minutes, up or down: 10:02 to 5 minutes up is 10:05.
        /// Seconds count as part of the minute.
        /// </summary>
        public static DateTime RoundMinutes(DateTime time, int minutes, bool up)
        {
            long step = TimeSpan.FromMinutes(minutes).Ticks;
            long ticks = time.Ticks / step * step;
            if (up && ticks != time.Ticks)
            {
                ticks += step;
            }
            return new DateTime(ticks, time.Kind);
        }

        /// <summary>
        /// The current time for file names, e.g. 20240131_154500.
        /// </summary>
        public static string DateTimeStamp()
        {
            return DateTime.Now.ToString("yyyyMMdd_HHmmss");
        }

        /// <summary>
        /// Puts a space before each capital that follows a small letter or digit:
        /// "FinishedUnpaid" becomes "Finished Unpaid".
        /// </summary>
        public static string SpaceOutCapitals(this string text)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (i > 0 && char.IsUpper(text[i]) && char.IsLetterOrDigit(text[i - 1]) && !char.IsUpper(text[i - 1]))
                {
                    sb.Append(' ');
                }
                sb.Append(text[i]);
            }
            return sb.ToString();
        }
    }
}
