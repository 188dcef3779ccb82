// Replacement for the outside SolveIT2 library's Report, written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using FirebirdSql.Data.FirebirdClient;
using SolveIT2.Database;
using SolveIT2.Utilities;

namespace SolveIT2.Objects
{
    /// <summary>
    /// A stored query with its shown fields and its parameters. A definition file is XML: a
    /// report element (name, replace) holding an sql element that takes parameters as @Name,
    /// field elements (name of the result column, title, format, alignment, type) and param
    /// elements (name, type, default); see Reports\*.xml beside the program.
    /// </summary>
    [DBTable("Report")]
    public class Report : DBRow, SolveIT2.SolveControls.Solve_iGrid.ISolve_iGridRow
    {
        [DBField("Name", OrderBy = true)]
        public string Name;

        // the name of an older report this one takes over from
        [DBField("Replaces")]
        public string Replace;

        [DBField("Sql_Text")]
        public string Sql;

        private List<ReportField> fields;
        private List<ReportParam> parameters;

        public List<ReportField> Fields
        {
            get
            {
                if (fields == null)
                {
                    fields = new List<ReportField>(DBAccess.Database.RowList<ReportField>("report_id", Id));
                }
                return fields;
            }
        }

        public List<ReportParam> Params
        {
            get
            {
                if (parameters == null)
                {
                    parameters = new List<ReportParam>(DBAccess.Database.RowList<ReportParam>("report_id", Id));
                }
                return parameters;
            }
        }

        /// <summary>
        /// Reads a report definition file. The report is not saved.
        /// </summary>
        public static Report Import(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlElement root = doc.DocumentElement;
            Report report = new Report();
            report.Name = root.GetAttribute("name");
            report.Replace = root.GetAttribute("replace");
            report.Sql = root["sql"].InnerText.Trim();
            report.fields = new List<ReportField>();
            report.parameters = new List<ReportParam>();
            foreach (XmlElement e in root.GetElementsByTagName("field"))
            {
                ReportField field = new ReportField();
                field.SortOrder = report.fields.Count;
                field.Key = e.GetAttribute("name");
                field.Name = e.HasAttribute("title") ? e.GetAttribute("title") : field.Key;
                field.Format = e.GetAttribute("format");
                if (e.HasAttribute("alignment"))
                {
                    field.Alignment = (FieldAlignment)Enum.Parse(typeof(FieldAlignment), e.GetAttribute("alignment"), true);
                }
                field.TypeName = e.GetAttribute("type");
                report.fields.Add(field);
            }
            foreach (XmlElement e in root.GetElementsByTagName("param"))
            {
                ReportParam param = new ReportParam();
                param.Name = e.GetAttribute("name");
                param.TypeName = e.GetAttribute("type");
                param.DefaultValue = e.GetAttribute("default");
                report.parameters.Add(param);
            }
            return report;
        }

        /// <summary>
        /// Saves the report, then the fields and parameters it holds.
        /// </summary>
        public override int? Save()
        {
            base.Save();
            foreach (ReportField field in Fields)
            {
                field.ReportId = Id;
                field.Save();
            }
            foreach (ReportParam param in Params)
            {
                param.ReportId = Id;
                param.Save();
            }
            return Id;
        }

        /// <summary>
        /// Runs the query on the open database, each parameter passed as @Name.
        /// </summary>
        public IDataReader Load()
        {
            FbCommand command = new FbCommand(Sql, DBAccess.Database.Connection);
            foreach (ReportParam param in Params)
            {
                command.Parameters.Add(new FbParameter("@" + param.Name, param.Value ?? DBNull.Value));
            }
            return command.ExecuteReader();
        }

        /// <summary>
        /// Runs the report and writes its rows to a file; enum fields give the member's name.
        /// False when no type is given or the export fails.
        /// </summary>
        public bool Export(string filename, GenericExport.ExportType? type)
        {
            if (!type.HasValue)
            {
                return false;
            }
            try
            {
                DataTable table = new DataTable(Name);
                foreach (ReportField field in Fields)
                {
                    table.Columns.Add(field.Key, typeof(object)).Caption = field.Name;
                }
                using (IDataReader reader = Load())
                {
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        foreach (ReportField field in Fields)
                        {
                            object value = reader[field.Key];
                            if (field.Type != null && field.Type.IsEnum && !(value is DBNull))
                            {
                                value = Enum.ToObject(field.Type, value).ToString();
                            }
                            row[field.Key] = value;
                        }
                        table.Rows.Add(row);
                    }
                }
                GenericExport.Export(table, filename, type.Value);
                return true;
            }
            catch (Exception ex)
            {
                Error.Log(ex.ToString());
                return false;
            }
        }

        // the report list's one column
        public object GetValue(string key)
        {
            return key == "Name" ? Name : null;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
