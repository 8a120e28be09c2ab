/*
 * Static grid look and platform flag shared by the grid classes: colors for cells, selected cells,
 * read-only cells, NG (error) cells and headers, taken from ThemeColor, plus grid line width,
 * border padding and whether the runtime is Mono. DataGridViewComboBoxCellEx and DataGridViewCore
 * branch on HasEditingPanel; the rest are plain values read where cells and headers are painted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Controls.DataGridViewHelper
{
    public class DataGridViewConstants
    {
        /// <summary>
        /// The private constructor keeps the class from being instantiated; only its static fields
        /// are used.
        /// </summary>
        private DataGridViewConstants()
        {
        }

        /// <summary>
        /// Mono's DataGridView has no editing panel: it places the editing control straight on the grid.
        /// False marks Mono's grid, whose key handling differs too (see DataGridViewCore).
        /// </summary>
        public static readonly bool HasEditingPanel = Type.GetType("Mono.Runtime") == null;

        public static readonly int RowHeaderPaddingRight = 0;

        public static readonly int SelectedCellGridLineWidth = 2;

        /// <summary>
        /// Derived from the line width: with SelectedCellGridLineWidth at 2 this is Padding(1) on
        /// all four sides, and it follows the width if that changes.
        /// </summary>
        public static readonly Padding SelectedCellBorderPadding = new(SelectedCellGridLineWidth - 1);

        public static readonly Color CellBackColor = ThemeColor.White1;

        public static readonly Color CellForeColor = ThemeColor.Black1;

        public static readonly Color SelectedCellBackColor = ThemeColor.Highlight2;

        /// <summary>
        /// Static initializers run in text order, so a field that copies another, like this one,
        /// must stay below the field it copies or it would get Color.Empty.
        /// </summary>
        public static readonly Color SelectedCellForeColor = DataGridViewConstants.CellForeColor;

        public static readonly Color ReadOnlyCellBackColor = ThemeColor.Gray2;

        public static readonly Color ReadOnlyCellForeColor = DataGridViewConstants.CellForeColor;

        public static readonly Color CellBackColorNG = ThemeColor.Caution2;

        public static readonly Color CellForeColorNG = DataGridViewConstants.CellForeColor;

        public static readonly Color SelectedCellBackColorNG = ThemeColor.White1;

        public static readonly Color SelectedCellForeColorNG = DataGridViewConstants.CellForeColor;

        public static readonly Color CellGridColor = ThemeColor.Gray3;

        public static readonly Color SelectedCellGridColor = ThemeColor.Highlight1;

        public static readonly Color HeaderBackColor = ThemeColor.Gray4;

        public static readonly Color HeaderForeColor = DataGridViewConstants.CellForeColor;

        public static readonly Color SelectedHeaderBackColor = ThemeColor.Highlight1;

        public static readonly Color SelectedHeaderForeColor = ThemeColor.White1;

        public static readonly Color HeaderBackColorNG = ThemeColor.Caution1;

        public static readonly Color HeaderForeColorNG = ThemeColor.White1;

        /// <summary>
        /// Selected and unselected NG headers share one color pair, so selecting an error header
        /// does not change its look.
        /// </summary>
        public static readonly Color SelectedHeaderBackColorNG = DataGridViewConstants.HeaderBackColorNG;

        public static readonly Color SelectedHeaderForeColorNG = DataGridViewConstants.HeaderForeColorNG;
    }
}
