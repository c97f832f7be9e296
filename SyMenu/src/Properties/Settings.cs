namespace SyMenu.Properties {
    
    /// <summary>
    /// Addresses of the maker's services, read from the applicationSettings section of
    /// SyMenu.exe.config (group SyMenu.Properties.Settings); without an entry the maker's own address
    /// is used. Pointing them at the stand-ins of stubs/ is done there.
    /// </summary>
    internal sealed partial class Settings {
        
        /// <summary>
        /// The SOAP update service (CheckVersion, GetUpdater, GetNewVersion).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute(global::SyMenu.Libraries.Helpers.ConfigurationHelper.UrlWebSite + "/WebServiceSyMenu.asmx")]
        public string SyMenu_WebServiceSyMenu_SyMenu {
            get {
                return ((string)(this["SyMenu_WebServiceSyMenu_SyMenu"]));
            }
        }
        
        /// <summary>
        /// The web API of the app suites: sign-in, suite definitions, packages.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(global::SyMenu.Libraries.Helpers.ConfigurationHelper.UrlWebSiteAPI)]
        public string SyMenuWebAPIUrl {
            get {
                return ((string)(this["SyMenuWebAPIUrl"]));
            }
        }
    }
}
