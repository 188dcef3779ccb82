// Makes fresh databases on the local Firebird server (SYSDBA / masterkey) for the tests.
using System;
using System.IO;
using System.Windows.Forms;
using BelreTro.Core;
using SolveIT2.Database;
using SolveIT2.Utilities;
using Xunit;

namespace BelreTro.Tests
{
    internal static class TestDatabase
    {
        // a new file name in /tmp, where the server (user firebird) may write
        internal static string NewPath()
        {
            return Path.Combine(Path.GetTempPath(), "belretro-test-" + Guid.NewGuid().ToString("N") + ".fdb");
        }

        internal static FbDatabase Open(string path)
        {
            FbDatabase database = new FbDatabase("SYSDBA", "masterkey", path, "localhost", 3050);
            database.Open();
            return database;
        }

        /// <summary>
        /// Creates an empty database and connects the program to it, as a first start with new
        /// settings does: the program upgrades it.
        /// </summary>
        internal static void ConnectProgram()
        {
            string path = NewPath();
            FbDatabase.CreateNewDatabase(path, Path.Combine(Application.StartupPath, "newdatabase.sql"), "SYSDBA", "masterkey", "localhost", 3050);
            RegistrySettings.ProgramName = "BelreTro.Tests";
            RegistrySettings.DatabasePath = path;
            RegistrySettings.DatabaseServer = "localhost";
            RegistrySettings.DatabasePort = 3050;
            RegistrySettings.DatabaseUsername = "SYSDBA";
            RegistrySettings.DatabasePassword = "masterkey";
            Assert.True(Program.ConnectToDatabase());
        }

        internal static object Scalar(FbDatabase database, string sql)
        {
            using (var reader = database.ExecuteLoad(sql))
            {
                reader.Read();
                return reader[0];
            }
        }
    }
}
