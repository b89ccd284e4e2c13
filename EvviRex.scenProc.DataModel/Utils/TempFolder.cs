using System.Diagnostics;
using System.IO;

namespace EvviRex.Utils
{
    /// <summary>
    /// A temporary folder of this process's own, removed when the process is done with it.
    /// </summary>
    public static class TempFolder
    {
        public static string GetFolder()
        {
            return Path.Combine(Path.GetTempPath(), "scenProc_" + Process.GetCurrentProcess().Id);
        }

        /// <summary>
        /// A sub folder of the process's temporary folder, made when missing.
        /// </summary>
        public static string GetFolder(string subFolder)
        {
            var folder = Path.Combine(GetFolder(), subFolder);
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static void EnsureExists()
        {
            Directory.CreateDirectory(GetFolder());
        }

        public static void Remove()
        {
            DeleteFolder(GetFolder());
        }

        public static void Remove(string subFolder)
        {
            DeleteFolder(Path.Combine(GetFolder(), subFolder));
        }

        private static void DeleteFolder(string folder)
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }
    }
}
