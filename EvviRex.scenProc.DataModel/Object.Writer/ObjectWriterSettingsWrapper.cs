using EvviRex.FSUtils;

namespace EvviRex.Object.Writer
{
    /// <summary>
    /// Gives the programs access to the object writer's settings: the simulator SDK folder whose tools compile the objects.
    /// </summary>
    public class ObjectWriterSettingsWrapper
    {
        public string SDKPath
        {
            get { return ObjectWriterSettings.Default.SDKPath; }
            set { ObjectWriterSettings.Default.SDKPath = value; }
        }

        /// <summary>
        /// Fills an empty SDK folder with the preferred simulator version's default SDK folder, when that exists.
        /// </summary>
        public void AutoDetectSettings()
        {
            if (string.IsNullOrEmpty(SDKPath))
                SDKPath = FSUtilsSettingsWrapper.FindFolder(new FSUtilsSettingsWrapper().PreferredFSVersion, true) ?? "";
        }

        public static void Save()
        {
            ObjectWriterSettings.Default.Save();
        }
    }
}
