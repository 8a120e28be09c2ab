/*
 * Holds the fixed colors and thumb shrink amounts that TrackBarEx and TrackBarWrapper use when
 * drawing. The thumb gets a line and fill color for each of four states: primary, selected,
 * hot-lit and disabled. GetCurrentThumbColor picks one of these pairs. All values are static, and
 * the private constructor keeps the class from being created, so it serves only as a named lookup
 * of theme colors.
 */
using Max.LetatwinPro.Common;
using System.Drawing;

namespace Max.LetatwinPro.Controls.TrackBarControlElements
{
    class TrackBarConstants
    {
        public static readonly Color ControlBackColor = ThemeColor.Gray4;

        public static readonly Color ChannelActivateColor = ThemeColor.Highlight1;
        public static readonly Color ChannelInactiveColor = ThemeColor.Gray3;

        public static readonly Color ThumbPrimaryLineColor = ThemeColor.Gray2;
        public static readonly Color ThumbPrimaryFillColor = ThemeColor.White1;

        public static readonly Color ThumbSelectedLineColor = ThemeColor.Highlight1;
        public static readonly Color ThumbSelectedFillColor = ThemeColor.White1;

        public static readonly Color ThumbHotlightLineColor = ThemeColor.Highlight1;
        public static readonly Color ThumbHotlightFillColor = ThemeColor.Highlight2;

        /// <summary>
        /// The disabled thumb keeps the primary outline color, so only its fill turns grey.
        /// </summary>
        public static readonly Color ThumbDisabledLineColor = ThumbPrimaryLineColor;
        public static readonly Color ThumbDisabledFillColor = ThemeColor.Gray3;

        public static readonly Color TickPrimaryColor = ThemeColor.Gray1;
        public static readonly Color TickDisabledColor = ThemeColor.Gray2;

        /// <summary>
        /// Starting values of the shrink fields in TrackBarEx.
        /// </summary>
        public const int ThumbShrinkDeltaX = 1;
        public const int ThumbShrinkDeltaY = 1;

        /// <summary>
        /// No instances are needed because every member is static.
        /// </summary>
        private TrackBarConstants() { }
    }
}
