// Replacement for the outside SolveIT2 library's Registration, written from its callers in this program.
using System;
using SolveIT2.Database;

namespace SolveIT2.Objects
{
    [DBTable("Registration")]
    public class Registration : DBRow
    {
        [DBField("Name")]
        public string Name;

        // the day the trial started
        [DBField("Date")]
        public DateTime Date;

        /// <summary>
        /// The maker's licence check. No key exists for it, so it always refuses.
        /// </summary>
        public bool Validate()
        {
            return false;
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Name) ? "Unregistered (trial from " + Date.ToShortDateString() + ")" : Name;
        }
    }
}
