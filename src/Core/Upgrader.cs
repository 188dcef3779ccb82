/*
 * Brings a Firebird database up to the level described by the version.xml resource embedded in the
 * running assembly. UpgradeDatabase compares the date stored in the VERSION table with each
 * version element's number attribute, and passes every newer block's inner XML to UpgradeFromXML.
 * That pass runs sql blocks, bulk-imports pipe-delimited files, replaces reports and then stamps
 * VERSION with the block's number. The static database field is set by UpgradeDatabase and used by
 * every helper, so the helpers only work after that call. Progress goes out through the three
 * static delegates, and errors appear as message boxes instead of propagating.
 */
using System;
using System.Collections.Generic;
using SolveIT2.Database;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using System.Windows.Forms;
using SolveIT2.Objects;

namespace BelreTro.Core
{
	public static class Upgrader
	{
		#region Fields

		/// <summary>
		/// Caption passed to OnStartProgress; a task element overwrites it, so each import shows
		/// the most recent task text.
		/// </summary>
		static string task = "Upgrading";
		static FbDatabase database = null;
		static string startPath = Application.StartupPath;

		#endregion Fields

		#region Events

		public static ProgressEvent OnProgress = null;
		public static StartProgressEvent OnStartProgress = null;
		public static EndProgressEvent OnEndProgress = null;

		#endregion Events

		#region Methods

		public static bool CreateNewDatabase(string filename)
		{
			string serverUser = "SYSDBA";
			string serverPassword = "masterkey";
			string serverName = "localhost";
			int serverPort = 3050;
			bool result = false;

			try
			{
				// The new file is built from newdatabase.sql in the startup folder and then run
				// through every upgrade; if VERSION has no readable row, the stored version counts
				// as DateTime.MinValue and every block applies.
				FbDatabase.CreateNewDatabase(filename, startPath + @"\newdatabase.sql", serverUser, serverPassword, serverName, serverPort);
				// This local shadows the static field; UpgradeDatabase assigns the static one.
				FbDatabase database = new FbDatabase(serverUser, serverPassword, filename, serverName, serverPort);
				UpgradeDatabase(database);
				result = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				result = false;
			}

			return result;
		}

		public static bool UpgradeDatabase(FbDatabase database)
		{
			Upgrader.database = database;

			try
			{
				Assembly a = Assembly.GetExecutingAssembly();
				Stream stream = a.GetManifestResourceStream("BelreTro.Version.version.xml");
				// Read once before the loop, so every block is compared with the starting version,
				// not with stamps written by earlier blocks.
				DateTime databaseVersion = GetDatabaseVersion();
				XPathDocument doc = new XPathDocument(stream);
				XPathNavigator nav = doc.CreateNavigator();
				XPathExpression expr = nav.Compile("//version[@number]");
				XPathNodeIterator nodes = nav.Select(expr);

				// Blocks are applied in document order, and each stamps VERSION with its own
				// number, so the final stamp is the number of the last block applied.
				for (int i = 0; i < nodes.Count; i++)
				{
					nodes.MoveNext();
					XmlDocument xml = new XmlDocument();
					xml.LoadXml(nodes.Current.OuterXml);
					XmlElement element = (XmlElement)xml.FirstChild;
					string number = element.GetAttribute("number");
					// Only strictly newer blocks run; a block whose number equals the stored date
					// is skipped.
					if (databaseVersion < DateTime.Parse(number))
					{
						UpgradeFromXMLString(nodes.Current.InnerXml, number);
					}

				}

				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
		}

		private static DateTime GetDatabaseVersion()
		{
			try
			{
				// Only the first row is used; a missing table or an unparsable value falls through
				// to MinValue.
				using (FbDataReader reader = (FbDataReader)database.ExecuteLoad("select DATE_TIME from \"VERSION\""))
				{
					if (reader.Read())
					{
						return DateTime.Parse(reader[0].ToString());
					}
				}
			}
			catch { }
			return DateTime.MinValue;
		}

		/// <summary>
		/// The first line holds '|'-separated column names and each later line one row; every value
		/// becomes a quoted string literal with single quotes doubled, so the row a|O'Neil gives
		/// VALUES ('a', 'O''Neil').
		/// </summary>
		private static void ImportTableDataBatch(string filename, string table)
		{
			try
			{
				StreamReader reader = new StreamReader(filename);

				List<string> importStatements = new List<string>();

				string line = reader.ReadLine();
				string[] columns = null;
				if (line != null)
				{
					columns = line.Split('|');
					if (columns != null)
					{
						line = reader.ReadLine();
						while (line != null)
						{
							string[] values = line.Split('|');
							for (int v = 0; v < values.Length; v++)
							{
								values[v] = values[v].Replace("'", "''");
							}
							importStatements.Add("INSERT INTO \"" + table.ToUpper() + "\" (" + string.Join(", ", columns) + ") VALUES ('" + string.Join("', '", values) + "');\n");
							line = reader.ReadLine();
						}
					}
				}
				reader.Close();

				int length = importStatements.Count;
				if (OnStartProgress != null)
				{
					OnStartProgress(task, length);
				}
				// Statements go out 200 per batch: 450 rows run as 0-199, 200-399 and 400-449, and
				// OnProgress reports 200, 400, 450.
				for (int i = 0; i < length; )
				{
					int x = i;
					string sql = "";
					for (; (i < length) && (i < x + 200); i++)
					{
						sql += importStatements[i];
					}
					database.ExecuteBatch(sql);
					if (OnProgress != null)
					{
						OnProgress(i);
					}
				}
				if (OnEndProgress != null)
				{
					OnEndProgress();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private static void UpgradeFromXMLFile(string xmlFile, string versionNumber)
		{
			XmlTextReader reader = new XmlTextReader(xmlFile);

			if (reader != null)
			{
				reader.XmlResolver = null;
				UpgradeFromXML(reader, versionNumber);
			}
		}

		private static void UpgradeFromXMLString(string xmlString, string versionNumber)
		{
			// Parsed as an element fragment so the several sibling elements inside a version block
			// can be read in sequence.
			XmlTextReader reader = new XmlTextReader(xmlString, XmlNodeType.Element, null);

			UpgradeFromXML(reader, versionNumber);
		}

		/// <summary>
		/// Acts on closing tags: value holds the most recent text node, so each sql, task or report
		/// action uses the text read just before its end tag.
		/// </summary>
		private static void UpgradeFromXML(XmlTextReader reader, string versionNumber)
		{
			string value = "";
			string newVersionNumber = versionNumber;
			while (reader.Read())
			{
				string name = reader.Name;
				if (reader.NodeType == XmlNodeType.Element)
				{
					switch (name)
					{
						case "import":
							// ImportXMLReader advances this same reader up to the matching closing
							// import tag, so its file and table children are never seen by this
							// loop.
							ImportXMLReader(reader);
							break;
					}
				}

				if (reader.NodeType == XmlNodeType.Text)
				{
					value = reader.Value;
				}

				if (reader.NodeType == XmlNodeType.EndElement)
				{
					switch (name.ToLower())
					{
						case "sql":
							try
							{
								database.ExecuteBatch(value);
							}
							catch (Exception ex)
							{
								// A failing batch is only shown; later steps still run and the
								// version is still stamped.
								MessageBox.Show(ex.ToString());
							}
							break;

						case "task":
							task = value;
							break;

						case "report":
							ImportReport(value);
							break;

						case "import_reports":
							ImportReports();
							break;
					}



				}

			}
			reader.Close();
			// Written after the whole block, so the block's number is recorded only once its
			// content has been processed.
			database.ExecuteOther("update \"VERSION\" set DATE_TIME = cast('" + newVersionNumber + "' as date)");
		}

		/// <summary>
		/// Remembers the last opened element name and assigns the text that follows to file or
		/// table, then runs the import only if both were found.
		/// </summary>
		private static void ImportXMLReader(XmlTextReader reader)
		{
			string node = null;
			string filename = null;
			string table = null;
			while (reader.Read())
			{
				if (reader.NodeType == XmlNodeType.Element)
				{
					node = reader.Name.ToLower();
				}
				if (reader.NodeType == XmlNodeType.Text)
				{
					switch (node)
					{
						case "file":
							filename = reader.Value;
							break;
						case "table":
							table = reader.Value;
							break;
					}
				}
				if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name.ToLower() == "import"))
				{
					if ((filename != null) && (table != null))
					{
						ImportTableDataBatch(filename, table);
					}
					return;
				}
			}
		}

		/// <summary>
		/// Empties the three report tables, then imports and saves every .xml file in the Reports
		/// folder.
		/// </summary>
		private static void ImportReports()
		{
			database.ExecuteOther("delete from REPORT");
			database.ExecuteOther("delete from PARAMETERS");
			database.ExecuteOther("delete from REPORT_FIELDS");

			string directory = Application.StartupPath + @"\Reports\";
			string[] files = Directory.GetFiles(directory, "*.xml");
			foreach (string file in files)
			{
				Report report = Report.Import(file);
				report.Save();
			}
		}

		/// <summary>
		/// Existing reports with the same name, or with the name this report replaces, are disabled
		/// and saved before the new one is saved.
		/// </summary>
		private static void ImportReport(string value)
		{
			Report report = Report.Import(value);
			Report[] reports = Program.LoadReports();
			foreach (Report r in reports)
			{
				if ((r.Name == report.Name) || (report.Replace == r.Name))
				{
					r.Disable();
					r.Save();
				}
			}

			report.Save();
		}

		#endregion Methods
	}
}
