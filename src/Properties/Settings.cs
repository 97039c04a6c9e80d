/*
 * Keeps per-user screenshot and video paths and a software-only rendering flag, and exposes the
 * read-only, application-scoped update XML address. Each value is stored in the settings base
 * class's indexer under a string key, so every key must match its property's name.
 */
using System.Configuration;

namespace PXSeriesManager.Properties
{
    /// <summary>
    /// The options that the Options dialog shows; Save() keeps them for the next start. The update
    /// XML's address comes from App.config.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one shared instance so that calls made through Default from
        /// several threads are serialized.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("")]
        public string ScreenShotDirPath
        {
            get { return (string)this["ScreenShotDirPath"]; }
            set { this["ScreenShotDirPath"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ScreenShotFileName
        {
            get { return (string)this["ScreenShotFileName"]; }
            set { this["ScreenShotFileName"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string VideoDirPath
        {
            get { return (string)this["VideoDirPath"]; }
            set { this["VideoDirPath"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SoftwareOnlyRenderMode
        {
            get { return (bool)this["SoftwareOnlyRenderMode"]; }
            set { this["SoftwareOnlyRenderMode"] = value; }
        }

        /// <summary>
        /// This setting is application-scoped, has no default here and has no setter, so its value
        /// can only come from the configuration file.
        /// </summary>
        [ApplicationScopedSetting]
        public string UpdateXmlLocation
        {
            get { return (string)this["UpdateXmlLocation"]; }
        }
    }
}
