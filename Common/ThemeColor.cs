/*
 * Defines the application's fixed palette as public static Color fields built from hex strings.
 * The TypeConverter attribute lets a field name be turned into the matching color, because
 * ThemeColorConverter looks these fields up by name.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Max.LetatwinPro.Common
{
    [TypeConverter(typeof(ThemeColorConverter))]
    public static class ThemeColor
    {
        #region const colors

        public static readonly Color Black1 = ColorTranslator.FromHtml("#333333");
        public static readonly Color Black2 = ColorTranslator.FromHtml("#707070");

        public static readonly Color Gray1 = ColorTranslator.FromHtml("#5D5D5D");
        public static readonly Color Gray2 = ColorTranslator.FromHtml("#959696");
        public static readonly Color Gray3 = ColorTranslator.FromHtml("#D9DBDB");
        public static readonly Color Gray4 = ColorTranslator.FromHtml("#F6F7F7");

        public static readonly Color White1 = ColorTranslator.FromHtml("#FFFFFF");

        public static readonly Color Highlight1 = ColorTranslator.FromHtml("#0791A7");
        public static readonly Color Highlight2 = ColorTranslator.FromHtml("#CBEAEE");

        public static readonly Color Caution1 = ColorTranslator.FromHtml("#DF971B");
        public static readonly Color Caution2 = ColorTranslator.FromHtml("#F8E8CE");

        public static readonly Color FocusHighlight1 = ColorTranslator.FromHtml("#0078D7");
        public static readonly Color FocusHighlight2 = ColorTranslator.FromHtml("#B3D7F3");
        #endregion

        #region method
        /// <summary>
        /// Blends color over white at the given opacity, with alpha clamped to 0..1. For example,
        /// black at 0.5 gives 255 × 0.5 = 127.5, which is truncated to 127 for each channel. The
        /// result is always fully opaque.
        /// </summary>
        private static Color GetTransparentColor(Color color, double alpha)
        {
            var backColor = Color.White;
            alpha = Math.Max(0, Math.Min(alpha, 1));

            var r = (int)(color.R * alpha + backColor.R * (1 - alpha));
            var g = (int)(color.G * alpha + backColor.G * (1 - alpha));
            var b = (int)(color.B * alpha + backColor.B * (1 - alpha));

            return Color.FromArgb(r, g, b);
        }
        #endregion
    }
}
