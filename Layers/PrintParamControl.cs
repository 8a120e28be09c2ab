/*
 * Lets the user keep a named list of print options in a list view, next to an editor panel for one
 * option. InitData stores the shared data, passes it to the editor, subscribes to PropertyChanged
 * and fills the list from UserDefaults; each later property change rebuilds the list. Every list
 * row carries its PrintOption in Tag, and GetValues writes those back to UserDefaults in display
 * order. The editor's current option is saved as KeepPrintOption. Registration matches names
 * ignoring case, while delete and the close check compare them exactly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.ListControlElements;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Layers
{
    /// <summary>
    /// 印刷パラメータコントロール
    /// </summary>
    public partial class PrintParamControl : SwitchingPage
    {
        // 設定データ
        private SwitchingData switchingData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintParamControl()
        {
            // Must run first, because the lines below overwrite listView properties that the
            // designer code and resources set.
            InitializeComponent();

            // ListView の設定値をコードから書くと、画面上での編集が思わしくないので、
            // そのデフォルト値をこのコンストラクタで書く。
            var font = this.listView.Font;
            // Keeps the list font's face, size and unit and only switches the header to bold.
            this.listView.HeaderFont = new System.Drawing.Font(font.Name, font.Size, System.Drawing.FontStyle.Bold, font.Unit);

            // フォーマットリスト
            this.listView.HeaderBackColor = ListViewConstants.HeaderBackColor;
            this.listView.HeaderForeColor = ListViewConstants.HeaderForeColor;
            // The header grid copies the header text color, so changing
            // ListViewConstants.HeaderForeColor changes both.
            this.listView.HeaderGridColor = this.listView.HeaderForeColor;
            this.listView.BackColor = ThemeColor.Gray4;
            this.listView.ForeColor = ThemeColor.Black1;
            this.listView.GridColor = ListViewConstants.ItemGridColor;
            this.listView.HighlightBackColor = ListViewConstants.SelectedItemBackColor;
            // Copies the ForeColor set two lines above, so these two assignments must stay in this
            // order.
            this.listView.HighlightForeColor = this.listView.ForeColor;
            this.listView.HighlightGridColor = ListViewConstants.SelectedItemBorderColor;
        }

        /// <summary>
        /// 指定のデータでフォームを初期化します。
        /// </summary>
        /// <param name="data">書式制御データ</param>
        public override void InitData(SwitchingData data)
        {
            this.switchingData = data;
            this.printParamSettings.InitData(data);
            // Each call to InitData adds this handler again to the given data.
            this.switchingData.PropertyChanged += this.SwitchingData_PropertyChanged;
            // Runs last because MakeListViewItem reads switchingData, which must already be set.
            this.SetValues();
        }

        /// <summary>
        /// PropertyChanged イベント ハンドラ
        /// </summary>
        private void SwitchingData_PropertyChanged(object sender, EventArgs e)
        {
            // Rebuilds the whole list from UserDefaults and clears the typed name, so list edits
            // not yet written by GetValues are replaced.
            this.SetValues();
        }

        /// <summary>
        /// 指定の値をフォームに設定します。
        /// </summary>
        private void SetValues()
        {
            var userDefaults = this.switchingData.UserDefaults;

            // Builds every row first, then fills the list view with one Clear and one AddRange.
            var lvitems = new List<ListViewItem>();
            foreach (var option in userDefaults.PrintOptions)
            {
                lvitems.Add(this.MakeListViewItem(option));
            }

            this.listView.Items.Clear();
            this.listView.Items.AddRange(lvitems.ToArray());

            // The editor starts on KeepPrintOption, not on any list entry.
            this.printParamSettings.PrintOption = userDefaults.KeepPrintOption;

            // An empty name disables the add button, and clearing Items leaves no selection, so
            // the delete button is disabled too.
            this.ClearRegisterName();
            this.EnableListAddButton();
            this.EnableListDeleteButton();
        }

        /// <summary>
        /// 作業バッファに値を設定します。
        /// </summary>
        public override void GetValues()
        {
            var userDefaults = this.switchingData.UserDefaults;

            var options = userDefaults.PrintOptions;
            // Empties the list held by UserDefaults in place and refills it from the row Tags, so
            // the stored order follows the rows.
            options.Clear();
            foreach (ListViewItem lvItem in this.listView.Items)
            {
                options.Add(lvItem.Tag as Data.PrintOption);
            }

            userDefaults.KeepPrintOption = this.printParamSettings.PrintOption;
        }

        /// <summary>
        /// 値を検証します。
        /// </summary>
        /// <returns>値が正しければ true、正しくなければ false</returns>
        public override bool VerifyValues()
        {
            // Always succeeds; values are checked per registration in CanRegister and on close
            // through printParamSettings.CanClose.
            return true;
        }

        /// <summary>
        /// 終了可能か判定します。
        /// </summary>
        /// <returns>終了可能であれば true</returns>
        public override bool CanClose()
        {
            // If the user declines the unregistered-name prompt, the editor's own CanClose is
            // never asked.
            if (!this.ConfirmUnregistered())
            {
                return false;
            }

            return this.printParamSettings.CanClose();
        }

        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared; then only the delete button
            // state is updated.
            if (this.listView.SelectedIndices.Count > 0)
            {
                int selectIndex = this.listView.SelectedIndices[0];
                var lvItem = this.listView.Items[selectIndex];
                var option = lvItem.Tag as Data.PrintOption;

                // 印刷パラメータを取得
                this.printParamSettings.PrintOption = option;

                // 名称を取得
                this.textRegister.Text = option.Name;
            }
            this.EnableListDeleteButton();
        }

        /// <summary>
        /// 登録ボタン クリック
        /// </summary>
        private void OnAddList(object sender, EventArgs e)
        {
            // 印刷パラメータを取得
            var option = this.printParamSettings.PrintOption;
            // The typed name goes onto the option before the checks, so CanRegister and
            // IndexOfListViewItem compare against it.
            option.Name = this.textRegister.Text;

            // CanRegister may show a message or an overwrite prompt; false leaves the list
            // unchanged.
            if (!this.CanRegister(option))
            {
                return;
            }


            // フォーマットリストの選択
            int selectIndex = this.IndexOfListViewItem(option);
            // IndexOfListViewItem may have replaced option.Name with the stored spelling, so
            // typing "abc" over "ABC" keeps "ABC". The row's Tag holds a clone, not the editor's
            // object.
            var lvItem = this.MakeListViewItem(option.Clone());
            // A negative index means a new name, which is appended; otherwise the row is replaced
            // in place and keeps its position.
            if (selectIndex < 0)
            {
                this.listView.Items.Add(lvItem);
                selectIndex = this.listView.Items.Count - 1;
            }
            else
            {
                this.listView.Items[selectIndex] = lvItem;
            }
            // Selecting the row raises ListView_SelectedIndexChanged, which loads it back into the
            // editor and the name box.
            this.SelectListViewItem(selectIndex);
        }

        /// <summary>
        /// 削除ボタン クリック
        /// </summary>
        private void OnRemoveList(object sender, EventArgs e)
        {
            int deleteIndex = -1;
            var option = this.printParamSettings.PrintOption;
            option.Name = this.textRegister.Text;

            for (int i = 0; i < this.listView.Items.Count; ++i)
            {
                var target = this.listView.Items[i].Tag as Data.PrintOption;
                // Exact, case-sensitive match on the typed name rather than on the selected row:
                // with "ABC" listed and "abc" typed, nothing is removed.
                if (option.Name == target.Name)
                {
                    deleteIndex = i;
                    break;
                }
            }
            if (deleteIndex >= 0)
            {
                this.listView.Items.RemoveAt(deleteIndex);
                // Clearing the name raises TextChanged, which disables the add button.
                this.ClearRegisterName();
            }
        }

        /// <summary>
        /// 登録名 TextChanged
        /// </summary>
        private void textRegister_TextChanged(object sender, EventArgs e)
        {
            this.EnableListAddButton();
        }

        /// <summary>
        /// ListView 項目作成
        /// </summary>
        /// <param name="option">印刷パラメータ</param>
        /// <returns>ListViewItem</returns>
        private ListViewItem MakeListViewItem(Data.PrintOption option)
        {
            var printerModel = this.switchingData.PrinterModel;
            string unitName = Data.AppModel.LengthUnit.GetDisplayName();
            // Each length cell is shown as "value unit".
            const string withUnit = "{0} {1}";
            var configTable = this.switchingData.ConfigTable;
            var printFormat = this.switchingData.PrintFormat;
            var mediaOption = this.switchingData.MediaOption;
            // The ranges depend on the current print format and media option and decide how each
            // length is rounded for display.
            var configSubItems = configTable.GetSubItems(printFormat, mediaOption);
            const LengthRoundingMode roundContext = LengthRoundingMode.Auto;

            string cutPositionText = LengthConverter.MakeDisplayText(configSubItems.CutPositionRange, option.CutPosition, roundContext);
            string offsetYText = LengthConverter.MakeDisplayText(configSubItems.OffsetYRangeSDP, option.OffsetY, roundContext);
            string offsetXText = LengthConverter.MakeDisplayText(configSubItems.OffsetXRange, option.OffsetX, roundContext);
            // Nine cells, one per column header. For SDP printer models the third cell shows
            // OffsetY with its unit; for other models it shows the raw OffsetY5XX value.
            var lvItem = new ListViewItem(
                new string[] {
                    option.Name,
                    string.Format(withUnit, cutPositionText, unitName),
                    printerModel.IsSDP() ? string.Format(withUnit, offsetYText, unitName) : option.OffsetY5XX.ToString(),
                    option.Density.ToString(),
                    option.PrintSpeed.GetDisplayName(),
                    option.PrintTearOff.GetDisplayName(),
                    option.PrintFirstFeed.GetDisplayName(),
                    option.PrintCopiesMargin.GetDisplayName(),
                    string.Format(withUnit, offsetXText, unitName)
                }
            )
            {
                Tag = option
            };
            return lvItem;
        }

        /// <summary>
        /// ListView の選択を変更
        /// </summary>
        /// <param name="selectIndex">項目インデックス</param>
        /// <param name="scrollToItem">スクロールするか</param>
        private void SelectListViewItem(int selectIndex, bool scrollToItem = true)
        {
            var listView = this.listView;
            // An out-of-range index, including -1, is ignored.
            if (-1 < selectIndex && selectIndex < this.listView.Items.Count)
            {
                this.SelectListViewItem(listView.Items[selectIndex], scrollToItem);
            }
        }

        /// <summary>
        /// ListView の選択を変更
        /// </summary>
        /// <param name="lvItem">対象項目</param>
        /// <param name="scrollToItem">スクロールするか</param>
        private void SelectListViewItem(ListViewItem lvItem, bool scrollToItem = true)
        {
            var listView = this.listView;
            if (lvItem != null)
            {
                lvItem.Selected = true;
                // Index is -1 when the item is not in a list view, so no scrolling is attempted.
                if (scrollToItem && lvItem.Index >= 0)
                {
                    listView.EnsureVisible(lvItem.Index);
                }
            }
        }

        /// <summary>
        /// 指定の印刷パラメータが登録されている ListView のインデックスを取得
        /// </summary>
        /// <returns>ListView のインデックス</returns>
        private int IndexOfListViewItem(Data.PrintOption option)
        {
            for (int i = 0; i < this.listView.Items.Count; ++i)
            {
                var listOption = this.listView.Items[i].Tag as Data.PrintOption;
                // Ignores case, so "Label" matches "LABEL"; on a match the option's name is also
                // rewritten, a side effect OnAddList relies on.
                if (option.Name.Equals(listOption.Name, StringComparison.OrdinalIgnoreCase))
                {
                    option.Name = listOption.Name;  // 既存の文字列を優先
                    return i;
                }                
            }
            return -1;
        }

        /// <summary>
        /// 登録できる条件か判定する
        /// </summary>
        /// <param name="option">印刷パラメータ</param>
        /// <returns>登録できる場合は true</returns>
        private bool CanRegister(Data.PrintOption option)
        {
            // 値検証
            if (!this.printParamSettings.VerifyValues())
            {
                return false;
            }

            // 規定個数に達していないかを判定
            uint nameLengthMax = Properties.Settings.Default.PrintParamName_Maximum;
            // A maximum of 0 means no length limit. With a maximum of 20, a 21-character name is
            // rejected with a message.
            if (0 < nameLengthMax && nameLengthMax < option.Name.Length)
            {
                // 文字列数判定
                MessageId.PrintParam_NameOver.Show(nameLengthMax);
                return false;
            }
            // The count limit applies only to new names; an existing name needs overwrite
            // confirmation instead. With a limit of 10 and 10 rows, only overwrites can succeed.
            if (this.IndexOfListViewItem(option) < 0)
            {
                uint listMax = Properties.Settings.Default.PrintParamCount_Maximum;
                // Compares uint with int, so the count is widened and the check holds for any row
                // count.
                if (listMax <= this.listView.Items.Count)
                {
                    MessageId.PrintParam_RegistOver.Show(listMax);
                    return false;
                }
            }
            else if (!MessageId.PrintParam_Overwrite.Confirm())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 未登録で書式変更しようとしたときメッセージを出す
        /// </summary>
        /// <returns></returns>
        private bool ConfirmUnregistered()
        {
            string selectName = this.textRegister.Text;
            // No typed name means nothing is pending, so closing proceeds without a prompt.
            if (string.IsNullOrEmpty(selectName))
            {
                // 名称にキーワードを登録してないとき
                return true;
            }
            foreach (ListViewItem lvItem in this.listView.Items) 
            {
                Data.PrintOption option = lvItem.Tag as Data.PrintOption;
                // Exact comparison, so a case-only difference still counts as unregistered.
                if (selectName == option.Name)
                {
                    // 名称が登録されているとき
                    return true;
                }
            }

            // Confirming lets the close continue and drops the unregistered name.
            if (MessageId.PrintParam_NotRegistered.Confirm())
            {
                // 未登録のキーワードで続行しようとしているとき
                return true;
            }

            return false;
        }

        /// <summary>
        /// 登録名をクリアする
        /// </summary>
        private void ClearRegisterName()
        {
            this.textRegister.Text = string.Empty;
        }

        /// <summary>
        /// 登録名が入力されているとき登録ボタンを有効化
        /// </summary>
        private void EnableListAddButton()
        {
            // The add button is enabled only while the name box holds text.
            this.buttonAdd.Enabled = !string.IsNullOrEmpty(this.textRegister.Text);
        }

        /// <summary>
        /// リストビューで行が選択されているとき削除ボタンを有効化
        /// </summary>
        private void EnableListDeleteButton()
        {
            // Delete depends only on a row being selected, though OnRemoveList deletes by the
            // typed name.
            this.buttonDelete.Enabled = this.listView.SelectedIndices.Count > 0;
        }
    }
}
