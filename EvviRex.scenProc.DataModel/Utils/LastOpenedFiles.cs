/*
 * Keeps a most-recent-first list of full paths in a settings string collection, capped at ten
 * entries.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;

namespace EvviRex.Utils
{
    /// <summary>
    /// A recent-file list kept in a settings StringCollection, the most recent first, by full path.
    /// </summary>
    public static class LastOpenedFiles
    {
        private const int MaximumFiles = 10;

        public static StringCollection SetRecentlyUsedFile(string file, StringCollection list)
        {
            list = list ?? new StringCollection();
            // Full paths let a relative and an absolute name for one file match. Removing and then
            // inserting moves an existing entry to the front instead of duplicating it.
            file = Path.GetFullPath(file);
            list.Remove(file);
            list.Insert(0, file);
            // With ten entries and a new file, the eleventh entry, the oldest, is dropped.
            while (list.Count > MaximumFiles)
            {
                list.RemoveAt(list.Count - 1);
            }
            return list;
        }

        public static List<string> GetRecentlyUsedFiles(StringCollection list)
        {
            return list == null ? new List<string>() : list.Cast<string>().ToList();
        }
    }
}
