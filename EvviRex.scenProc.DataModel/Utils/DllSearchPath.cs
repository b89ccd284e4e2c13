using System;
using System.IO;

namespace EvviRex.Utils
{
    public static class DllSearchPath
    {
        /// <summary>
        /// Lets the process, and the tools it starts, find the native libraries that sit beside the program.
        /// </summary>
        public static void SetDLLSearchPath()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            var variable = Path.DirectorySeparatorChar == '\\' ? "PATH" : "LD_LIBRARY_PATH";
            var current = Environment.GetEnvironmentVariable(variable);
            if (string.IsNullOrEmpty(current))
                Environment.SetEnvironmentVariable(variable, folder);
            else if (!current.Contains(folder))
                Environment.SetEnvironmentVariable(variable, folder + Path.PathSeparator + current);
        }
    }
}
