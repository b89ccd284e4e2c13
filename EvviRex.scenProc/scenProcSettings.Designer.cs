namespace EvviRex.scenProc
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class scenProcSettings : global::System.Configuration.ApplicationSettingsBase
    {
        private static scenProcSettings defaultInstance = ((scenProcSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new scenProcSettings())));

        public static scenProcSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CheckForUpdateAtStartUp
        {
            get
            {
                return ((bool)(this["CheckForUpdateAtStartUp"]));
            }
            set
            {
                this["CheckForUpdateAtStartUp"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CheckForUpdateUnstable
        {
            get
            {
                return ((bool)(this["CheckForUpdateUnstable"]));
            }
            set
            {
                this["CheckForUpdateUnstable"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FS2004_AutoComplete
        {
            get
            {
                return ((bool)(this["FS2004_AutoComplete"]));
            }
            set
            {
                this["FS2004_AutoComplete"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FSX_AutoComplete
        {
            get
            {
                return ((bool)(this["FSX_AutoComplete"]));
            }
            set
            {
                this["FSX_AutoComplete"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool P3Dv1_AutoComplete
        {
            get
            {
                return ((bool)(this["P3Dv1_AutoComplete"]));
            }
            set
            {
                this["P3Dv1_AutoComplete"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool P3Dv2_AutoComplete
        {
            get
            {
                return ((bool)(this["P3Dv2_AutoComplete"]));
            }
            set
            {
                this["P3Dv2_AutoComplete"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool P3Dv3_AutoComplete
        {
            get
            {
                return ((bool)(this["P3Dv3_AutoComplete"]));
            }
            set
            {
                this["P3Dv3_AutoComplete"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool P3Dv4_AutoComplete
        {
            get
            {
                return ((bool)(this["P3Dv4_AutoComplete"]));
            }
            set
            {
                this["P3Dv4_AutoComplete"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool P3Dv5_AutoComplete
        {
            get
            {
                return ((bool)(this["P3Dv5_AutoComplete"]));
            }
            set
            {
                this["P3Dv5_AutoComplete"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool P3Dv6_AutoComplete
        {
            get
            {
                return ((bool)(this["P3Dv6_AutoComplete"]));
            }
            set
            {
                this["P3Dv6_AutoComplete"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CheckPathAtStartup
        {
            get
            {
                return ((bool)(this["CheckPathAtStartup"]));
            }
            set
            {
                this["CheckPathAtStartup"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection RecentFiles
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["RecentFiles"]));
            }
            set
            {
                this["RecentFiles"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("579")]
        public int SplitStepsPosition
        {
            get
            {
                return ((int)(this["SplitStepsPosition"]));
            }
            set
            {
                this["SplitStepsPosition"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("325")]
        public int SplitImagesPosition
        {
            get
            {
                return ((int)(this["SplitImagesPosition"]));
            }
            set
            {
                this["SplitImagesPosition"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("396")]
        public int SplitPropertiesPosition
        {
            get
            {
                return ((int)(this["SplitPropertiesPosition"]));
            }
            set
            {
                this["SplitPropertiesPosition"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("543")]
        public int SplitSampleImagesPosition
        {
            get
            {
                return ((int)(this["SplitSampleImagesPosition"]));
            }
            set
            {
                this["SplitSampleImagesPosition"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection TfeRecentFiles
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["TfeRecentFiles"]));
            }
            set
            {
                this["TfeRecentFiles"] = value;
            }
        }
    }
}
