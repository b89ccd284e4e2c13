namespace EvviRex.Utils
{
    /// <summary>
    /// Gives the programs access to this library's settings.
    /// </summary>
    public class UtilsSettingsWrapper
    {
        public string LocalIPAddress
        {
            get { return UtilsSettings.Default.LocalIPAddress; }
            set { UtilsSettings.Default.LocalIPAddress = value; }
        }

        public static void Save()
        {
            UtilsSettings.Default.Save();
        }
    }
}
