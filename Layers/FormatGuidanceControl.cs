/*
 * Shows the print-format guidance pages in a tab control and keeps them in step with the
 * PrintFormat held by a shared SwitchingData. InitData must run first: it stores the data,
 * subscribes to its property changes and to each page's visibility changes, and fills the pages.
 * When the control becomes visible, each tab button is enabled from the config sub-items'
 * Supported flags and the pages are refilled. When it is hidden, edits are read back into the
 * PrintFormat and merged with the config table and media option. A single page being shown or
 * hidden repeats the same fill or read-and-merge for that page alone.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Layers
{
    /// <summary>
    /// 印刷書式のガイダンス画面を表すコントロールです。
    /// </summary>
    public partial class FormatGuidanceControl : SwitchingPage
    {
        #region 印刷書式のメンバー

        /// <summary>
        /// 表示切替部で使用するデータを保持する変数を表します。
        /// </summary>
        private SwitchingData switchingData;

        #endregion

        /// <summary>
        /// ガイダンスタブの選択インデックスを取得または設定します。
        /// </summary>
        [Browsable(false)]
        [DefaultValue(-1)]
        public int SelectedIndex
        {
            // Forwards straight to the tab control, so the value is whatever tab the tab control
            // currently reports.
            get { return this.guidanceTabControl.SelectedIndex; }
            set { this.guidanceTabControl.SelectedIndex = value; }
        }

        public FormatGuidanceControl()
        {
            this.InitializeComponent();
        }

        #region イベント

        /// <summary>
        /// 表示状態が変更されたときの処理を行います。
        /// </summary>
        /// <param name="e">イベント データ</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                // Enabling runs before filling because SetControlEnabled may reset the selected
                // tab when that tab's feature is no longer supported.
                this.SetControlEnabled();
                this.SetValues();
            }
            else
            {
                // Edits are read from the pages before merging so the merge sees them; both calls
                // use switchingData without a null check, so InitData must already have run.
                this.GetValues();
                this.MergeValues();
            }
        }

        #endregion

        #region 非公開メソッド

        /// <summary>
        /// 表示切替部に渡すデータを初期化します。
        /// </summary>
        /// <param name="data">表示切替部に渡すデータ</param>
        public override void InitData(SwitchingData data)
        {
            if (data == null)
            {
                // A null data argument is rejected before any state or event subscription is
                // changed.
                throw new ArgumentNullException("data", "Parameter cannot be null.");
            }
            this.switchingData = data;
            this.switchingData.PropertyChanged += this.SwitchingData_PropertyChanged;
            this.guidanceTabControl.GuidePageVisibleChanged += this.GuidanceTabControl_GuidePageVisibleChanged;
            // Pages are filled here even while the control is hidden, so they hold current values
            // before the first show.
            this.SetValues();
        }

        /// <summary>
        /// プロパティ変更時に行う処理を定義します。
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">プロパティ変更時のイベント</param>
        private void SwitchingData_PropertyChanged(object sender, EventArgs e)
        {
            // Any property change may alter which features the config supports, so button states
            // are re-evaluated before the pages are refilled.
            this.SetControlEnabled();
            this.SetValues();
        }

        /// <summary>
        /// ガイダンスページの表示状態が変更されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント データ</param>
        private void GuidanceTabControl_GuidePageVisibleChanged(object sender, EventArgs e)
        {
            // The sender is taken to be the page whose visibility changed; only that page is
            // filled or read.
            GuidancePage guidancePage = sender as GuidancePage;
            PrintFormat printFormat = this.switchingData.PrintFormat;
            IConfigTable configTable = this.switchingData.ConfigTable;
            MediaOption mediaOption = this.switchingData.MediaOption;
            if (guidancePage.Visible)
            {
                // Sub-items are looked up at the moment the page appears, so they reflect the
                // current format and media option.
                IConfigSubItems configSubItems = configTable.GetSubItems(printFormat, mediaOption);
                guidancePage.SetValues(printFormat, configSubItems);
            }
            else
            {
                // Mirrors the whole-control hide path, reading this one page's edits and then
                // merging.
                guidancePage.GetValues(printFormat);
                printFormat.Merge(configTable, mediaOption);
            }
        }

        /// <summary>
        /// 各ガイダンスボタンの有効状態を設定します。
        /// </summary>
        private void SetControlEnabled()
        {
            if (this.switchingData == null)
            {
                return;
            }
            // Records whether the currently selected tab ends up disabled, so the selection is
            // reset once, after the loop.
            bool isSwitchGuide = false;
            PrintFormat printFormat = this.switchingData.PrintFormat;
            IConfigSubItems configSubItems = this.switchingData.ConfigTable.GetSubItems(
                                                 printFormat, this.switchingData.MediaOption);
            
            // Each index maps to a fixed tab position in the switch cases 0 to 11; any index above
            // 11 matches no case and stays disabled.
            for (int index = 0; index < this.guidanceTabControl.SwitchViews.Count; index++)
            {
                bool enabled = false;
                switch (index)
                {
                    // 作表/版組
                    case 0:
                        enabled = configSubItems.LayoutModeItems.Supported;
                        break;
                    // 自動ピッチ
                    case 1:
                        enabled = configSubItems.AutoPitchItems.Supported;
                        break;
                    // 自動サイズ
                    case 2:
                        enabled = configSubItems.AutoCharSizeItems.Supported;
                        break;
                    // ピッチ カット
                    case 3:
                        enabled = configSubItems.PitchCutItems.Supported;
                        break;
                    // 文字方向
                    case 4:
                        enabled = configSubItems.TextDirectionItems.Supported;
                        break;
                    // 横間隔
                    case 5:
                        enabled = configSubItems.CharSpanItems.Supported;
                        break;
                    // 縦間隔
                    case 6:
                        enabled = configSubItems.LineSpanItems.Supported;
                        break;
                    // 印刷字体
                    case 7:
                        enabled = configSubItems.PrintFontItems.Supported;
                        break;
                    // 69選択
                    case 8:
                        enabled = configSubItems.Select69Items.Supported;
                        break;
                    // スラッシュ付きゼロ
                    case 9:
                        enabled = configSubItems.ZeroSlashItems.Supported;
                        break;
                    // ブロック枠
                    case 10:
                        enabled = configSubItems.BlockFrameItems.Supported;
                        break;
                    // 番号付け順
                    case 11:
                        // Numbering order is disabled in table mode even when the config supports
                        // it.
                        enabled = !printFormat.IsTableMode && configSubItems.NumberingOrderItems.Supported;
                        break;
                }
                this.guidanceTabControl.SetEnableButton(index, enabled);
                // Example: with SelectedIndex 3 and PitchCutItems.Supported false, tab 3 is
                // disabled, the flag is set, and the selection is reset after the loop.
                if (index == this.SelectedIndex && !enabled)
                {
                    isSwitchGuide = true;
                }
            }
            if (isSwitchGuide)
            {
                // Called after every button's enabled state has been set, not inside the loop.
                this.guidanceTabControl.InitSelectedIndex();
            }
        }

        /// <summary>
        /// 各コントロールに印刷書式を設定します。
        /// </summary>
        private void SetValues()
        {
            if (this.switchingData == null)
            {
                return;
            }
            PrintFormat printFormat = this.switchingData.PrintFormat;
            // Sub-items are computed once and shared by every page in the loop below.
            IConfigSubItems configSubItems = this.switchingData.ConfigTable.GetSubItems(
                                                 printFormat, this.switchingData.MediaOption);
            // Every switch view is cast to GuidancePage, so the tab control must hold only
            // guidance pages.
            foreach (var page in this.guidanceTabControl.SwitchViews)
            {
                ((GuidancePage)page).SetValues(printFormat, configSubItems);
            }
        }

        #endregion

        #region 印刷書式の公開メソッド

        /// <summary>
        /// すべてのコントロールから、印刷書式を取得します。
        /// </summary>
        public override void GetValues()
        {
            PrintFormat printFormat = this.switchingData.PrintFormat;
            foreach (var page in this.guidanceTabControl.SwitchViews)
            {
                ((GuidancePage)page).GetValues(printFormat);
            }
        }

        /// <summary>
        /// コントロールの値が有効かどうかを確認します。
        /// </summary>
        /// <returns>true:値は正しい false:値は間違っています</returns>
        public override bool VerifyValues()
        {
            // Page values are read first so the check below tests the user's current edits rather
            // than stale format values.
            this.GetValues();
            PrintFormat printFormat = this.switchingData.PrintFormat;
            // Automatic character size needs automatic pitch. For example, AutoPitch Off with
            // AutoCharSize On shows the exclusivity message and fails, while AutoPitch Off with
            // AutoCharSize Off passes.
            if (printFormat.AutoPitch == AutoPitch.Off && printFormat.AutoCharSize != AutoCharSize.Off)
            {
                MessageId.Exclusive_AutoPitch.Show();
                return false;
            }
            return true;
        }
        #endregion

        #region 印刷書式の非公開メソッド
        /// <summary>
        /// 点訳ソフト固有設定から印刷書式をマージします。
        /// </summary>
        private void MergeValues()
        {
            // Used when the control is hidden, after GetValues, to combine the edited format with
            // the config table and media option.
            PrintFormat printFormat = this.switchingData.PrintFormat;
            MediaOption mediaOption = this.switchingData.MediaOption;
            IConfigTable configTable = this.switchingData.ConfigTable;
            printFormat.Merge(configTable, mediaOption);
        }
        #endregion
    }
}
