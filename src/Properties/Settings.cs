using System.Configuration;
using System.Drawing;

namespace ARM.Properties
{
    /// <summary>
    /// User settings: CDA, the folder that holds the audio, and Font, the notepad's font.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string CDA
        {
            get { return (string)this["CDA"]; }
            set { this["CDA"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Tahoma, 12pt")]
        public Font Font
        {
            get { return (Font)this["Font"]; }
            set { this["Font"] = value; }
        }
    }
}
