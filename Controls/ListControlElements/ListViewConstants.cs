/*
 * Shared theme colors and layout options for list view headers and items.
 */
using System.Drawing;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Controls.ListControlElements
{
    internal static class ListViewConstants
    {
        /// <summary>
        /// These are static readonly rather than const because C# cannot declare a Color struct as
        /// const; they are read from ThemeColor when the class is first used.
        /// </summary>
        public static readonly Color HeaderGridColor = ThemeColor.Gray1;
        public static readonly Color HeaderBackColor = ThemeColor.Gray1;
        public static readonly Color HeaderForeColor = ThemeColor.White1;
        public static readonly Color SelectedItemBackColor = ThemeColor.Highlight2;
        public static readonly Color SelectedItemTextColor = ThemeColor.Gray1;
        public static readonly Color SelectedItemBorderColor = ThemeColor.Highlight1;
        public static readonly Color DisabledItemBackColor = ThemeColor.Gray3;
        public static readonly Color ItemBackColor = ThemeColor.White1;
        public static readonly Color ItemTextColor = ThemeColor.Gray1;
        public static readonly Color ItemGridColor = ThemeColor.Gray3;

        /// <summary>
        /// Being const, these values are copied into calling code at compile time, so changing one
        /// needs every user rebuilt.
        /// </summary>
        public const bool HeaderWordWrap = true;
        public const int HeaderMinimumHeight = -1;
        public const int HeaderMaximumHeight = -1;
        public const int MinimumColumnWidth = -1;
        public const int MaximumColumnWidth = -1;
    }
}
