// Replacement for the outside SolveIT2 library's FbDatabase, written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using FirebirdSql.Data.Services;
using SolveIT2.Database.SQL;

namespace SolveIT2.Database
{
    /// <summary>
    /// A Firebird database and the rows stored in it. The connection opens on first use.
    /// </summary>
    public class FbDatabase
    {
        private string connectionString;
        private FbConnection connection;

        public string Path { get; private set; }

        public FbDatabase(string user, string password, string path, string server, int port)
        {
            Path = path;
            connectionString = ConnectionString(user, password, path, server, port);
        }

        static string ConnectionString(string user, string password, string path, string server, int port)
        {
            FbConnectionStringBuilder builder = new FbConnectionStringBuilder();
            builder.UserID = user;
            builder.Password = password;
            builder.Database = path;
            builder.DataSource = server;
            builder.Port = port;
            builder.Charset = "UTF8";
            builder.Pooling = false;
            return builder.ToString();
        }

        public FbConnection Connection
        {
            get
            {
                if (connection == null || connection.State != ConnectionState.Open)
                {
                    Open();
                }
                return connection;
            }
        }

        /// <summary>
        /// Opens the connection and makes this the database that rows use. Throws when it cannot.
        /// </summary>
        public bool Open()
        {
            Close();
            connection = new FbConnection(connectionString);
            connection.Open();
            DBAccess.Database = this;
            return true;
        }

        public void Close()
        {
            if (connection != null)
            {
                connection.Close();
                connection = null;
            }
        }

        // a reader over the query's rows; the caller closes it
        public IDataReader ExecuteLoad(string sql)
        {
            return new FbCommand(sql, Connection).ExecuteReader();
        }

        public int ExecuteOther(string sql)
        {
            using (FbCommand command = new FbCommand(sql, Connection))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs a script of statements separated by ';', each committed.
        /// </summary>
        public void ExecuteBatch(string script)
        {
            FbScript parsed = new FbScript(script);
            // a piece holding only comments, e.g. after the last ';', is skipped
            parsed.UnknownStatement += delegate(object sender, UnknownStatementEventArgs e)
            {
                e.Ignore = Regex.Replace(e.Statement.Text, @"--.*|/\*[\s\S]*?\*/", "").Trim() == "";
            };
            if (parsed.Parse() > 0)
            {
                FbBatchExecution batch = new FbBatchExecution(Connection);
                batch.AppendSqlStatements(parsed);
                batch.Execute(true);
            }
        }

        /// <summary>
        /// Creates an empty database file on the server, then runs the script on it.
        /// </summary>
        public static void CreateNewDatabase(string filename, string sqlScriptPath, string user, string password, string server, int port)
        {
            FbConnection.CreateDatabase(ConnectionString(user, password, filename, server, port), 8192, true, false);
            FbDatabase database = new FbDatabase(user, password, filename, server, port);
            database.ExecuteBatch(File.ReadAllText(sqlScriptPath));
            database.Close();
        }

        public void Backup(string filename, ServiceOutputEventHandler handler)
        {
            FbBackup backup = new FbBackup(connectionString);
            backup.BackupFiles.Add(new FbBackupFile(filename, null));
            backup.Verbose = true;
            backup.ServiceOutput += delegate(object sender, ServiceOutputEventArgs e) { handler(sender, e); };
            backup.Execute();
        }

        // restores into a new database file; fails if the file exists
        public void Restore(string backupFile, string restoreFile, ServiceOutputEventHandler handler)
        {
            FbConnectionStringBuilder builder = new FbConnectionStringBuilder(connectionString);
            builder.Database = restoreFile;
            FbRestore restore = new FbRestore(builder.ToString());
            restore.BackupFiles.Add(new FbBackupFile(backupFile, null));
            restore.Options = FbRestoreFlags.Create;
            restore.Verbose = true;
            restore.ServiceOutput += delegate(object sender, ServiceOutputEventArgs e) { handler(sender, e); };
            restore.Execute();
        }

        // the DBField of T named name (any case), for WhereSQL
        public DBField GetField<T>(string name) where T : DBRow
        {
            foreach (DBField field in DBField.Of(typeof(T)))
            {
                if (field.Name == name.ToUpper())
                {
                    return field;
                }
            }
            throw new ArgumentException("No field " + name + " in " + typeof(T).Name);
        }

        // every row not disabled
        public T[] RowList<T>() where T : DBRow, new()
        {
            return Cast<T>(Load(typeof(T), null, true));
        }

        public T[] RowList<T>(string field, object value) where T : DBRow, new()
        {
            return RowList<T>(field, OperatorSQL.Equal, value);
        }

        public T[] RowList<T>(string field, OperatorSQL op, object value) where T : DBRow, new()
        {
            return RowList<T>(new WhereSQL(GetField<T>(field), op, value));
        }

        public T[] RowList<T>(WhereSQL where) where T : DBRow, new()
        {
            return Cast<T>(Load(typeof(T), where, true));
        }

        // the row with this id, disabled or not
        public T[] RowList<T>(int id) where T : DBRow, new()
        {
            return Cast<T>(Load(typeof(T), new WhereSQL(IdField, OperatorSQL.Equal, id), false));
        }

        static readonly DBField IdField = new DBField("ID");

        static T[] Cast<T>(List<DBRow> rows)
        {
            return rows.ConvertAll(row => (T)(object)row).ToArray();
        }

        /// <summary>
        /// Reads the rows, then fills each; a field of a DBRow type is loaded as the row of that id.
        /// </summary>
        List<DBRow> Load(Type type, WhereSQL where, bool enabledOnly)
        {
            List<Dictionary<string, object>> records = new List<Dictionary<string, object>>();
            using (FbCommand command = new FbCommand("", Connection))
            {
                List<string> conditions = new List<string>();
                if (enabledOnly)
                    conditions.Add("\"DISABLED\" = 0");
                if (where != null)
                    conditions.Add(where.ToSql(command));
                string order = "\"ID\"";
                foreach (DBField field in DBField.Of(type))
                {
                    if (field.OrderBy)
                        order = "\"" + field.Name + "\", " + order;
                }
                command.CommandText = "select * from \"" + DBTable.Of(type) + "\"" +
                    (conditions.Count > 0 ? " where " + string.Join(" and ", conditions) : "") + " order by " + order;
                using (FbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Dictionary<string, object> record = new Dictionary<string, object>();
                        for (int i = 0; i < reader.FieldCount; i++)
                            record[reader.GetName(i).ToUpper()] = reader.GetValue(i);
                        records.Add(record);
                    }
                }
            }

            List<DBRow> rows = new List<DBRow>();
            foreach (Dictionary<string, object> record in records)
            {
                DBRow row = (DBRow)Activator.CreateInstance(type);
                row.Id = Convert.ToInt32(record["ID"]);
                row.Disabled = Convert.ToInt32(record["DISABLED"]) != 0;
                foreach (DBField field in DBField.Of(type))
                {
                    field.SetValue(row, FromDb(record[field.Name], field.Type));
                }
                rows.Add(row);
            }
            return rows;
        }

        object FromDb(object value, Type type)
        {
            if (value is DBNull)
                return null;
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (typeof(DBRow).IsAssignableFrom(type))
            {
                List<DBRow> rows = Load(type, new WhereSQL(IdField, OperatorSQL.Equal, value), false);
                return rows.Count > 0 ? rows[0] : null;
            }
            if (type.IsEnum)
                return Enum.ToObject(type, Convert.ToInt32(value));
            if (type == typeof(bool))
                return Convert.ToInt32(value) != 0;
            return Convert.ChangeType(value, type);
        }

        // a value as a parameter: rows by id, enums as integers, bools as 0 or 1
        internal static object ToDb(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is DBRow)
                return (object)((DBRow)value).Id ?? DBNull.Value;
            if (value is Enum)
                return Convert.ToInt32(value);
            if (value is bool)
                return (bool)value ? 1 : 0;
            return value;
        }

        /// <summary>
        /// Saves the rows the fields refer to, then inserts or updates the row. Returns its id.
        /// </summary>
        internal int? Save(DBRow row)
        {
            DBField[] fields = DBField.Of(row.GetType());
            using (FbCommand command = new FbCommand("", Connection))
            {
                List<string> columns = new List<string>();
                for (int i = 0; i < fields.Length; i++)
                {
                    object value = fields[i].GetValue(row);
                    if (value is DBRow)
                        ((DBRow)value).Save();
                    columns.Add("\"" + fields[i].Name + "\"");
                    command.Parameters.Add(new FbParameter("@p" + i, ToDb(value)));
                }
                columns.Add("\"DISABLED\"");
                command.Parameters.Add(new FbParameter("@p" + fields.Length, row.Disabled ? 1 : 0));

                string table = "\"" + DBTable.Of(row.GetType()) + "\"";
                if (row.Exists)
                {
                    List<string> sets = new List<string>();
                    for (int i = 0; i < columns.Count; i++)
                        sets.Add(columns[i] + " = @p" + i);
                    command.CommandText = "update " + table + " set " + string.Join(", ", sets) + " where \"ID\" = @id";
                    command.Parameters.Add(new FbParameter("@id", row.Id));
                    command.ExecuteNonQuery();
                }
                else
                {
                    List<string> names = new List<string>();
                    for (int i = 0; i < columns.Count; i++)
                        names.Add("@p" + i);
                    command.CommandText = "insert into " + table + " (" + string.Join(", ", columns) + ") values (" +
                        string.Join(", ", names) + ") returning \"ID\"";
                    row.Id = Convert.ToInt32(command.ExecuteScalar());
                }
            }
            return row.Id;
        }
    }
}
