using System;
using System.IO;
using System.Linq;

namespace EvviRex.FSUtils
{
    /// <summary>
    /// Gives the programs access to the flight simulator settings: the preferred version and its install folder.
    /// </summary>
    public class FSUtilsSettingsWrapper
    {
        public FsVersion PreferredFSVersion
        {
            get { return FSUtilsSettings.Default.PreferredFSVersion; }
            set { FSUtilsSettings.Default.PreferredFSVersion = value; }
        }

        public string FSPath
        {
            get { return FSUtilsSettings.Default.FSPath; }
            set { FSUtilsSettings.Default.FSPath = value; }
        }

        /// <summary>
        /// Fills an empty simulator folder with the preferred version's default install folder, when that exists.
        /// </summary>
        public void AutoDetectSettings()
        {
            if (string.IsNullOrEmpty(FSPath))
                FSPath = FindFolder(PreferredFSVersion, false) ?? "";
        }

        /// <summary>
        /// The default install folder of a simulator version or of its SDK, or null when it is not installed.
        /// </summary>
        internal static string FindFolder(FsVersion version, bool sdk)
        {
            var microsoft = version <= FsVersion.FSX;
            var programs = Environment.GetFolderPath(microsoft ? Environment.SpecialFolder.ProgramFilesX86 : Environment.SpecialFolder.ProgramFiles);
            var vendor = Path.Combine(programs, microsoft ? "Microsoft Games" : "Lockheed Martin");
            string name;
            if (version == FsVersion.FS2004)
                name = sdk ? null : "Flight Simulator 9";
            else if (version == FsVersion.FSX)
                name = "Microsoft Flight Simulator X" + (sdk ? " SDK" : "");
            else
                name = "Prepar3D v" + version.ToString().Substring(4) + (sdk ? " SDK*" : "");
            if (string.IsNullOrEmpty(programs) || name == null || !Directory.Exists(vendor))
                return null;
            return Directory.GetDirectories(vendor, name).FirstOrDefault();
        }

        public static void Save()
        {
            FSUtilsSettings.Default.Save();
        }
    }
}
