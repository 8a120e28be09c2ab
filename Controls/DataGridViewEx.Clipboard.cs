/*
 * Copies the grid's selection to the system clipboard and pastes clipboard data back into the
 * grid. On copy, a selection is routed to one of three writers: whole rows, table-edit cells
 * covering merged rows, or plain cells. Each writer fills a DataObject with a payload entry keyed
 * through ClipboardKeyMap, a RowFormats entry and an Info entry carrying a
 * BlockList.TableModeCount, and touches the clipboard only once every entry is built. The
 * Make*ClipboardData helpers read m_BindingBlockList and return an empty key with null data when
 * no list is bound, which every caller treats as failure. Paste first reads the Info entry back to
 * refuse or warn, then passes a ClipboardDataType and rectangle to ApplyClipboaradDataToCells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

using DataGridViewType = Max.LetatwinPro.Controls.DataGridViewHelper.DataGridViewCore;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;
using System.IO;

namespace Max.LetatwinPro.Controls
{
    public partial class DataGridViewEx
    {
        /// <summary>
        /// Returns true only when a DataObject was placed on the clipboard; with no rows, columns
        /// or cells selected it returns false without touching the clipboard. In table edit mode, a
        /// LineCells selection is classified by the merge, end-plate and normal-cell counts of its
        /// rectangle, and that classification decides whether it is copied as merged rows, as whole
        /// rows or as plain cells.
        /// </summary>
        protected bool CopyDataToClipboard()
        {
            DataGridViewType target = dataGridView;
            // Row selection takes precedence, so any selected row sends the whole copy down the
            // row path even if other cells are selected too.
            if (target.SelectedRows.Count > 0)
            {
                var selectedRows = target.SelectedRows.Cast<DataGridViewRow>();
                // 行選択の場合は、対象行の Block.Data をコピーする
                return CopyClipboardDataWithRows(selectedRows);
            }

            if (target.SelectedColumns.Count > 0 || target.SelectedCells.Count > 0)
            {
                // These all-zero counts are what reach the Info entry whenever the grid is not in
                // table edit mode or the selection is not LineCells.
                var tableModeCount = new BlockList.TableModeCount(0, 0, 0);
                var selectedCells = target.SelectedCells.Cast<DataGridViewCell>();
                if (IsTableEditMode())
                {
                    // テーブル編集
                    var result = GetSelectedCellsTypeAndRange(selectedCells, false);
                    Logger.Instance.Debug(string.Format("DataGrid.Copy.Cells: type:{0}/range:{1}", result.type, result.range));
                    if (result.type == ClipboardDataType.LineCells)
                    {
                        // The range holds column and row indices with Width and Height as counts,
                        // so the inclusive far edges are Left+Width-1 and Top+Height-1; for
                        // example Left 2, Width 3 spans columns 2 to 4.
                        tableModeCount = BlockList.GetTableModeCount(result.range.Left,
                                                                     result.range.Left + result.range.Width - 1,
                                                                     result.range.Top,
                                                                     result.range.Top + result.range.Height - 1);
                        // A merge count of -1 with no end plates and no normal cells is the one
                        // case where the selection is widened before copying.
                        if (tableModeCount.MergeCellCount == -1 && tableModeCount.EndPlateCount == 0 && tableModeCount.NormalCellCount == 0)
                        {
                            // 結合部の1/2が選択された状態は、もう片側を含める
                            var rows = BlockList.GetMergeCellsRowRange(result.range.Top, result.range.Left);
                            // If either bound is negative, the selection is left unchanged and the
                            // -1 count stays, so neither row branch below matches and the copy
                            // ends on the plain-cell path.
                            if (-1 < rows.Start && -1 < rows.End)
                            {
                                // Copying therefore changes the visible selection: only the Left
                                // column over rows Start to End stays selected.
                                dataGridView.ClearSelection();
                                for (int y = rows.Start; y <= rows.End; y++)
                                {
                                    dataGridView[result.range.Left, y].Selected = true;
                                }
                                // SelectedCells, the type, the range and the counts are all read
                                // again so that the checks below see the widened selection rather
                                // than the original one.
                                selectedCells = target.SelectedCells.Cast<DataGridViewCell>();
                                result = GetSelectedCellsTypeAndRange(selectedCells, false);
                                tableModeCount = BlockList.GetTableModeCount(result.range.Left,
                                                                             result.range.Left + result.range.Width - 1,
                                                                             result.range.Top,
                                                                             result.range.Top + result.range.Height - 1);
                            }
                        }
                        // With exactly one merge count and nothing else, the rows are widened to
                        // the bounds found by SearchTopRow and SearchEndRow, while the cell
                        // pattern still comes from the selected cells.
                        if (tableModeCount.MergeCellCount == 1 && tableModeCount.EndPlateCount == 0 && tableModeCount.NormalCellCount == 0)
                        {
                            // 行単位でコピー
                            var startRow = m_BindingBlockList.SearchTopRow(result.range.Left, result.range.Top);
                            var endRow = m_BindingBlockList.SearchEndRow(result.range.Left, result.range.Top + result.range.Height - 1);
                            // If either search returns a negative row, this branch is skipped;
                            // with a merge count of 1 the end-plate branch cannot match either, so
                            // the plain-cell path is used.
                            if (-1 < startRow && -1 < endRow)
                            {
                                var targetRows = new List<DataGridViewRow>();
                                for (int y = startRow; y <= endRow; y++)
                                {
                                    targetRows.Add(target.Rows[y]);
                                }
                                return CopyClipboardDataWithMergeCells(selectedCells, targetRows, tableModeCount);
                            }
                        }
                        // A selection holding only end plates is copied as whole rows over the
                        // same row span, so the row path computes its own counts over columns 0 to
                        // 2.
                        if (tableModeCount.MergeCellCount == 0 && 0 < tableModeCount.EndPlateCount && tableModeCount.NormalCellCount == 0)
                        {
                            // 行単位でコピー
                            var targetRows = new List<DataGridViewRow>();
                            for (int y = result.range.Top; y <= result.range.Top + result.range.Height - 1; y++)
                            {
                                targetRows.Add(target.Rows[y]);
                            }
                            return CopyClipboardDataWithRows(targetRows);
                        }
                    }
                }
                // Reached outside table edit mode, for non-LineCells selections, or when no branch
                // above returned.
                return CopyClipboardDataWithCells(selectedCells, tableModeCount);
            }
            // Nothing is selected.
            return false;
        }

        /// <summary>
        /// Writes three entries in order, Rows, RowFormats and Info, and returns false before any
        /// clipboard call if one of them cannot be built. The false argument to
        /// Clipboard.SetDataObject means the data is not kept on the clipboard after the
        /// application exits.
        /// </summary>
        private bool CopyClipboardDataWithRows(IEnumerable<DataGridViewRow> targetRows)
        {
            var dataObject = new DataObject();
            // One tuple is reused by all three blocks; each block overwrites it and checks it
            // before calling SetData.
            var outputData = (key: string.Empty, data: (object?)null);
            var result = GetSelectedCellsTypeAndRange(targetRows, false);
            Logger.Instance.Debug(string.Format("DataGrid.Copy.Rows: type:{0}/range:{1}", result.type, result.range));
            // An Undef classification of the rows means nothing is copied.
            if (result.type == ClipboardDataType.Undef)
            {
                return false;
            }

            // Rows
            {
                // One serialized entry is produced for each row from range.Top through
                // Top+Height-1.
                var clipboardData = MakeRowsClipboardData(result.range.Top, result.range.Height);
                outputData = (key: clipboardData.key, data: clipboardData.data);
                if (string.IsNullOrEmpty(outputData.key) || outputData.data == null)
                {
                    return false;
                }
                dataObject.SetData(outputData.key, outputData.data);
                Logger.Instance.Debug("DataGrid.Copy.Rows: set-clipboard-data:" + outputData.key);
            }

            // RowFormats
            {
                // Row formats cover the same row span as the Rows entry, so a paste can apply them
                // without the row data.
                var clipboardData = MakeRowFormatsClipboardData(result.range.Top, result.range.Height);
                outputData = (key: clipboardData.key, data: clipboardData.data);
                if (string.IsNullOrEmpty(outputData.key) || outputData.data == null)
                {
                    return false;
                }
                dataObject.SetData(outputData.key, outputData.data);
                Logger.Instance.Debug("DataGrid.Copy.Rows: set-clipboard-data:" + outputData.key);
            }

            // TableModeCount
            {
                // The counts always span columns 0 to 2, whichever cells the rows contain, so a
                // row copy records its merge, end-plate and normal counts across those three
                // columns.
                var tableModeCount = BlockList.GetTableModeCount(0, 2, result.range.Top, result.range.Top + result.range.Height - 1);
                var clipboardData = MakeInfoClipboardData(tableModeCount);
                outputData = (key: clipboardData.key, data: clipboardData.data);
                if (string.IsNullOrEmpty(outputData.key) || outputData.data == null)
                {
                    return false;
                }
                dataObject.SetData(outputData.key, outputData.data);
                Logger.Instance.Debug(string.Format("DataGrid.Copy.Rows: set-clipboard-data:{0},Merge={1},EndPlate={2},Cell={3}", outputData.key, tableModeCount.MergeCellCount, tableModeCount.EndPlateCount, tableModeCount.NormalCellCount));
            }

            // Clipboard API
            Clipboard.SetDataObject(dataObject, false);
            return true;
        }

        /// <summary>
        /// Copies a cell rectangle as one payload chosen by its type, plus RowFormats and Info. The
        /// tableModeCount argument is written to Info as given and is not recomputed here, so
        /// outside table edit mode it is all zeros.
        /// </summary>
        private bool CopyClipboardDataWithCells(IEnumerable<DataGridViewCell> targetCells, BlockList.TableModeCount tableModeCount)
        {
            var dataObject = new DataObject();
            var outputData = (key: string.Empty, data: (object?)null);
            var result = GetSelectedCellsTypeAndRange(targetCells, false);
            Logger.Instance.Debug(string.Format("DataGrid.Copy.Cells: type:{0}/range:{1}", result.type, result.range));

            // 明示的に指定している以外は、コピーの対象外とする
            switch (result.type)
            {
                // Line cells keep a two-dimensional pattern covering rows and columns.
                case ClipboardDataType.LineCells:
                    {
                        var clipboardData = MakeLineCellsClipboardData(result.range);
                        outputData = (key: clipboardData.key, data: clipboardData.data);
                    }
                    break;

                // Repeat and length selections keep one value per row; the column span does not
                // matter.
                case ClipboardDataType.RepeatCells:
                    {
                        var clipboardData = MakeRepeatCellsClipboardData(result.range);
                        outputData = (key: clipboardData.key, data: clipboardData.data);
                    }
                    break;

                case ClipboardDataType.LengthCells:
                    {
                        var clipboardData = MakeLengthCellsClipboardData(result.range);
                        outputData = (key: clipboardData.key, data: clipboardData.data);
                    }
                    break;
            }

            // パターンのコピー
            if (string.IsNullOrEmpty(outputData.key) || outputData.data == null)
            {
                // Reached for any type not listed, such as Rows or Undef, or when no block list is
                // bound.
                return false;
            }
            dataObject.SetData(outputData.key, outputData.data);
            Logger.Instance.Debug("DataGrid.Copy.Cells: set-clipboard-data:" + outputData.key);

            // RowFormats
            {
                // Row formats are taken for every row the cell rectangle touches, even when only
                // some columns were selected.
                var clipboardData = MakeRowFormatsClipboardData(result.range.Top, result.range.Height);
                outputData = (key: clipboardData.key, data: clipboardData.data);
                if (string.IsNullOrEmpty(outputData.key) || outputData.data == null)
                {
                    return false;
                }
                dataObject.SetData(outputData.key, outputData.data);
                Logger.Instance.Debug("DataGrid.Copy.Cells: set-clipboard-data:" + outputData.key);
            }

            // TableModeCount
            {
                var clipboardData = MakeInfoClipboardData(tableModeCount);
                outputData = (key: clipboardData.key, data: clipboardData.data);
                if (string.IsNullOrEmpty(outputData.key) || outputData.data == null)
                {
                    return false;
                }
                dataObject.SetData(outputData.key, outputData.data);
                Logger.Instance.Debug(string.Format("DataGrid.Copy.Cells: set-clipboard-data:{0},Merge={1},EndPlate={2},Cell={3}", outputData.key, tableModeCount.MergeCellCount, tableModeCount.EndPlateCount, tableModeCount.NormalCellCount));
            }

            // Clipboard API
            Clipboard.SetDataObject(dataObject, false);
            return true;
        }

        /// <summary>
        /// Copies the selected cells as a line pattern, but takes row formats from targetRows,
        /// which can span more rows than the cells. The caller builds those rows from SearchTopRow
        /// to SearchEndRow. Repeat and length selections are refused on this path, and so is any
        /// other type, because the key stays empty.
        /// </summary>
        private bool CopyClipboardDataWithMergeCells(IEnumerable<DataGridViewCell> targetCells, IEnumerable<DataGridViewRow> targetRows, BlockList.TableModeCount tableModeCount)
        {
            var dataObject = new DataObject();
            var outputData = (key: string.Empty, data: (object?)null);

            // パターンのコピー
            var cellsResult = GetSelectedCellsTypeAndRange(targetCells, false);
            Logger.Instance.Debug(string.Format("DataGrid.Copy.MergeCells: type:{0}/range:{1}", cellsResult.type, cellsResult.range));

            // 明示的に指定している以外は、コピーの対象外とする
            switch (cellsResult.type)
            {
                // Only a line-cell pattern can be copied together with merged rows.
                case ClipboardDataType.LineCells:
                    {
                        var clipboardData = MakeLineCellsClipboardData(cellsResult.range);
                        outputData = (key: clipboardData.key, data: clipboardData.data);
                    }
                    break;

                case ClipboardDataType.RepeatCells:
                    // 繰り返し回数はコピーしない
                    return false;

                case ClipboardDataType.LengthCells:
                    // 区間長はコピーしない
                    return false;
            }

            // パターンのコピー
            if (string.IsNullOrEmpty(outputData.key) || outputData.data == null)
            {
                return false;
            }
            dataObject.SetData(outputData.key, outputData.data);
            Logger.Instance.Debug("DataGrid.Copy.MergeCells: set-clipboard-data:" + outputData.key);

            // 行情報
            var rowsResult = GetSelectedCellsTypeAndRange(targetRows, false);
            // The rows are classified separately from the cells; Undef stops the copy before the
            // clipboard is touched.
            if (rowsResult.type == ClipboardDataType.Undef)
            {
                return false;
            }

            // RowFormats
            {
                // Formats follow the widened row range rather than the cell range, so all rows of
                // the merged span are included.
                var clipboardData = MakeRowFormatsClipboardData(rowsResult.range.Top, rowsResult.range.Height);
                outputData = (key: clipboardData.key, data: clipboardData.data);
                if (string.IsNullOrEmpty(outputData.key) || outputData.data == null)
                {
                    return false;
                }
                dataObject.SetData(outputData.key, outputData.data);
                Logger.Instance.Debug("DataGrid.Copy.MergeRows: set-clipboard-data:" + outputData.key);
            }

            // TableModeCount
            {
                var clipboardData = MakeInfoClipboardData(tableModeCount);
                outputData = (key: clipboardData.key, data: clipboardData.data);
                if (string.IsNullOrEmpty(outputData.key) || outputData.data == null)
                {
                    return false;
                }
                dataObject.SetData(outputData.key, outputData.data);
                Logger.Instance.Debug(string.Format("DataGrid.Copy.Cells: set-clipboard-data:{0},Merge={1},EndPlate={2},Cell={3}", outputData.key, tableModeCount.MergeCellCount, tableModeCount.EndPlateCount, tableModeCount.NormalCellCount));
            }

            // Clipboard API
            Clipboard.SetDataObject(dataObject, false);
            return true;
        }

        /// <summary>
        /// Builds one element per row, each an ILineSerializer array as wide as the range. For
        /// example, Left 1, Top 4, Width 2, Height 3 reads Lines[1] and Lines[2] of blocks 4, 5 and
        /// 6 and yields three two-slot arrays.
        /// </summary>
        private (string key, object?[] data) MakeLineCellsClipboardData(Rectangle range)
        {
            var blockList = m_BindingBlockList;
            if (blockList == null)
            {
                return (key: string.Empty, data: null);
            }
            var countX = range.Width;
            var countY = range.Height;
            var clipboardData = new object?[countY];
            for (int y = 0; y < countY; y++)
            {
                var block = blockList[range.Top + y];
                var itemFormat = new ILineSerializer[countX];
                for (int x = 0; x < countX; x++)
                {
                    // A null block or a null line leaves that slot null instead of stopping the
                    // copy, so the pattern keeps its shape.
                    var line = block?.Lines[range.Left + x];
                    if (line != null)
                    {
                        itemFormat[x] = LineSerializer.Create(line);
                    }
                }
                clipboardData[y] = itemFormat;
            }
            // The key comes from ClipboardKeyMap, so the paste side can look the entry up by the
            // same ClipboardDataType.
            return (key: ClipboardKeyMap[ClipboardDataType.LineCells], data: clipboardData);
        }

        /// <summary>
        /// Collects Repeat for each row of the range; Left and Width are ignored.
        /// </summary>
        private (string key, object?[] data) MakeRepeatCellsClipboardData(Rectangle range)
        {
            var blockList = m_BindingBlockList;
            if (blockList == null)
            {
                return (key: string.Empty, data: null);
            }
            var countY = range.Height;
            var clipboardData = new object?[countY];
            for (int y = 0; y < countY; y++)
            {
                var block = blockList[range.Top + y];
                clipboardData[y] = block.Repeat;
            }
            return (key: ClipboardKeyMap[ClipboardDataType.RepeatCells], data: clipboardData);
        }

        /// <summary>
        /// Collects Length for each row of the range; Left and Width are ignored, as for repeat
        /// cells.
        /// </summary>
        private (string key, object?[] data) MakeLengthCellsClipboardData(Rectangle range)
        {
            var blockList = m_BindingBlockList;
            if (blockList == null)
            {
                return (key: string.Empty, data: null);
            }
            var countY = range.Height;
            var clipboardData = new object?[countY];
            for (int y = 0; y < countY; y++)
            {
                var block = blockList[range.Top + y];
                clipboardData[y] = block.Length;
            }
            return (key: ClipboardKeyMap[ClipboardDataType.LengthCells], data: clipboardData);
        }

        /// <summary>
        /// Serializes whole blocks for rowCount rows starting at rowStart, one BlockTextSerializer
        /// per row.
        /// </summary>
        private (string key, object?[] data) MakeRowsClipboardData(int rowStart, int rowCount)
        {
            var blockList = m_BindingBlockList;
            if (blockList == null)
            {
                return (key: string.Empty, data: null);
            }
            var clipboardData = new object?[rowCount];
            for (int y = 0; y < rowCount; y++)
            {
                var block = blockList[rowStart + y];
                clipboardData[y] = BlockTextSerializer.Create(block);
            }
            return (key: ClipboardKeyMap[ClipboardDataType.Rows], data: clipboardData);
        }

        /// <summary>
        /// Serializes each row's format separately from its content; all three copy paths use it,
        /// and the format-only paste depends on it.
        /// </summary>
        private (string key, object?[] data) MakeRowFormatsClipboardData(int rowStart, int rowCount)
        {
            var blockList = m_BindingBlockList;
            if (blockList == null)
            {
                return (key: string.Empty, data: null);
            }
            var itemData = new object?[rowCount];
            for (int y = 0; y < rowCount; y++)
            {
                var block = blockList[rowStart + y];
                itemData[y] = BlockFormatSerializer.Create(block);
            }
            return (key: ClipboardKeyMap[ClipboardDataType.RowFormats], data: itemData);
        }

        /// <summary>
        /// Wraps the counts in a one-element array. It still requires a bound list, so without one
        /// every copy path fails at its Info step.
        /// </summary>
        private (string key, object?[] data) MakeInfoClipboardData(BlockList.TableModeCount tableModeCount)
        {
            if (m_BindingBlockList == null)
            {
                return (key: string.Empty, data: null);
            }
            var clipboardData = new object?[1];
            clipboardData[0] = new InfoSerializer(tableModeCount);
            return (key: ClipboardKeyMap[ClipboardDataType.Info], data: clipboardData);
        }

        /// <summary>
        /// Checks only whether the current selection shape can receive a paste; the clipboard
        /// contents are not inspected here. A row selection is accepted on its own, while a format
        /// paste with no row selection is rejected before cells are considered.
        /// </summary>
        protected bool CanPasteWithCurrentSelection(bool doPasteFormat = false)
        {
            DataGridViewType target = dataGridView;
            if (target.SelectedRows.Count > 0)
            {
                // 行選択
                var selectedRows = target.SelectedRows.Cast<DataGridViewRow>();
                // Passing true asks for paste-side classification, while every copy path passes
                // false.
                var result = GetSelectedCellsTypeAndRange(selectedRows, true);
                Logger.Instance.Debug(string.Format("DataGrid.CanPaste.Rows: type:{0}/range:{1}", result.type, result.range));
                if (result.type == ClipboardDataType.Undef)
                {
                    return false;
                }
                return true;
            }
            else if (doPasteFormat)
            {
                // 形式の貼り付けは、行選択のみ
                return false;
            }
            else if (target.SelectedColumns.Count > 0 || target.SelectedCells.Count > 0)
            {
                // セル選択
                var selectedCells = target.SelectedCells.Cast<DataGridViewCell>();
                // Any cell selection the classifier accepts is allowed, regardless of what the
                // clipboard holds.
                var result = GetSelectedCellsTypeAndRange(selectedCells, true);
                Logger.Instance.Debug(string.Format("DataGrid.CanPaste.Cells: type:{0}/range:{1}", result.type, result.range));
                if (result.type == ClipboardDataType.Undef)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns whether anything was applied, the first affected row and the number of affected
        /// rows. The result is (false, 0, 0) whenever the paste is refused.
        /// </summary>
        protected (bool applyResult, int rowStart, int rowCount) PasteDataFromClipboard()
        {
            // The Info entry is read before the selection is examined, so an end-plate copy is
            // refused even when nothing suitable is selected.
            DataGridViewType target = dataGridView;
            (bool applyResult, int rowStart, int rowCount) result = (false, 0, 0);

            // 終端付きコピー貼り付けを判定
            var tableModeInfo = ClipboaradGetInfo();
            // When the clipboard has no Info entry, ClipboaradGetInfo returns zeros and this check
            // passes.
            if (0 < tableModeInfo.EndPlateCount)
            {
                // 終端が含まれている場合は貼り付け不可
                MessageId.EndPlate_Included.Show();
                return result;
            }

            if (target.SelectedRows.Count > 0)
            {
                // 行選択
                var selectedRows = target.SelectedRows.Cast<DataGridViewRow>();
                var resultType = GetSelectedCellsTypeAndRange(selectedRows, true);
                Logger.Instance.Debug(string.Format("DataGrid.Paste.Rows: type:{0}/range:{1}", resultType.type, resultType.range));
                // Each early return hands back the (false, 0, 0) tuple.
                if (resultType.type == ClipboardDataType.Undef)
                {
                    return result;
                }

                // 結合部を含む行データは、行単位では貼り付けない
                if (IsTableEditMode() && 0 < tableModeInfo.MergeCellCount)
                {
                    object?[] blockDatas;
                    // Custom clipboard data is tried first and parsed clipboard text second; any
                    // non-empty line-cell data then blocks a row paste of data that contains
                    // merged parts.
                    if (!TryGetCustomClipboardData(ClipboardDataType.LineCells, out blockDatas))
                    {
                        TryParseClipboardText(ClipboardDataType.LineCells, out blockDatas);
                    }
                    if (blockDatas != null && 0 < blockDatas.Length)
                    {
                        return result;
                    }
                }
                // A row selection always pastes as Rows, whatever type the selection itself was
                // classified as.
                return ApplyClipboaradDataToCells(ClipboardDataType.Rows, resultType.range);
            }
            else if (target.SelectedColumns.Count > 0 || target.SelectedCells.Count > 0)
            {
                // セル選択
                var selectedCells = target.SelectedCells.Cast<DataGridViewCell>();
                var resultType = GetSelectedCellsTypeAndRange(selectedCells, true);
                Logger.Instance.Debug(string.Format("DataGrid.Paste.Cells: type:{0}/range:{1}", resultType.type, resultType.range));
                if (resultType.type == ClipboardDataType.Undef)
                {
                    return result;
                }
                // A cell selection pastes with the type the selection was classified as, so the
                // clipboard must hold that kind of entry.
                return ApplyClipboaradDataToCells(resultType.type, resultType.range);
            }
            return result;
        }

        /// <summary>
        /// Applies only row formats, and only to a row selection; with no rows selected it shows a
        /// message and returns (false, 0, 0). The selection is checked before the Info entry is
        /// read, the reverse of the normal paste.
        /// </summary>
        protected (bool applyResult, int rowStart, int rowCount) PasteSpecialFromClipboard()
        {
            DataGridViewType target = dataGridView;
            (bool applyResult, int rowStart, int rowCount) result = (false, 0, 0);

            if (target.SelectedRows.Count <= 0)
            {
                // 行選択のみ
                MessageId.Block_NotSelected.Show();
                return result;
            }

            var selectedRows = target.SelectedRows.Cast<DataGridViewRow>();
            var resultType = GetSelectedCellsTypeAndRange(selectedRows, true);
            Logger.Instance.Debug(string.Format("DataGrid.Paste.Formats: type:{0}/range:{1}", resultType.type, resultType.range));
            if (resultType.type == ClipboardDataType.Undef)
            {
                return result;
            }

            // 終端付きを行なしに貼り付けたときは警告を表示する
            var tableModeInfo = ClipboaradGetInfo();
            // End plates alone are allowed; they are refused only when mixed with merge or normal
            // cells. For example, counts (0, 2, 0) pass, while (1, 2, 0) show EndPlate_Exclude.
            if (IsTableEditMode() && 0 < tableModeInfo.EndPlateCount)
            {
                if (0 < tableModeInfo.MergeCellCount ||
                    0 < tableModeInfo.NormalCellCount)
                {
                    MessageId.EndPlate_Exclude.Show();
                    return result;
                }
            }

            // The target rows come from the selection and the content comes from the clipboard's
            // RowFormats entry.
            return ApplyClipboaradDataToCells(ClipboardDataType.RowFormats, resultType.range);
        }

        /// <summary>
        /// Rebuilds the counts from the first Info element; when there is no entry, an empty array
        /// or a first element that is not an InfoSerializer, it returns zeros, which both paste
        /// methods treat as no restriction.
        /// </summary>
        private static BlockList.TableModeCount ClipboaradGetInfo()
        {
            // The bool result is ignored; the null and length checks below cover a failed read.
            TryGetCustomClipboardData(ClipboardDataType.Info, out object?[] blockDatas);
            if (blockDatas != null && 0 < blockDatas.Length)
            {
                var infoSerializer = blockDatas[0] as InfoSerializer;
                if (infoSerializer != null)
                {
                    return new BlockList.TableModeCount(infoSerializer.MergeCellCount,
                                                        infoSerializer.EndPlateCount,
                                                        infoSerializer.NormalCellCount);
                }
            }
            return new BlockList.TableModeCount(0, 0, 0);
        }
    }
}
