// Replacement for the outside SolveIT2 library's Version, written from its callers in this program.
using System;
using System.IO;
using System.Reflection;

namespace SolveIT2.Utilities
{
    public static class Version
    {
        /// <summary>
        /// The build date: the last write time of the program's own file.
        /// </summary>
        public static DateTime GetDateCompiled()
        {
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
            return File.GetLastWriteTime(assembly.Location);
        }
    }
}
