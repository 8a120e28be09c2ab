/*
 * Grid base that evens out Windows and Mono behaviour and adds the app's mouse and key rules. A
 * left header click ends any edit, switches SelectionMode to column or row header selection and
 * moves the current cell into that column or row; a left click on an already selected combo cell
 * opens its list with F4; a Ctrl click reselects just the clicked cell, column or row; a double
 * click on a text cell scrolls it into view and starts editing. On Mono, header clicks and double
 * clicks are hit-tested and raised here, and key-up and cancel are patched.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls.DataGridViewHelper
{
    public class DataGridViewCore : DataGridView
    {
        private const bool UseDoubleBuffered = true;

        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose(bool).
        /// </summary>
        private IContainer components;

        public DataGridViewCore()
        {
            InitializeComponent();

            // アニメーションやAlt-Tab時のちらつきを抑える
            if (UseDoubleBuffered)
            {
                DoubleBuffered = true;
            }
        }

        /// <summary>
        /// Columns that get a text editor; up-down columns count too, so a double click starts
        /// editing on them as well.
        /// </summary>
        protected static bool IsTextInputColumnType(DataGridViewColumn column)
        {
            return column is DataGridViewTextBoxColumn || column is DataGridViewTextBoxColumnEx || column is DataGridViewUpDownColumnEx;
        }

        protected static bool IsComboBoxColumnType(DataGridViewColumn column)
        {
            // Matches DataGridViewComboBoxColumn and classes derived from it, so
            // DataGridViewComboBoxColumnEx columns count as combo columns.
            return column is DataGridViewComboBoxColumn;
        }

        protected static bool IsCheckBoxColumnType(DataGridViewColumn column)
        {
            return column is DataGridViewCheckBoxColumn;
        }

        // マウスが範囲外に出た
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        // セル上にマウスが移動した
        protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseEnter(e);
        }

        // 押下ボタン判定
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");
            }

            // Header work runs before the base call, so the base already sees the new selection
            // mode and current cell.
            if (e.Button == MouseButtons.Left)
            {
                // 左ボタン操作のみ対象

                int colIndex = e.ColumnIndex;
                int rowIndex = e.RowIndex;
                // Read once for both header cases; when Shift is held the current cell moves
                // without resetting the selection anchor, so the header click can extend a range.
                bool isShiftDown = (ModifierKeys & Keys.Shift) == Keys.Shift;

                // ヘッダ上での左クリック時に申し訳程度の対応
                void HandleOnHeaderClickLocal(DataGridViewSelectionMode mode, int baseColIndex, int baseRowIndex)
                {
                    // 入力中フォーカスが奪われる
                    if (IsCurrentCellInEditMode)
                    {
                        EndEdit();
                    }

                    // 選択モードを変更
                    if (SelectionMode != mode)
                    {
                        SelectionMode = mode;
                    }

                    // CurrentCellが未選択だと、SelectionModeで指定された項目のみが処理対象となる。
                    // ヘッダクリックだとCurrentCellに同じ列の行や同じ行の列が入るため、各参照を避けるには、ここで別物に入れてやれば良い。
                    if (CurrentCell != null && (CurrentCell.ColumnIndex != baseColIndex || CurrentCell.RowIndex != baseRowIndex))
                    {
                        // Arguments are the target cell, whether to reset the anchor (not with
                        // Shift), no validation of the current cell, and that the move comes from
                        // a mouse click. Nothing moves when there is no current cell or it already
                        // sits at the base cell.
                        SetCurrentCellAddressCore(baseColIndex, baseRowIndex, !isShiftDown, false, true);
                    }
                }

                // ヘッダ上での左クリック
                if (colIndex >= 0 && rowIndex == -1)
                {
                    // 列。選択列に合わせて、現在位置は表示先頭行の選択列にしておく
                    HandleOnHeaderClickLocal(DataGridViewSelectionMode.ColumnHeaderSelect, colIndex, FirstDisplayedScrollingRowIndex);
                }

                // The two header tests exclude each other by their indices; the top-left corner
                // header (-1, -1) matches neither and gets no header handling.
                if (colIndex == -1 && rowIndex >= 0)
                {
                    // 行。選択行に合わせて、現在位置は表示先頭列の選択行にしておく
                    HandleOnHeaderClickLocal(DataGridViewSelectionMode.RowHeaderSelect, FirstDisplayedScrollingColumnIndex, rowIndex);
                }
            }

            // Combo drop-down and Ctrl handling run after the base so they see the selection it
            // just made. Mono's base looks the cell up, so it is given cells only.
            if (DataGridViewConstants.HasEditingPanel || (e.ColumnIndex >= 0 && e.RowIndex >= 0))
            {
                base.OnCellMouseDown(e);
            }

            // コンボボックスに対するマウス操作はセルが選択済みであれば即ドロップダウンリストを開く
            if (e.Button == MouseButtons.Left &&
                e.ColumnIndex >= 0 &&
                e.RowIndex >= 0 &&
                this[e.ColumnIndex, e.RowIndex].Selected &&
                IsComboBoxColumnType(Columns[e.ColumnIndex]) &&
                EditingControl == null)
            {
                // NOTE: コントロールの表示状態の挙動確認をしたところ「F4」が有効に思えるのでそっちに任せてみる
                SendKeys.Send("{F4}");
            }
            else if (ModifierKeys == Keys.Control)
            {
                // Runs for any mouse button when Ctrl alone is held (Ctrl+Shift does not match)
                // and the combo case did not apply; the selection is cleared and only the clicked
                // item reselected, so Ctrl does not add to the selection. A corner click only
                // clears it.
                ClearSelection();
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    this[e.ColumnIndex, e.RowIndex].Selected = true;
                }
                else if (e.ColumnIndex >= 0)
                {
                    Columns[e.ColumnIndex].Selected = true;
                }
                else if (e.RowIndex >= 0)
                {
                    Rows[e.RowIndex].Selected = true;
                }
            }
        }

        // セルのダブルクリック
        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");
            }

            base.OnCellDoubleClick(e);

            // 文字入力対象の列は入力状態へ移行させておく

            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && IsTextInputColumnType(Columns[e.ColumnIndex]))
            {
                // The cell's visible rectangle is compared with the grid's display area to see
                // whether the cell overhangs the right or bottom edge.
                var gridRect = DisplayRectangle;
                var cellRect = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

                // はみ出している状態であれば、見えている状態に補正したほうが見栄えが良い
                if (cellRect.Right > gridRect.Right && e.ColumnIndex > 0)
                {
                    // Scrolls one column or row at a time; cells in the first column or first row
                    // are never scrolled this way.
                    ++FirstDisplayedScrollingColumnIndex;
                }

                if (cellRect.Bottom > gridRect.Bottom && e.RowIndex > 0)
                {
                    ++FirstDisplayedScrollingRowIndex;
                }

                // BeginEdit(false) opens the editor without selecting its whole text.
                BeginEdit(false);
            }
        }

        // Shift-Enter対策
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WM_KEYDOWN / WM_SYSKEYDOWN
            if (msg.Msg == Common.NativeMethods.WM_KEYDOWN || msg.Msg == 0x0104)
            {
                // Shift is cleared before ProcessUpKey so it sees no modifier and moves up one row
                // instead of extending the selection; returning true keeps the base from also
                // handling Shift+Enter.
                if (keyData == (Keys.Shift | Keys.Enter))
                {
                    keyData &= ~(Keys.Shift);

                    // 微妙だが、上キー仕様で動かしてみる
                    ProcessUpKey(keyData);
                    return true;
                }
                else if (keyData == (Keys.Control | Keys.Shift | Keys.Enter))
                {
                    // Ctrl+Shift+Enter is swallowed: true marks it handled, so neither the grid
                    // nor the form acts on it.
                    return true;
                }
                else if (keyData == (Keys.Alt | Keys.F4))
                {
                    // コンボボックス押下をミラーで実装しているので、強制的にAlt-F4を処理してしまっている・・・
                    return true;
                }
                else if (IsCurrentCellInEditMode && KeyInputHelper.IsAnyShortCutKey(keyData))
                {
                    // NOTE:
                    // DataGridView.EditControl_PreviewKeyDownで問題が発生するので、 IsInputKey()をオーバーライドして対応しようと思ったが、
                    // ここで先に落とす方が自然
                    return false;
                }
            }

            // Other keys, and all messages that are not key-down, reach the base, which handles
            // the grid's command keys and passes on to the parent. A shortcut during editing
            // returned false above without getting here, so neither grid nor form handles it and
            // it is left to the editing control.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // Mono asks the current cell whether a key starts editing on key-up too (Windows on key-down
        // only), so the key-up of a shortcut such as Ctrl+Z would open the cell with its value cleared.
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            // WM_KEYUP
            if (m.Msg == 0x0101 && !IsCurrentCellInEditMode && !DataGridViewConstants.HasEditingPanel)
            {
                // Key args are the message's virtual key plus the modifiers held now; KeyUp
                // handlers run and their Handled flag is returned, and the base is skipped so the
                // cell never sees this key-up.
                var e = new KeyEventArgs((Keys)m.WParam.ToInt32() | ModifierKeys);
                OnKeyUp(e);
                return e.Handled;
            }
            return base.ProcessKeyEventArgs(ref m);
        }

        /// <summary>
        /// Every cancel of the grid's edit comes here. Mono's CancelEdit leaves edit mode itself,
        /// without CellEndEdit and without giving the focus back to the grid; both are done here,
        /// so the edit ends as on Windows.
        /// </summary>
        public new bool CancelEdit()
        {
            // Edit mode is read before the base call, so the follow-up below runs only when this
            // cancel is what left edit mode.
            bool wasInEditMode = IsCurrentCellInEditMode;
            bool result = base.CancelEdit();
            if (wasInEditMode && !IsCurrentCellInEditMode)
            {
                Focus();
                // CurrentCell is still the cell that was being edited; CellEndEdit is raised for
                // it once focus is back on the grid.
                OnCellEndEdit(new DataGridViewCellEventArgs(CurrentCell.ColumnIndex, CurrentCell.RowIndex));
            }
            return result;
        }

        // Mono's grid raises CellMouseDown for cells only and ColumnHeaderMouseDoubleClick never;
        // header clicks are handed on here, as Windows does, before Mono selects the row or column.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // HitTestInfo.Nowhere has type None, so on Windows no hit test is made and nothing is
            // redirected.
            HitTestInfo hit = DataGridViewConstants.HasEditingPanel ? HitTestInfo.Nowhere : HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader || hit.Type == DataGridViewHitTestType.RowHeader)
            {
                // Offsets are made relative to the header cell by subtracting its ColumnX and
                // RowY; OnCellMouseDown keeps these header args from the Mono base, so the header
                // click is handled only once.
                OnCellMouseDown(new DataGridViewCellMouseEventArgs(hit.ColumnIndex, hit.RowIndex, e.X - hit.ColumnX, e.Y - hit.RowY, e));
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // The base runs first; then, on Mono only, a double click on a column header raises
            // ColumnHeaderMouseDoubleClick with row index -1. Row headers get nothing extra.
            HitTestInfo hit = DataGridViewConstants.HasEditingPanel ? HitTestInfo.Nowhere : HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                OnColumnHeaderMouseDoubleClick(new DataGridViewCellMouseEventArgs(hit.ColumnIndex, -1, e.X - hit.ColumnX, e.Y - hit.RowY, e));
            }
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");
            }

            // セル編集中は「ESC」「上下左右」くらいしか処理しない
            if (IsCurrentCellInEditMode)
            {
                // While editing, Escape and the arrow keys return false without the base, so the
                // grid does not move the current cell; every other key goes to the base.
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        {
                            // ESCで編集をキャンセルする
                            CancelEdit();
                            // If the cancel left the cell in edit mode, EndEdit closes it, so
                            // Escape ends editing both where the cancel only reverts the value and
                            // where it leaves edit mode itself.
                            if (IsCurrentCellInEditMode)
                            {
                                EndEdit();
                            }

                            // ping音も回避しておく
                            e.SuppressKeyPress = true;
                        }
                        return false;

                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Right:
                    case Keys.Left:
                        return false;
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Outside edit mode Delete is reported handled with no action, so the base never
                // deletes selected rows even when the grid allows it.
                return true;
            }

            return base.ProcessDataGridViewKey(e);
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            // 嫌な枠線を表示させないようにする
            if (DataGridViewConstants.HasEditingPanel)
            {
                // Guarded because Mono's grid has no editing panel to restyle.
                EditingPanel.BorderStyle = BorderStyle.None;
            }

            base.OnEditingControlShowing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
