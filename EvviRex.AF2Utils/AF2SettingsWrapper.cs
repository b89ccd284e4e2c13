namespace EvviRex.AF2Utils
{
    /// <summary>
    /// Gives the programs access to this library's settings.
    /// </summary>
    public class AF2SettingsWrapper
    {
        public string AF2Path
        {
            get { return AF2Settings.Default.AF2Path; }
            set { AF2Settings.Default.AF2Path = value; }
        }

        public static void Save()
        {
            AF2Settings.Default.Save();
        }
    }
}
