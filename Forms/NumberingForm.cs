/*
 * Holds a dialog that edits one line of text and the list of numbering entries tied to the
 * numbering codes in it, keeping the list in step with the codes as the text changes. The
 * constructor copies the line's text and entries. The Insert and change buttons build an entry
 * from the input controls, update the list, and write a code into the rich text box. Text-change
 * events then remove entries whose codes were deleted, swap in snapshots on undo and redo, and
 * refresh the preview. The OK handler publishes the final text and list through EditedWordList and
 * EditedNumberingList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Controls.RichTextBox;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Forms
{
    public partial class NumberingForm : DialogBase
    {
        /// <remarks>
        /// 編集記号情報のアンドゥ・リドゥ用リスト。<br/>
        /// </remarks>
        private readonly NumberingUndoList _numberingUndoList = new NumberingUndoList();

        #region ==================== property メンバ ====================

        /// <summary>
        /// 編集されたテキストを取得します。
        /// </summary>
        public WordList EditedWordList { get; private set; } = null;

        /// <summary>
        /// 編集された編集記号情報を取得します。
        /// </summary>
        public List<Numbering> EditedNumberingList { get; private set; } = null;

        #endregion ==================== property メンバ ====================

        #region ==================== field メンバ ====================

        /// <summary>
        /// 編集記号の一覧。
        /// </summary>
        protected List<Numbering> _numberingList;

        /// <summary>
        /// 編集記号を挿入中であることを示すフラグ。
        /// </summary>
        private bool _isNumberingChanging = false;

        /// <summary>
        /// 編集記号の最大挿入可能数。
        /// </summary>
        protected int _maxNumberingCount;

        /// <summary>
        /// 現在選択されている数値変化のモード。
        /// </summary>
        protected NumberingFormat? _currentMode = null;

        /// <summary>
        /// 選択されている編集記号のインデックス番号。
        /// </summary>
        protected int _selectNumbering = -1;

        #endregion ==================== field メンバ ====================

        #region ==================== メソッド(コンストラクタ) ====================

        /// <summary>
        /// 編集記号指定ダイアログの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="originLine"> 元になる行情報。 </param>
        /// <param name="capacity"> 加算される行数。 </param>
        /// <exception cref="ArgumentNullException">
        /// 引数に <see langword="null" /> を指定することはできません。
        /// </exception>
        public NumberingForm(Line originLine, int capacity = 0)
        {
            // The null check runs before InitializeComponent, so a null line throws before any
            // control is built.
            if (originLine == null)
            {
                throw new ArgumentNullException(nameof(originLine), "Parameter cannot be null.");
            }

            InitializeComponent();

            this.CaptionImage = Resources.TB_NUMBERING;

            // RichTextBoxExのイベントハンドラを登録
            this.richTextBox.SelectionChangedEx += this.richTextBox_SelectionChangedEx;
            this.richTextBox.TextChangedEx += this.richTextBox_TextChangedEx;

            // A new list is made so that insertions and removals here leave
            // originLine.NumberingList itself untouched.
            this._numberingList = new List<Numbering>(originLine.NumberingList);
            // The cap is the line's current entry count plus the extra capacity, so with 3 entries
            // and capacity 2 the list may grow to 5 entries.
            this._maxNumberingCount = capacity + (int)originLine.NumberingCount;

            this.richTextBox.Text = originLine.RawString;
        }

        #endregion ==================== メソッド(コンストラクタ) ====================

        /// <summary>
        /// フォームが読み込まれたときに発生します。
        /// </summary>
        /// <param name="sender"> イベント発行元。 </param>
        /// <param name="e"> イベント引数。 </param>
        private void NumberingForm_Load(object sender, EventArgs e)
        {
            // コンボボックスにデータを登録
            var configSubItems = AppModel.CurrentConfigSubItems;
            // Data sources come from the current configuration, and both combo boxes are then set
            // to its default items.
            comboBoxMode.DataSource = configSubItems.NumberingFormatItems.Values;
            comboBoxOutput.DataSource = configSubItems.NumberingOutputItems.Values;
            comboBoxMode.SelectedItem = configSubItems.NumberingFormatItems.Default;
            comboBoxOutput.SelectedItem = configSubItems.NumberingOutputItems.Default;

            // アンドゥ情報をリセット
            richTextBox.ClearUndo();

            // アンドゥリストを作成する
            _numberingUndoList.UndoLimit = richTextBox.UndoLimit;
            // The initial snapshot makes undo and redo steps through the list's saved states,
            // which runs in step with the text box's undo because both share the same limit and
            // ClearUndo runs just before.
            _numberingUndoList.MakeUndo(_numberingList);

            // With existing entries the inputs show the first one; with none they keep the
            // defaults set above.
            if (_numberingList != null && _numberingList.Count > 0)
            {
                ResetNumberingControls(_numberingList[0]);
            }

            // 自動単語選択機能を確実に無効にするため、一度オンにしてからオフにする
            richTextBox.AutoWordSelection = true;
            richTextBox.AutoWordSelection = false;

            buttonInsert.Enabled = CanInsert();
            // Change stays disabled until the selection covers exactly one numbering code, which
            // the selection handler checks.
            buttonEdit.Enabled = false;
        }

        /// <summary>
        /// <see cref="Numbering"/> に<c>TryUpdate</c>メソッドを実行し、入力チェック結果を<seealso cref="MessageId"/>.60で通知します。
        /// </summary>
        /// <returns><see cref="Numbering"/>(入力チェック成功)または<see langword="null"/>(入力チェック失敗)</returns>
        private Numbering MakeNumberingData()
        {
            // Both casts take the items the combo boxes currently show, so the result reflects the
            // visible choices.
            var mode = (NumberingFormat)comboBoxMode.SelectedItem;
            var output = (NumberingOutput)comboBoxOutput.SelectedItem;

            var result = new Numbering();

            // On failure the message shows the allowed range for the selected mode and null is
            // returned, and every caller stops on null.
            if (!result.TryUpdate(mode, output, textBoxStart.Text, textBoxEnd.Text))
            {
                var (start, end) = Numbering.RangeToString(mode);
                MessageId.Settings_OutOfRange.Show(start, end, string.Empty);
                result = null;
            }

            return result;
        }

        /// <summary>
        /// 編集記号情報からコントロールの値をセットします。
        /// </summary>
        /// <param name="numbering"> 反映する編集記号情報。 </param>
        private void ResetNumberingControls(Numbering numbering)
        {
            // Setting the mode first fires the mode handler, which resets output to All and
            // updates MaxLength; output is set afterwards so that reset does not overwrite it.
            comboBoxMode.SelectedItem = numbering.Format;   // Output, Start の更新をさせたいので順番注意
            comboBoxOutput.SelectedItem = numbering.Output;

            // The entry is given back the values the combo boxes actually hold, so it matches what
            // is displayed; this changes the object in place, and it may be the one stored in the
            // list.
            numbering.Format = (NumberingFormat)comboBoxMode.SelectedItem;
            numbering.Output = (NumberingOutput)comboBoxOutput.SelectedItem;

            textBoxStart.Text = numbering.StartString;
            textBoxEnd.Text = numbering.EndString;
        }

        #region ==================== public メソッド ====================

        /// <summary>
        /// 編集記号を挿入できる状態か確認します。
        /// </summary>
        /// <returns>
        /// 挿入可能な場合は<see langword="true"/>
        /// 挿入不可能な場合は<see langword="false"/>
        /// </returns>
        public bool CanInsert() => _maxNumberingCount > _numberingList.Count ? true : false;

        #endregion ==================== public メソッド ====================

        #region ==================== protected or private メソッド ====================

        /// <summary>
        /// 開始・終了の数値が偶数、あるいは奇数の間かどうかチェックします。
        /// </summary>
        /// <param name="numbering"> チェックする編集記号情報クラス </param>
        /// <returns>
        /// すべての条件がTrueとなった場合は<see langword="true"/>
        /// 不許可であった場合は別途メッセージを出して<see langword="false"/>
        /// </returns>
        private static bool CheckEvenOdd(Numbering numbering)
        {
            var start = numbering.Start;
            var end = numbering.End;
            NumberingOutput output = numbering.Output;

            // This rejects only when start and end are the same number and that number has the
            // parity the output keeps. Even with 4 to 4 fails, and 4 to 6 passes.
            if (NumberingOutput.Even == output && start % 2 == 0 && end % 2 == 0 && start == end)
            {
                // 同じ番号の偶数しか出力設定がされていません。
                MessageId.Numbering_Even.Show();
                return false;
            }
            else if (NumberingOutput.Odd == output && start % 2 == 1 && end % 2 == 1 && start == end)
            {
                // 同じ番号の奇数しか出力設定がされていません。
                MessageId.Numbering_Odd.Show();
                return false;
            }

            // Any other combination, including all output or differing start and end, is accepted.
            return true;
        }

        #endregion ==================== protected or private メソッド ====================

        #region ==================== イベントハンドラ ====================

        /// <summary>
        /// 挿入ボタン押下イベント
        /// </summary>
        private void buttonInsert_Click(object sender, EventArgs e)
        {
            /***** 編集記号情報保存 *****/
            var inputNumbering = MakeNumberingData();
            if (inputNumbering == null)
            {
                return;
            }

            // 偶数・奇数の入力チェック
            if (!CheckEvenOdd(inputNumbering))
            { 
                return;
            }

            // The new entry's list index equals the number of codes before the selection; codes
            // inside the selection are replaced.
            var text = richTextBox.GetTextEx();
            var selRange = richTextBox.SelectionEx;
            int startIndex = 0;
            int removeCount = 0;

            (bool Result, List<int> NumberingList) codes;

            // 置換対象の文字より前に編集記号がいくつあるか確認
            codes = text.ContainsNumberingCode(0, selRange.CodeRange.Start);
            // For example, with two codes before the selection and one inside it, a list [a,b,c,d]
            // becomes [a,b,new,d].
            if (codes.Result)
                startIndex += codes.NumberingList.Count;

            // 置換対象の文字に編集記号がいくつあるか確認
            codes = text.ContainsNumberingCode(selRange);
            if (codes.Result)
                removeCount += codes.NumberingList.Count;

            // 重なった編集記号がある場合削除
            if (removeCount > 0)
                this._numberingList.RemoveRange(startIndex, removeCount);

            // index以降に編集記号データ挿入
            _numberingList.Insert(startIndex, inputNumbering);

            // The flag makes the text-change handler skip its removal step, because the list was
            // already updated above; it only takes an undo snapshot.
            _isNumberingChanging = true;
            richTextBox.SelectedText = TextHelper.NumberingCodeStr;
            _isNumberingChanging = false;

            // 入力欄の値を再選択
            ResetNumberingControls(inputNumbering);

            // 挿入可否を更新
            buttonInsert.Enabled = CanInsert();
        }

        /// <summary>
        /// CHG ボタン押下イベント
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // A value of -1 means the selection does not cover exactly one code, so the button
            // does nothing.
            if (-1 < _selectNumbering)
            {
                // This guards against an index that is past the end of the list.
                if (_numberingList.Count < _selectNumbering + 1)
                {
                    return;
                }

                /***** 編集記号情報保存 *****/
                var editedNumbering = MakeNumberingData();
                if (editedNumbering == null)
                {
                    return;
                }
                // The entry is replaced at the same index, and the selected code is overwritten by
                // a fresh code under the flag, so the list is not trimmed and a snapshot is saved.
                _numberingList[_selectNumbering] = editedNumbering;

                // テキスト変更イベントで編集記号の追加として扱う
                _isNumberingChanging = true;
                richTextBox.SelectedText = TextHelper.NumberingCodeStr;
                _isNumberingChanging = false;

                ResetNumberingControls(editedNumbering);
            }
        }

        /// <summary>
        /// 「数値変化」コンボボックスが変化した時に発生するイベント
        /// </summary>
        private void comboBoxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // _currentMode starts as null, so the first selection always passes the check below.
            var selectedMode = (NumberingFormat)comboBoxMode.SelectedItem;

            // モードに変化がない場合は何もしない。
            if (selectedMode == _currentMode) return;
            _currentMode = selectedMode;

            // Each real mode change puts output back to All before the limits are updated.
            comboBoxOutput.SelectedItem = NumberingOutput.All;
            this.UpdateControls();
        }

        /// <summary>
        /// 選択された数値変化のモードに合わせてコントロールの有効・無効と入力長さ制限を同期します。
        /// </summary>
        private void UpdateControls()
        {
            var mode = (NumberingFormat)comboBoxMode.SelectedItem;
            // Alphabet modes disable the output choice, and both text boxes are limited to the
            // digit count for the mode.
            bool outputEnabled = !mode.IsAlphabet();
            int maxDigits = Numbering.GetMaxDigits(mode);

            comboBoxOutput.Enabled = outputEnabled;
            textBoxStart.MaxLength = maxDigits;
            textBoxEnd.MaxLength = maxDigits;
        }

        /// <summary>
        /// 選択範囲の変更時に実行します。
        /// </summary>
        private void richTextBox_SelectionChangedEx(object sender, RichEditSelectionChangedEventArgs e)
        {
            var richText = richTextBox.GetTextEx();
            var selRange = e.NewSelRange;

            (bool Result, List<int> NumberingList) codes = richText.ContainsNumberingCode(selRange);

            // Only a selection holding exactly one code sets it as the entry to edit; the code's
            // value is used as an index into the list.
            if (codes.Result && codes.NumberingList.Count == 1)
            {
                _selectNumbering = codes.NumberingList[0];
                
                buttonInsert.Enabled = false;
                buttonEdit.Enabled = true;

                ResetNumberingControls(_numberingList[_selectNumbering]);
            }
            else
            {
                // Any other selection, including one with none or several codes, goes back to
                // insert mode if the cap allows.
                _selectNumbering = -1;
                buttonInsert.Enabled = CanInsert();
                buttonEdit.Enabled = false;
            }
        }

        /// <summary>
        /// テキスト編集時に実行します。
        /// </summary>
        private void richTextBox_TextChangedEx(object sender, RichEditTextChangedEventArgs e)
        {
            var richTextEx = richTextBox.GetTextEx();

            // Undo and redo swap in a saved list instead of patching the current one, and take no
            // new snapshot.
            if (e.Kind == RichEditTextChangedKind.Undo)
            {
                //元に戻す時 元データ読み込み
                _numberingList = _numberingUndoList.Undo();
            }
            else if (e.Kind == RichEditTextChangedKind.Redo)
            {
                //やり直し時 元データ読み込み
                _numberingList = _numberingUndoList.Redo();
            }
            else
            {
                // While the flag is set, the handlers have already changed the list, so only the
                // snapshot below runs.
                if (_isNumberingChanging)
                {
                    //編集記号の追加時
                }
                else
                {
                    //修正時
                    var oldText = e.TextDiff.OldTextValue;

                    // 編集記号をテキスト内から検索する
                    if (oldText.Count > 0)
                    {
                        int startIndex = 0;
                        int removeCount = 0;

                        (bool Result, List<int> NumberingList) codes;

                        // 置換対象の文字より前に編集記号がいくつあるか確認
                        int codeIndex = e.TextDiff.BasePosition.CodeIndex;
                        // Codes before the change position give the index of the first entry to
                        // remove; at position 0 it stays 0.
                        if (codeIndex > 0)
                        {
                            codes = richTextEx.ContainsNumberingCode(0, codeIndex);
                            if (codes.Result)
                                startIndex += codes.NumberingList.Count;
                        }

                        // 置換対象の文字に編集記号がいくつあるか確認
                        if (oldText != null)
                        {
                            // Each code in the replaced text removes one entry, so deleting two
                            // codes after one earlier code removes entries 1 and 2.
                            codes = oldText.ContainsNumberingCode();
                            if (codes.Result)
                                removeCount += codes.NumberingList.Count;
                        }

                        if (removeCount > 0)
                            this._numberingList.RemoveRange(startIndex, removeCount);
                    }
                }

                // アンドゥ リストを作成する
                _numberingUndoList.MakeUndo(_numberingList);
            }

            // 挿入可否を更新
            buttonInsert.Enabled = CanInsert();

            // プレビューに反映する
            previewControl.SetContent(richTextEx.RealString);
        }

        /// <summary>
        /// OKボタン押下イベント
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // buttonOk has DialogResult.OK, so these values are set as the dialog closes; they
            // stay null if it is cancelled.
            var richTextEx = richTextBox.GetTextEx();
            EditedWordList = new WordList(richTextEx.RealString);
            EditedNumberingList = this._numberingList;
        }

        #endregion ==================== イベントハンドラ ====================
    }
}
