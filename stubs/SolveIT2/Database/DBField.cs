// Replacement for the outside SolveIT2 library's DBTable and DBField attributes, written from their callers in this program.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SolveIT2.Database
{
    /// <summary>
    /// Names the table a DBRow class is stored in (upper case in the database).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DBTable : Attribute
    {
        public readonly string Name;

        public DBTable(string name)
        {
            Name = name.ToUpper();
        }

        internal static string Of(Type type)
        {
            return ((DBTable)GetCustomAttribute(type, typeof(DBTable))).Name;
        }
    }

    /// <summary>
    /// Names the column a field or property is stored in (upper case in the database).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class DBField : Attribute
    {
        public readonly string Name;

        // rows are listed sorted by this column
        public bool OrderBy { get; set; }

        internal MemberInfo Member;

        static Dictionary<Type, DBField[]> cache = new Dictionary<Type, DBField[]>();

        public DBField(string name)
        {
            Name = name.ToUpper();
        }

        internal Type Type
        {
            get { return Member is FieldInfo ? ((FieldInfo)Member).FieldType : ((PropertyInfo)Member).PropertyType; }
        }

        internal object GetValue(object row)
        {
            return Member is FieldInfo ? ((FieldInfo)Member).GetValue(row) : ((PropertyInfo)Member).GetValue(row, null);
        }

        internal void SetValue(object row, object value)
        {
            if (Member is FieldInfo)
                ((FieldInfo)Member).SetValue(row, value);
            else
                ((PropertyInfo)Member).SetValue(row, value, null);
        }

        /// <summary>
        /// The fields of a row type, properties first so that stored values set after them win
        /// over any a property setter stamps.
        /// </summary>
        internal static DBField[] Of(Type type)
        {
            lock (cache)
            {
                DBField[] fields;
                if (!cache.TryGetValue(type, out fields))
                {
                    List<DBField> list = new List<DBField>();
                    List<MemberInfo> members = new List<MemberInfo>(type.GetProperties());
                    members.AddRange(type.GetFields());
                    foreach (MemberInfo member in members)
                    {
                        DBField field = (DBField)GetCustomAttribute(member, typeof(DBField));
                        if (field != null)
                        {
                            field.Member = member;
                            list.Add(field);
                        }
                    }
                    fields = list.ToArray();
                    cache[type] = fields;
                }
                return fields;
            }
        }
    }
}
