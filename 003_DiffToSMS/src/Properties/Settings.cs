using System.Configuration;

namespace DiffToSMS.Properties
{
    /// <summary>
    /// User settings: ParamList keeps the last parameter list picked with Browse.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ParamList
        {
            get { return (string)this["ParamList"]; }
            set { this["ParamList"] = value; }
        }
    }
}
