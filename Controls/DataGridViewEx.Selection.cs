using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.DataGridViewHelper;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// Column layout, clipboard keys, selection helpers and frame drawing of the grid.
    /// </summary>
    public partial class DataGridViewEx
    {
        #region 列と範囲

        /// <summary>
        /// 繰り返し回数の列
        /// </summary>
        private const int ColumnIndexRepeat = (int)Constants.RepeatColumnIndex;

        /// <summary>
        /// 区間長の列
        /// </summary>
        private const int ColumnIndexLength = (int)Constants.LengthColumnIndex;

        /// <summary>
        /// 180 度回転の列
        /// </summary>
        private const int ColumnIndexRotate180 = 8;

        /// <summary>
        /// Columns whose typed value is range-checked in CellValidating. This grid has no
        /// thickness or height column, and the length range is the single length column.
        /// </summary>
        private static class DataGridViewIndex
        {
            public const int Thickness = -1;
            public const int Height = -1;
            public const int Length = ColumnIndexLength;
            public const int Length2 = ColumnIndexLength;
        }

        /// <summary>
        /// Spin range of the length cells outside an edit, in the local unit: the smallest and the
        /// largest pitch of all media (end plate 1.0 mm, heat shrink tube 500.0 mm). While a cell
        /// is edited, its range is narrowed to the block's own limits.
        /// </summary>
        private static readonly decimal s_MinPichLengthUI = 1.0m * Constants.MediaLengthUnit;
        private static readonly decimal s_MaxPichLengthUI = 500.0m * Constants.MediaLengthUnit;

        /// <summary>
        /// クリップボードのデータ種別と独自形式名
        /// </summary>
        private static readonly Dictionary<ClipboardDataType, string> ClipboardKeyMap = new Dictionary<ClipboardDataType, string>
        {
            { ClipboardDataType.LineCells, ClipboardKey_LineCells },
            { ClipboardDataType.RepeatCells, ClipboardKey_RepeatCells },
            { ClipboardDataType.LengthCells, ClipboardKey_LengthCells },
            { ClipboardDataType.Rows, ClipboardKey_Rows },
            { ClipboardDataType.RowFormats, ClipboardKey_RowFormats },
            { ClipboardDataType.Info, ClipboardKey_Info },
        };

        private partial struct GridColumnCellRange
        {
            public GridColumnCellRange(int columnIndex, int rowIndexTop, int rowIndexEnd)
            {
                ColumnIndex = columnIndex;
                RowIndexTop = rowIndexTop;
                RowIndexEnd = rowIndexEnd;
            }

            public int ColumnIndex { get; set; }

            public int RowIndexTop { get; set; }

            public int RowIndexEnd { get; set; }
        }

        #endregion

        #region 選択状態

        /// <summary>
        /// 選択セルを囲む範囲とカレントセル
        /// </summary>
        private SelectionInfo GetCellsSelection()
        {
            Point current = dataGridView.CurrentCellAddress;
            DataGridViewSelectedCellCollection cells = dataGridView.SelectedCells;
            if (cells.Count == 0)
            {
                return new SelectionInfo(current.Y, current.Y, current.X, current.X, current.Y, current.X);
            }

            int minRow = int.MaxValue;
            int maxRow = int.MinValue;
            int minColumn = int.MaxValue;
            int maxColumn = int.MinValue;
            foreach (DataGridViewCell cell in cells)
            {
                minRow = Math.Min(minRow, cell.RowIndex);
                maxRow = Math.Max(maxRow, cell.RowIndex);
                minColumn = Math.Min(minColumn, cell.ColumnIndex);
                maxColumn = Math.Max(maxColumn, cell.ColumnIndex);
            }
            return new SelectionInfo(minRow, maxRow, minColumn, maxColumn, current.Y, current.X);
        }

        /// <summary>
        /// 現在の選択状態を取得する。
        /// 行選択では列が -1、列選択では行が -1、全選択ではすべてが -1 になる。
        /// </summary>
        public SelectionInfo GetSelectionInfo()
        {
            Point current = dataGridView.CurrentCellAddress;
            if (dataGridView.RowCount > 0 && dataGridView.AreAllCellsSelected(false))
            {
                return new SelectionInfo(-1, -1, -1, -1, current.Y, current.X);
            }
            if (dataGridView.SelectedRows.Count > 0)
            {
                var rows = dataGridView.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index);
                return new SelectionInfo(rows.Min(), rows.Max(), -1, -1, current.Y, current.X);
            }
            if (dataGridView.SelectedColumns.Count > 0)
            {
                var columns = dataGridView.SelectedColumns.Cast<DataGridViewColumn>().Select(c => c.Index);
                return new SelectionInfo(-1, -1, columns.Min(), columns.Max(), current.Y, current.X);
            }
            return GetCellsSelection();
        }

        /// <summary>
        /// 選択状態を復元する。範囲はグリッドの行・列数に収める。
        /// カレントセルが指定されていれば先に移動し、その後で選択する。
        /// </summary>
        public void SetSelectionInfo(SelectionInfo selectionInfo)
        {
            if (selectionInfo == null)
            {
                return;
            }
            int rowCount = dataGridView.RowCount;
            int columnCount = dataGridView.ColumnCount;
            if (rowCount == 0 || columnCount == 0)
            {
                return;
            }

            if (0 <= selectionInfo.RowIndex && selectionInfo.RowIndex < rowCount
             && 0 <= selectionInfo.ColIndex && selectionInfo.ColIndex < columnCount)
            {
                dataGridView.CurrentCell = dataGridView[selectionInfo.ColIndex, selectionInfo.RowIndex];
            }

            int minRow = Math.Max(selectionInfo.MinRowIndex, 0);
            int maxRow = Math.Min(selectionInfo.MaxRowIndex, rowCount - 1);
            int minColumn = Math.Max(selectionInfo.MinColumnIndex, 0);
            int maxColumn = Math.Min(selectionInfo.MaxColumnIndex, columnCount - 1);

            if (selectionInfo.IsSelectAll)
            {
                dataGridView.SelectAll();
            }
            else if (selectionInfo.IsSelectedRow)
            {
                // Whole rows can be selected only in the row header mode.
                if (dataGridView.SelectionMode != DataGridViewSelectionMode.RowHeaderSelect)
                {
                    dataGridView.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                }
                dataGridView.ClearSelection();
                for (int row = minRow; row <= maxRow; row++)
                {
                    dataGridView.Rows[row].Selected = true;
                }
            }
            else if (selectionInfo.IsSelectColumn)
            {
                // Whole columns can be selected only in the column header mode.
                if (dataGridView.SelectionMode != DataGridViewSelectionMode.ColumnHeaderSelect)
                {
                    dataGridView.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
                }
                dataGridView.ClearSelection();
                for (int column = minColumn; column <= maxColumn; column++)
                {
                    dataGridView.Columns[column].Selected = true;
                }
            }
            else
            {
                SelectGridColumnCells(minColumn, maxColumn, minRow, maxRow);
            }
        }

        /// <summary>
        /// Moves the current cell without changing the selection, and makes it the anchor of
        /// later Shift selections. -1 keeps the current cell's row or column.
        /// </summary>
        private void SetSelectionCurrent(int rowIndex, int columnIndex)
        {
            Point current = dataGridView.CurrentCellAddress;
            int row = (rowIndex < 0) ? current.Y : rowIndex;
            int column = (columnIndex < 0) ? current.X : columnIndex;
            if (row < 0 || column < 0 || (row == current.Y && column == current.X))
            {
                return;
            }

            // Setting CurrentCell would reset the selection to that cell, so the grid's own
            // SetCurrentCellAddressCore is called, as DataGridViewCore does on header clicks.
            dataGridView.GetType().InvokeMember(
                "SetCurrentCellAddressCore",
                BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.NonPublic,
                null, dataGridView, new object[] { column, row, true, false, false });
        }

        #endregion

        #region 枠描画

        /// <summary>
        /// セル枠を描画する。Normal は右端・下端のグリッド線、Select は各辺の内側に
        /// 選択枠の幅で描く。None の辺は描かない。
        /// </summary>
        private static void DrawCustomFrame(Graphics graphics, Rectangle bounds, Color gridColor, Color focusColor,
            CellFrameType topFrame, CellFrameType leftFrame, CellFrameType bottomFrame, CellFrameType rightFrame)
        {
            using (SolidBrush gridBrush = new SolidBrush(gridColor))
            {
                // The grid draws its lines on the right and bottom edge of each cell.
                if (topFrame == CellFrameType.Normal)
                {
                    graphics.FillRectangle(gridBrush, bounds.Left, bounds.Top, bounds.Width, 1);
                }
                if (leftFrame == CellFrameType.Normal)
                {
                    graphics.FillRectangle(gridBrush, bounds.Left, bounds.Top, 1, bounds.Height);
                }
                if (bottomFrame == CellFrameType.Normal)
                {
                    graphics.FillRectangle(gridBrush, bounds.Left, bounds.Bottom - 1, bounds.Width, 1);
                }
                if (rightFrame == CellFrameType.Normal)
                {
                    graphics.FillRectangle(gridBrush, bounds.Right - 1, bounds.Top, 1, bounds.Height);
                }
            }

            // The selection frame is drawn last, over the grid lines.
            int width = DataGridViewConstants.SelectedCellGridLineWidth;
            using (SolidBrush focusBrush = new SolidBrush(focusColor))
            {
                if (topFrame == CellFrameType.Select)
                {
                    graphics.FillRectangle(focusBrush, bounds.Left, bounds.Top, bounds.Width, width);
                }
                if (leftFrame == CellFrameType.Select)
                {
                    graphics.FillRectangle(focusBrush, bounds.Left, bounds.Top, width, bounds.Height);
                }
                if (bottomFrame == CellFrameType.Select)
                {
                    graphics.FillRectangle(focusBrush, bounds.Left, bounds.Bottom - width, bounds.Width, width);
                }
                if (rightFrame == CellFrameType.Select)
                {
                    graphics.FillRectangle(focusBrush, bounds.Right - width, bounds.Top, width, bounds.Height);
                }
            }
        }

        #endregion
    }
}
