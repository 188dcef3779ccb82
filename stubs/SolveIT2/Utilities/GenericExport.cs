// Replacement for the outside SolveIT2 library's GenericExport, written from its callers in this program.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;

namespace SolveIT2.Utilities
{
    /// <summary>
    /// Writes a table to a file: Excel XML (SpreadsheetML) or comma separated values.
    /// Column captions are the header row.
    /// </summary>
    public static class GenericExport
    {
        public enum ExportType
        {
            Excel,
            CSV
        }

        public static void Export(DataTable table, string filename, ExportType type)
        {
            StringBuilder sb = new StringBuilder();
            if (type == ExportType.CSV)
            {
                string[] cells = new string[table.Columns.Count];
                for (int i = 0; i < cells.Length; i++)
                {
                    cells[i] = Csv(table.Columns[i].Caption);
                }
                sb.Append(string.Join(",", cells)).Append("\r\n");
                foreach (DataRow row in table.Rows)
                {
                    for (int i = 0; i < cells.Length; i++)
                    {
                        cells[i] = Csv(Text(row[i]));
                    }
                    sb.Append(string.Join(",", cells)).Append("\r\n");
                }
            }
            else
            {
                sb.Append("<?xml version=\"1.0\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>\r\n");
                sb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\r\n");
                sb.Append("<Styles><Style ss:ID=\"d\"><NumberFormat ss:Format=\"General Date\"/></Style></Styles>\r\n");
                sb.Append("<Worksheet ss:Name=\"").Append(SecurityElement.Escape(table.TableName ?? "Sheet1")).Append("\"><Table>\r\n<Row>");
                foreach (DataColumn col in table.Columns)
                {
                    sb.Append(Cell("String", SecurityElement.Escape(col.Caption), false));
                }
                sb.Append("</Row>\r\n");
                foreach (DataRow row in table.Rows)
                {
                    sb.Append("<Row>");
                    foreach (object value in row.ItemArray)
                    {
                        if (value is DateTime)
                        {
                            sb.Append(Cell("DateTime", ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss"), true));
                        }
                        else if (value is IConvertible && !(value is string || value is bool || value is char || value is DBNull))
                        {
                            sb.Append(Cell("Number", Text(value), false));
                        }
                        else
                        {
                            sb.Append(Cell("String", SecurityElement.Escape(Text(value)), false));
                        }
                    }
                    sb.Append("</Row>\r\n");
                }
                sb.Append("</Table></Worksheet>\r\n</Workbook>\r\n");
            }
            File.WriteAllText(filename, sb.ToString());
        }

        private static string Cell(string type, string text, bool date)
        {
            return "<Cell" + (date ? " ss:StyleID=\"d\"" : "") + "><Data ss:Type=\"" + type + "\">" + text + "</Data></Cell>";
        }

        private static string Text(object value)
        {
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static string Csv(string text)
        {
            if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
            {
                return text;
            }
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }
}
