using System;
using System.IO;

namespace EvviRex.Utils
{
    public static class DllSearchPath
    {
        /// <summary>
        /// Puts the program's folder on the native library search path (PATH on Windows, LD_LIBRARY_PATH
        /// elsewhere, where it reaches the tools the process starts; Mono itself also looks beside the program).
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
