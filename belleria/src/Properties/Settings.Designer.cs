namespace belleria.Properties {
    
    
    /// <summary>
    ///   The program's persistent user settings.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        ///   The recent files, newest first.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" />")]
        public global::System.Collections.Specialized.StringCollection RecentFiles {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["RecentFiles"]));
            }
            set {
                this["RecentFiles"] = value;
            }
        }
        
        /// <summary>
        ///   The scripts open when the program last ended.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" />")]
        public global::System.Collections.Specialized.StringCollection LastOpenFiles {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["LastOpenFiles"]));
            }
            set {
                this["LastOpenFiles"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LaunchWithLastOpenFiles {
            get {
                return ((bool)(this["LaunchWithLastOpenFiles"]));
            }
            set {
                this["LaunchWithLastOpenFiles"] = value;
            }
        }
        
        /// <summary>
        ///   Whether the consent dialog was answered; it shows at the start until it is.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ConsentAnswered {
            get {
                return ((bool)(this["ConsentAnswered"]));
            }
            set {
                this["ConsentAnswered"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ConsentAccepted {
            get {
                return ((bool)(this["ConsentAccepted"]));
            }
            set {
                this["ConsentAccepted"] = value;
            }
        }
        
        /// <summary>
        ///   Web addresses the program opens; they point at this machine.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/terms")]
        public string TermsOfServiceUrl {
            get {
                return ((string)(this["TermsOfServiceUrl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/privacy")]
        public string PrivacyPolicyUrl {
            get {
                return ((string)(this["PrivacyPolicyUrl"]));
            }
        }
        
        /// <summary>
        ///   The address under which What's New's learn-more pages stand.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/help/")]
        public string LearnMoreUrl {
            get {
                return ((string)(this["LearnMoreUrl"]));
            }
        }
        
        /// <summary>
        ///   The questionnaire's answers: theme, script format, feedback choice and starting option.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PersonaTheme {
            get {
                return ((string)(this["PersonaTheme"]));
            }
            set {
                this["PersonaTheme"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PersonaFormat {
            get {
                return ((string)(this["PersonaFormat"]));
            }
            set {
                this["PersonaFormat"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FeedbackOptIn {
            get {
                return ((bool)(this["FeedbackOptIn"]));
            }
            set {
                this["FeedbackOptIn"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PersonaStart {
            get {
                return ((string)(this["PersonaStart"]));
            }
            set {
                this["PersonaStart"] = value;
            }
        }
        
        /// <summary>
        ///   The address the launch window's Resources button opens.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/resources")]
        public string ResourcesUrl {
            get {
                return ((string)(this["ResourcesUrl"]));
            }
        }
        
        /// <summary>
        ///   Minutes without typing after which writing time stops counting.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int InactivityThresholdMinutes {
            get {
                return ((int)(this["InactivityThresholdMinutes"]));
            }
            set {
                this["InactivityThresholdMinutes"] = value;
            }
        }
        
        /// <summary>
        ///   Whether the productivity splash page was shown; it shows the first time only.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ProductivitySplashShown {
            get {
                return ((bool)(this["ProductivitySplashShown"]));
            }
            set {
                this["ProductivitySplashShown"] = value;
            }
        }
    }
}
