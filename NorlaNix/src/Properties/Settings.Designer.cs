namespace NorlaNix.Properties {
    
    
    /// <summary>
    ///   The views' persistent user settings: the revision-set list's column widths.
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
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("48")]
        public double lvRevisionSetsActiveWidth {
            get {
                return ((double)(this["lvRevisionSetsActiveWidth"]));
            }
            set {
                this["lvRevisionSetsActiveWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("48")]
        public double lvRevisionSetsPageColorWidth {
            get {
                return ((double)(this["lvRevisionSetsPageColorWidth"]));
            }
            set {
                this["lvRevisionSetsPageColorWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public double lvRevisionSetsLabelWidth {
            get {
                return ((double)(this["lvRevisionSetsLabelWidth"]));
            }
            set {
                this["lvRevisionSetsLabelWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("48")]
        public double lvRevisionSetsMarkWidth {
            get {
                return ((double)(this["lvRevisionSetsMarkWidth"]));
            }
            set {
                this["lvRevisionSetsMarkWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public double lvRevisionSetsShowingWidth {
            get {
                return ((double)(this["lvRevisionSetsShowingWidth"]));
            }
            set {
                this["lvRevisionSetsShowingWidth"] = value;
            }
        }
    }
}
