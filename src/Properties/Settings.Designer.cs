namespace Agilent.Dalvinor.Padb.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://loader-a.example/cgi-bin/org/of_apps/padbLoader/padbLoader.cgi")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Agilent_Dalvinor_Padb_PadbLoader_PadbLoaderSoapProxy {
            get {
                return ((string)(this["Agilent_Dalvinor_Padb_PadbLoader_PadbLoaderSoapProxy"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://loader-a.example/cgi-bin/org/of_apps/padbLoader/padbLoader.cgi")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Agilent_Dalvinor_Padb_AmcPadbLoader_PadbLoaderSoapProxy {
            get {
                return ((string)(this["Agilent_Dalvinor_Padb_AmcPadbLoader_PadbLoaderSoapProxy"]));
            }
        }
    }
}
