using System.Configuration;
using System.Drawing;

namespace ARM.Properties
{
    /// <summary>
    /// User settings: CDA, the folder that holds the audio, and Font, the notepad's font.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        // One Font object for every instance: FormNotPad sets the font again whenever it changes,
        // and Mono's RichTextBox compares fonts by reference, so a new object each time would
        // never settle.
        private static Font font;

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
            get { return font ?? (font = (Font)this["Font"]); }
            set { this["Font"] = font = value; }
        }
    }
}
