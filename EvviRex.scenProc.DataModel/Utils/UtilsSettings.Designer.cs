namespace EvviRex.Utils
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class UtilsSettings : global::System.Configuration.ApplicationSettingsBase
    {
        private static UtilsSettings defaultInstance = ((UtilsSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new UtilsSettings())));

        public static UtilsSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string LocalIPAddress
        {
            get
            {
                return (string)(this["LocalIPAddress"]);
            }
            set
            {
                this["LocalIPAddress"] = value;
            }
        }
    }
}
