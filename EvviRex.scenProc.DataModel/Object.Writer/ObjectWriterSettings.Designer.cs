namespace EvviRex.Object.Writer
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class ObjectWriterSettings : global::System.Configuration.ApplicationSettingsBase
    {
        private static ObjectWriterSettings defaultInstance = ((ObjectWriterSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ObjectWriterSettings())));

        public static ObjectWriterSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SDKPath
        {
            get
            {
                return (string)(this["SDKPath"]);
            }
            set
            {
                this["SDKPath"] = value;
            }
        }
    }
}
