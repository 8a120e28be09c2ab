/*
 * Part of the DataGridViewEx control that clears the selected cells on the edit-clear command,
 * loads the current cell into the upper editor strip, and answers read-only and availability
 * questions about rows and cells. It also sets cell and header colors and paints row headers,
 * combo items, text cells and spin cells by hand. HandleEditClearCommand clears cells and then
 * calls SetupCurrentCellBinding. That method calls ClearCurrentCellBinding first, so the editor's
 * three event handlers are detached before they are attached again. Rows count as available up to
 * BlockList.UsedCount, read from m_BindingDocument, and the next row after those is the blank new
 * row. The layout mode and auto pitch checks read AppModel.CurrentDoc rather than the bound
 * document.
 */
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.DataGridViewHelper;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Controls.RichTextBox;
using Max.LetatwinPro.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// ワークテーブル編集コントロール
    /// </summary>
    public partial class DataGridViewEx : UserControl, IApplyResources
    {
        #region 操作処理

        /// <summary>
        /// 編集コマンド削除実行
        /// </summary>
        public virtual void HandleEditClearCommand()
        {
            // The command is logged before any check, so it is logged even when nothing is
            // cleared.
            Logger.Instance.Debug("DataGrid.Edit.Clear");

            // With no grid or no data source there is nothing to clear, and the command returns
            // without raising any event.
            if (dataGridView is null || dataGridView.DataSource is null) return; // チェック

            // Outside edit mode the selected cells are cleared directly. In edit mode only the
            // editing control's text is emptied, and the cell value is not touched here.
            if (!IsCurrentCellInEditMode)
            {
                // 読み取り専用のセルがあるので編集コントロール以外も対応する
                IsCurrentCellInEditMode = true;
                // The edit-mode flag stays raised only for this call. The returned list is read as
                // row indices: its smallest entry becomes the start row, and its length becomes
                // the row count.
                IList<int> changedRows = ClearSelectedCellValues();
                // Lowering the flag again lets the next clear command take the direct path instead
                // of the editing-control path.
                IsCurrentCellInEditMode = false;

                // An empty list means no value changed, so the editor is not reloaded and
                // RowsChanged is not raised.
                if (changedRows.Count > 0)
                {
                    // The editor box is reloaded from the cleared block, as EndPlate does, so it
                    // doesn't keep the old text and write it back on the next key.
                    SetupCurrentCellBinding();

                    // Example: changed rows 3, 4 and 7 give startRow 3 and rowCount 3, so the
                    // event reports three rows starting at row 3.
                    int startRow = changedRows.Min();
                    int rowCount = changedRows.Count();
                    // The null-conditional call does nothing when no handler is attached.
                    RowsChanged?.Invoke(this, new DataGridViewExRowsChangedEventArgs(startRow, rowCount, false));
                }
            }
            else
            {
                // Clearing the rich text box in place empties only the editor's text.
                if (dataGridView.EditingControl is RichTextBoxEx richTextBox)
                {
                    richTextBox.Clear();
                }
                else if (dataGridView.EditingControl is NumericUpDownEx)
                {
                    // The cast is safe after the type test. If UpDownEdit is null nothing is
                    // cleared, and any other editor type falls through with no action.
                    NumericUpDownEx upDown = (NumericUpDownEx)dataGridView.EditingControl;
                    upDown.UpDownEdit?.Clear();
                }
            }
        }
        #endregion // 操作処理

        #region 共通処理 - バインド

        /// <summary>
        /// カレントセルに文字列バインド
        /// </summary>
        private void SetupCurrentCellBinding()
        {
            // Detaching first matters because the handlers are added again below. Without it each
            // rebind would add another copy, and one edit would run the handlers several times.
            ClearCurrentCellBinding();

            // CurrentCellAddress holds the column in X and the row in Y. Both are -1 when there is
            // no current cell.
            Point pos = dataGridView.CurrentCellAddress;
            int row = pos.Y;
            int col = pos.X;

            // In tabulation layout, a cell inside a merged range is moved to the range's top row
            // after editing ends. Example: current row 5 in a merge spanning rows 4 to 6 becomes
            // row 4. A negative start or end means the cell is not merged, and the row is kept.
            var (mergeStartRow, mergeEndRow) = BlockList.GetMergeCellsRowRange(row, col);
            if (IsTableEditMode() && 0 <= mergeStartRow && 0 <= mergeEndRow)
            {
                EndCellEditMode(true);
                row = mergeStartRow;
            }

            // The read-only test uses the row after any merge adjustment.
            bool isCellReadOnly = IsCellReadOnly(col, row);
            // The blank new row, whose index equals UsedCount, is viewable only in line columns;
            // its other columns show nothing.
            bool isViewable = IsCellAvailable(col, row) && (!IsNewRow(row) || BlockList.IsLineColumnIndex(col));
            bool isCurrentCellEnabled = isViewable && !isCellReadOnly;
            // The editor box is chosen for an editable line column even when the cell is not
            // viewable. In that case it shows no text, is read-only and gets the read-only back
            // color.
            bool isCurrentColumnTextBox = BlockList.IsLineColumnIndex(col) && !isCellReadOnly;
            // The row bound is MaxBlockCount, not the used count, so rows past the used blocks
            // still get an address label.
            if (0 <= col && 0 <= row && row < GetMaxRowCount())
            {
                object rowData = dataGridView.Rows[row].DataBoundItem;
                // A row with no bound item is treated like an unviewable one and disables the
                // editor.
                if (isViewable && !(rowData is null))
                {
                    if (isCurrentColumnTextBox && isCurrentCellEnabled)
                    {
                        // In line columns the column index is also the index into the block's
                        // Lines.
                        Line line = m_BindingBlockList.GetBlock(row).Lines[col];

                        cellEditingTextBoxEx.Text = line.RawString;
                        // Undo history is cleared after the text is loaded, so loading the cell is
                        // not itself an undoable step. The numbering undo list takes the editor's
                        // limit and starts from the line's current numbering.
                        cellEditingTextBoxEx.ClearUndo();
                        _numberingUndoList.UndoLimit = cellEditingTextBoxEx.UndoLimit;
                        _numberingUndoList.MakeUndo(line.NumberingList);

                        // The handlers are attached only after the text is set, so loading the
                        // text does not reach outsideRichTextBox_TextChanged.
                        cellEditingTextBoxEx.SelectionChangedEx += new RichEditSelectionChangedEventHandler(richTextBox_SelectionChanged);
                        cellEditingTextBoxEx.TextChangedEx += new RichEditTextChangedEventHandler(outsideRichTextBox_TextChanged);
                        cellEditingTextBoxEx.KeyDownEventHandler += new KeyEventHandler(outsideRichTextBox_KeyDownEventHandler);
                    }
                    else
                    {
                        // The read-only box shows the cell's raw value, converted with ToString.
                        cellReadonlyTextBox.Text = dataGridView[col, row].Value.ToString();
                    }
                }
                else
                {
                    // Unviewable or unbound rows force the editor to read-only even if the cell
                    // itself is editable.
                    isCurrentCellEnabled = false;
                }

                // The label is updated only inside the row bounds. Otherwise it keeps its previous
                // text, because ClearCurrentCellBinding does not clear it.
                cellAddrLabel.Text = MakeCurrentCellAddrString(row, col);
            }

            // Layout is suspended so the visibility and color changes below are applied together.
            cellEditingPanel.SuspendLayout();
            cellEditingTextBoxEx.ReadOnly = !isCurrentCellEnabled;
            // Exactly one of the editor box and the read-only box is visible at a time.
            cellEditingTextBoxEx.Visible = isCurrentColumnTextBox;
            cellReadonlyTextBox.Visible = !isCurrentColumnTextBox;

            // Only an enabled line column gets the editable back color. The panel and both boxes
            // share it so the strip looks like one area.
            Color backColor = (isCurrentColumnTextBox && isCurrentCellEnabled) ? DataGridViewConstants.CellBackColor
                                                                               : DataGridViewConstants.ReadOnlyCellBackColor;
            cellEditingPanel.BackColor = backColor;
            cellEditingTextBoxEx.BackColor = backColor;
            cellReadonlyTextBox.BackColor = backColor;
            cellEditingPanel.ResumeLayout();

            // With zero or one selected cell the address text is kept. With two or more the string
            // is empty.
            _currentCellString = dataGridView.SelectedCells.Count <= 1 ? cellAddrLabel.Text
                                                                       : string.Empty;
        }

        /// <summary>
        /// カレントセルのバインド削除
        /// </summary>
        private void ClearCurrentCellBinding()
        {
            cellEditingPanel.SuspendLayout();
            // Both undo histories are dropped so an undo cannot bring back a previously bound
            // cell's text.
            cellEditingTextBoxEx.ClearUndo();
            _numberingUndoList.ClearUndo();

            // Removing with a fresh delegate works because delegates are matched by target and
            // method. Removing a handler that is not attached does nothing.
            cellEditingTextBoxEx.SelectionChangedEx -= new RichEditSelectionChangedEventHandler(richTextBox_SelectionChanged);
            cellEditingTextBoxEx.TextChangedEx -= new RichEditTextChangedEventHandler(outsideRichTextBox_TextChanged);
            cellEditingTextBoxEx.KeyDownEventHandler -= new KeyEventHandler(outsideRichTextBox_KeyDownEventHandler);

            // The boxes are emptied after the handlers are detached, so clearing does not raise
            // TextChanged into the grid.
            cellEditingTextBoxEx.Clear();
            cellReadonlyTextBox.Clear();
            RunNumberingSelectionChangedEvent(-1);

            cellEditingPanel.ResumeLayout();
        }
        #endregion // 共通処理 - バインド

        #region プロパティ共通アクセス

        /// <summary>
        /// 編集モードかどうか
        /// </summary>
        public bool IsCurrentCellInEditMode { get; private set; } = false;

        /// <summary>
        /// ヘッダーセルかどうか
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        protected static bool IsHeaderCell(int columnIndex, int rowIndex)
        {
            // A negative column is the row header, a negative row is the column header, and both
            // together are the top-left corner.
            return columnIndex < 0 || rowIndex < 0;
        }

        /// <summary>
        /// 指定行が読み取りのみかどうか
        /// </summary>
        /// <param name="rowIndex">対象行</param>
        /// <returns>読み取りのみだったら true</returns>
        protected bool IsRowReadOnly(int rowIndex)
        {
            // The row indexer throws for an out-of-range index, so callers must pass an existing
            // row.
            DataGridViewRow row = dataGridView.Rows[rowIndex];
            return row.ReadOnly;
        }

        /// <summary>
        /// 指定列が読み取りのみ
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        protected bool IsColumnReadOnly(int columnIndex)
        {
            DataGridViewColumn column = dataGridView.Columns[columnIndex];
            return column.ReadOnly;
        }

        /// <summary>
        /// 指定列行が読み取りのみ
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        protected bool IsCellReadOnly(int columnIndex, int rowIndex)
        {
            // A DataGridViewCell reports ReadOnly as true when its own flag, its row, its column
            // or the grid is read-only.
            return dataGridView[columnIndex, rowIndex].ReadOnly;
        }

        /// <summary>
        /// 有効な行かどうか
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        protected bool IsRowAvailable(int rowIndex)
        {
            // GetAvailableRowCount() は最大値+1を返す
            if (rowIndex < 0)
            {
                return false;
            }
            // Example: with UsedCount 3, rows 0 to 3 are available, row 3 being the blank new row,
            // and row 4 is not.
            var availableRowCount = GetAvailableRowCount();
            return rowIndex < availableRowCount + 1; // (1)+DELETE行番対応
        }

        /// <summary>
        /// 有効なセルかどうか
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        protected bool IsCellAvailable(int columnIndex, int rowIndex)
        {
            // Only a negative column is rejected here; there is no upper column bound.
            if (columnIndex < 0)
            {
                return false;
            }

            if (!IsRowAvailable(rowIndex))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 未記入行かどうか
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        protected bool IsNewRow(int rowIndex)
        {
            // With no bound document the count is 0, so row 0 counts as the new row.
            return rowIndex == GetAvailableRowCount();
        }

        /// <summary>
        /// COL_TEXT1/2/3 を含むかどうか
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns>そうだったら true</returns>
        public static bool IsTextBoxColumn(int columnIndex)
        {
            // Columns 0 to 3 are matched by index alone.
            return columnIndex == 0 ||
                   columnIndex == 1 ||
                   columnIndex == 2 ||
                   columnIndex == 3;
        }

        /// <summary>
        /// スピンボタン列かどうか
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        public static bool IsNumericUpDownColumn(int columnIndex)
        {
            return columnIndex == ColumnIndexRepeat ||
                   columnIndex == ColumnIndexLength;
        }

        /// <summary>
        /// コンボボックス列かどうか
        /// </summary>
        /// <param name="colIndex"></param>
        /// <returns></returns>
        protected static bool IsComboBoxColumn(int colIndex)
        {
            // Columns 6, 7 and 8 are matched by index alone.
            return colIndex == 6 ||
                   colIndex == 7 ||
                   colIndex == 8;
        }

        /// <summary>
        /// エラーがあるかどうか
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        protected bool HasDataError(int rowIndex)
        {
            // Rows past the available range report no error without touching the grid.
            if (!IsRowAvailable(rowIndex))
            {
                return false;
            }

            // The as cast gives null for any bound item that is not a Block, and that is reported
            // as no error.
            Block block = dataGridView.Rows[rowIndex].DataBoundItem as Block;
            if (block is null)
            {
                return false;
            }
            else
            {
                // Any nonzero LayoutError value counts as an error.
                return block.LayoutError != 0;
            }
        }

        /// <summary>
        /// 上段のエディットセルにフォーカスがあるかどうか
        /// <br/>(Copyボタンのための動作。編集モードじゃなくても Focused が true な事があり、Ctrl+X,Ctrl+C を制御できない)
        /// </summary>
        public bool IsTopEditFocused()
        {
            return this.cellEditingTextBoxEx.Focused;
        }

        /// <summary>
        /// 選択セル数
        /// </summary>
        public int SelectedCellsCount => dataGridView.SelectedCells.Count;

        /// <summary>
        /// 上下段に跨る複数セルの選択状態かどうか
        /// </summary>
        public bool IsMultiSelectedCells()
        {
            // Fewer than two selected cells is never a multi-selection.
            if (2 <= SelectedCellsCount)
            {
                // In tabulation layout, cells are grouped by their merge top row and column. The
                // selection counts as multi only when some cell is outside a merge or the cells
                // fall into more than one group.
                if (IsTableEditMode())
                {
                    // SelectedCells 内に上端下端のセルがあったら true, 下端セルが次データの上端セルに重複するので重複チェック

                    HashSet<(int mergeTopRow, int col)> topRow_colSet = new HashSet<(int mergeTopRow, int col)>();
                    foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                    {
                        // Example: cells at rows 4 and 5 of column 1, both merged from row 4, form
                        // one group and give false. Adding row 4 of column 2 makes a second group
                        // and returns true.
                        int mergeTopRow = BlockList.FindMergeTopRowNumber(cell.RowIndex, cell.ColumnIndex);
                        if (mergeTopRow < 0)
                        {
                            // A cell with no merge top row ends the check at once as multi.
                            return true;
                        }
                        topRow_colSet.Add((mergeTopRow, cell.ColumnIndex));
                        // The loop stops as soon as a second group appears, without scanning the
                        // rest of the selection.
                        if (1 < topRow_colSet.Count)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else
                {
                    // 連続行選択じゃないので、選択セルが複数選択されていたら true
                    return true;
                }
            }
            return false;
        }
        #endregion // プロパティ共通アクセス

        #region 共通処理 - カラー

        /// <summary>
        /// 列インデックスから BlockData の列 ID を得る
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <returns>BlockDataId値</returns>
        private static BlockDataId BlockDataIdFromColumn(int columnIndex)
        {
            // Enum.ToObject converts the integer without range checking. An index with no named
            // BlockDataId member still yields a value rather than throwing.
            return (BlockDataId)Enum.ToObject(typeof(BlockDataId), columnIndex);
        }

        /// <summary>
        /// 有効な行数
        /// </summary>
        private int GetAvailableRowCount()
        {
            if (!(m_BindingDocument is null))
            {
                // UsedCount is the number of filled blocks, which IsRowAvailable and IsNewRow
                // build their row ranges on.
                return m_BindingDocument.BlockList.UsedCount;
            }
            else
            {
                // With no bound document, there are no used rows.
                return 0;
            }
        }

        /// <summary>
        /// 最大行数
        /// </summary>
        private int GetMaxRowCount()
        {
            if (!(m_BindingDocument is null))
            {
                return m_BindingDocument.MaxBlockCount;
            }
            else
            {
                // With no bound document the maximum is 0, so SetupCurrentCellBinding's row bound
                // check fails for every row.
                return 0;
            }
        }

        /// <summary>
        /// テーブル編集かどうか
        /// </summary>
        /// <returns></returns>
        private static bool IsTableEditMode()
        {
            // A missing document or print format makes the comparison false, so table editing
            // counts as off.
            return (AppModel.CurrentDoc?.PrintFormat?.LayoutMode == LayoutMode.Tabulation);
        }

        /// <summary>
        /// オートピッチ編集かどうか
        /// </summary>
        /// <returns>オートピッチだったら true</returns>
        private static bool IsAutoPitchEnabled()
        {
            // With no document or print format, AutoPitch.Off is assumed and auto pitch counts as
            // off.
            return (AppModel.CurrentDoc?.PrintFormat?.AutoPitch ?? AutoPitch.Off) != AutoPitch.Off;
        }
        #endregion // 共通アクセス

        #region 機能

        /// <summary>
        /// セルの表示色をリセットする
        /// </summary>
        /// <param name="cellStyle">セルスタイル</param>
        /// <param name="isReadOnly">読み取り専用かどうか</param>
        /// <param name="hasError">エラーセルなら true</param>
        private static void ResetCellColorStyle(DataGridViewCellStyle cellStyle, bool isReadOnly = false, bool hasError = false)
        {
            // Read-only wins over error: a read-only cell with a layout error still gets read-only
            // colors. Its selection colors match its normal ones, so selecting it does not change
            // how it looks.
            if (isReadOnly)
            {
                cellStyle.BackColor = DataGridViewConstants.ReadOnlyCellBackColor;
                cellStyle.ForeColor = DataGridViewConstants.ReadOnlyCellForeColor;
                cellStyle.SelectionBackColor = DataGridViewConstants.ReadOnlyCellBackColor;
                cellStyle.SelectionForeColor = DataGridViewConstants.ReadOnlyCellForeColor;
            }
            else
            {
                // The error colors apply only to editable cells.
                if (hasError)
                {
                    cellStyle.BackColor = DataGridViewConstants.CellBackColorNG;
                    cellStyle.ForeColor = DataGridViewConstants.CellForeColorNG;
                    cellStyle.SelectionBackColor = DataGridViewConstants.SelectedCellBackColorNG;
                    cellStyle.SelectionForeColor = DataGridViewConstants.SelectedCellForeColorNG;
                }
                else
                {
                    cellStyle.BackColor = DataGridViewConstants.CellBackColor;
                    cellStyle.ForeColor = DataGridViewConstants.CellForeColor;
                    cellStyle.SelectionBackColor = DataGridViewConstants.SelectedCellBackColor;
                    cellStyle.SelectionForeColor = DataGridViewConstants.SelectedCellForeColor;
                }
            }
        }

        /// <summary>
        /// テキストボックス列の表示色リセット
        /// </summary>
        /// <param name="textColumn">列スタイル</param>
        /// <param name="isLimited"></param>
        private static void ResetTextBoxColumnStyles(DataGridViewTextBoxColumnEx textColumn, bool isLimited)
        {
            // The column's ReadOnly flag and its template colors are set from the same isLimited
            // value.
            textColumn.ReadOnly = isLimited;

            ResetCellColorStyle(textColumn.CellTemplate.Style, isLimited, false);
        }

        /// <summary>
        /// 連続数スピンボタン列の表示色リセット
        /// </summary>
        /// <param name="spinColumn">列スタイル</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <param name="isLimited"></param>
        private static void ResetRepeatUpDownColumnStyles(DataGridViewUpDownColumnEx spinColumn, decimal minValue, decimal maxValue, bool isLimited)
        {
            int decimalPlaces = 0;

            spinColumn.Minimum = minValue;
            spinColumn.Maximum = maxValue;
            spinColumn.DecimalPlaces = decimalPlaces;
            // A range whose minimum equals its maximum allows only one value, so the column is
            // locked.
            spinColumn.ReadOnly = isLimited || minValue == maxValue;

            // The column's final ReadOnly value is passed on, so the colors follow both
            // conditions.
            ResetCellColorStyle(spinColumn.CellTemplate.Style, spinColumn.ReadOnly, false);
        }

        /// <summary>
        /// 距離スピンボタン列の表示色リセット
        /// </summary>
        /// <param name="spinColumn">列スタイル</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <param name="isLimited"></param>
        private static void ResetLengthUpDownColumnStyles(DataGridViewUpDownColumnEx spinColumn, decimal minValue, decimal maxValue, bool isLimited)
        {
            int decimalPlaces = (int)AppModel.LengthDecimalPlaces();

            // The spin range uses the fixed UI pitch limits. The given minimum and maximum become
            // LimitMin and LimitMax instead.
            spinColumn.Minimum = LengthConverter.LocalToAny(s_MinPichLengthUI);
            spinColumn.Maximum = LengthConverter.LocalToAny(s_MaxPichLengthUI);
            spinColumn.DecimalPlaces = decimalPlaces;
            // The step is one unit in the last decimal place. Example: 2 places gives 0.01, and 0
            // places gives 1.
            spinColumn.Increment = decimal.One / (decimal)Math.Pow(10, decimalPlaces);
            spinColumn.ReadOnly = isLimited || minValue == maxValue;

            spinColumn.LimitMin = LengthConverter.LocalToAny(minValue);
            spinColumn.LimitMax = LengthConverter.LocalToAny(maxValue);

            ResetCellColorStyle(spinColumn.CellTemplate.Style, spinColumn.ReadOnly, false);
        }

        /// <summary>
        /// コンボボックスの表示色リセット
        /// </summary>
        /// <typeparam name="T">項目型</typeparam>
        /// <param name="listColumn">列スタイル</param>
        /// <param name="items">項目リスト</param>
        /// <param name="isLimited"></param>
        private static void ResetComboBoxColumnStyles<T>(DataGridViewComboBoxColumnEx listColumn, ParamItems<T> items, bool isLimited)
            where T : struct, Enum
        {
            // Clearing first keeps repeated resets from adding the names twice.
            listColumn.Items.Clear();
            var itemArray = items.DisplayNames.ToArray();
            listColumn.Items.AddRange(itemArray);
            // A list with one item or none offers no choice, so the column is locked.
            listColumn.ReadOnly = isLimited || items.Count <= 1;

            ResetCellColorStyle(listColumn.CellTemplate.Style, listColumn.ReadOnly, false);

            // ドロップダウンリストの推奨幅
            var dataGridView = listColumn.DataGridView;
            // The column must already belong to a grid, because the measuring Graphics comes from
            // it. The using block disposes of it.
            using (var graphics = dataGridView.CreateGraphics())
            {
                // The column's own font is used if set, otherwise the grid's font.
                var font = listColumn.DefaultCellStyle.Font ?? dataGridView.Font;
                var width = listColumn.DropDownWidth;
                // The result is never narrower than the current DropDownWidth, so repeated resets
                // can widen the list but not shrink it.
                listColumn.DropDownWidth = CalcBestDropDownListWidth(graphics, font, width, itemArray);
            }
        }

        /// <summary>
        /// 表示フォントを使ったドロップダウンリストの推奨幅
        /// </summary>
        private static int CalcBestDropDownListWidth(Graphics graphics, Font font, int baseWidth, string[] displayNames)
        {
            // The width starts at baseWidth and grows to the widest padded name. Example: base 80
            // and a widest measure of 95.3 give 96; an empty list returns 80.
            float newWidth = baseWidth;
            foreach (var name in displayNames)
            {
                // (リストが選択中は右を詰め メニュー一覧では左右の端との余白が無いように見える)
                const string PADDING = "  ";
                var text = PADDING + name;
                newWidth = Math.Max(newWidth, graphics.MeasureString(text, font).Width);
            }
            // Ceiling rounds the fractional measured width up, so the widest name is not clipped.
            return (int)Math.Ceiling(newWidth);
        }

        /// <summary>
        /// ヘッダーの表示色リセット
        /// </summary>
        /// <param name="headerStyle">ヘッダーのスタイル</param>
        /// <param name="hasError">エラーがあるかどうか</param>
        private static void ResetHeaderColorStyle(DataGridViewCellStyle headerStyle, bool hasError = false)
        {
            // Headers use only the error flag; they have no read-only colors.
            if (hasError)
            {
                headerStyle.BackColor = DataGridViewConstants.HeaderBackColorNG;
                headerStyle.ForeColor = DataGridViewConstants.HeaderForeColorNG;
                headerStyle.SelectionBackColor = DataGridViewConstants.SelectedHeaderBackColorNG;
                headerStyle.SelectionForeColor = DataGridViewConstants.SelectedHeaderForeColorNG;
            }
            else
            {
                headerStyle.BackColor = DataGridViewConstants.HeaderBackColor;
                headerStyle.ForeColor = DataGridViewConstants.HeaderForeColor;
                headerStyle.SelectionBackColor = DataGridViewConstants.SelectedHeaderBackColor;
                headerStyle.SelectionForeColor = DataGridViewConstants.SelectedHeaderForeColor;
            }
        }

        /// <summary>
        /// セルの表示色を設定
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        private void SetupCellColorStyle(int rowIndex, int colIndex)
        {
            // A negative row index is ignored. A negative column index selects the row header
            // style instead of a cell.
            if (0 <= rowIndex)
            {
                DataGridViewRow row = dataGridView.Rows[rowIndex];
                if (colIndex < 0)
                {
                    bool hasError = HasDataError(rowIndex);
                    ResetHeaderColorStyle(row.HeaderCell.Style, hasError);
                }
                else
                {
                    DataGridViewCell cell = row.Cells[colIndex];
                    bool isReadOnly = IsCellReadOnly(colIndex, rowIndex);
                    bool hasError = HasDataError(rowIndex);
                    ResetCellColorStyle(cell.Style, isReadOnly, hasError);
                }
            }
        }

        /// <summary>
        /// 行セルの表示色を一括で再設定する (リセット時に使用)
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        private void SetupRowCellsColorStyle(int rowIndex)
        {
            if (0 <= rowIndex)
            {
                // The error state is read once per row and shared by the header and every cell.
                bool hasError = HasDataError(rowIndex);

                DataGridViewRow row = dataGridView.Rows[rowIndex];
                ResetHeaderColorStyle(row.HeaderCell.Style, hasError);

                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Read-only is taken per cell, so locked cells in an error row keep read-only
                    // colors.
                    bool isReadOnly = IsCellReadOnly(cell.ColumnIndex, rowIndex);
                    ResetCellColorStyle(cell.Style, isReadOnly, hasError);
                }
            }
        }

        /// <summary>
        /// 行セルの読み取り専用状態を一括で再設定する
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        private void SetupRowCellsReadOnlyState(int rowIndex)
        {
            // Each cell starts from its column's ReadOnly value and may then be locked further.
            // The final loop writes false as well as true, so it also unlocks cells that were
            // locked before.
            DataGridViewRow row = dataGridView.Rows[rowIndex];

            int columnCount = dataGridView.Columns.Count;
            bool[] readonlys = new bool[columnCount];
            for (int col = 0; col < columnCount; ++col)
            {
                readonlys[col] = dataGridView.Columns[col].ReadOnly;
            }

            if (IsTableEditMode())
            {
                // テーブル編集(掲示連続数・回転・文字分割なし)
                if (GetDataGridViewRowIsEndPlate(rowIndex))
                {
                    // In tabulation layout an end-plate row locks columns 0 to 2.
                    readonlys[0] = true;
                    readonlys[1] = true;
                    readonlys[2] = true;
                }
            }
            else
            {
                // 回転列
                if (!rotate180DataGridViewTextBoxColumn.ReadOnly)
                {
                    // Column 8 is locked for rows with an odd repeat count, and only while
                    // the rotation column itself is editable.
                    if (GetDataGridViewRowRepeatValue(rowIndex).Parse() == RepeatMode.Odd)
                    {
                        readonlys[ColumnIndexRotate180] = true;
                    }
                }
            }

            // 行のセルに適用
            for (int i = 0; i < row.Cells.Count; ++i)
            {
                // The loop assumes the row has one cell for each column, so it indexes the array
                // by cell position.
                row.Cells[i].ReadOnly = readonlys[i];
            }
        }

        /// <summary>
        /// 行番号列の設定と描画
        /// </summary>
        /// <param name="e"></param>
        private void DrawCustomRowHeader(DataGridViewCellPaintingEventArgs e)
        {
            DataGridViewCore gridView = dataGridView;
            var row = gridView.Rows[e.RowIndex];
            // A missing row is treated as not selected.
            bool isRowSelected = row?.Selected ?? false;

            // 行ヘッダーを描画
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            // The row number shown is 1-based. Example: row index 0 shows 1.
            string headerText = (e.RowIndex + 1).ToString();

            Rectangle rowHeaderBounds = RectangleExtension.Deflate(e.CellBounds, 2, 2);
            Size textSize = TextRenderer.MeasureText(headerText, this.Font);
            // The header column only grows to fit the number text and never shrinks. Example:
            // reaching row 1000 widens it for four digits.
            if (gridView.RowHeadersWidth < textSize.Width + DataGridViewConstants.RowHeaderPaddingRight)
            {
                gridView.RowHeadersWidth = textSize.Width + DataGridViewConstants.RowHeaderPaddingRight;
            }

            // 行ヘッダーの背景を塗りつぶす (セルの幅も含む)
            if (isRowSelected)
            {
                // For a selected row the selection color covers the whole header cell, including
                // what the default paint drew.
                using (SolidBrush brush = new SolidBrush(e.CellStyle.SelectionBackColor))
                {
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                }
            }

            // 文字
            Color foreColor = isRowSelected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            TextRenderer.DrawText(e.Graphics, headerText, e.CellStyle.Font, rowHeaderBounds, foreColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

            // Marking the event handled stops the grid from painting the header again over this
            // drawing.
            e.Handled = true;
        }

        /// <summary>
        /// DataGridViewComboBoxCell の項目描画 - ComboBox.DrawItem
        /// </summary>
        /// <param name="e"></param>
        /// <see cref="https://docs.microsoft.com/ja-jp/dotnet/desktop/winforms/controls/how-to-perform-custom-drawing-for-combo-box-items?view=netdesktop-6.0&viewFallbackFrom=netframeworkdesktop-4.8"/>
        /// <remarks>オーナードローだから描いてるだけで自動では文字描画してない</remarks>
        private void HandleDrawComboBoxItem(object sender, DrawItemEventArgs e)
        {
            ComboBox currentComboBox = sender as ComboBox;
            // An index of -1 means there is no item to draw, so the text is empty.
            string itemText = e.Index >= 0 ? currentComboBox.Items[e.Index].ToString() : string.Empty;
            Font itemFont = currentComboBox.Font;

            // The edit portion of the combo box is highlighted only while its list is closed.
            // Items in the open list use their own Selected state.
            bool isSelected = ((e.State & DrawItemState.ComboBoxEdit) != 0) ? !currentComboBox.DroppedDown : ((e.State & DrawItemState.Selected) != 0);
            Color textColor = !isSelected ? DataGridViewConstants.CellForeColor : DataGridViewConstants.SelectedCellForeColor;
            Color itemColor = !isSelected ? DataGridViewConstants.CellBackColor : DataGridViewConstants.SelectedCellBackColor;
            // No grid color and a line width of 0 are passed, so only the item fill and text are
            // drawn.
            DrawCustomComboBoxItem(e.Graphics, e.Bounds, itemText, itemFont, textColor, itemColor, Color.Empty, 0);
        }

        /// <summary>
        /// DataGridViewComboBoxCell の項目描画 - 編集表示兼まとめ描画
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="bounds"></param>
        /// <param name="itemText"></param>
        /// <param name="itemFont"></param>
        /// <param name="textColor"></param>
        /// <param name="fillColor"></param>
        /// <param name="gridColor"></param>
        /// <param name="gridLineWidth"></param>
        private static void DrawCustomComboBoxItem(Graphics graphics, Rectangle bounds, string itemText, Font itemFont, Color textColor, Color fillColor, Color gridColor, int gridLineWidth)
        {
            // When a line width is given, the fill area is inset by it, and the outer band keeps
            // the grid color painted first.
            Rectangle rect = bounds;
            if (gridLineWidth > 0)
            {
                RectangleExtension.Deflate(ref rect, gridLineWidth, gridLineWidth);
            }

            // 背景塗り
            if (rect != bounds
                   && gridColor != Color.Empty
                   && gridLineWidth > 0)
            {
                // 枠線背景
                Rectangle r = bounds;
                using (SolidBrush gridBrush = new SolidBrush(gridColor))
                {
                    graphics.FillRectangle(gridBrush, r);
                }
            }
            // An empty fill color skips the background, so the text is drawn over whatever is
            // already there.
            if (!rect.IsEmpty && fillColor != Color.Empty)
            {
                // アイテム背景
                using (SolidBrush itemBrush = new SolidBrush(fillColor))
                {
                    graphics.FillRectangle(itemBrush, rect);
                }
            }

            // 描画
            if (!string.IsNullOrEmpty(itemText) && textColor != Color.Empty)
            {
                Rectangle r = rect;
                using (StringFormat sf = new StringFormat())
                {
                    // Text is left-aligned and vertically centered within the inset rectangle.
                    sf.Alignment = StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Center;
                    using (SolidBrush foreBrush = new SolidBrush(textColor))
                    {
                        GraphicsExtension.DrawStringAntiAlias(graphics, itemText, itemFont, foreBrush, r, sf);
                    }
                }
            }
        }

        /// <summary>
        /// DataGridViewComboBoxCell の項目描画 - 表示専用描画
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="bounds"></param>
        /// <param name="itemText"></param>
        /// <param name="itemFont"></param>
        /// <param name="textColor"></param>
        /// <param name="gridLineWidth"></param>
        /// <remarks>DataGridView の CellPainting から呼ぶ</remarks>
        private static void DrawCustomComboBoxItem(Graphics graphics, Rectangle bounds, string itemText, Font itemFont, Color textColor, int gridLineWidth)
        {
            Rectangle rect = bounds;
            if (gridLineWidth > 0)
            {
                // This display-only form paints no background. After the inset it moves the text
                // left and down by half the line width, using integer division. Example: a width
                // of 1 gives no shift, and 3 shifts by 1.
                RectangleExtension.Deflate(ref rect, gridLineWidth, gridLineWidth);
                rect.Offset(-gridLineWidth / 2, gridLineWidth / 2);
            }

            // 描画
            if (!string.IsNullOrEmpty(itemText) && textColor != Color.Empty)
            {
                Rectangle r = rect;
                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Center;
                    using (SolidBrush foreBrush = new SolidBrush(textColor))
                    {
                        GraphicsExtension.DrawStringAntiAlias(graphics, itemText, itemFont, foreBrush, r, sf);
                    }
                }
            }
        }

        /// <summary>
        /// DataGridViewTextBoxCell の項目描画
        /// </summary>
        /// <param name="e"></param>
        private void DrawCustomTextBoxItem(DataGridViewCellPaintingEventArgs e, string cellText)
        {
            // Empty text, or an empty or transparent fore color, draws nothing and leaves the
            // default cell painting as it is.
            string editText = cellText;
            if (string.IsNullOrEmpty(editText))
            {
                return;
            }

            Color foreColor = (e.State & DataGridViewElementStates.Selected) != 0
                            ? e.CellStyle.SelectionForeColor
                            : e.CellStyle.ForeColor;
            if (foreColor == Color.Empty || foreColor == Color.Transparent)
            {
                return;
            }

            // e.CellBounds は外枠含む所在。-> 外枠込みでセルの内部表示範囲
            Rectangle borderWidths = ((DataGridViewTextBoxCellEx)dataGridView[e.ColumnIndex, e.RowIndex]).BorderWidths(e.AdvancedBorderStyle);
            Rectangle contentBounds = RectangleExtension.Deflate(e.CellBounds, borderWidths.X, borderWidths.Y, borderWidths.Right, borderWidths.Bottom);

            // Padding border 考慮: パディング分を内部に入れる
            if (e.CellStyle.Padding != Padding.Empty)
            {
                // In right-to-left layout the right padding becomes the leading offset; otherwise
                // the left padding is used.
                if (dataGridView.RightToLeft == RightToLeft.Yes)
                {
                    contentBounds.Offset(e.CellStyle.Padding.Right, e.CellStyle.Padding.Top);
                }
                else
                {
                    contentBounds.Offset(e.CellStyle.Padding.Left, e.CellStyle.Padding.Top);
                }
                contentBounds.Width -= e.CellStyle.Padding.Horizontal;
                contentBounds.Height -= e.CellStyle.Padding.Vertical;
            }

            // 左右上下に1色分(1ピクセル)の余白
            if (DataGridViewConstants.SelectedCellGridLineWidth > 1)
            {
                RectangleExtension.Deflate(ref contentBounds, DataGridViewConstants.SelectedCellGridLineWidth - 1, DataGridViewConstants.SelectedCellGridLineWidth - 1);
            }

            // The rectangle is placed the way the editing control would be, so the preview lines
            // up with the text when editing starts.
            Rectangle editingControlBounds = GetAdjustedEditingControlBounds(contentBounds, e.CellStyle);

            // 左上の1色分(1ピクセル)の空白を付加し右下は詰める
            if (DataGridViewConstants.SelectedCellGridLineWidth > 1)
            {
                editingControlBounds.Offset(DataGridViewConstants.SelectedCellGridLineWidth - 1, DataGridViewConstants.SelectedCellGridLineWidth - 1);
            }

            // プレビュー表示用矩形の下側をセル表示領域に詰める -> 下線の数だけ高さを減らす
            var contentCellBottom = contentBounds.Bottom;
            // The preview may not reach below the content area. Example: content bottom 40 and
            // preview bottom 42 take 2 off the height.
            if (contentCellBottom < editingControlBounds.Bottom)
            {
                editingControlBounds.Height -= editingControlBounds.Bottom - contentCellBottom;
            }

            // プレビュー表示用矩形の右側をセル表示領域に詰める -> 右線の数だけ高さを減らす
            var contentCellRight = contentBounds.Right;
            // In the same way, the right edge is trimmed back to the content area.
            if (contentCellRight < editingControlBounds.Right)
            {
                editingControlBounds.Width -= editingControlBounds.Right - contentCellRight;
            }

            SimplePreviewRenderer.DrawCotnent(e.Graphics, editingControlBounds, editText, e.CellStyle.Font);
        }

        /// <summary>
        /// 編集コントロールの描画矩形
        /// </summary>
        /// <param name="editingControlBounds"></param>
        /// <param name="cellStyle"></param>
        /// <returns></returns>
        /// <seealso cref="DataGridViewCell.PositionEditingControl"/>
        private static Rectangle GetAdjustedEditingControlBounds(Rectangle editingControlBounds, DataGridViewCellStyle cellStyle)
        {
            // Calculate the area to be reserved for the editing control. Vertically center it if it's smaller than the height of the cell.

            editingControlBounds.X += 1;
            // One pixel is taken off each side, and the size is clamped at 0 so a very small cell
            // cannot give a negative width or height.
            editingControlBounds.Width = Math.Max(0, editingControlBounds.Width - 2);
            editingControlBounds.Y += 1;
            editingControlBounds.Height = Math.Max(0, editingControlBounds.Height - 2);

            // The preferred height is the font height plus 3. Example: inner height 30 and font
            // height 15 give 18, so middle alignment moves Y down 6 and bottom alignment moves it
            // down 12.
            int preferredHeight = cellStyle.Font.Height + 3;
            if (preferredHeight < editingControlBounds.Height)
            {
                // Top alignments and NotSet leave Y unchanged, and the height is kept at its full
                // value in every case.
                switch (cellStyle.Alignment)
                {
                    case DataGridViewContentAlignment.MiddleLeft:
                    case DataGridViewContentAlignment.MiddleCenter:
                    case DataGridViewContentAlignment.MiddleRight:
                        editingControlBounds.Y += (editingControlBounds.Height - preferredHeight) / 2;
                        break;
                    case DataGridViewContentAlignment.BottomLeft:
                    case DataGridViewContentAlignment.BottomCenter:
                    case DataGridViewContentAlignment.BottomRight:
                        editingControlBounds.Y += editingControlBounds.Height - preferredHeight;
                        break;
                }
            }

            return editingControlBounds;
        }

        /// <summary>
        /// DataGridViewUpDownCell の項目描画
        /// </summary>
        /// <param name="e"></param>
        private void DrawCustomUpDownItem(DataGridViewCellPaintingEventArgs e)
        {
            // A formatted value that is not a string, or is empty, draws nothing.
            string editText = e.FormattedValue as string;
            if (string.IsNullOrEmpty(editText))
            {
                return;
            }

            Color foreColor = e.CellStyle.ForeColor;

            if ((e.State & DataGridViewElementStates.Selected) != 0)
            {
                foreColor = e.CellStyle.SelectionForeColor;
            }

            // 前景色が無いので終了
            if (foreColor == Color.Empty || foreColor == Color.Transparent)
            {
                return;
            }

            // Cells in this column must be DataGridViewUpDownCellEx, or the cast throws.
            DataGridViewUpDownCellEx cell = (DataGridViewUpDownCellEx)dataGridView[e.ColumnIndex, e.RowIndex];

            // e.CellBounds は外枠含む所在。-> 外枠込みでセルの内部表示範囲
            Rectangle borderWidths = cell.BorderWidths(e.AdvancedBorderStyle);
            // The bounds are moved by the left and top border widths, then shrunk by the right and
            // bottom ones.
            Rectangle contentBounds = e.CellBounds;
            contentBounds.Offset(borderWidths.X, borderWidths.Y);
            contentBounds.Width -= borderWidths.Right;
            contentBounds.Height -= borderWidths.Bottom;

            // Padding border 考慮: パディング分を内部に入れる
            if (e.CellStyle.Padding != Padding.Empty)
            {
                if (dataGridView.RightToLeft == RightToLeft.Yes)
                {
                    contentBounds.Offset(e.CellStyle.Padding.Right, e.CellStyle.Padding.Top);
                }
                else
                {
                    contentBounds.Offset(e.CellStyle.Padding.Left, e.CellStyle.Padding.Top);
                }
                contentBounds.Width -= e.CellStyle.Padding.Horizontal;
                contentBounds.Height -= e.CellStyle.Padding.Vertical;
            }

            // 左右上下に1色分(1ピクセル)の余白
            RectangleExtension.Deflate(ref contentBounds, DataGridViewConstants.SelectedCellGridLineWidth, DataGridViewConstants.SelectedCellGridLineWidth);

            // 描画
            using (StringFormat sf = new StringFormat())
            {
                // Numbers are right-aligned and vertically centered.
                sf.Alignment = StringAlignment.Far;
                sf.LineAlignment = StringAlignment.Center;
                using (SolidBrush foreBrush = new SolidBrush(foreColor))
                {
                    // The displayed text is parsed back into a decimal with the current culture
                    // before it is formatted again.
                    decimal cellValue = Convert.ToDecimal(editText);
                    // The format is N with thousands separators or F without, followed by the
                    // decimal places. Example: 1234.5 with a separator and 2 places gives
                    // 1,234.50, then a space and the unit string if there is one.
                    string formatStr = (cell.GetThousandsSeparator() ? "N" : "F") + cell.GetDecimalPlaces();
                    string cellString = !string.IsNullOrEmpty(cell.GetUnitString())
                                      ? $"{cellValue.ToString(formatStr)} {cell.GetUnitString()}"
                                      : cellValue.ToString(formatStr);
                    GraphicsExtension.DrawStringAntiAlias(e.Graphics, cellString, e.CellStyle.Font, foreBrush, contentBounds, sf);
                }
            }
        }

        /// <summary>
        /// 背景塗りつぶし
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="bounds">領域</param>
        /// <param name="fillColor">塗りつぶし色</param>
        private static void ClearBounds(Graphics graphics, Rectangle bounds, Color fillColor)
        {
            // アイテム背景
            using (SolidBrush itemBrush = new SolidBrush(fillColor))
            {
                // The bounds are filled with the given color as passed, without any check, and the
                // brush is disposed of afterwards.
                graphics.FillRectangle(itemBrush, bounds);
            }
        }
        #endregion // 機能
    }
}
