// Replacement for the outside SolveIT2 library's Error, written from its callers in this program.
using System;
using System.IO;

namespace SolveIT2.Utilities
{
    public static class Error
    {
        /// <summary>
        /// Appends the message, time stamped, to ProgramName.log in the user's local data folder.
        /// </summary>
        public static void Log(string message)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, RegistrySettings.ProgramName + ".log"),
                DateTime.Now.ToString("s") + " " + message + Environment.NewLine);
        }
    }
}
