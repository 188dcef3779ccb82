// Replacement for the outside SolveIT2 library's ReportField, written from its callers in this program.
using System;
using SolveIT2.Database;

namespace SolveIT2.Objects
{
    public enum FieldAlignment
    {
        Left,
        Right,
        Center
    }

    /// <summary>
    /// One shown column of a report.
    /// </summary>
    [DBTable("Report_Fields")]
    public class ReportField : DBRow
    {
        [DBField("Report_Id")]
        public int? ReportId;

        [DBField("Sort_Order", OrderBy = true)]
        public int SortOrder;

        // column name in the query's result
        [DBField("Field_Key")]
        public string Key;

        // column header shown
        [DBField("Title")]
        public string Name;

        [DBField("Format")]
        public string Format;

        [DBField("Alignment")]
        public FieldAlignment Alignment;

        // full type name, e.g. System.Double or an enum's; empty when not declared
        [DBField("Type_Name")]
        public string TypeName;

        private Type type;

        public Type Type
        {
            get
            {
                if (type == null && !string.IsNullOrEmpty(TypeName))
                {
                    type = FindType(TypeName);
                }
                return type;
            }
            set
            {
                type = value;
            }
        }

        /// <summary>
        /// Finds a type by name in any loaded assembly, e.g. the program's own enums.
        /// </summary>
        public static Type FindType(string name)
        {
            Type found = Type.GetType(name);
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (found != null)
                {
                    break;
                }
                found = a.GetType(name);
            }
            return found;
        }
    }
}
