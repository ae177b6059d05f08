/*
 * Switches the Windows input language to the one for a culture name, with shortcuts for Persian
 * and English. Any exception, such as one from an unrecognised culture name, is swallowed.
 */
using System.Windows.Forms;
using System.Globalization;

namespace ARM
{
    public class SetLanguage
    {
        public static void Farsi()
        {
            LAN("fa-ir");
        }

        public static void English()
        {
            LAN("en");
        }

        public static void Set(string Language)
        {
            LAN(Language);
        }

        private static void LAN(string _lan = "fa-ir")
        {
            try
            {
                InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(new CultureInfo(_lan, false));
            }
            catch { }
        }
    }
}
