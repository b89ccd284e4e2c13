using System.IO;

namespace EvviRex.Utils
{
    public static class FileLocked
    {
        /// <summary>
        /// True when the file cannot be opened for exclusive read and write, e.g. while another program holds it.
        /// </summary>
        public static bool IsFileLocked(string file)
        {
            try
            {
                using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    return false;
                }
            }
            catch (IOException)
            {
                return true;
            }
            catch (System.UnauthorizedAccessException)
            {
                return true;
            }
        }
    }
}
