namespace FlacDrop.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.4.0.0")]
    internal sealed partial class Program : global::System.Configuration.ApplicationSettingsBase {

        private static Program defaultInstance = ((Program)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Program())));
        
        public static Program Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FlacVersion {
            get {
                return ((string)(this["FlacVersion"]));
            }
            set {
                this["FlacVersion"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Status {
            get {
                return ((int)(this["Status"]));
            }
            set {
                this["Status"] = value;
            }
        }
    }
}
