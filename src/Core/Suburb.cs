using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelreTro.Core
{
    /// <summary>
    /// In-memory suburb lookup, filled from the SUBURB table at start-up. Names and states are
    /// matched ignoring case and surrounding spaces.
    /// </summary>
    public class Suburb
    {
        static List<Suburb> suburbs = new List<Suburb>();

        string name;
        string postcode;
        string state;

        // The district is taken as the table holds it but no lookup uses it.
        public static void Add(string name, string postcode, string state, string district)
        {
            Suburb suburb = new Suburb();
            suburb.name = name;
            suburb.postcode = postcode;
            suburb.state = state;
            suburbs.Add(suburb);
        }

        /// <summary>
        /// Every suburb name of every state, each once.
        /// </summary>
        public static AutoCompleteStringCollection LoadStringCollection()
        {
            return LoadStringCollection(null);
        }

        /// <summary>
        /// The suburb names of one state (all states when state is null), each once.
        /// </summary>
        public static AutoCompleteStringCollection LoadStringCollection(string state)
        {
            AutoCompleteStringCollection list = new AutoCompleteStringCollection();
            HashSet<string> names = new HashSet<string>();
            foreach (Suburb suburb in suburbs)
            {
                if ((state == null || Same(suburb.state, state)) && names.Add(suburb.name))
                {
                    list.Add(suburb.name);
                }
            }
            return list;
        }

        /// <summary>
        /// The postcode of the suburb in that state. A current postcode that belongs to the suburb
        /// is kept; otherwise the first one found is given. Null when the suburb is not known there.
        /// </summary>
        public static string PredictPostcode(string suburb, string state, string currentPostcode)
        {
            string first = null;
            foreach (Suburb s in suburbs)
            {
                if (Same(s.name, suburb) && Same(s.state, state))
                {
                    if (Same(s.postcode, currentPostcode))
                    {
                        return s.postcode;
                    }
                    if (first == null)
                    {
                        first = s.postcode;
                    }
                }
            }
            return first;
        }

        /// <summary>
        /// The given state when the suburb is in it, else the first state that has the suburb.
        /// Null when no state has it.
        /// </summary>
        public static string PredictState(string suburb, string state)
        {
            string first = null;
            foreach (Suburb s in suburbs)
            {
                if (Same(s.name, suburb))
                {
                    if (Same(s.state, state))
                    {
                        return s.state;
                    }
                    if (first == null)
                    {
                        first = s.state;
                    }
                }
            }
            return first;
        }

        static bool Same(string a, string b)
        {
            return a != null && b != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
