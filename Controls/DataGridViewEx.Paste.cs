/*
 * Binds a grid to the current document's block list and handles clipboard paste, clearing selected
 * cells, and inserting or removing rows. A paste first reads a custom clipboard format through
 * TryGetCustomClipboardData. Failing that, it parses tab-separated Unicode text through
 * TryParseClipboardText, one of the three Make*FromText builders and ParseTextAsCSV.
 * ApplyClipboaradDataToCells then checks merge, end-plate and numbering limits, clips the target
 * range, and writes each row through a per-type delegate while binding events are suspended.
 * ResetDataGridViewSource sets m_BindingDocument and ClearDataGridViewSource clears it, and
 * m_BindingBlockList is read from it, so a paste does nothing while no document is bound.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.DataGridViewHelper;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// DataGridView on edit panel.
    /// </summary>
    public partial class DataGridViewEx : UserControl, IApplyResources
    {
        #region Event Handlers

        /// <summary>
        /// Show/Hide edit panel state.
        /// </summary>
        [Category("DataGridViewEx")]
        public event EventHandler CellEditingStateChanged;

        /// <summary>
        /// Row count changed
        /// </summary>
        [Category("DataGridViewEx")]
        public event DataGridViewExRowsChangedEventHandler RowsChanged;

        /// <summary>
        /// 面付け/額装モード切り替え
        /// </summary>
        [Category("DataGridViewEx")]
        public event EventHandler NumberingSelectionChanged = null;

        [Category("DataGridViewEx")]
        public event DataGridViewCellEventHandler CurrentCellAddressChanged = null;

        [Category("DataGridViewEx")]
        public event DataGridViewCellMouseEventHandler ColumnHeaderMouseDoubleClick = null;

        [Category("DataGridViewEx")]
        public event DragEventHandler DragEnterEventHandler
        {
            // Subscriptions are stored on cellEditingTextBoxEx, so these handlers receive drag
            // events raised by the editing text box rather than by the grid.
            add { cellEditingTextBoxEx.DragEnterEventHandler += value; }
            remove { cellEditingTextBoxEx.DragEnterEventHandler -= value; }
        }

        [Category("DataGridViewEx")]
        public event DragEventHandler DragDropEventHandler
        {
            // Forwarded to cellEditingTextBoxEx in the same way as DragEnterEventHandler, with no
            // handler list kept here.
            add { cellEditingTextBoxEx.DragDropEventHandler += value; }
            remove { cellEditingTextBoxEx.DragDropEventHandler -= value; }
        }

        [Category("DataGridViewEx")]
        public event EventHandler UpdatePropertyCell = null;

        #endregion

        #region Properties

        /// <summary>
        /// ブロックデータ
        /// </summary>
        protected BlockList m_BindingBlockList => m_BindingDocument?.BlockList;

        // 一部テーブルモードでコールする関数をセットする
        public static Func<string> GetCurrentString { get; private set; }

        /// <summary>
        /// Starts at -1, the same value EndCellEditMode passes to
        /// RunNumberingSelectionChangedEvent.
        /// </summary>
        public int SelectedNumberingIndex { get; private set; } = -1;

        /// <summary>
        /// Counts grid rows, which is a separate figure from the used row count that
        /// GetAvailableRowCount returns and that the paste and row methods check against.
        /// </summary>
        public int BlockCount => dataGridView.RowCount;

        private ParamItems<Rotate180> m_rotate180ItemNone = new ParamItems<Rotate180>(Rotate180.Off);
        private NumberingUndoList _numberingUndoList = new NumberingUndoList();
        /// <summary>
        /// Starts empty and is exposed read-only through CurrentCellString.
        /// </summary>
        protected string _currentCellString = "";

        /// <summary>
        /// 現在のセルの状態
        /// </summary>
        public string CurrentCellString => _currentCellString;

        // オブジェクトのメニュー
        public ContextMenuStrip DataGridViewContextMenuStrip { get; set; }
        public ContextMenuStrip RichTextBoxContextMenuStrip { get; set; }

        #endregion

        #region Constructor And Graphics Overrides

        /// <summary>
        /// Constructor.
        /// </summary>
        public DataGridViewEx()
        {
            // Runs first because every following line works on the grid, panels and text boxes
            // that InitializeComponent creates.
            InitializeComponent();

            // Enable double buffer.
            DoubleBuffered = true;
            // Setting DoubleBuffered on this control covers only the control itself, so the child
            // panels get it through EnableDoubleBuffer.
            EnableDoubleBuffer(headerPanel);
            EnableDoubleBuffer(cellEditingPanel);

            // Minimize border line height.
            dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The row header padding is changed only when the grid draws headers without visual
            // styles.
            if (!dataGridView.EnableHeadersVisualStyles)
            {
                dataGridView.RowHeadersDefaultCellStyle.Padding = new Padding(dataGridView.RowHeadersWidth);
            }

            // DataGridView color settings
            ResetCellColorStyle(dataGridView.RowTemplate.DefaultCellStyle);
            // Row and column headers get the same color reset so both header strips match.
            ResetHeaderColorStyle(dataGridView.RowHeadersDefaultCellStyle);
            ResetHeaderColorStyle(dataGridView.ColumnHeadersDefaultCellStyle);
            dataGridView.GridColor = DataGridViewConstants.CellGridColor;

            // Cell edit label and textbox ajustment
            AdjustVerticalTextAlignCenter(cellEditingPanel, cellEditingTextBoxEx);
            // The top padding is computed once from each box's font at construction time.
            AdjustVerticalTextAlignCenter(cellEditingPanel, cellReadonlyTextBox);

            // No source and no generated columns, so the grid keeps its designer columns until
            // ResetDataGridViewSource binds a document's BindingSource.
            dataGridView.DataSource = null;
            dataGridView.AutoGenerateColumns = false;
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToOrderColumns = false;
            dataGridView.AllowUserToResizeRows = false;
            ResetColumnsWidth();
        }

        /// <summary>
        /// Protected method when form loaded.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Designer hosting skips the data and localization setup, which needs a running
            // application model.
            if (!DesignMode)
            {
                ClearDataGridViewSource();
                ResetLocalizableStrings();
                ResetDataGridViewColumnStyles();
                ResetDataGridViewUnitString();
            }

            // GetCurrentString is static and is reassigned on every load, so it reads the address
            // label of the instance loaded most recently.
            GetCurrentString = () => { return cellAddrLabel.Text; };
            base.OnLoad(e);
        }

        /// <summary>
        /// Reapplies localized text, column styles and unit strings after a resource change.
        /// </summary>
        public void ApplyResources()
        {
            ResetLocalizableStrings();

            ResetDataGridViewColumnStyles();
            ResetDataGridViewUnitString();

            // The address label is rebuilt through MakeCurrentCellAddrString after the strings are
            // reset, and only while a current cell exists.
            if (dataGridView.CurrentCell != null)
            {
                int rowIndex = dataGridView.CurrentCellAddress.Y;
                int colIndex = dataGridView.CurrentCellAddress.X;
                cellAddrLabel.Text = MakeCurrentCellAddrString(rowIndex, colIndex);
            }
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// クリップボードからセルへ貼り付ける
        /// </summary>
        private (bool, /*baseRow*/int, /*copyRows*/int) ApplyClipboaradDataToCells(ClipboardDataType dataType, Rectangle baseRange)
        {
            // Holds the paste state as one tuple so the nested delegates and ForEachPasteBlock can
            // read and update it.
            var args = (
                blockItems: m_BindingBlockList,
                baseX: 0,
                baseY: 0,
                copyRows: 0,
                copyCols: 0,
                dataList: (object[])null,
                dataRows: 0,
                dataCols: 0,

                pasteMethod: (BlockPasteFunc)null,
                propertyId: BlockDataId.Undef,
                isMergedBlock: false
            );

            // Every rejection returns this value: no success, row 0 and zero rows pasted.
            var resultValue = (false, 0, 0);
            if (args.blockItems == null)
            {
                return resultValue;
            }

            // The range's Left and Top become the target column and row, and its Width and Height
            // become the selected size.
            args.baseX = baseRange.Left;
            args.baseY = baseRange.Top;
            var copyRows = baseRange.Height;
            var copyCols = baseRange.Width;
            // Row-type pastes later reselect whole rows, while cell pastes reselect only the
            // pasted cells.
            var isRowsPaste = dataType == ClipboardDataType.Rows || dataType == ClipboardDataType.RowFormats;

            var availableRowCount = GetAvailableRowCount();

            // Pasting may start at the first blank row but no later. For example, with 5 used rows
            // (0 to 4) a paste at row 5 proceeds and a paste at row 6 shows the message.
            if (args.baseY > availableRowCount)
            {
                MessageId.Paste_UsedOver.Show();
                return resultValue;
            }

            var availableCopyRows = GetMaxRowCount() - args.baseY;
            // Line cells may fill every line column to the right of the start column, and each
            // other type fills a single column.
            var availableCopyCols = (dataType == ClipboardDataType.LineCells) ? BlockList.LineColumnCount - args.baseX : 1;
            bool hasCustomData = false;
            // The custom format is tried first. Text is parsed only when it is absent, and only
            // line, repeat and length cells have a text parser, so row and row-format pastes need
            // the custom format.
            if (TryGetCustomClipboardData(dataType, out args.dataList))
            {
                hasCustomData = true;
            }
            else
            {
                TryParseClipboardText(dataType, out args.dataList);
            }

            // An empty or missing list ends the paste with the failure result and no message.
            if (args.dataList == null || args.dataList.Length == 0)
            {
                return resultValue;
            }

            var counts = ClipboaradGetInfo();

            // 表作成モードチェック
            if (IsTableEditMode())
            {
                // In table mode a merge count of -1 is rejected with the partial-merge message.
                // Outside table mode any end plate or merged cell in the clipboard is rejected.
                if (counts.MergeCellCount == -1)
                {
                    MessageId.MergeCell_Part.Show();
                    return resultValue;
                }
            }
            else
            {
                if (0 < counts.EndPlateCount)
                {
                    MessageId.EndPlate_TableOff.Show();
                    return resultValue;
                }
                else if (0 < counts.MergeCellCount)
                {
                    MessageId.MergeCell_TableOff.Show();
                    return resultValue;
                }
            }

            args.dataRows = args.dataList.Count();
            // For line cells the width is the length of the first record's line array, and every
            // other type counts as one column.
            args.dataCols = (dataType == ClipboardDataType.LineCells) ? ((ILineSerializer[])args.dataList[0]).Length : 1;
            Logger.Instance.Debug($"DataGrid.Paste.Any: data cols={args.dataCols}/rows={args.dataRows}");

            // A single data row is repeated over the whole selection, a single selected row takes
            // every data row, and otherwise the smaller count wins. For example, 4 selected and 1
            // datum gives 4, 1 selected and 3 data gives 3, and 4 selected and 3 data gives 3. The
            // result is then capped by the rows left below the start.
            args.copyRows = (args.dataRows == 1) ? copyRows : ((copyRows == 1) ? args.dataRows : Math.Min(copyRows, args.dataRows));
            if (args.copyRows > availableCopyRows)
            {
                args.copyRows = availableCopyRows;
            }

            // Columns follow the same rule as rows and are then capped by availableCopyCols.
            args.copyCols = (args.dataCols == 1) ? copyCols : ((copyCols == 1) ? args.dataCols : Math.Min(copyCols, args.dataCols));
            if (args.copyCols > availableCopyCols)
            {
                args.copyCols = availableCopyCols;
            }
            Logger.Instance.Debug($"DataGrid.Paste.Any: copy cols={args.copyCols}/rows={args.copyRows}");

            // 貼付け先が終端にあたらない様にチェックする
            if (IsTableEditMode())
            {
                // The checked area uses the larger of the data size and the selection, not the
                // clipped copy counts, so the test can cover more rows than are actually written.
                var rows = Math.Max(args.dataList.Length, baseRange.Height);
                var cols = Math.Max(args.dataCols, baseRange.Width);

                // baseX is the first column and baseY the first row; the four values are passed to
                // GetTableModeCount(colStart, colEnd, rowStart, rowEnd) in this order.
                var colStart = args.baseX;
                var rowStart = args.baseY;
                var endRow = args.baseY + rows - 1;
                var endCol = args.baseX + cols - 1;

                // The end column is capped at column index 2.
                endCol = Math.Min(endCol, 2 /* 0 base 4 */);

                if (dataType != ClipboardDataType.LineCells)
                {
                    // Pastes other than line cells are checked over columns 0 to 2 of every
                    // affected row, whatever column they start in.
                    colStart = 0;
                    endCol = 2 /* 0 base 4 */;
                }

                // An end plate anywhere in the area rejects the paste, with a message chosen by
                // whether formats or text were being pasted. Any nonzero merge count rejects it
                // with the partial-merge message.
                var range_counts = BlockList.GetTableModeCount(colStart, endCol, rowStart, endRow);
                if (0 < range_counts.EndPlateCount)
                {
                    if (dataType == ClipboardDataType.RowFormats)
                    {
                        MessageId.EndPlate_PasteFormat.Show();
                    }
                    else
                    {
                        MessageId.EndPlate_PasteText.Show();
                    }
                    return resultValue;
                }
                else if (0 != range_counts.MergeCellCount)
                {
                    MessageId.MergeCell_Part.Show();
                    return resultValue;
                }
            }


            // Accumulates the numbering check. docSeqNum starts from the list's current total, and
            // err stays 0 on success, becomes -1 for the per-block limit, -2 for the document
            // limit and -3 for data of the wrong type.
            var constraint = (
                blockItems: args.blockItems,
                isTableMode: IsTableEditMode(),
                rowSeqLimit: AppModel.CurrentConfigSubItems.MaxBlockNumberingCount,
                docSeqLimit: AppModel.CurrentConfigSubItems.MaxDocumentNumberingCount,
                docSeqNum: (int)args.blockItems.NumberingCount,
                err: 0
            );

            // Used only for custom row data. It stops at the first block whose data is not a block
            // serializer or whose numbering exceeds a limit.
            var checkMethod = new BlockPasteFunc(
                (y, block, data, action) =>
                {
                    var source = data as IBlockSerializer;
                    if (source == null)
                    {
                        constraint.err = -3;
                        return false;
                    }
                    if (source.NumberingCount > constraint.rowSeqLimit)
                    {
                        constraint.err = -1;
                        return false;
                    }
                    // Tracks the document-wide numbering total as if each target block were
                    // replaced, subtracting what the block already holds. Example: total 10, block
                    // has 2, source has 5, new total 13. Rows past the blank row are made used only
                    // by the paste itself, so here they have no block yet and hold nothing.
                    constraint.docSeqNum += (int)source.NumberingCount - (int)(block?.NumberingCount ?? 0);
                    // The document limit is tested after each row, so the first row that pushes
                    // the running total over the limit stops the check.
                    if (constraint.docSeqNum > constraint.docSeqLimit)
                    {
                        constraint.err = -2;
                        return false;
                    }
                    return true;
                }
            );

            // Checks only that each line-cell record is an ILineSerializer array and does not look
            // at numbering.
            var checkMethodLineCells = new BlockPasteFunc(
                (y, block, data, action) =>
                {
                    if (!(data is ILineSerializer[]))
                    {
                        constraint.err = -3;
                        return false;
                    }
                    return true;
                }
            );

            // Visits the target rows in order and cycles through the data by modulo. For example,
            // 2 data rows over 5 target rows use data 0, 1, 0, 1, 0. Null entries, such as text
            // that failed to parse, leave that row unchanged, and a false return stops the loop.
            void ForEachPasteBlock(BlockPasteFunc func)
            {
                for (var row = 0; row < args.copyRows; row++)
                {
                    var y = args.baseY + row;
                    var data = args.dataList[row % args.dataRows];
                    if (data == null)
                    {
                        continue;
                    }

                    if (!func(y, args.blockItems[y], data, null))
                    {
                        break;
                    }
                }
            }

            // Checks run only on custom clipboard data of the row or line-cell types, so text
            // pastes and format, length or repeat pastes are not checked here.
            var findMethodRows = (!hasCustomData) ? null : (dataType == ClipboardDataType.Rows) ? checkMethod
                : ((dataType == ClipboardDataType.LineCells) ? checkMethodLineCells : null);
            if (findMethodRows != null)
            {
                ForEachPasteBlock(findMethodRows);
            }

            // Each error code shows its own message with the limit that was exceeded. Any nonzero
            // code ends the paste before a block is written.
            if (constraint.err != 0)
            {
                switch (constraint.err)
                {
                    case -3:
                        MessageId.Nubering_TableOn.Show();
                        break;
                    case -1:
                        MessageId.Nubering_BlockOver.Show(constraint.rowSeqLimit);
                        break;
                    case -2:
                        MessageId.Nubering_FileOver.Show(constraint.docSeqLimit);
                        break;
                }
                return resultValue;
            }

            // Read before any block is changed, so isMergedBlock records whether the top target
            // block was merged before the paste.
            var orgTopBlock = args.blockItems[args.baseY];
            args.isMergedBlock = IsTableEditMode() && orgTopBlock.HasMergedLine;

            // Copies a serialized block into the target and marks every property changed. Blocks
            // with Partition on also lose their three line texts.
            var pasteRows = new BlockPasteFunc(
                (y, block, data, action) =>
                {
                    (data as IBlockSerializer).CopyTo(block, action);

                    // クリップペースト時には固定文字は行削除
                    if (block.Partition == Partition.On)
                    {
                        block.Line1Text = "";
                        block.Line2Text = "";
                        block.Line3Text = "";
                    }

                    block.SetPropertyChangedAll();

                    return true;
                }
            );

            // Writes the line texts across the copied columns and cycles the record by modulo. For
            // example, one text with 3 copied columns fills baseX, baseX+1 and baseX+2 with the
            // same value.
            var pasteLineCells = new BlockPasteFunc(
                (y, block, data, action) =>
                {
                    var lines = (ILineSerializer[])data;
                    for (var col = 0; col < args.copyCols; col++)
                    {
                        lines[col % lines.Length].CopyTo(block, args.baseX + col, action);
                    }

                    return true;
                }
            );

            // Unboxes the int that MakeRepeatCellsDataFromText or the custom data stored for this
            // row.
            var pasteRepeats = new BlockPasteFunc(
                (y, block, data, action) =>
                {
                    block.Repeat = (int)data;
                    block.SetPropertyChanged(BlockDataId.Repeat);
                    return true;
                }
            );

            // Unboxes the decimal stored by MakeLengthCellsDataFromText or the custom data. Only
            // positive parsed lengths reach this point from text.
            var pasteLengths = new BlockPasteFunc(
                (y, block, data, action) =>
                {
                    block.Length = (decimal)data;
                    block.SetPropertyChanged(BlockDataId.Length);
                    return true;
                }
            );

            // Types without a matching delegate write nothing, and the method still returns
            // success with the computed start row and row count.
            args.pasteMethod = (dataType == ClipboardDataType.RowFormats) ? pasteRows
                : (dataType == ClipboardDataType.Rows) ?  pasteRows
                : (dataType == ClipboardDataType.LengthCells) ? pasteLengths
                : (dataType == ClipboardDataType.RepeatCells) ? pasteRepeats
                : (dataType == ClipboardDataType.LineCells) ? pasteLineCells : null;

            // Names the property reported for each row through SetBindingItemChanged, in step with
            // the chosen delegate.
            args.propertyId = (dataType == ClipboardDataType.RowFormats) ? BlockDataId.RowFormats
                : (dataType == ClipboardDataType.Rows) ? BlockDataId.Rows
                : (dataType == ClipboardDataType.LengthCells) ? BlockDataId.Length
                : (dataType == ClipboardDataType.RepeatCells) ? BlockDataId.Repeat
                : (dataType == ClipboardDataType.LineCells) ? BlockDataId.TextCells
                : BlockDataId.Undef;

            if (args.pasteMethod != null)
            {
                // Set for the whole write and cleared again once the list is refreshed.
                IsCurrentCellInEditMode = true;

                // Suspended before the rows are written and resumed afterwards, so each row raises
                // no binding event until RefreshBindingItems runs.
                args.blockItems.SuspendDataBindingEvents();

                ForEachPasteBlock(
                    (y, block, data, action) =>
                    {
                        // 指定の行を更新
                        args.pasteMethod(y, block, data, action);
                        // Binding events are held back here, so the row is reported to the list
                        // directly; a row pasted past the used ones becomes used, and the next
                        // row can then be reached.
                        args.blockItems.SetBindingItemChanged(y, args.propertyId);
                        return true;
                    }
                );

                if (IsTableEditMode())
                {
                    if (dataType == ClipboardDataType.LineCells)
                    {
                        // Character formats are equalized over the pasted rows only when the top
                        // block captured before the paste reports a merged line now but did not
                        // then.
                        if (args.isMergedBlock == false && IsTableEditMode() && orgTopBlock.HasMergedLine)
                        {
                            var begRow = args.baseY;
                            var endRow = args.baseY + args.copyRows - 1;
                            args.blockItems.EqualizeCharFormats(begRow, endRow, doNotifyChanged: false);
                        }
                    }

                    // 行送り＋終端のペースト時には終端マークを削除する
                    if (dataType == ClipboardDataType.RowFormats)
                    {
                        // Only a single-row format paste that lands on an end-plate block has that
                        // block's three line texts cleared.
                        if (args.copyRows == 1 && args.blockItems[args.baseY].IsEndPlate)
                        {
                            args.blockItems[args.baseY].Line1Text = "";
                            args.blockItems[args.baseY].Line2Text = "";
                            args.blockItems[args.baseY].Line3Text = "";
                        }
                    }
                }

                // Events are resumed before the refresh so the refreshed items reach the grid.
                args.blockItems.ResumeDataBindingEvents();
                args.blockItems.RefreshBindingItems();
                IsCurrentCellInEditMode = false;

                // 選択枠を指定セルに移動し、選択状態を更新する
                dataGridView.ClearSelection();
                // Moving the current cell to the paste origin comes after ClearSelection, and the
                // loop below then marks the whole pasted area.
                dataGridView.CurrentCell = dataGridView[args.baseX, args.baseY];

                for (var row = args.baseY; row < args.baseY + args.copyRows; row++)
                {
                    // Whole rows are selected for row and row-format pastes, and only the copied
                    // columns for cell pastes.
                    if (isRowsPaste)
                    {
                        dataGridView.Rows[row].Selected = true;
                    }
                    else
                    {
                        for (var col = args.baseX; col < args.baseX + args.copyCols; col++)
                        {
                            dataGridView[col, row].Selected = true;
                        }
                    }
                }
            }

            // （ｘ＝コピー先の座標,ｙ＝ペーストされた枚数,戻り値＝ペースト結果）
            return (true, args.baseY, args.copyRows);
        }

        /// <summary>
        /// Looks up the format name for the data type in ClipboardKeyMap. It returns true whenever
        /// that format is present, even when the stored object is not an object array, and in that
        /// case the caller stops at the empty-list check without trying text. Exceptions from the
        /// clipboard are logged and treated as no data.
        /// </summary>
        private static bool TryGetCustomClipboardData(ClipboardDataType dataType, out object[] dataObj)
        {
            try
            {
                if (ClipboardKeyMap.TryGetValue(dataType, out string keyId))
                {
                    if (Clipboard.ContainsData(keyId))
                    {
                        dataObj = Clipboard.GetData(keyId) as object[];
                        Logger.Instance.Debug("DataGrid.Paste.Any: get-clipboard-data:" + keyId);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
            }

            dataObj = null;
            return false;
        }

        /// <summary>
        /// Only line, repeat and length cells have a text parser, so any other type returns false
        /// at once.
        /// </summary>
        private bool TryParseClipboardText(ClipboardDataType dataType, out object[] dataObj)
        {
            dataObj = null;
            Func<string, object[]> parseMethod = null;
            switch (dataType)
            {
                case ClipboardDataType.LineCells: parseMethod = MakeLineCellsDataFromText; break;
                case ClipboardDataType.RepeatCells: parseMethod = MakeRepeatCellsDataFromText; break;
                case ClipboardDataType.LengthCells: parseMethod = MakeLengthCellsDataFromText; break;
            }
            if (parseMethod == null)
            {
                return false;
            }

            try
            {
                // Empty or missing Unicode text leaves dataObj null and returns false. Parser and
                // clipboard exceptions are logged and give the same result.
                var text = Clipboard.GetText(TextDataFormat.UnicodeText);
                if (!string.IsNullOrEmpty(text))
                {
                    Logger.Instance.Debug("DataGrid.Paste.Any: get-clipboard-data:UnicodeText");
                    dataObj = parseMethod(text);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
            }

            return dataObj != null;
        }

        /// <summary>
        /// Turns each text row into one block's array of line serializers, with one entry per
        /// tab-separated column. For example, "A\tB\nC" gives 2 columns and 2 rows, and the second
        /// row becomes { "C", "" } because ParseTextAsCSV pads short rows.
        /// </summary>
        private object[] MakeLineCellsDataFromText(string text)
        {
            var records = ParseTextAsCSV(text, maxCols: BlockList.LineColumnCount, maxRows: GetMaxRowCount());
            // ParseTextAsCSV returns the column index first, so dimension 0 holds the line count
            // and dimension 1 the block count.
            var numLines = records.GetLength(0);
            var numBlocks = records.GetLength(1);

            var dataList = new object[numBlocks];
            for (int row = 0; row < numBlocks; row++)
            {
                var lines = new ILineSerializer[numLines];
                for (int x = 0; x < numLines; x++)
                {
                    lines[x] = new LineTextSerializer(records[x, row]);
                }
                dataList[row] = lines;
            }

            return dataList;
        }

        private object[] MakeRepeatCellsDataFromText(string text)
        {
            // The text goes through TextHelper.ConvertToAsciiMulti first and its second result is
            // parsed. Only the first column of each row is kept.
            text = TextHelper.ConvertToAsciiMulti(text).Item2;
            var records = ParseTextAsCSV(text, maxCols: 1, maxRows: GetMaxRowCount());
            var numBlocks = records.GetLength(1);

            var dataList = new object[numBlocks];
            for (int row = 0; row < numBlocks; row++)
            {
                // Rows that do not parse as Int32 stay null, and ForEachPasteBlock skips them, so
                // those blocks keep their repeat value.
                if (Int32.TryParse(records[0, row], out int number))
                {
                    dataList[row] = number;
                }
            }

            return dataList;
        }

        private object[] MakeLengthCellsDataFromText(string text)
        {
            text = TextHelper.ConvertToAsciiMulti(text).Item2;
            var records = ParseTextAsCSV(text, maxCols: 1, maxRows: GetMaxRowCount());
            var numBlocks = records.GetLength(1);

            var dataList = new object[numBlocks];
            for (int row = 0; row < numBlocks; row++)
            {
                // Zero, negative and unparsable lengths stay null, so those rows are skipped
                // during the paste.
                var length = LengthConverter.ParseDisplayText(records[0, row]);
                if (length > 0m)
                {
                    dataList[row] = length;
                    continue;
                }
            }

            return dataList;
        }

        /// <summary>
        /// Splits on line breaks into rows and on tabs into columns, and returns a grid indexed
        /// [column, row].
        /// </summary>
        private static string[,] ParseTextAsCSV(string text, int maxCols = 0, int maxRows = 0)
        {
            if (maxRows <= 0)
            {
                maxRows = int.MaxValue;
            }

            if (maxCols <= 0)
            {
                maxCols = int.MaxValue;
            }

            string[] csep_lines = new[] { "\r\n", "\n", "\r" };
            string[] csep_cols = new[] { "\t" };

            // 改行での最後分割は無視する
            // 例えば、AB\r\n は { "AB", "" } ではなく {"AB" } とみなし、ペーストする行数を調整する
            if (text.Length > 0 && text.Last() == '\n')
            {
                text = text.Substring(0, text.Length - 1);
            }

            // Only one trailing line break is removed. For example, "AB\n\n" still ends in "\n",
            // so it yields "AB" and one empty final row.
            if (text.Length > 0 && text.Last() == '\r')
            {
                text = text.Substring(0, text.Length - 1);
            }

            // Splitting into at most maxRows + 1 pieces and taking maxRows drops whatever follows
            // the last allowed row. For example, maxRows 3 on "a\nb\nc\nd\ne" splits into a, b, c
            // and "d\ne", and keeps a, b and c.
            var rows = text.Split(csep_lines, maxRows + 1, StringSplitOptions.None).Take(maxRows);
            int cols = 0;

            var records = new List<IEnumerable<string>>();
            foreach (var row in rows)
            {
                // Columns are limited in the same way, and cols tracks the widest row kept.
                var record = row.Split(csep_cols, maxCols + 1, StringSplitOptions.None).Take(maxCols);
                cols = Math.Max(cols, record.Count());
                records.Add(record);
            }

            // 改行や、最後の空白列が抜けてしまった場合の補填
            var results = new string[cols, records.Count];
            for (int y = 0; y < records.Count; y++)
            {
                var items = records[y].Take(cols);
                int i = 0;
                for (; i < items.Count(); i++)
                {
                    results[i, y] = items.ElementAt(i);
                }

                for (; i < cols; i++)
                {
                    results[i, y] = string.Empty;
                }
            }
            return results;
        }

        /// <summary>
        /// Clears data in the selected blocks and returns each touched row index once, in no set
        /// order.
        /// </summary>
        protected IList<int> ClearSelectedCellValues()
        {
            var gridView = dataGridView;
            var blockList = m_BindingBlockList;
            var availableRowCount = GetAvailableRowCount();
            var results = new HashSet<int>();

            // A row selection clears whole blocks. Otherwise each selected cell clears only the
            // property its column maps to through BlockDataIdFromColumn.
            if (dataGridView.SelectedRows.Count > 0)
            {
                // 行選択時はバッファ全体を選択削除する
                foreach (DataGridViewRow selRow in gridView.SelectedRows)
                {
                    // Rows at or past the used count are left alone and not reported.
                    if (selRow.Index < availableRowCount)
                    {
                        blockList[selRow.Index]?.EditClear();
                        results.Add(selRow.Index);
                    }
                }
            }
            else if (gridView.SelectedColumns.Count > 0 || gridView.SelectedCells.Count > 0)
            {
                foreach (DataGridViewCell colCell in gridView.SelectedCells)
                {
                    if (colCell.RowIndex < availableRowCount)
                    {
                        var blockId = BlockDataIdFromColumn(colCell.ColumnIndex);
                        blockList[colCell.RowIndex]?.EditClear(blockId);
                        results.Add(colCell.RowIndex);
                    }
                }
            }

            return results.ToList();
        }

        /// <summary>
        /// 行挿入ボタンの有効状態。
        /// </summary>
        public bool CanInsertRows(bool isFile = false)
        {
            var selRowIndexes = GetSelectRowIndexes();
            if (selRowIndexes.Count > 0)
            {
                var selMin = selRowIndexes.Min();
                var availableCount = GetAvailableRowCount();
                var maxCount = GetMaxRowCount();

                if (isFile)
                {
                    if (0 <= selMin && selMin <= availableCount && availableCount < maxCount)
                    {
                        return true;
                    }
                }
                else
                {
                    if (0 <= selMin && selMin < availableCount && availableCount < maxCount)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 行挿入。
        /// </summary>
        public bool TryInsertNewRows()
        {
            // Expects a non-empty selection, as CanInsertRows checks, because Min throws on an
            // empty set.
            var selRowIndexes = GetSelectRowIndexes();
            var selMin = selRowIndexes.Min();
            var rowCount = selRowIndexes.Count;
            var blockList = m_BindingBlockList;
            var availableCount = GetAvailableRowCount();
            int maxCount = GetMaxRowCount();

            // 「行間挿入」を行うが、後ろ側行数が足りない場合は足りる数まで
            var selIndexBuffer = selRowIndexes.ToList();
            selIndexBuffer.Sort();

            // If the selection contains the last used row, only the selected rows up to it are
            // counted. The count is then capped by the free rows. For example, with 5 used rows
            // and rows 3, 4, 5 and 6 selected, row 4 sits at position 1, so 2 rows are inserted,
            // and the free rows (10 - 5 with a maximum of 10) do not lower that.
            var lastUsedRowPosition = selIndexBuffer.IndexOf(availableCount - 1);
            rowCount = (0 <= lastUsedRowPosition) ? lastUsedRowPosition + 1 : rowCount;
            rowCount = Math.Min(rowCount, maxCount - availableCount);

            // 表作成モードで結合規制
            if (IsTableEditMode() &&
                    BlockList.IsWithinMergeBlock(selMin, -1))
            {
                MessageId.MergeCell_Part.Show();
                return true;
            }

            // New blocks are inserted at the lowest selected row, whatever gaps the selection has.
            if (!blockList.InsertNewBlock(selMin, rowCount))
            {
                return false;
            }

            ResetDataGridViewRowStyles(selMin);
            dataGridView.ClearSelection();

            // The current cell moves to the row just after the inserted blocks, capped at the last
            // allowed row.
            var selEnd = Math.Min(selMin + rowCount, GetMaxRowCount() - 1);
            dataGridView.CurrentCell = dataGridView[0, selEnd];

            RowsChanged?.Invoke(this, new DataGridViewExRowsChangedEventArgs(selMin));
            return true;
        }

        /// <summary>
        /// 行削除ボタンの有効状態
        /// </summary>
        public bool CanRemoveRows()
        {
            var selRowIndexes = GetSelectRowIndexes();
            if (selRowIndexes.Count > 0)
            {
                var selMin = selRowIndexes.Min();
                var availableCount = GetAvailableRowCount();

                // Enabled only when the lowest selected row is a used row.
                if (0 <= selMin && selMin < availableCount && Math.Min(selRowIndexes.Count, availableCount - selMin) > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 行削除ボタン処理。
        /// </summary>
        public bool TryRemoveRows()
        {
            var selRowIndexes = GetSelectRowIndexes();
            if (selRowIndexes.Count == 0)
            {
                return false;
            }

            var selMin = selRowIndexes.Min();

            // 表作成モードで削除行を全て結合行が存在した場合は意図しない動きになるので何もしない
            var usedCount = AppModel.CurrentDoc.BlockList.UsedItems.Count();
            // The count is trimmed so removal stops at the last used row. For example, with 5 used
            // rows, 4 rows selected from row 3 would end at 7, past 5, so 5 - 3 = 2 rows are
            // removed.
            var removeCount = (usedCount < selMin + selRowIndexes.Count) ? usedCount - selMin : selRowIndexes.Count;

            var blockList = m_BindingBlockList;
            if (IsTableEditMode() &&
                    BlockList.IsWithinMergeBlock(selMin, selMin + removeCount - 1))
            {
                MessageId.MergeCell_Part.Show();
                return true;
            }

            if (!blockList.RemoveBlock(selMin, removeCount))
            {
                return false;
            }

            // Row styles are reset from the first affected row down, and the cursor returns to
            // that row.
            ResetDataGridViewRowStyles(selMin);
            dataGridView.ClearSelection();
            dataGridView.CurrentCell = dataGridView[0, selMin];
            dataGridView.CurrentCell.Selected = true;
            // The current cell may keep its address, so the editor box is reloaded with the block
            // now at that row.
            SetupCurrentCellBinding();

            RowsChanged?.Invoke(this, new DataGridViewExRowsChangedEventArgs(selMin));
            return true;
        }

        /// <summary>
        /// DoubleBuffered is a protected Control property, so it is set through reflection with the
        /// NonPublic and SetProperty flags.
        /// </summary>
        protected static void EnableDoubleBuffer(Control control)
        {
            if (control == null)
            {
                throw new System.ArgumentNullException("control", "Parameter cannot be null.");
            }

            // Enable Double Buffer.
            control.GetType().InvokeMember(
                "DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, control, new object[] { true }
            );
        }

        /// <summary>
        /// Centers a single text line by moving the panel's top padding. For example, a panel 24
        /// high with a 15-high font gets a top padding of (24 - 15) / 2 = 4. Left and right padding
        /// are kept, bottom padding becomes 0, and nothing changes if the font is not shorter than
        /// the panel.
        /// </summary>
        private static void AdjustVerticalTextAlignCenter(Panel parentPanel, TextBoxBase textBox)
        {
            var fontHeight = (int)Math.Ceiling(textBox.Font.GetHeight());
            if (fontHeight < parentPanel.Height)
            {
                var newTop = (parentPanel.Height - fontHeight) / 2;
                var oldPadding = parentPanel.Padding;
                parentPanel.Padding = new Padding(oldPadding.Left, newTop, oldPadding.Right, 0);
            }
        }

        /// <summary>
        /// End edit mode, set ReadOnly mode.
        /// </summary>
        /// <param name="cancelChanges">when true, if setting mode has been changed , undo those datas.</param>
        public void EndCellEditMode(bool cancelChanges = false)
        {
            // Pending grid edits are committed or discarded as requested. The numbering selection
            // is reset to -1 in either case, even when no edit was active.
            if (dataGridView.IsCurrentCellInEditMode)
            {
                if (cancelChanges)
                {
                    dataGridView.CancelEdit();
                }
                else
                {
                    dataGridView.EndEdit();
                }
            }

            RunNumberingSelectionChangedEvent(-1);
        }

        /// <summary>
        /// Reload DataGridView datasource from current document.
        /// <br/> if invalid document return empty source.
        /// </summary>
        public void ResetDataGridViewSource()
        {
            // The old source is always cleared first, so a null document leaves the grid unbound
            // with its root panel hidden.
            var doc = AppModel.CurrentDoc;
            ClearDataGridViewSource();

            if (doc != null)
            {
                m_BindingDocument = doc;
                dataGridView.DataSource = doc.BlockList.BindingSource;
                // Both addresses are set to (-1, -1) before HandleOnCurrentCellChanged runs, so no
                // position from the previous document carries over.
                m_PreviousCellAddress = m_CurrentCellAddress = new Point(-1, -1);

                HandleOnCurrentCellChanged();

                // The panel is shown only after binding and the current-cell update have run.
                rootPanel.Visible = true;
            }
        }

        public void RefreshBindingItem(int rowIndex, int rowCount)
        {
            // Only the first row of the range is compared with the current row, and a zero or
            // negative count does nothing.
            if (rowCount > 0)
            {
                if (rowIndex == dataGridView.CurrentCellAddress.Y)
                {
                    SetupCurrentCellBinding();
                }
            }
        }

        public void SetCurrentLeftTop()
        {
            // Puts the cursor on column 0, row 0, which needs at least one grid row.
            dataGridView.CurrentCell = dataGridView[0, 0];
        }

        public void SetCurrent(int column, int row)
        {
            // The grid indexer takes the column first, as do the parameters.
            dataGridView.CurrentCell = dataGridView[column, row];
        }
        /// <summary>
        /// Clear dataGridView data source.
        /// </summary>
        public void ClearDataGridViewSource()
        {
            // Stop edit.
            if (dataGridView.IsCurrentCellInEditMode)
            {
                // Edits are discarded rather than committed, since the document they belong to is
                // being unbound.
                EndCellEditMode(cancelChanges: true);
            }

            m_BindingDocument = null;

            // Clear data source.
            dataGridView.DataSource = null;

            // Clear binding status.
            ClearCurrentCellBinding();

            // The root panel stays hidden until ResetDataGridViewSource binds a document again.
            rootPanel.Visible = false;
        }

        #endregion
    }
}
