/*
 * Shows the properties of the grid cell that is currently selected: its text, the character size
 * and width, and the numbering settings of the matching Line in the current document.
 * UpdateSetPropetyCell stores the row and column, then rebuilds both combo boxes and fills the
 * numbering labels while _inUpdate is true, so the change events raised by the rebuild are
 * ignored. When the user picks a size or width, the handlers write it into the Line, or into every
 * block of a merged range, and then raise ComboBoxSelectedValueChanged. ApplyResources reloads
 * localized fonts and texts and then refreshes the display from the stored position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Max.LetatwinPro;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Controls.ListControlElements;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Layers
{
    #region クラス : PropertyCellControl
    /// <summary>
    /// セルのプロパティを表示するコントロールです。
    /// </summary>
    public partial class PropertyCellControl : UserControl, IApplyResources
    {
        /// <summary>
        /// プロパティ更新中フラグ
        /// </summary>
        private bool _inUpdate;

        /// <summary>
        /// リソース適用。
        /// </summary>
        public void ApplyResources()
        {
            // Reapplies localized resources at run time, first to the control's own font and then
            // to each control in the table layout.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(this.GetType());
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));

            foreach (Control ctl in tableLayoutPanelCell.Controls)
            {
                // Each control's resource keys are built from its Name, for example
                // labelStart.Text and labelStart.Font.
                string name = (string)ctl.GetType().GetProperty("Name").GetValue(ctl);
                string value = resources.GetString(name + ".Text");

                var font = (Font)resources.GetObject(name + ".Font");
                // A control's font is replaced only when the resources hold one for it.
                if (font != null)
                {
                    ctl.Font = font;
                }
                // Only labels take the resource text, so the combo boxes keep their items. The
                // labels that show cell values also receive resource text here, which the refresh
                // below replaces with the current cell's values.
                if (ctl is Label)
                {
                    ctl.Text = value;
                }
            }

            // Restores the cell-dependent texts from the stored row and column.
            UpdateSetPropetyCell();
        }

        /// <summary>
        /// コンボボックスの選択値変更イベント
        /// </summary>
        public event EventHandler ComboBoxSelectedValueChanged;

        /// <summary>
        /// 現在のセル文字列と選択位置でプロパティ表示を更新します。
        /// </summary>
        public void UpdateSetPropetyCell()
        {
            // Before the first call that passes a position, row and column are still -1, so
            // GetCurrentLine finds no line and the combo boxes come up disabled.
            UpdateSetPropetyCell(DataGridViewEx.GetCurrentString(), _currentRow, _currentColumn);
        }

        /// <summary>
        /// 現在のセルのプロパティ表示を更新します
        /// </summary>
        /// <param name="cellText"></param>     // セル名
        /// <param name="row"></param>     // 行
        /// <param name="column"></param>  // 列
        /// <param name="numberingIndex"></param>// シリアル番号インデックス
        /// <param name="cellUpdateParam"></param> // 更新パラメーター
        public void UpdateSetPropetyCell(string cellText, int row, int column, int numberingIndex = 0,
            CellUpdateParam cellUpdateParam = CellUpdateParam.None)
        {
            Document doc = AppModel.CurrentDoc;
            if (doc == null)
            {
                return; // 何もすることはない
            }

            // The position is stored first because GetCurrentLine reads these fields, and the
            // parameterless overload reuses them later.
            _currentRow = row;
            _currentColumn = column;
            // Set before the combo boxes are rebuilt: assigning DataSource, SelectedItem or
            // SelectedIndex raises their change events, and the handlers would otherwise write the
            // refreshed values back into the document.
            _inUpdate = true;
            Line line = GetCurrentLine();
            AutoCharSize autoCharSize = doc.PrintFormat.AutoCharSize;
            // Editing is enabled only for non-empty cell text with a line behind it and without
            // NoSingleSelect. Example: cellUpdateParam NoEditMode | NoSingleSelect (3) contains
            // bit 2, so both combo boxes are disabled and the numbering labels are cleared.
            bool enabled = !string.IsNullOrEmpty(cellText) && line != null &&
                           !HasBitFlag(cellUpdateParam, CellUpdateParam.NoSingleSelect);

            Numbering numbering = null;
            if (enabled && line != null)
            {
                if (line.NumberingList?.Count > 0)
                {
                    // A negative numberingIndex means no numbering is picked. Outside edit mode it
                    // falls back to the first entry.
                    if ((numberingIndex < 0) && (HasBitFlag(cellUpdateParam, CellUpdateParam.NoEditMode)))
                    {
                        numberingIndex = 0;
                    }

                    // In edit mode a negative index stays negative, so no numbering is shown.
                    if (0 <= numberingIndex)
                    {
                        // No upper-bound check is made: numberingIndex must be less than
                        // NumberingList.Count.
                        numbering = line.NumberingList[numberingIndex];
                    }
                }
            }

            // The cell text is shown even when editing is disabled.
            labelCell.Text = cellText;
            SetupCharSizeList(enabled, line, autoCharSize);
            SetupCharWidthList(enabled, line, autoCharSize);
            SetupNumberingLabels(enabled, numbering);
            _inUpdate = false;
        }

        /// <summary>
        /// 文字サイズ選択項目の準備
        /// </summary>
        /// <param name="enabled"></param> // 現在の列の文字サイズ制御が有効かどうか
        /// <param name="curLine"></param> // カレントラインオブジェクト
        /// <param name="autoCharSize"></param>
        private void SetupCharSizeList(bool enabled, Line curLine, AutoCharSize autoCharSize)
        {
            var cb = comboBoxCharSize;
            try
            {
                cb.SuspendLayout();
                // DataSource is cleared before Items.Clear because a data-bound combo box does not
                // allow its Items to be changed.
                cb.DataSource = null;
                cb.Items.Clear();
                cb.Enabled = enabled;
                if (enabled)
                {
                    // With automatic sizing off, the list is bound to the configured sizes and
                    // shows the line's size, falling back to the first configured item when no
                    // size is available. With automatic sizing on, the list holds one entry naming
                    // the automatic mode. When disabled, the box stays empty.
                    if (autoCharSize == AutoCharSize.Off)
                    {
                        var items = AppModel.CurrentConfigSubItems.CharSizeItems.Values;
                        cb.DataSource = items;
                        cb.SelectedItem = curLine?.CharSize ?? items[0];
                    }
                    else
                    {
                        cb.Items.Add(autoCharSize.GetDisplayName());
                        cb.SelectedIndex = 0;
                    }
                }
            }
            finally
            {
                // ResumeLayout sits in finally, so layout resumes even if binding or selection
                // throws.
                cb.ResumeLayout();
            }
        }

        /// <summary>
        /// 文字幅選択項目の準備
        /// </summary>
        /// <param name="enabled"></param> // 現在の列の文字幅制御が有効かどうか
        /// <param name="curLine"></param> // カレントラインオブジェクト
        /// <param name="autoCharSize"></param>
        private void SetupCharWidthList(bool enabled, Line curLine, AutoCharSize autoCharSize)
        {
            var cb = comboBoxCharWidth;
            try
            {
                cb.SuspendLayout();
                cb.DataSource = null;
                cb.Items.Clear();
                cb.Enabled = enabled;
                if (enabled)
                {
                    // Same scheme as the size list, using the configured width items and the
                    // automatic-width resource text.
                    if (autoCharSize == AutoCharSize.Off)
                    {
                        var items = AppModel.CurrentConfigSubItems.CharWidthItems.Values;
                        cb.DataSource = items;
                        cb.SelectedItem = curLine?.CharWidth ?? items[0];
                    }
                    else
                    {
                        cb.Items.Add(Resources.CharWidth_Auto);
                        cb.SelectedIndex = 0;
                    }
                }
            }
            finally
            {
                cb.ResumeLayout();
            }
        }

        /// <summary>
        /// 順序設定ラベルの更新
        /// </summary>
        /// <param name="enabled"></param> // 表示を有効にするかどうか
        /// <param name="numbering"></param>
        private void SetupNumberingLabels(bool enabled, Numbering numbering)
        {
            // Alphabet formats leave the output label blank; when editing is disabled or there is
            // no numbering, all four labels are cleared.
            if (enabled && numbering != null)
            {
                labelModeSet.Text = numbering.Format.GetDisplayName();
                labelOutputSet.Text = (numbering.Format.IsAlphabet()) ? string.Empty : numbering.Output.GetDisplayName();
                labelStartSet.Text = numbering.StartString;
                labelEndSet.Text = numbering.EndString;
            }
            else
            {
                labelModeSet.Text = "";
                labelOutputSet.Text = "";
                labelStartSet.Text = "";
                labelEndSet.Text = "";
            }
        }

        /// <summary>
        /// 文字サイズ選択済の値が変更されるたびのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxCharSize_SelectedValueChanged(object sender, EventArgs e)
        {
            // Ignores changes raised while UpdateSetPropetyCell rebuilds the list.
            if (_inUpdate) { return; } // Update中の場合何もしない

            Document doc = AppModel.CurrentDoc;
            if (doc == null) { return; }    // ドキュメントがnull場合何もしない

            Line line = GetCurrentLine();

            if (line != null)
            {
                // セル結合の場合特別な処理する。
                if (AppModel.CurrentDoc.PrintFormat.AutoCharSize == AutoCharSize.Off &&
                    comboBoxCharSize.SelectedItem != null)
                {
                    // Both searches must return a row above -1, and a row whose top and end differ
                    // lies in a merged range, so the size goes to every merged block through
                    // SetMergeCharSize. Example: top 4 and end 6 for row 5 update the merged
                    // blocks; top and end both 5 update only the current line.
                    var topRow = doc.BlockList.SearchTopRow(0, _currentRow);
                    var endRow = doc.BlockList.SearchEndRow(0, _currentRow);

                    if (-1 < topRow && -1 < endRow && (topRow != endRow))
                    {
                        SetMergeCharSize(_currentRow, (CharSize)comboBoxCharSize.SelectedItem);
                    }
                    else
                    {
                        line.CharSize = (CharSize)comboBoxCharSize.SelectedItem;
                    }
                }

                // Listeners are notified whenever a line exists, even in automatic mode, where
                // nothing was written.
                ComboBoxSelectedValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 文字幅選択済の値が変更されるたびのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxCharWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the size handler for widths; this handler is wired to SelectedIndexChanged
            // rather than SelectedValueChanged.
            if (_inUpdate) { return; } // Update中の場合何もしない

            Document doc = AppModel.CurrentDoc;
            if (doc == null) { return; }    // ドキュメントがnull場合何もしない

            Line line = GetCurrentLine();

            if (line != null)
            {
                // セル結合の場合特別な処理する。
                if (AppModel.CurrentDoc.PrintFormat.AutoCharSize == AutoCharSize.Off &&
                    comboBoxCharWidth.SelectedItem != null)
                {
                    var topRow = doc.BlockList.SearchTopRow(0, _currentRow);
                    var endRow = doc.BlockList.SearchEndRow(0, _currentRow);

                    if (-1 < topRow && -1 < endRow && (topRow != endRow))
                    {
                        SetMergeCharWidth(_currentRow, (CharWidth)comboBoxCharWidth.SelectedItem);
                    }
                    else
                    {
                        line.CharWidth = (CharWidth)comboBoxCharWidth.SelectedItem;
                    }
                }

                ComboBoxSelectedValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 現在のラインを取得します。
        /// </summary>
        /// <returns></returns>
        private Line GetCurrentLine()
        {
            Line line = null;
            Document doc = AppModel.CurrentDoc;
            if (doc != null)
            {
                bool foundLine = false;
                // A line exists only for a row below the block list's UsedCount and a column below
                // the line limit for the current mode; in table mode, end plate blocks yield none.
                // Example: in table mode, a column equal to MaxLinesInTableMode yields null.
                if ((0 <= _currentRow) && (_currentRow < doc.BlockList.UsedCount))
                {
                    int max = (int)(BlockList.IsTableMode() ? Constants.MaxLinesInTableMode : Constants.MaxLines);
                    if ((0 <= _currentColumn) && (_currentColumn < max))
                    {
                        if (BlockList.IsTableMode())
                        {
                            if (!BlockList.IsEndPlateBlock(_currentRow))
                            {
                                foundLine = true;
                            }
                        }
                        else
                        {
                            foundLine = true;
                        }
                    }
                }

                if (foundLine)
                {
                    // The null-conditional yields null when the block at a valid row index is
                    // null.
                    line = doc.BlockList[_currentRow]?.Lines[_currentColumn];
                }
            }

            return line;
        }

        /// <summary>
        /// マージした行すべてに文字サイズ値を設定する
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <param name="charSize">文字サイズ</param>
        /// <returns></returns>
        private static bool SetMergeCharSize(int rowIndex, CharSize charSize)
        {
            // Each block passed to the callback gets the size on its first four lines, not only on
            // the selected column. The callback ignores its row argument, and the handlers do not
            // use the returned bool.
            return BlockList.SetMergeDataMaxBlock(rowIndex, (block, row) =>
            {
                block.Lines[0].CharSize = charSize;
                block.Lines[1].CharSize = charSize;
                block.Lines[2].CharSize = charSize;
                block.Lines[3].CharSize = charSize;
            });
        }

        /// <summary>
        /// マージした行すべてに文字幅値を設定する
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <param name="charWidth">文字サイズ</param>
        /// <returns></returns>
        private static bool SetMergeCharWidth(int rowIndex, CharWidth charWidth)
        {
            // Width counterpart of SetMergeCharSize, setting the first four lines of each block
            // passed to the callback.
            return BlockList.SetMergeDataMaxBlock(rowIndex, (block, row) =>
            {
                block.Lines[0].CharWidth = charWidth;
                block.Lines[1].CharWidth = charWidth;
                block.Lines[2].CharWidth = charWidth;
                block.Lines[3].CharWidth = charWidth;
            });
        }

        private static bool HasBitFlag(CellUpdateParam value, CellUpdateParam mask)
        {
            // True only when every bit of mask is set in value, so a mask of None always matches.
            // Example: value 1 (NoEditMode) with mask 2 (NoSingleSelect) gives 0, which is false.
            return (value & mask) == mask;
        }

        public PropertyCellControl()
        {
            // Theme colors are applied after InitializeComponent has created labelCell.
            InitializeComponent();

            BackColor = ThemeColor.Gray4;
            labelCell.BackColor = ThemeColor.Gray3;
        }

        // 現在選択中のセル位置
        private int _currentRow = -1;
        /// <summary>
        /// Both start at -1, meaning no cell, until UpdateSetPropetyCell stores a real position.
        /// </summary>
        private int _currentColumn = -1;

        /// <summary>
        /// Each value is a single bit, so callers can combine them with |; None is 0.
        /// </summary>
        [Flags]
        public enum CellUpdateParam
        {
            None = 0,
            NoEditMode = (1 << 0),
            NoSingleSelect = (1 << 1),
        }
    }
    #endregion
}
