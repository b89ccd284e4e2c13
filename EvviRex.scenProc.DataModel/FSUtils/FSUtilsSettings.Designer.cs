namespace EvviRex.FSUtils
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class FSUtilsSettings : global::System.Configuration.ApplicationSettingsBase
    {
        private static FSUtilsSettings defaultInstance = ((FSUtilsSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new FSUtilsSettings())));

        public static FSUtilsSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("P3Dv4")]
        public FsVersion PreferredFSVersion
        {
            get
            {
                return (FsVersion)(this["PreferredFSVersion"]);
            }
            set
            {
                this["PreferredFSVersion"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FSPath
        {
            get
            {
                return (string)(this["FSPath"]);
            }
            set
            {
                this["FSPath"] = value;
            }
        }
    }
}
