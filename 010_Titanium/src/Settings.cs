using System.Configuration;

namespace Titanium
{
    /// <summary>
    /// The program's settings, kept per user by Save(): the program sets Sistema and
    /// CodigoSoftware at start, and the login keeps the database name and address it connected to.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Sistema
        {
            get { return (string)this["Sistema"]; }
            set { this["Sistema"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public short CodigoSoftware
        {
            get { return (short)this["CodigoSoftware"]; }
            set { this["CodigoSoftware"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string nomeBanco
        {
            get { return (string)this["nomeBanco"]; }
            set { this["nomeBanco"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("localhost")]
        public string enderecoBanco
        {
            get { return (string)this["enderecoBanco"]; }
            set { this["enderecoBanco"] = value; }
        }
    }
}
