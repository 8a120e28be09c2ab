/*
 * Collects print settings for the current document in a modal dialog and returns them as an
 * LmfPrintParam through PrinterOption. On Load, each control gets its range, default and enabled
 * state from AppModel.CurrentDoc and AppModel.CurrentConfigSubItems. The option combo is then
 * filled, with the document's own PrintOption first in the list. Choosing an entry in the combo
 * pushes its values into the cut, head, feed, speed and density controls through
 * SetPrintOptionValues. On OK, ValidatePrintParameter runs its checks in order and stops at the
 * first failure. Only when every check passes is the LmfPrintParam built, its PrintOption saved,
 * and the dialog closed with DialogResult.OK.
 */
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Printer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Max.LetatwinPro.Forms
{
    public partial class LmfPrintForm : DialogBase
    {
        // UI対応表
        private Dictionary<PrintPattern, RadioButton> dicControls;
        /// <summary>
        /// Keys are boxed enums of two different types, so PrintSpeed and PrintFirstFeed values
        /// never collide even if their numbers match: Enum.Equals compares the type as well as the
        /// value. Both SetPrintOptionValues and GetPrintOptionValues go through this table, so a
        /// new option radio must be added here.
        /// </summary>
        private readonly Dictionary<Enum, ImageRadioButton> dicPrintParamControls;

        /// <summary>
        /// 印刷パラメータ
        /// </summary>
        public LmfPrintParam PrinterOption { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LmfPrintForm()
        {
            InitializeComponent();

            CaptionImage = Properties.Resources.TB_PRINT;

            // UIマッピング
            dicControls = new Dictionary<PrintPattern, RadioButton>()
            {
                { PrintPattern.Normal, radioButtonNomalPrint },
                { PrintPattern.Rotation180, radioButton180RotatePrint },
            };

            // UIマッピング
            dicPrintParamControls = new Dictionary<Enum, ImageRadioButton>()
            {
                { PrintSpeed.Normal, radioButtonSpeedOff },
                { PrintSpeed.Low, radioButtonSpeedOn },
                { PrintFirstFeed.Off, radioButtonTopFeedOff },
                { PrintFirstFeed.On, radioButtonTopFeedOn },
            };
        }

        /// <summary>
        /// Sets every range and enabled flag before SetPrintOptionValues runs, because that method
        /// reads the Enabled state of each control to decide between the option's value and the
        /// config default.
        /// </summary>
        private void PrintForm_Load(object sender, EventArgs e)
        {
            var configSubItems = AppModel.CurrentConfigSubItems;
            var doc = AppModel.CurrentDoc;

            #region 長さの単位
            // 長さの単位
            SetLengthUnitLabels();
            #endregion

            #region 印刷方法
            // 印刷方法
            var printPatterns = LmfPrintParam.GetPrintPatternItems(doc.Printer,doc.MediaOption);
            // With only one allowed pattern, both radios are disabled but the default one is still
            // checked below, so MakePrinterOptions still reads a valid pattern.
            bool usePrintPattern = printPatterns.Count > 1; // 選択肢が複数有る場合 true
            foreach (var entry in dicControls)
            {
                var pattern = entry.Key;
                entry.Value.Enabled = (usePrintPattern && printPatterns.Contains(pattern)); // GUIコントロールの有効/無効
            }
            dicControls[printPatterns.Default].Checked = true; // デフォルト値設定
            #endregion

            // メディアのタイプ
            var mediaSpec = doc.MediaOption;

            #region 印刷部数
            // Label media are fixed at one copy: the range 1..1 with default 1 leaves no other
            // value, and the control is locked.
            if (mediaSpec.MediaType.IsLabel())
            {
                var range = new ParamRange<int>(1, 1, 1);
                upDownCopies.SetCounterRange(range);
                upDownCopies.SetCounterValue(range.Default);
                upDownCopies.Enabled= false;
            }
            else
            {
                upDownCopies.SetCounterRange(Constants.CopiesRange);
                upDownCopies.SetCounterValue(Constants.CopiesRange.Default);
            }
            #endregion

            #region 印刷領域
            // 印刷領域
            {
                int min = 1;
                // The range runs from 1 to the number of used blocks, with start at 1 and end at
                // the maximum, so the default selection prints the whole document. For example, 5
                // used blocks gives start 1 and end 5.
                int max = AppModel.CurrentDoc.BlockList.UsedCount;
                var range = new ParamRange<int>(min, max, 1);
                upDownStartBlock.SetCounterRange(range);
                upDownStartBlock.SetCounterValue(min);
                upDownEndBlock.SetCounterRange(range);
                upDownEndBlock.SetCounterValue(max);
            }


            // 「全体サイズ補正」
            if (doc.PrintFormat.AutoPitch == AutoPitch.On)
            {
                // With automatic pitch on, the length control is disabled and keeps its designer
                // value of 0. MakePrinterOptions still reads and passes that 0.
                upDownLength.Enabled = false;
            }
            else
            {
                upDownLength.SetLengthRange(Constants.OverallLengthRange);
                upDownLength.SetLengthValue(Constants.OverallLengthRange.Default);
            }
            #endregion

            #region 印刷パラメータ
            // 切り取り位置
            {
                var cutPositionRange = configSubItems.CutPositionRange; // メディア選択や機種選択に影響されない値になっている．
                upDownCutPostion.SetLengthRange(cutPositionRange);
                upDownCutPostion.SetLengthValue(cutPositionRange.Default);
                // Disabling this control also makes SetPrintOptionValues ignore the stored cut
                // position and use CutPositionRange.Default instead.
                upDownCutPostion.Enabled = configSubItems.CanUseCutPosition;
            }

            // ヘッド位置
            {
                var offsetYRange5XX = configSubItems.OffsetYRange5XX;
                upDownHeadPostion.SetCounterRange(offsetYRange5XX);
                upDownHeadPostion.SetCounterValue(offsetYRange5XX.Default);
            }

            // トップ送り
            groupTopFeed.Enabled = configSubItems.CanUsePrintFirstFeed;
            #endregion

            #region プリンターオプション
            var switchingData = new SwitchingData();
            switchingData.Init(doc);
            // The returned list starts with a clone of the document's own option, so index 0
            // selected below is the document's current setting. The user default entries follow
            // it.
            var printOptions = InitPrintOptions(switchingData, doc);
            comboName.DisplayMember = "Name";
            comboName.DataSource = printOptions;
            // Assigning DataSource and SelectedIndex can already raise SelectedIndexChanged. The
            // explicit call after this sets the same values again, so running it twice does no
            // harm.
            comboName.SelectedIndex = 0;
            var printOption = comboName.SelectedValue as PrintOption;
            // 印刷オプションの値セット
            SetPrintOptionValues(printOption);


            // メディアタイプがチューブシールじゃなかった場合
            if (!mediaSpec.MediaType.IsTube())
            {
                // This runs after SetPrintOptionValues, so for non-tube media it overrides any
                // speed taken from the option and forces Normal. Once both speed radios are
                // disabled, later combo changes fall back to PrintSpeedItems.Default.
                radioButtonSpeedOff.Checked = true; // 「通常」選択
                radioButtonSpeedOn.Enabled = false; // 「低速」無効化
                radioButtonSpeedOff.Enabled = false; // 「通常」無効化
            }
            #endregion
        }

        /// <summary>
        /// SelectedValue is the PrintOption object itself, because DataSource is a
        /// List&lt;PrintOption&gt; and no ValueMember is set.
        /// </summary>
        private void comboName_SelectedIndexChanged(object sender, EventArgs e)
        {
            var printOption = (sender as ComboBox).SelectedValue as PrintOption;
            // 印刷オプションの値セット
            SetPrintOptionValues(printOption);
        }

        /// <summary>
        /// Maps the clicked group box to a help topic. A sender that matches none of the five
        /// groups leaves Undef, and no popup is shown.
        /// </summary>
        private void GroupBox_IconClicked(object sender, EventArgs e)
        {
            PopupHelp helpType = PopupHelp.Undef;
            if (sender == groupCutPos)
            {
                helpType = PopupHelp.CutPos;
            }
            else if (sender == groupHeadPos)
            {
                helpType |= PopupHelp.HeadPosDot;
            }
            else if (sender == groupLowSpeed)
            {
                helpType = PopupHelp.PrintSpeed;
            }
            else if (sender == groupTopFeed)
            {
                helpType = PopupHelp.TopFeed;
            }
            else if (sender == groupPrintDensity)
            {
                helpType = PopupHelp.PrintDensity8;
            }

            if (helpType != PopupHelp.Undef)
            {
                helpType.Show();
            }
        }

        private void SetLengthUnitLabels()
        {
            // 印刷長さの単位文字列に設定
            var unitText = AppModel.LengthUnit.GetDisplayName();
            labelUnit1.Text = unitText;
            labelUnit2.Text = unitText;
        }

        /// <summary>
        /// When doc is null, a fresh option is built from the switching data instead of a clone. In
        /// both cases Load is called on it before it is listed.
        /// </summary>
        private static List<PrintOption> InitPrintOptions(SwitchingData switchingData, Document doc)
        {
            var printOption = doc?.PrintOption.Clone() ?? PrintOption.Create(switchingData.ConfigTable, switchingData.PrintFormat, switchingData.MediaOption);
            printOption.Load();
            // Putting it at index 0 makes the document's option the first combo entry. ToList then
            // hands the combo its own list.
            switchingData.UserDefaults.PrintOptions.Insert(0, printOption);
            return switchingData.UserDefaults.PrintOptions.ToList();
        }

        /// <summary>
        /// 画面の入力データから印刷パラメータを作成して返す
        /// </summary>
        /// <returns>印刷パラメータ</returns>
        LmfPrintParam MakePrinterOptions()
        {
            // Returns null both when no document is open and when validation fails. buttonOk_Click
            // treats either case as "stay open".
            var doc = AppModel.CurrentDoc;
            if (doc == null)
                return null;

            // フォームの入力値を取得
            if (!ValidatePrintParameter())
                return null;

            // 返すフォームデータの作成
            var printerOptions = new LmfPrintParam(doc.Printer, doc.MediaOption);

            // Copies and length correction go through TrySet methods, so LmfPrintParam decides
            // whether to accept each value. Block numbers are assigned directly, because
            // validation has already checked their range and order.
            int copies = upDownCopies.GetCounterValue();
            printerOptions.TrySetCopies(copies);

            decimal lengthCorrection = upDownLength.GetLengthValue();
            printerOptions.TrySetOverallLengthCorrection(lengthCorrection);


            printerOptions.BlockStart = upDownStartBlock.GetCounterValue();
            printerOptions.BlockEnd = upDownEndBlock.GetCounterValue();
            // Rotation180 is taken only from the rotate button. Any other state yields Normal.
            printerOptions.PrintPattern = radioButton180RotatePrint.Checked ? PrintPattern.Rotation180 : PrintPattern.Normal;

            // 印刷オプションの値取得
            printerOptions.PrintOption = GetPrintOptionValues();

            return printerOptions;
        }

        /// <summary>
        /// Builds a fresh PrintOption from the controls. It does not copy the option selected in
        /// the combo, so any field not set here keeps the PrintOption default.
        /// </summary>
        private PrintOption GetPrintOptionValues()
        {
            var printOption = new PrintOption();
            // 切り取り量
            printOption.CutPosition = upDownCutPostion.GetLengthValue();
            // ヘッド位置
            printOption.OffsetY5XX = upDownHeadPostion.GetCounterValue();
            // 印字濃度
            printOption.Density = (uint)trackBarPrintDensity.Value;

            foreach (var item in dicPrintParamControls)
            {
                var control = item.Value;
                if (control.Checked)
                {
                    // The key's enum type decides which property a checked radio fills. Radios
                    // inside the same group box exclude each other, so each kind gets at most one
                    // value.
                    var type = item.Key.GetType();
                    if (type == typeof(PrintSpeed))
                    {
                        printOption.PrintSpeed = (PrintSpeed)item.Key;
                    }
                    else if (type == typeof(PrintFirstFeed))
                    {
                        printOption.PrintFirstFeed = (PrintFirstFeed)item.Key;
                    }
                }
            }
            return printOption;
        }

        private void SetPrintOptionValues(PrintOption printOption)
        {
            if (printOption == null)
                return;

            // In WinForms, a child's Enabled reads false when its parent is disabled. So disabling
            // groupTopFeed or groupLowSpeed makes the lookups below fall back to the config
            // defaults.
            var cfgSubItems = AppModel.CurrentConfigSubItems;
            // 切り取り量
            var cutPosition = upDownCutPostion.Enabled ? printOption.CutPosition : cfgSubItems.CutPositionRange.Default;
            upDownCutPostion.SetLengthValue(cutPosition);
            // ヘッド位置
            var offsetY5XX = upDownHeadPostion.Enabled ? printOption.OffsetY5XX : cfgSubItems.OffsetYRange5XX.Default;
            upDownHeadPostion.SetCounterValue(offsetY5XX);

            // トップ送り
            var firstFeed = dicPrintParamControls[printOption.PrintFirstFeed].Enabled ? printOption.PrintFirstFeed : cfgSubItems.PrintFirstFeedItems.Default;
            // The option's feed value is used only as a key here. It must exist in
            // dicPrintParamControls, or the indexer throws.
            dicPrintParamControls[firstFeed].Checked = true;

            // 印刷スピード
            var printSpeed = dicPrintParamControls[printOption.PrintSpeed].Enabled ? printOption.PrintSpeed : cfgSubItems.PrintSpeedItems.Default;
            dicPrintParamControls[printSpeed].Checked = true;

            // 印刷濃度
            var density = trackBarPrintDensity.Enabled ? printOption.Density : cfgSubItems.DensityRange.Default;
            // The stored density is unsigned and is cast to int for the track bar. A value outside
            // the bar's range of 1 to 8 would be rejected by the track bar.
            trackBarPrintDensity.Value = (int)density;
        }

        /// <summary>
        /// 画面入力の値チェック
        /// </summary>
        /// <returns></returns>
        private bool ValidatePrintParameter()
        {
            // 値チェック
            // 印刷部数は値域内か
            if (!upDownCopies.ValidateRange())
            {
                // RangeToString gives the control's own bounds as text, so the message always
                // shows the limits that are actually active, such as 1 and 1 for label media.
                var (min, max) = upDownCopies.RangeToString();
                // 「印刷部数の値は1以上2000000以下にしてください。」
                MessageId.Print_FieldCheck.Show(min, max, string.Empty);
                upDownCopies.SetFocus();
                return false;
            }

            // スタートブロック、エンドブロックは値域内か           
            foreach (var ctrl in new[] { upDownStartBlock, upDownEndBlock })
            {
                if (!ctrl.ValidateRange())
                {
                    var (min, max) = ctrl.RangeToString();
                    // 「印刷開始ブロックNo.（または、終了）の値は1以上30以下にしてください。」
                    MessageId.Print_FieldCheck.Show(min, max, string.Empty);
                    ctrl.SetFocus();
                    return false;
                }
            }

            #region 値域の確認以外の詳細なチェック
            // 印刷範囲の「開始」は「終了」以下（６２）（エラー）
            int blockStart = upDownStartBlock.GetCounterValue();
            int blockEnd = upDownEndBlock.GetCounterValue();
            // For example, start 5 and end 3 fails here. Start 3 and end 3 passes and prints one
            // block.
            if (blockEnd < blockStart)
            {
                // 「印刷範囲に設定されている値が適切でありません。」
                MessageId.Print_BlockOrder.Show();
                upDownStartBlock.SetFocus();
                return false;
            }

            // 印刷領域からの印刷長さが印刷可能範囲を超えていないか
            var doc = AppModel.CurrentDoc;
            // The length checks use only the selected blocks, so shrinking the range can bring an
            // over-long print back within limits.
            var blocks = ExtractPrintBlocks(blockStart, blockEnd);
            (decimal printLength, decimal cutMargin, decimal mediaLengthCorrection) = doc.GetPrintLengthAndCorrection(blocks);
            var targetMediaOption = (MediaOption)null;
            if (!doc.CheckSinglePrintLength(printLength, targetMediaOption))
            {
                // 「印刷長さがテープ長さを超えていますが印刷を実行しますか。」
                MessageId.Print_PartOverallLength.Show();
                buttonCancel.Focus();
                return false;
            }

            // 印刷部数変更による印刷長さの確認
            int copies = upDownCopies.GetCounterValue();
            // This uses the single-copy length from above together with the copy count. A document
            // that fits once can still fail here when many copies are requested.
            if (!doc.CheckMultiPrintLength(printLength, copies, targetMediaOption))
            {
                // 「設定部数が作成できる最大テープ長さを超えているため、最大部数を超えた分を印刷せず終了しますが、よろしいでしょうか。」
                MessageId.Print_CopiesOverallLength.Show();
                upDownCopies.SetFocus();
                return false;
            }

            // 「全体サイズ補正」の値チェック
            if (doc.PrintFormat.AutoPitch == AutoPitch.Off)
            {
                // ここでは最終チェックのみ実施。
                decimal min = LengthConverter.MmToAny(cutMargin);
                decimal max = LengthConverter.MmToAny(mediaLengthCorrection);
                // The limits come from the cut margin and the media length correction for the
                // selected blocks. They are converted from millimetres to the display unit and
                // adjusted before being compared with the control's value.
                decimal calcMin = LengthConverter.AdjustMinValue(min);
                decimal calcMax = LengthConverter.AdjustMaxValue(max);
                if (!upDownLength.ValidateRange(calcMin, calcMax))
                {
                    // 「印刷長さ補正の値は-{0}以上{1}以下{2}にしてください。」
                    MessageId.Print_FieldCheck.Show(calcMin, calcMax, AppModel.LengthUnit.GetDisplayName());
                    upDownLength.SetFocus();
                    return false;
                }
            }

            // 印刷オプションについてのチェック
            var options = new List<(NumericUpDownEx ctrl, string suffix)>();
            options.Add((upDownCutPostion, AppModel.LengthUnit.GetDisplayName()));
            options.Add((upDownHeadPostion, string.Empty));
            // The cut position message carries the length unit as its suffix. Head position is a
            // counter, so its suffix is empty.
            foreach (var option in options)
            {
                var ctrl = option.ctrl;
                if (!ctrl.ValidateRange())
                {
                    var (min, max) = ctrl.RangeToString();
                    // "{0}の値は{1}以上{2}以下にしてください。"
                    MessageId.Print_FieldCheck.Show(min, max, option.suffix);
                    ctrl.SetFocus();
                    return false;
                }
            }
            #endregion

            return true;
        }

        private static IEnumerable<Block> ExtractPrintBlocks(int blockStart, int blockEnd)
        {
            var blocks = AppModel.CurrentDoc.BlockList.UsedItems;
            var printBlocks = new List<Block>();
            // Block numbers shown to the user start at 1, so the list index is one less. For
            // example, start 2 and end 4 takes the elements at 1, 2 and 3.
            for (int index = blockStart; index <= blockEnd; index++)
            {
                // ただし，ユーザーに表示されるブロック番号は1始まり．
                var block = blocks.ElementAt(index - 1);
                printBlocks.Add(block);
            }
            return printBlocks;
        }


        /// <summary>
        /// PrinterOption is assigned even on failure, so it stays null until a successful OK.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // フォームの入力値を取得
            this.PrinterOption = MakePrinterOptions();
            if (this.PrinterOption == null)
            {
                // A failed check keeps the dialog open: buttonOk carries no DialogResult.
                return;
            }

            // The option is saved only after every check has passed. Setting DialogResult then
            // closes the modal dialog.
            this.PrinterOption.PrintOption.Save();
            this.DialogResult = DialogResult.OK;
        }

    }
}
