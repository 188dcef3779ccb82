using BelreTro;
using BelreTro.Objects;
using SolveIT2.Database;

public static class Settings
{
   public const double DefaultPointsToCurrencyRatio = 0.1;
   public const double DefaultCurrencyToPointsRatio = 1;
   public const int DefaultMaximumPointsPerVisit = 100;

   public static string GetSetting(string name, object defaultValue)
   {
      string value = defaultValue.ToString();

      Setting setting = Program.GetSetting(name);
      if (setting != null)
         value = setting.Value.ToString();

      return value;
   }

   public static void SetSetting(string name, object value)
   {
      Setting setting = Program.GetSetting(name);

      if (setting != null)
      {
         setting.Value = value;
      }
      else
      {
         setting = new Setting();
         setting.Name = name;
         setting.Value = value;
      }

      setting.Save();
   }

   public static string AdminPassword
   {
      get { return GetSetting("AdminPassword", ""); }
      set { SetSetting("AdminPassword", value); }
   }

   public static string Username
   {
      get { return GetSetting("Username", ""); }
      set { SetSetting("Username", value); }
   }

   public static string Password
   {
      get { return GetSetting("Password", ""); }
      set { SetSetting("Password", value); }
   }

   public static bool KeepMeLoggedIn
   {
      get
      {
         try { return bool.Parse(GetSetting("KeepMeLoggedIn", false)); }
         catch { return false; }
      }
      set { SetSetting("KeepMeLoggedIn", value); }
   }

   public static bool RememberPassword
   {
      get
      {
         try { return bool.Parse(GetSetting("RememberPassword", false)); }
         catch { return false; }
      }
      set { SetSetting("RememberPassword", value); }
   }

   public static bool AutoMaximiseNewWindows
   {
      get
      {
         try { return bool.Parse(GetSetting("AutoMaximiseWindows", true)); }
         catch { return true; }
      }
      set { SetSetting("AutoMaximiseWindows", value); }
   }

   public static string BusinessName
   {
      get { return GetSetting("BusinessName", ""); }
      set { SetSetting("BusinessName", value); }
   }
   public static string DefaultState
   {
      get { return GetSetting("DefaultState", "QLD"); }
      set { SetSetting("DefaultState", value); }
   }

   public static string ABN
   {
      get { return GetSetting("ABN", ""); }
      set { SetSetting("ABN", value); }
   }

   public static string Address
   {
      get { return GetSetting("Address", ""); }
      set { SetSetting("Address", value); }
   }

   public static bool Print
   {
      get
      {
         try { return bool.Parse(GetSetting("Print", false)); }
         catch { return false; }
      }
      set { SetSetting("Print", value); }
   }

   public static bool CashDrawer
   {
      get
      {
         try { return bool.Parse(GetSetting("CashDrawer", false)); }
         catch { return false; }
      }
      set { SetSetting("CashDrawer", value.ToString()); }
   }

   public static string ReportLogoPath
   {
      get { return GetSetting("ReportLogoPath", ""); }
      set { SetSetting("ReportLogoPath", value); }
   }

   public static string ListSettingTest
   {
      get { return GetSetting("ListSettingTest", ""); }
      set { SetSetting("ListSettingTest", value); }
   }

   public static bool ClientPoints
   {
      get
      {
         try { return bool.Parse(GetSetting("ClientPoints", false)); }
         catch { return false; }
      }
      set { SetSetting("ClientPoints", value.ToString()); }
   }

   public static double PointsToCurrencyRatio
   {
      get
      {
         try { return double.Parse(GetSetting("PointsToCurrencyRatio", false)); }
         catch { return DefaultPointsToCurrencyRatio; }
      }
      set { SetSetting("PointsToCurrencyRatio", value.ToString()); }
   }

   public static double CurrencyToPointsRatio
   {
      get
      {
         try { return double.Parse(GetSetting("CurrencyToPointsRatio", false)); }
         catch { return DefaultCurrencyToPointsRatio; }
      }
      set { SetSetting("CurrencyToPointsRatio", value.ToString()); }
   }

   public static int MaximumPointsPerVisit
   {
      get
      {
         try { return int.Parse(GetSetting("MaximumPointsPerVisit", false)); }
         catch { return DefaultMaximumPointsPerVisit; }
      }
      set { SetSetting("MaximumPointsPerVisit", value.ToString()); }
   }
}
