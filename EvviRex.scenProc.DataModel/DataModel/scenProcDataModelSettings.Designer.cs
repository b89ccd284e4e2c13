namespace EvviRex.scenProc.DataModel
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class scenProcDataModelSettings : global::System.Configuration.ApplicationSettingsBase
    {
        private static scenProcDataModelSettings defaultInstance = ((scenProcDataModelSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new scenProcDataModelSettings())));

        public static scenProcDataModelSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseExperimentalSteps
        {
            get
            {
                return (bool)(this["UseExperimentalSteps"]);
            }
            set
            {
                this["UseExperimentalSteps"] = value;
            }
        }
    }
}
