namespace EvviRex.Utils
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class FormMemorySettings : global::System.Configuration.ApplicationSettingsBase
    {
        private static FormMemorySettings defaultInstance = ((FormMemorySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new FormMemorySettings())));

        public static FormMemorySettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection FormBounds
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["FormBounds"]));
            }
            set
            {
                this["FormBounds"] = value;
            }
        }
    }
}
