// Replacement for the outside SolveIT2 library's RegistrySettings, written from its callers in this program.
using System;
using Microsoft.Win32;

namespace SolveIT2.Utilities
{
    /// <summary>
    /// Settings kept in the registry under HKEY_CURRENT_USER\Software\ProgramName.
    /// </summary>
    public static class RegistrySettings
    {
        public static string ProgramName = "SolveIT2";

        public static string DatabasePath
        {
            get { return (string)Get("DatabasePath", ""); }
            set { Set("DatabasePath", value); }
        }

        public static string DatabaseServer
        {
            get { return (string)Get("DatabaseServer", "localhost"); }
            set { Set("DatabaseServer", value); }
        }

        public static int DatabasePort
        {
            get { return Convert.ToInt32(Get("DatabasePort", 3050)); }
            set { Set("DatabasePort", value); }
        }

        public static string DatabaseUsername
        {
            get { return (string)Get("DatabaseUsername", "SYSDBA"); }
            set { Set("DatabaseUsername", value); }
        }

        public static string DatabasePassword
        {
            get { return (string)Get("DatabasePassword", "masterkey"); }
            set { Set("DatabasePassword", value); }
        }

        public static string DefaultCurrencyCode
        {
            get { return (string)Get("DefaultCurrencyCode", "AUD"); }
            set { Set("DefaultCurrencyCode", value); }
        }

        private static object Get(string name, object def)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + ProgramName))
            {
                return key.GetValue(name, def);
            }
        }

        private static void Set(string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + ProgramName))
            {
                key.SetValue(name, value ?? "");
            }
        }
    }
}
