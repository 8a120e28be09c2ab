/*
 * Implements a table editor control that merges and splits text cells, switches blocks between
 * normal and end-plate layout, and checks the grid selection for clipboard copy. Merge, split and
 * end-plate commands all follow the same path: validate the current selection, change the
 * document's blocks through BlockList, reselect the affected cells, and raise RowsChanged with the
 * first row and row count. Each validator returns an error code together with a
 * GridColumnCellRange, and the Can… query methods reuse the same validators without showing
 * messages. End-plate rows have their first three line cells made read-only, so the copy checks
 * make an exception for those read-only cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.DataGridViewHelper;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// セルの編集などができるテーブルビューの UI を実装したクラス
    /// </summary>
    public partial class DataGridViewEx : UserControl, IApplyResources
    {
        /// <summary>
        /// Namespace-qualified prefix shared by every clipboard format name below, so the formats
        /// of this application cannot collide with those of other programs.
        /// </summary>
        private const string Namespace = "Max.LetatwinPro";
        private const string KeyPrefix = $"{Namespace}.Clipboard";
        /// <summary>
        /// Each clipboard format name is the prefix plus a data kind plus a ".v1" suffix, for
        /// example "….Clipboard.LineCells.v1"; a different suffix makes a different format name, so
        /// readers must use exactly these constants.
        /// </summary>
        protected const string ClipboardKey_LineCells = $"{KeyPrefix}.LineCells.v1";
        protected const string ClipboardKey_RepeatCells = $"{KeyPrefix}.RepeatCells.v1";
        protected const string ClipboardKey_LengthCells = $"{KeyPrefix}.LengthCells.v1";
        protected const string ClipboardKey_Rows = $"{KeyPrefix}.Rows.v1";
        protected const string ClipboardKey_RowFormats = $"{KeyPrefix}.Formats.v1";
        protected const string ClipboardKey_Info = $"{KeyPrefix}.Info.v1";

        private Common.ParamItems<Rotate180> m_rotate180Item4;
        private Common.ParamItems<Rotate180> m_rotate180Item2;
        private Common.ParamItems<Rotate180> m_rotate180ItemFull;

        /// <summary>
        /// Starts as SelectType.None; the initial value means no column selection mode is active.
        /// </summary>
        private SelectType _selectColumnType = SelectType.None;

        /// <summary>
        /// Both previous-position indexes start at -1, which cannot be a valid grid index.
        /// </summary>
        private int _preRowIndex = -1;
        private int _preColumnIndex = -1;

        /// <summary>
        /// Mouse-down and drag flags start cleared, so the control begins outside any pointer
        /// gesture.
        /// </summary>
        private bool _InMouseDown = false;
        private bool _InDrag = false;

        private bool _rowSelect = false;
        private bool _colSelect = false;

        /// <summary>
        /// The document this control is bound to, stored as a field for use by derived classes.
        /// </summary>
        protected Data.Document m_BindingDocument;

        protected Point m_CurrentCellAddress;
        protected Point m_PreviousCellAddress;
        protected LengthUnit m_LengthUnit;

        private RepeatMode m_PrevRepeatMode;

        /// <summary>
        /// Public flag that other code can set and read to tell whether the current cell's value
        /// has been edited; it starts false.
        /// </summary>
        public bool IsCurrentCellValueChanged = false;

        private IContainer components;
        private BindingSource blockBindingSource;
        private DataGridViewCore dataGridView;
        private TableLayoutPanel rootPanel;
        private TableLayoutPanel headerPanel;
        private Label cellAddrLabel;
        private DataGridViewTextBoxColumnEx line1TextDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumnEx line2TextDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumnEx line3TextDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumnEx line4TextDataGridViewTextBoxColumn;
        private DataGridViewUpDownColumnEx repeatDataGridViewTextBoxColumn;
        private DataGridViewUpDownColumnEx lengthDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumnEx underlineDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumnEx invertBWDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumnEx rotate180DataGridViewTextBoxColumn;
        private TextBox cellReadonlyTextBox;
        private Panel cellEditingPanel;
        private RichTextBoxEx cellEditingTextBoxEx;

        #region セル結合と解除

        /// <summary>
        /// 選択したセルを行方向に結合する。
        /// </summary>
        /// <returns>true : 結合出来た。 false : 結合できなかった。</returns>
        /// <remarks>
        /// <para>ブロック内の文章の行数が上限に達している場合は、結合できない。</para>
        /// </remarks>
        public bool TryMergeSelectedCells()
        {
            // Only the NoError case below sets this to true; every other validation result leaves
            // the method returning false.
            bool canMergeCell = false;

            // Checked before validation, so a control that cannot edit never shows the merge
            // confirmation dialog.
            if (!IsTableEditMode())
            {   // 編集できない場合は、何もしない。
                return false;
            }

            (ErrorMerge error, GridColumnCellRange range) = ValidateSelectedCellRangeForMerge(doCheckText: true);
            // ErrorSingleSelect and ErrorUserCancel have no case here, so a single-cell selection
            // or a declined confirmation ends the command with no further message.
            switch (error)
            {
                case ErrorMerge.NoError:
                    canMergeCell = true;
                    break;
                case ErrorMerge.ErrorSelected:          // 行・列DND を含んでいたり、欄間集計が入っていたり・・・
                    MessageId.W0041.Show();                                     // 選択範囲が正しくないので、このコマンドはサポートしません。
                    break;
                case ErrorMerge.ErrorMaxMergeBlock:
                    MessageId.TableMode_MergeOver.Show(2, 128u);                              // セル結合による文章行数が、{0} 行を越えます。{1} 文字（必要な個所で Enter）以内に変更してください。
                    break;
                case ErrorMerge.ErrorContainsMerge:
                    MessageId.MergeCell_Part.Show();         // 結合セルが含まれているのでマージ出来ません。
                    break;
                case ErrorMerge.ErrorContainsEndplate:
                    MessageId.EndPlate_Merge.Show();                                     // 天地の文章欄はマージできません。
                    break;
                case ErrorMerge.ErrorUnusedBlockNotEdit:
                    MessageId.BlockEdit_Unused.Show();                                     // 未使用のブロックは編集できません。
                    break;
            }
            if (!canMergeCell)
            {
                return false;
            }

            // DataSource の結合を実行
            if (!BlockList.TryMergeDataSourceLines(range.ColumnIndex, range.RowIndexTop, range.RowIndexEnd))
            {
                // The data source refused the merge even though validation passed; the failure is
                // only logged, and the grid selection is left unchanged.
                Logger.Instance.Debug($"BlockList.TryMergeDataSourceLines failure line={range.ColumnIndex}, rows=[{range.RowIndexTop},{range.RowIndexEnd}]");
                return false;
            }

            // 選択状態を設定する。
            SelectGridColumnCells(range);
            // The editor box is reloaded with the merged cell's text.
            SetupCurrentCellBinding();

            // Listeners are told which rows changed, starting at the top of the merged range and
            // covering its full row count.
            RowsChanged?.Invoke(this, new DataGridViewExRowsChangedEventArgs(range.RowIndexTop, range.RowCount, false));

            return true;
        }

        /// <summary>
        /// Runs its checks in a fixed order: single cell, selection shape, size limit, first row in
        /// use, existing merges and end plates, then optional text. The first check that fails
        /// decides the error returned. With doCheckText false no dialog is shown, which is why the
        /// Can… query uses that setting.
        /// </summary>
        private (ErrorMerge error, GridColumnCellRange range) ValidateSelectedCellRangeForMerge(bool doCheckText)
        {
            // Selecting one cell is not enough to merge, so this is rejected before the more
            // costly shape validation runs.
            if (dataGridView.SelectedCells.Count == 1)
            {   // 選択セルが1個だけの場合は何もしない。
                return (ErrorMerge.ErrorSingleSelect, GridColumnCellRange.Empty);
            }

            (bool isSuccess, GridColumnCellRange range) = ValidateSelectedCellRange();
            if (!isSuccess)
            {
                return (ErrorMerge.ErrorSelected, GridColumnCellRange.Empty);
            }

            // BlockList decides whether the block range top..end fits within the allowed merged
            // line count; a range that is too large is reported as ErrorMaxMergeBlock.
            if (!BlockList.CheckMergeSize(range.RowIndexTop, range.RowIndexEnd))
            {
                // 選択した範囲の行数がブロックの最大行数を超える。
                return (ErrorMerge.ErrorMaxMergeBlock, GridColumnCellRange.Empty);
            }

            // Only the first row has to be in use. Later unused rows are cut off by the clamp and
            // the early break below.
            if (!IsRowAvailable(range.RowIndexTop))
            {
                return (ErrorMerge.ErrorUnusedBlockNotEdit, GridColumnCellRange.Empty);
            }

            // The scan is limited to rows that are in use. For example, with RowIndexEnd 10 and 8
            // rows available, only rows up to 7 are checked.
            int lastBlockIndex = Math.Min(range.RowIndexEnd, GetAvailableRowCount() - 1);

            for (int blockIndex = range.RowIndexTop; blockIndex <= lastBlockIndex; blockIndex++)
            {
                if (!IsRowAvailable(blockIndex))
                {
                    // Once an unused row is reached, the rows after it are treated as unused too,
                    // so there is nothing left to check.
                    break; // もうチェック不要
                }
                if (BlockList.IsMergeCell(blockIndex, range.ColumnIndex))
                {
                    return (ErrorMerge.ErrorContainsMerge, GridColumnCellRange.Empty);
                }
                if (BlockList.IsEndPlateBlock(blockIndex))
                {
                    return (ErrorMerge.ErrorContainsEndplate, GridColumnCellRange.Empty);
                }
            }

            // 選択範囲に文字が１個以上入っている場合は、警告
            if (doCheckText)
            {
                // Text in a single cell does not trigger the warning, because merging keeps it.
                // The confirmation is asked only when a second non-empty cell is found. For
                // example, with rows 3..5 and text in rows 3 and 5, the loop reaches row 5 with
                // isCellFilled already true.
                bool isCellFilled = false;
                bool isWarn = false;
                for (var i = range.RowIndexTop; i <= lastBlockIndex; i++)
                {
                    // Calls ToString on the cell value, so every cell in the scanned range must
                    // hold a non-null value.
                    if (!string.IsNullOrEmpty(dataGridView[range.ColumnIndex, i].Value.ToString()))
                    {
                        if (isCellFilled)
                        {
                            isWarn = true;
                            break;
                        }
                        isCellFilled = true;
                    }
                }
                // Confirm is called only when a warning is due. Declining returns ErrorUserCancel,
                // and the caller then shows no other message.
                if (isWarn && !MessageId.TableMode_MergeArea.Confirm())
                {   // 結合範囲にある文字は認証なしで削除してしまいます。よろしいですか？
                    return (ErrorMerge.ErrorUserCancel, GridColumnCellRange.Empty);
                }
            }

            return (ErrorMerge.NoError, range);
        }

        /// <summary>
        /// 選択したセルをブロックから分割する。
        /// </summary>
        /// <returns>true : セル分割が完了した。 false : セル分割ができなかった。</returns>
        /// <remarks>
        /// <para>ブロックを結合して出来たセルだけを分割する。</para>
        /// </remarks>
        public bool TrySplitSelectedCells()
        {
            // Only a NoError validation lets the split go ahead; ErrorNoMerge ends the command
            // without any message.
            bool canUnMergeCell = false;

            // 結合を解除する行番号。解除した結果、行が増える可能性が出てくるので、これを元に更新する。
            (ErrorUnmerge error, GridColumnCellRange range) = ValidateSelectedCellRangeForSplit();
            switch (error)
            {
                case ErrorUnmerge.NoError:
                    canUnMergeCell = true;
                    break;
                case ErrorUnmerge.ErrorSelected:
                    MessageId.W0041.Show();            // 選択範囲が正しくないので、このコマンドはサポートしません。
                    break;
                case ErrorUnmerge.ErrorContainsEndplate:
                    MessageId.EndPlate_Merge.Show();         // 天地の文章欄はマージできません。
                    break;
                case ErrorUnmerge.ErrorNoMerge:
                    break;
            }
            if (!canUnMergeCell)
            {
                return false;
            }

            // The outer bounds start as the selection and grow to include every merged group the
            // selection touches. The final selection therefore covers the whole former merged
            // cell, not just the cells that were clicked.
            int rowTop = range.RowIndexTop;
            int rowEnd = range.RowIndexEnd;
            for (int k = range.RowIndexTop; k <= range.RowIndexEnd; k++)
            {
                // Once a group has been split, its remaining rows are no longer merge cells, so
                // each group is split at most once even if several selected rows belong to it.
                if (BlockList.IsMergeCell(k, range.ColumnIndex))
                {
                    // The group's extent is read before the split, because after the split the
                    // rows are no longer marked as merged and the extent could not be found. For
                    // example, selecting rows 4..5 inside a merged group 3..6 widens the range to
                    // 3..6.
                    var (mergeTop, mergeEnd) = BlockList.GetMergeCellsRowRange(k, range.ColumnIndex);
                    if (TrySplitSelectedCells(range.ColumnIndex, k, k))
                    {   // セル分解を実行
                        if (0 <= mergeTop || 0 <= mergeEnd)
                        {
                            rowTop = Math.Min(rowTop, mergeTop);
                            rowEnd = Math.Max(rowEnd, mergeEnd);
                        }
                    }
                }
            }

            // The widened bounds are written back into range, so both the reselection and the
            // RowsChanged arguments cover the full split area.
            range.RowIndexTop = rowTop;
            range.RowIndexEnd = rowEnd;

            // 選択状態を設定する。
            SelectGridColumnCells(range);
            // The editor box is reloaded with the current cell's own text.
            SetupCurrentCellBinding();
            RowsChanged?.Invoke(this, new DataGridViewExRowsChangedEventArgs(range.RowIndexTop, range.RowCount, false));
            return true;
        }

        /// <summary>
        /// Unlike the merge validator, this one has no single-cell rejection, so one selected cell
        /// inside a merged group is enough to split it. Any end-plate row in the range rejects the
        /// split, even when other rows contain merges.
        /// </summary>
        private (ErrorUnmerge error, GridColumnCellRange range) ValidateSelectedCellRangeForSplit()
        {
            (bool isSuccess, GridColumnCellRange range) = ValidateSelectedCellRange();
            if (!isSuccess)
            {
                return (ErrorUnmerge.ErrorSelected, GridColumnCellRange.Empty);
            }

            bool isFoundMergeCell = false;
            for (int blockIndex = range.RowIndexTop; blockIndex <= range.RowIndexEnd; blockIndex++)
            {
                if (BlockList.IsEndPlateBlock(blockIndex))
                {
                    return (ErrorUnmerge.ErrorContainsEndplate, GridColumnCellRange.Empty);
                }
                if (BlockList.IsMergeCell(blockIndex, range.ColumnIndex))
                {
                    isFoundMergeCell = true;
                }
            }
            if (!isFoundMergeCell)
            {
                return (ErrorUnmerge.ErrorNoMerge, GridColumnCellRange.Empty);
            }

            return (ErrorUnmerge.NoError, range);
        }

        /// <summary>
        /// 選択したセルをブロックから分割する。
        /// </summary>
        /// <param name="colIndex">分割する列</param>
        /// <param name="rowIndexTop">最上行</param>
        /// <param name="rowIndexEnd">最下行</param>
        /// <returns>true : セル分割が完了した。 false : セル分割ができなかった。</returns>
        /// <remarks>
        /// <para>・指定した範囲ブロックを結合して出来たセルだけを分割する。</para>
        /// <para>・このメソッドでは、セルの分割が出来るか（分割するために、削除する行に文字が無いか）の判定は行わないため、</para>
        /// <para>　呼出し元であらかじめ判定する必要がある。</para>
        /// </remarks>
        private bool TrySplitSelectedCells(int colIndex, int rowIndexTop, int rowIndexEnd)
        {
            // 結合を解除する行番号。解除した結果、行が増える可能性が出てくるので、これを元に更新する。
            var (mergeCellRowTop, mergeCellRowEnd) = BlockList.GetMergeCellsRowRange(rowIndexTop, colIndex);
            // A negative bound means rowIndexTop is not part of any merged group.
            if (mergeCellRowTop < 0 || mergeCellRowEnd < 0)
            {
                return false;
            }

            if (!TrySplitDataSourceLines(colIndex, mergeCellRowTop, mergeCellRowEnd))
            {
                return false;
            }

            // This selection is temporary when called from the public split, which replaces it
            // with the widened range afterwards.
            SelectGridColumnCells(colIndex, rowIndexTop, rowIndexEnd);
            return true;
        }

        /// <summary>
        /// Requires a line column and a valid text row range, every row in that range marked as
        /// merged, the first row marked Top and the last marked End. Only after all of these checks
        /// pass is anything modified, so a range that fails validation is left as it was.
        /// </summary>
        private static bool TrySplitDataSourceLines(int lineIndex, int blockIndexTop, int blockIndexEnd)
        {
            if (!BlockList.IsLineColumnIndex(lineIndex) ||
                !BlockList.IsValidTextRowRange(blockIndexTop, blockIndexEnd))
            {   // Prediction: Line 以外を指定することはないであろうが、不正な範囲チェック
                return false;
            }

            for (int blockIndex = blockIndexTop; blockIndex <= blockIndexEnd; blockIndex++)
            {
                if (!BlockList.IsMergeCell(blockIndex, lineIndex))
                {   // Prediction: 呼出し元が、範囲を間違うことはないであろうが、一応チェック
                    return false;
                }
            }
            var blockList = AppModel.CurrentDoc.BlockList;
            // The range must start exactly at the group's Top row and end at its End row. Passing
            // a part of a group fails here and leaves the merge intact.
            if (blockList[blockIndexTop].Lines[lineIndex].CellMergeType != CellMergeType.Top)
            {
                return false;
            }
            if (blockList[blockIndexEnd].Lines[lineIndex].CellMergeType != CellMergeType.End)
            {
                return false;
            }
            // The first row keeps the merged text and every later row in the group is emptied. A
            // group of rows 3..5 ends with text only in row 3.
            for (int blockIndex = blockIndexTop; blockIndex <= blockIndexEnd; blockIndex++)
            {
                Line line = blockList[blockIndex].Lines[lineIndex];
                line.CellMergeType = CellMergeType.None;    // 結合セルの解除
                if (blockIndex != blockIndexTop)
                {
                    line.RawString = string.Empty;          // 結合解除で、２つめ以降のブロックの文字は削除する。
                }
            }

            // Change notifications are sent in a separate pass, after every line in the group has
            // been updated, so listeners see no half-split group.
            for (int blockIndex = blockIndexTop; blockIndex <= blockIndexEnd; blockIndex++)
            {
                AppModel.CurrentDoc.BlockList[blockIndex].SetLinePropertyChanged(lineIndex);
            }
            return true;
        }

        /// <summary>
        /// 現在の選択状態で結合可能かをチェックする。
        /// </summary>
        /// <returns></returns>
        public bool CanCellMerge()
        {
            // Checks without the text confirmation dialog, so polling the command state never
            // prompts the user.
            return ValidateSelectedCellRangeForMerge(doCheckText: false).error == ErrorMerge.NoError;
        }

        /// <summary>
        /// 現在の選択状態で結合セルの解除が可能かをチェックする。
        /// </summary>
        /// <returns></returns>
        public bool CanCellUnmerge()
        {
            return ValidateSelectedCellRangeForSplit().error == ErrorUnmerge.NoError;
        }

        #endregion

        /// <summary>
        /// 天地の文章欄のオンオフを切り替える。
        /// </summary>
        /// <returns></returns>
        public bool TryChangeEndPlateSelectedCells()
        {
            // Checks are done in order: a document must exist, the control must be editable,
            // something must be selected, and every selected row must be in use. Nothing is
            // changed until all of them pass.
            Document? document = AppModel.CurrentDoc;
            if (document == null)
            {
                return false;
            }

            if (!IsTableEditMode())
            {   // 編集できない場合は、何もしない。
                return false;
            }

            // Each selected row is toggled on its own, so a mixed selection flips normal rows on
            // and end-plate rows off in a single command.
            IList<int> rowIndexes = GetSelectRowIndexes();
            if (rowIndexes.Count == 0)
            {
                return false;
            }

            bool canEditState = true;
            foreach (int rowIndex in rowIndexes)
            {
                if (!IsRowAvailable(rowIndex))
                {
                    canEditState = false;
                    break;
                }
            }
            if (!canEditState)
            {
                MessageId.BlockEdit_Unused.Show();         // 未使用のブロックは編集できません。
                return false;
            }

            // 全てが空行かどうかを調べる。（空行であればアクションは実行しない）
            bool isAllBlank = true;
            // A merged cell anywhere in the selected rows cancels the whole command before any row
            // is changed, because changing a single block would split a merged group.
            foreach (int rowIndex in rowIndexes)
            {
                Block block = document.BlockList[rowIndex];
                for (int lineIndex = 0; lineIndex < BlockList.LineColumnCount; lineIndex++)
                {
                    if (block != null)
                    {
                        if (BlockList.IsMergeCell(rowIndex, lineIndex))
                        {   // 単独でのブロック変更に対する結合セルがある場合は、アクションは実行しない。
                            MessageId.EndPlate_Merge.Show();             // 結合セルが分かれてしまうので、天地指定は出来ません。
                            return false;
                        }
                        if (block.Lines[lineIndex] != null && !string.IsNullOrEmpty(block.Lines[lineIndex].RawString))
                        {
                            isAllBlank = false;
                        }
                    }
                }
            }

            // Prediction: 文章欄が編集されたかを確認するのは厳密ではない。テンプレート付加、背景図形付加などは変更扱いとしていない。
            if (!isAllBlank)
            {
                // The confirmation is asked once for the whole selection and only when some line
                // holds text; an all-blank selection toggles without a prompt.
                if (!MessageId.EndPlate_TextClear.Confirm())         // 天地を変更すると、一部の文章欄が削除されてしまいます。よろしいですか？
                {
                    return false;
                }
            }

            foreach (int rowIndex in rowIndexes)
            {
                if (document.BlockList[rowIndex] != null)
                {
                    if (document.BlockList[rowIndex].Partition == Partition.On)
                    {
                        EndPlate(rowIndex, Partition.Off);
                    }
                    else
                    {
                        EndPlate(rowIndex, Partition.On);
                    }
                }
            }

            // The notification starts at the lowest selected row and counts the selected rows. It
            // does not check whether those rows are next to each other.
            RowsChanged?.Invoke(this, new DataGridViewExRowsChangedEventArgs(rowIndexes.Min(), rowIndexes.Count(), true));
            return true;
        }

        /// <summary>
        /// Gives the block the pitch length for its new layout, resets its line cells, stores the
        /// partition, and then refreshes the current cell view. The blocks are added first so that
        /// the row exists.
        /// </summary>
        private void EndPlate(int row, Partition partition)
        {
            // Adds empty blocks until UsedCount is greater than row. For example, with UsedCount 5
            // and row 7, three blocks are added (rows 5, 6 and 7).
            while (AppModel.CurrentDoc.BlockList.UsedCount <= row)
            {
                AppModel.CurrentDoc.BlockList.AddNewBlock(null); // 行追加
            }

            Block block = AppModel.CurrentDoc.BlockList[row];
            if (partition == Partition.On)
            {   // Partition をオンに。
                // When switching on, the length is set to the pitch of the end-plate media
                // category. When switching off, it is set to the pitch of the current media type.
                block.Length = AppModel.CurrentUserDefaults.BasicOption.GetMediaPitchLength(MediaCategory.EndPlate);
            }
            else
            {   // Partition をオフに。
                block.Length = AppModel.CurrentUserDefaults.BasicOption.GetMediaPitchLength(AppModel.CurrentMediaOption.MediaType);
            }
            EndPlateSetLine(row, partition);

            block.Partition = partition;
            block.SetPropertyChangedAll();

            HandleOnCurrentCellChanged();
        }

        /// <summary>
        /// When turning on, the first three line columns (0–2) are made read-only and their text is
        /// cleared. When turning off, the same cells become editable again. Nothing happens for a
        /// row the grid does not yet show, apart from the colour style refresh.
        /// </summary>
        private void EndPlateSetLine(int row, Partition partition)
        {
            Block? block = AppModel.CurrentDoc?.BlockList[row];
            if (block == null)
            {
                return;
            }
            var isEndPlate = partition == Partition.On;
            for (int column = 0; column <= 2; column++)
            {
                if (dataGridView.Rows.Count > row)
                {
                    // These read-only flags are what CanBeCopyTarget(DataGridViewCell) later
                    // accepts for end-plate blocks.
                    dataGridView.Rows[row].Cells[column].ReadOnly = isEndPlate;
                    if (block.Lines[column] is not null)
                    {
                        if (isEndPlate)
                        {
                            block.Lines[column].ClearText();
                        }
                    }
                    block.SetLinePropertyChanged(column);
                }
            }
            SetupRowCellsColorStyle(row);
        }

        /// <summary>
        /// Reapplies each used block's stored partition to the grid's read-only flags and colours.
        /// For blocks already marked as end plate, their first three lines are cleared again.
        /// </summary>
        public void EndPlateSetLine()
        {
            var blockList = AppModel.CurrentDoc?.BlockList;
            if (blockList == null)
            {
                return;
            }
            for (int row = 0; row < blockList.UsedCount; row++)
            {
                EndPlateSetLine(row, blockList[row].Partition);
            }
        }

        /// <summary>
        /// Polls the selection without side effects and leaves the decision for each row to
        /// BlockList.CanEndPlate; an empty selection returns false.
        /// </summary>
        public bool CanEndPlate()
        {
            if (AppModel.CurrentDoc == null)
            {
                return false;
            }
            var indexes = GetSelectRowIndexes();
            if (indexes.Count == 0)
            {
                return false;
            }
            foreach (var row in indexes)
            {
                if (!BlockList.CanEndPlate(row))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Accepts only a selection of individual cells, with no whole rows or columns selected.
        /// The cells must lie in one column, cover a continuous run of rows, and be in a line
        /// column from 0 to 3. For example, rows 2, 3 and 5 give 5 - 2 + 1 = 4, which is not equal
        /// to 3 cells, so the selection is rejected.
        /// </summary>
        private (bool,GridColumnCellRange) ValidateSelectedCellRange()
        {
            var rvNotSelected = (false, GridColumnCellRange.Empty);

            if (dataGridView.Rows.GetRowCount(DataGridViewElementStates.Selected) > 0)
            {
                return rvNotSelected;
            }

            if (dataGridView.Columns.GetColumnCount(DataGridViewElementStates.Selected) > 0)
            {
                return rvNotSelected;
            }

            DataGridViewSelectedCellCollection cells = dataGridView.SelectedCells;
            if (cells == null || cells.Count <= 0)
            {
                return rvNotSelected;
            }

            DataGridViewCell cell = cells[0];
            var rows = new List<int>(cells.Count);
            foreach (DataGridViewCell c in cells)
            {
                if (cell.ColumnIndex != c.ColumnIndex)
                {
                    return rvNotSelected;
                }
                rows.Add(c.RowIndex);
            }
            rows.Sort();
            if (rows.Last() - rows.First() + 1 != rows.Count)
            {
                return rvNotSelected;
            }
            // The column range 0–3 matches the columns that GetDataTypeFromColumn treats as line
            // cells.
            if (0 > cell.ColumnIndex || cell.ColumnIndex > 3)
            {
                return rvNotSelected;
            }
            return (true, new GridColumnCellRange(cell.ColumnIndex, rows.First(), rows.Last()));
        }

        #region All Clear

        public void ClearAllMergeAndEndPlate()
        {
            // The used count is read once before the loop, so end-plate handling in later rows
            // does not change how many rows are visited.
            int usedCount = AppModel.CurrentDoc.BlockList.UsedCount;
            for (int row = 0; row < usedCount; row++)
            {
                for (int col = 0; col < BlockList.LineColumnCount; col++)
                {
                    if (BlockList.IsMergeCell(row, col))
                    {
                        TrySplitSelectedCells(col, row, col);
                    }
                }
                if (BlockList.IsEndPlateBlock(row))
                {
                    EndPlate(row, Partition.Off);
                }
            }
        }

        #endregion

        #region Selection

        /// <summary>
        /// Every overload comes down to the rectangle version, which clears the existing selection
        /// first so only the given cells stay selected.
        /// </summary>
        private void SelectGridColumnCells(GridColumnCellRange range)
        {
            SelectGridColumnCells(range.ColumnIndex, range.ColumnIndex, range.RowIndexTop, range.RowIndexEnd);
        }

        private void SelectGridColumnCells(int columnIndex, int rowIndexTop, int rowIndexEnd)
        {
            SelectGridColumnCells(columnIndex, columnIndex, rowIndexTop, rowIndexEnd);
        }

        private void SelectGridColumnCells(SelectionInfo selectionInfo)
        {
            SelectGridColumnCells(selectionInfo.MinColumnIndex, selectionInfo.MaxColumnIndex, selectionInfo.MinRowIndex, selectionInfo.MaxRowIndex);
        }

        private void SelectGridColumnCells(int columnStart, int columnEnd, int rowIndexTop, int rowIndexEnd)
        {
            dataGridView.ClearSelection();
            for (int columnIndex = columnStart; columnIndex <= columnEnd; columnIndex++)
            {
                for (int rowIndex = rowIndexTop; rowIndex <= rowIndexEnd; rowIndex++)
                {
                    // Each index must be inside the grid; the indexer is used directly, without
                    // any bounds check.
                    dataGridView[columnIndex, rowIndex].Selected = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns row first, then column, and (-1, -1) when there is no current cell.
        /// </summary>
        public (int,int) GetCurrentCellAddress()
        {
            int row = -1;
            int col = -1;
            if (dataGridView.CurrentCell != null)
            {
                row = dataGridView.CurrentCell.RowIndex;
                col = dataGridView.CurrentCell.ColumnIndex;
            }
            return (row, col);
        }

        public string GetCurrentCellValue()
        {
            var str = string.Empty;
            if (dataGridView.CurrentCell != null)
            {
                // Reads the value currently being edited, not the committed value. Because of the
                // `as` cast, the result is null when the formatted value is not a string.
                str = dataGridView.CurrentCell.EditedFormattedValue as string;
            }
            return str;
        }

        #region Clipboard

        /// <summary>
        /// 列番号からクリップボードのデータ種別を取得する。
        /// </summary>
        private static ClipboardDataType GetDataTypeFromColumn(int columnIndex)
        {
            // The four line columns share one clipboard kind, so a copy can span several line
            // columns. The repeat and length columns each have their own kind, and any other
            // column gives Undef.
            switch (columnIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    return ClipboardDataType.LineCells;
                case ColumnIndexRepeat:
                    return ClipboardDataType.RepeatCells;
                case ColumnIndexLength:
                    return ClipboardDataType.LengthCells;
                default:
                    return ClipboardDataType.Undef;
            }
        }

        /// <summary>
        /// A read-only cell can normally not be copied. The exception is cells in end-plate blocks,
        /// which EndPlateSetLine makes read-only.
        /// </summary>
        private bool CanBeCopyTarget(DataGridViewCell cell)
        {
            if (cell.ReadOnly)
            {   // 読み取り専用でも、天地のブロックは対象とする。
                BlockList blockList = m_BindingBlockList;
                if (blockList.UsedCount > 0)
                {
                    Block block = blockList[cell.RowIndex];
                    if (block != null && block.IsEndPlate)
                    {
                        return true;
                    }
                }
                return false;
            }
            return true;
        }

        private static bool CanBeCopyTarget(DataGridViewRow row)
        {
            if (row.ReadOnly)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the clipboard kind together with the bounding rectangle (X = column, Y = row) of
        /// the selected cells. The result is Undef with an empty rectangle when the cells mix
        /// kinds, include a cell that cannot be copied, or do not fill their bounding box.
        /// </summary>
        private (ClipboardDataType type, Rectangle range) GetSelectedCellsTypeAndRange(IEnumerable<DataGridViewCell> targetCells, bool isPasteCommand)
        {
            ClipboardDataType dataType = ClipboardDataType.Undef;
            Rectangle range = Rectangle.Empty;
            int maxRowCount = GetMaxRowCount();
            int availableRowCount = GetAvailableRowCount();
            // Pasting may reach up to the maximum row count, while copying only looks at rows in
            // use. Cells beyond the limit are ignored rather than rejected.
            int rowLimit = isPasteCommand ? maxRowCount : availableRowCount;

            dataType = GetDataTypeFromColumn(targetCells.First()?.ColumnIndex ?? -1);
            if (dataType != ClipboardDataType.Undef)
            {
                int rowMin = int.MaxValue;
                int rowMax = int.MinValue;
                int columnMin = int.MaxValue;
                int columnMax = int.MinValue;
                int cellCount = 0;
                foreach (DataGridViewCell cell in targetCells)
                {
                    if (GetDataTypeFromColumn(cell.ColumnIndex) != dataType)
                    {   // 種別の異なる列が混在している。
                        // Resetting the count makes the check after the loop treat the whole
                        // selection as invalid.
                        cellCount = 0;
                        break;
                    }
                    if (cell.RowIndex < rowLimit)
                    {
                        if (!CanBeCopyTarget(cell))
                        {
                            cellCount = 0;
                            break;
                        }
                        cellCount++;
                        rowMin = Math.Min(rowMin, cell.RowIndex);
                        rowMax = Math.Max(rowMax, cell.RowIndex);
                        columnMin = Math.Min(columnMin, cell.ColumnIndex);
                        columnMax = Math.Max(columnMax, cell.ColumnIndex);
                    }
                }
                int width = columnMax - columnMin + 1;
                int height = rowMax - rowMin + 1;
                // The selection counts as a full rectangle when the counted cells fill their
                // bounding box. For example, cells (0,2), (0,3), (1,2) and (1,3) give width 2 and
                // height 2, so 4 = 2 × 2 and the rectangle is (0, 2, 2, 2). The cellCount > 0
                // check rejects a selection with no counted cells before the width and height,
                // still built from their initial extremes, are used.
                if (cellCount > 0 && cellCount == width * height)
                {   // 矩形に選択されている。
                    range = new Rectangle(columnMin, rowMin, width, height);
                }
                else
                {
                    dataType = ClipboardDataType.Undef;
                }
            }
            return (dataType, range);
        }

        /// <summary>
        /// The row version needs only the selected rows to be continuous. Its rectangle always has
        /// X 0 and width 1, so only Y and Height carry information.
        /// </summary>
        private (ClipboardDataType type, Rectangle range) GetSelectedCellsTypeAndRange(IEnumerable<DataGridViewRow> targetRows, bool isPasteCommand)
        {
            ClipboardDataType dataType = ClipboardDataType.Rows;
            Rectangle range = Rectangle.Empty;
            int maxRowCount = GetMaxRowCount();
            int availableRowCount = GetAvailableRowCount();
            int rowLimit = isPasteCommand ? maxRowCount : availableRowCount;

            if (rowLimit > 0)
            {
                int rowMin = int.MaxValue;
                int rowMax = int.MinValue;
                int rowCount = 0;
                foreach (DataGridViewRow row in targetRows)
                {
                    if (row.Index < rowLimit)
                    {
                        if (!CanBeCopyTarget(row))
                        {
                            rowCount = 0;
                            break;
                        }
                        rowCount++;
                        rowMin = Math.Min(rowMin, row.Index);
                        rowMax = Math.Max(rowMax, row.Index);
                    }
                }
                int height = rowMax - rowMin + 1;
                // Rows must be continuous. For example, rows 4, 5 and 7 give height 4 with 3 rows
                // counted, so the type becomes Undef.
                if (rowCount > 0 && rowCount == height)
                {   // 連続した行が選択されている。
                    range = new Rectangle(0, rowMin, 1, height);
                }
                else
                {
                    dataType = ClipboardDataType.Undef;
                }
            }
            return (dataType, range);
        }

        /// <summary>
        /// 現在の選択状態でコピーが可能かをチェックする。
        /// </summary>
        protected bool CanCopyWithCurrentSelection()
        {
            // Whole-row selections are checked first. Selected columns are judged through their
            // selected cells, using the cell version with copy row limits.
            DataGridViewCore grid = dataGridView;
            if (dataGridView.SelectedRows.Count > 0)
            {
                IEnumerable<DataGridViewRow> rows = grid.SelectedRows.Cast<DataGridViewRow>();
                return GetSelectedCellsTypeAndRange(rows, false).type != ClipboardDataType.Undef;
            }
            if (grid.SelectedColumns.Count > 0 || grid.SelectedCells.Count > 0)
            {
                IEnumerable<DataGridViewCell> cells = grid.SelectedCells.Cast<DataGridViewCell>();
                return GetSelectedCellsTypeAndRange(cells, false).type != ClipboardDataType.Undef;
            }
            return false;
        }

        #endregion
    }
}
