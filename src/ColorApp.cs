/*
 * Exposes fixed colors as static properties; each read returns a Color, two built from custom RGB
 * values.
 */
using System.Drawing;

namespace ARM
{
    internal class ColorApp
    {
        public static Color ClrWordA => Color.Red;
        public static Color ClrWordB => Color.Blue;
        public static Color ClrTEXT => Color.Black;
        public static Color ClrHader => Color.Green;
        public static Color ClrPageNumber => Color.FromArgb(125, 30, 1);
        public static Color ClrBackGround => Color.FromArgb(195, 190, 135);
    }
}
