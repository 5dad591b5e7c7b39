/*
 * Exposes the program's application-scoped settings through one shared instance: a connection
 * string and a Start flag that defaults to true. The connection string first looks in the
 * configuration file's connection strings and falls back to the setting's stored value. Neither
 * property has a setter.
 */
namespace ProgramLojalnosciowy3.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the class is first used. Synchronized returns a thread-safe wrapper,
        /// so Default can be read from any thread.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=127.0.0.1,14330;Initial Catalog=DEMO;Persist Security Info=True;User ID=sa;Password=sa")]
        public string elmeTiaConnectionString
        {
            get
            {
                // Mono's settings provider does not read <connectionStrings>, so the entry that
                // Frm_Start2 writes there is looked up first.
                global::System.Configuration.ConnectionStringSettings zmCiag = global::System.Configuration.ConfigurationManager.ConnectionStrings["ProgramLojalnosciowy3.Properties.Settings.elmeTiaConnectionString"];
                // A missing entry gives null, so the setting's own value, or its default, is
                // returned instead.
                return zmCiag != null ? zmCiag.ConnectionString : ((string)(this["elmeTiaConnectionString"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Start
        {
            get { return ((bool)(this["Start"])); }
        }
    }
}
