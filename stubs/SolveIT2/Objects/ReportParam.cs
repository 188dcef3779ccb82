// Replacement for the outside SolveIT2 library's ReportParam, written from its callers in this program.
using System;
using System.Globalization;
using SolveIT2.Database;

namespace SolveIT2.Objects
{
    /// <summary>
    /// One value the report's query takes, passed as @Name.
    /// </summary>
    [DBTable("Parameters")]
    public class ReportParam : DBRow
    {
        [DBField("Report_Id")]
        public int? ReportId;

        [DBField("Name")]
        public string Name;

        [DBField("Type_Name")]
        public string TypeName;

        // a DateTime default that is a whole number is that many days from today
        [DBField("Default_Value")]
        public string DefaultValue;

        private object value;

        public Type Type
        {
            get { return ReportField.FindType(TypeName) ?? typeof(string); }
        }

        /// <summary>
        /// The value the query gets; the default until one is set.
        /// </summary>
        public object Value
        {
            get
            {
                if (value == null)
                {
                    int days;
                    if (Type == typeof(DateTime) && int.TryParse(DefaultValue, out days))
                    {
                        value = DateTime.Today.AddDays(days);
                    }
                    else
                    {
                        value = Convert.ChangeType(DefaultValue ?? "", Type, CultureInfo.InvariantCulture);
                    }
                }
                return value;
            }
            set
            {
                this.value = value;
            }
        }
    }
}
