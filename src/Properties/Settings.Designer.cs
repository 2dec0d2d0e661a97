namespace CatalogManager.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string PublicCatalogBaseURL {
            get {
                return ((string)(this["PublicCatalogBaseURL"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("c:\\")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string CatalogFileBasePath {
            get {
                return ((string)(this["CatalogFileBasePath"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public int PageSize {
            get {
                return ((int)(this["PageSize"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("HTTP_CLIENT_IP")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string ProxyVariables {
            get {
                return ((string)(this["ProxyVariables"]));
            }
        }
    }
}
