/*
 * Keeps an in-memory table of currency rates keyed by code, converts amounts between any two
 * loaded codes, and persists changes through Save. Rates come in through AddRates or AddRate.
 * RemoveRate only queues a removal, which takes effect when Save runs, so a removed code can still
 * be converted until then. Codes and Rates return array copies of the table, so changing those
 * arrays leaves the table as it is.
 */
using System;
using System.Collections.Generic;
using SolveIT2.Utilities;

namespace BelreTro.Modules
{
    public static class CurrencyConverter
    {
        /// <summary>
        /// Keyed by currency code, and each value's Code matches its key because AddRate and
        /// AddRates insert it that way.
        /// </summary>
        static Dictionary<string, CurrencyRate> currencyRateDictionary = new Dictionary<string, CurrencyRate>();
        /// <summary>
        /// Rates queued by RemoveRate; they stay in the dictionary until Save disables them and
        /// takes them out.
        /// </summary>
        static List<CurrencyRate> removedRates = new List<CurrencyRate>();
        public static string DefaultCode
        {
            get { return RegistrySettings.DefaultCurrencyCode; }
            set { RegistrySettings.DefaultCurrencyCode = value; }
        }
        public static string[] Codes
        {
            get
            {
                string[] codes = new string[currencyRateDictionary.Keys.Count];
                currencyRateDictionary.Keys.CopyTo(codes, 0);
                return codes;
            }
        }
        public static CurrencyRate[] Rates
        {
            get
            {
                CurrencyRate[] currencyRates = new CurrencyRate[currencyRateDictionary.Values.Count];
                currencyRateDictionary.Values.CopyTo(currencyRates, 0);
                return currencyRates;
            }
        }
        /// <summary>
        /// A known code has its rate updated in place, so repeated calls never throw; only an
        /// unknown code gets a new CurrencyRate.
        /// </summary>
        public static void AddRate(string code, double rate)
        {
            if (currencyRateDictionary.ContainsKey(code))
            {
                currencyRateDictionary[code].Rate = rate;
                return;
            }
            CurrencyRate cr = new CurrencyRate();
            cr.Code = code;
            cr.Rate = rate;
            currencyRateDictionary.Add(code, cr);
        }

        public static double Convert(double amount, string fromCode, string toCode)
        {
            // Rates are relative to a common base: with a from rate of 2 and a to rate of 3, an
            // amount of 10 converts to 10 × 3 / 2 = 15. An unknown code makes the dictionary
            // indexer throw KeyNotFoundException.
            double rate = ((double)(currencyRateDictionary[toCode].Rate / currencyRateDictionary[fromCode].Rate));
            return amount * rate;
        }

        /// <summary>
        /// Saves every current rate, then disables, saves and drops the rates queued for removal.
        /// </summary>
        internal static void Save()
        {
            foreach (CurrencyRate rate in currencyRateDictionary.Values)
            {
                rate.Save();
            }
            foreach (CurrencyRate rate in removedRates)
            {
                rate.Disable();
                rate.Save();
                // The rate is taken out after its disabled state is saved; the Clear below keeps a
                // later Save from processing it again.
                currencyRateDictionary.Remove(rate.Code);
            }
            removedRates.Clear();
        }

        /// <summary>
        /// Only queues the rate for disabling on Save. It stays in the dictionary until then.
        /// </summary>
        internal static void RemoveRate(CurrencyRate currencyRate)
        {
            removedRates.Add(currencyRate);
        }

        internal static void AddRates(CurrencyRate[] currencyRateArray)
        {
            foreach (CurrencyRate cr in currencyRateArray)
            {
                // Dictionary.Add throws ArgumentException on a code already present, unlike
                // AddRate.
                currencyRateDictionary.Add(cr.Code, cr);
            }
        }
    }
}
