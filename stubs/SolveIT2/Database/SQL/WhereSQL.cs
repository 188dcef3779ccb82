// Replacement for the outside SolveIT2 library's WhereSQL and OperatorSQL, written from their callers in this program.
using System;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;

namespace SolveIT2.Database.SQL
{
    public enum OperatorSQL
    {
        Equal,
        NotEqual,
        EarlierThan,
        EarlierThanEqual,
        LaterThanEqual
    }

    /// <summary>
    /// Conditions joined by AND. Equal to a DateTime at midnight matches that whole day.
    /// </summary>
    public class WhereSQL
    {
        static readonly string[] operators = { "=", "<>", "<", "<=", ">=" };

        List<string> conditions = new List<string>();
        List<object> values = new List<object>();

        public WhereSQL(DBField field, OperatorSQL op, object value)
        {
            And(field, op, value);
        }

        public void And(DBField field, OperatorSQL op, object value)
        {
            string column = "\"" + field.Name + "\"";
            if (value == null)
            {
                conditions.Add(column + (op == OperatorSQL.Equal ? " is null" : " is not null"));
            }
            else if (op == OperatorSQL.Equal && value is DateTime && ((DateTime)value).TimeOfDay == TimeSpan.Zero)
            {
                conditions.Add(column + " >= @p" + values.Count + " and " + column + " < @p" + (values.Count + 1));
                values.Add(value);
                values.Add(((DateTime)value).AddDays(1));
            }
            else
            {
                conditions.Add(column + " " + operators[(int)op] + " @p" + values.Count);
                values.Add(value);
            }
        }

        // the condition text; its values are added to the command as @p0, @p1, ...
        internal string ToSql(FbCommand command)
        {
            for (int i = 0; i < values.Count; i++)
            {
                command.Parameters.Add(new FbParameter("@p" + i, FbDatabase.ToDb(values[i])));
            }
            return string.Join(" and ", conditions);
        }
    }
}
