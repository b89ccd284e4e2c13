namespace EvviRex.scenProcBatchRunner
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class scenProcBatchRunnerSettings : global::System.Configuration.ApplicationSettingsBase
    {
        private static scenProcBatchRunnerSettings defaultInstance = ((scenProcBatchRunnerSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new scenProcBatchRunnerSettings())));

        public static scenProcBatchRunnerSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8000")]
        public int PublishPort
        {
            get
            {
                return ((int)(this["PublishPort"]));
            }
            set
            {
                this["PublishPort"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8001")]
        public int SubscribePort
        {
            get
            {
                return ((int)(this["SubscribePort"]));
            }
            set
            {
                this["SubscribePort"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoSaveLogs
        {
            get
            {
                return ((bool)(this["AutoSaveLogs"]));
            }
            set
            {
                this["AutoSaveLogs"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LogFileFolder
        {
            get
            {
                return ((string)(this["LogFileFolder"]));
            }
            set
            {
                this["LogFileFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoRequeueFailed
        {
            get
            {
                return ((bool)(this["AutoRequeueFailed"]));
            }
            set
            {
                this["AutoRequeueFailed"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int RequeueCount
        {
            get
            {
                return ((int)(this["RequeueCount"]));
            }
            set
            {
                this["RequeueCount"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        public int MaxJobTime
        {
            get
            {
                return ((int)(this["MaxJobTime"]));
            }
            set
            {
                this["MaxJobTime"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastQueueFile
        {
            get
            {
                return ((string)(this["LastQueueFile"]));
            }
            set
            {
                this["LastQueueFile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EmailAddress
        {
            get
            {
                return ((string)(this["EmailAddress"]));
            }
            set
            {
                this["EmailAddress"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SMTPServer
        {
            get
            {
                return ((string)(this["SMTPServer"]));
            }
            set
            {
                this["SMTPServer"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SMTPUser
        {
            get
            {
                return ((string)(this["SMTPUser"]));
            }
            set
            {
                this["SMTPUser"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SMTPPassword
        {
            get
            {
                return ((string)(this["SMTPPassword"]));
            }
            set
            {
                this["SMTPPassword"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EmailNotifications
        {
            get
            {
                return ((bool)(this["EmailNotifications"]));
            }
            set
            {
                this["EmailNotifications"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int NotificationInterval
        {
            get
            {
                return ((int)(this["NotificationInterval"]));
            }
            set
            {
                this["NotificationInterval"] = value;
            }
        }
    }
}
