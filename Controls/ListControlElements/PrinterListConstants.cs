/*
 * Colors, a font size and the printer icon size used to draw the printer list, read once when the
 * class is first used.
 */
using System.Drawing;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Controls.ListControlElements
{
    internal static class PrinterListConstants
    {
        public const int EmptyFontSize = 36;

        /// <summary>
        /// The icon size is taken from a bitmap resource, so first use of this class loads that
        /// image, and the row layout follows its pixel size.
        /// </summary>
        public static readonly Size PrinterIconSize = Resources.LM_3000PRO.Size;
        public static readonly Color ItemPrimaryFillColor = ThemeColor.White1;
        public static readonly Color ItemPrimaryLineColor = ThemeColor.Gray3;
        public static readonly Color ItemSelectedFillColor = ThemeColor.Highlight2;
        public static readonly Color ItemSelectedLineColor = ThemeColor.Highlight1;
        public static readonly Color PrinterNameTextColor = ThemeColor.Black1;
        public static readonly Color PrinterStatusTextColor = ThemeColor.Highlight1;
        public static readonly Color EmptyTextBackColor = ThemeColor.Gray3;
        public static readonly Color EmptyTextForeColor = ThemeColor.Gray2;
    }
}
