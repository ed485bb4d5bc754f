/*
 * Keeps one synchronized, process-wide settings object, handed out by Default, whose Lang string
 * is stored per user and reads "D" until a saved value exists; nothing is written until Save is
 * called on it.
 */
namespace P34.Properties
{
    /// <summary>
    /// Benutzereinstellungen: die gewählte Sprache, beim nächsten Start wieder gelesen.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("D")]
        public string Lang
        {
            get { return (string)this["Lang"]; }
            set { this["Lang"] = value; }
        }
    }
}
