/*
 * Gives typed access to the application's one setting, the address of its web service, through a
 * single shared instance.
 */
namespace ChequePrinting.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance for use from several threads; Default returns this one
        /// object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/ServiceRegistration.asmx")]
        public string VeldaRa_WbSrvcVeldaRa_ServiceCheckMan {
            get {
                // Read from configuration by key; being application-scoped it has no setter, and
                // the attribute's default applies when the configuration file gives none.
                return ((string)(this["VeldaRa_WbSrvcVeldaRa_ServiceCheckMan"]));
            }
        }
    }
}
