/*
 * Presents the supported printer models as a selectable list on a switching page and moves the
 * chosen model into the shared SwitchingData. InitData fills the list and preselects the data's
 * current model. Hiding the page writes the selection back through GetValues. VerifyValues checks
 * the change against the open document before it is accepted. Depending on the validation flags in
 * SwitchingData, that check can reject the change, ask the user to confirm, swap the media for a
 * substitute, or warn that the block count exceeds the new model's limit.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Controls.ListControlElements;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Printer;
using Max.LetatwinPro.Properties;
using static Max.LetatwinPro.Data.LimitPrinterModel;
using Timer = System.Windows.Forms.Timer;

namespace Max.LetatwinPro.Layers
{
    #region クラス : ProductListControl
    public partial class ProductListControl : SwitchingPage
    {
        /// <summary>
        /// Page state handed in by InitData; GetValues, VerifyValues and VerifySupply all read or
        /// update it, so InitData has to run before the page is hidden or verified.
        /// </summary>
        private SwitchingData switchingData;

        /// <summary>
        /// コンストラクタに機器一覧のリストボックスの表示を変更します。
        /// </summary>
        public ProductListControl()
        {
            // The header colors are set after InitializeComponent because the labels exist only
            // once it has run; both colors come from the static theme fields at the end of the
            // class.
            InitializeComponent();
            labelNone.BackColor = HeaderBackColor;
            labelProduct.BackColor = HeaderBackColor;
            labelNone.ForeColor = HeaderTextColor;
            labelProduct.ForeColor = HeaderTextColor;
        }


        /// <summary>
        /// ダブルクリックイベントとしてDialogを閉じるイベントを呼び出します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printerListBoxWrapper_ItemDoubleClick(object sender, MouseEventArgs e)
        {
            // The null-conditional call makes a double click before InitData do nothing; otherwise
            // SwitchingData decides what a double click does.
            switchingData?.PerformDoubleClick(sender, e);
        }

        /// <summary>
        /// 表示されている時に値のレイアウトを更新します。
        /// 表示されていない時は値を取得します。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Showing the page refreshes its layout; hiding it commits the selected model to
            // switchingData, so leaving the page keeps the user's pick.
            if (Visible)
            {
                SetValues();
            }
            else
            {
                GetValues();
            }
        }

        /// <summary>
        /// switchingDataを格納します。
        /// </summary>
        /// <param name="data"></param>
        public override void InitData(SwitchingData data)
        {
            switchingData = data;

            // The items are added first, so the matching printer object later set as SelectedItem
            // is one of the list's own items.
            var supportedPrinters = ConnectPrinter.GetSupportedPrinters();
            printerListBoxWrapper.AddItemRange(supportedPrinters);
            foreach (var printer in supportedPrinters)
            {
                // Selects the first supported printer whose Model equals the model already in
                // switchingData; when none matches, the null check below falls back to index 0.
                if (printer.Model == switchingData.PrinterModel)
                {
                    printerListBoxWrapper.SelectedItem = printer;
                    break;
                }
            }
            if (printerListBoxWrapper.SelectedItem == null)
            {
                printerListBoxWrapper.SelectedIndex = 0;
            }

            SetValues();
        }

        /// <summary>
        /// Layoutを更新します。
        /// </summary>
        private void SetValues()
        {
        }

        /// <summary>
        /// リストボックスで選択されている回路部品のプリンターモデルを取得します。
        /// </summary>
        public override void GetValues()
        {
            // Re-initialises switchingData for the model currently selected in the list.
            var printer = printerListBoxWrapper.SelectedItem.Model;
            switchingData.Init(printer, false);
        }

        /// <summary>
        /// プリンターモデルを変更する時、関連する設定が
        /// 変更の影響を受けるかどうかを確認し、影響を受ける場合
        /// 変更の影響を受ける設定項目を初期設定値もしくは制限を超えない値へ
        /// 調整します。
        /// </summary>
        /// <returns></returns>
        public override bool VerifyValues()
        {
            // With no open document there is nothing to check, and the method returns true.
            Document doc = AppModel.CurrentDoc;
            if (doc != null)
            {
                var printer = printerListBoxWrapper.SelectedItem.Model;
                var currentPrinter = doc.Printer;
                var currentMedia = doc.MediaOption;

                // The flag tests form one else-if chain: a flag whose check passes falls through
                // to the next test, but the first failing check ends verification with false.
                // Supply delegates to VerifySupply, which may also replace the media in
                // switchingData.
                if (switchingData.Validation.HasBitFlag(SettingValidation.Product.LimitPrinter)
                    && CanChange(currentPrinter, printer) == false)
                {
                    MessageId.Product_OldPrinter.Show();
                    return false;
                }
                else if (
                    switchingData.Validation.HasBitFlag(SettingValidation.Product.Supply) &&
                    VerifySupply(printer, currentPrinter, currentMedia) == false)
                {
                    return false;
                }
                else if (switchingData.Validation.HasBitFlag(SettingValidation.Product.BlockCount))
                {
                    // Blocks are counted from CSV rows when there are any, otherwise from the
                    // block list. Example: CsvRowCount 0 and UsedCount 120 against a limit of 100
                    // shows the count-over message with 100, yet the method still returns true, so
                    // this is only a warning.
                    int blockCount = (0 < doc.CsvRowCount) ? doc.CsvRowCount : doc.BlockList.UsedCount;
                    uint maxCount = AppModel.GetMaxBlockCount(printer);

                    if (maxCount < blockCount)
                    {
                        MessageId.BlockEdit_CountOver.Show(maxCount);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// プリンター型番を変更するときれの変わる補給品を確認します。
        /// </summary>
        /// <param name="selectPrinter"></param>
        /// <param name="currentPrinter"></param>
        /// <param name="currentMedia"></param>
        /// <returns></returns>
        bool VerifySupply(PrinterModel selectPrinter, PrinterModel currentPrinter, MediaOption currentMedia)
        {
            // Starts from the document's current media, so every path that substitutes nothing
            // leaves switchingData with the existing media.
            switchingData.MediaOption = currentMedia;

            // For a switch that Document.Change5XXToSDP recognises, heat-shrink tube is kept when
            // the new model supplies the same type and size in white UL224. Oval tube always needs
            // confirmation and becomes heat-shrink tube of equal width. Label media rejects the
            // change.
            if (Document.Change5XXToSDP(currentPrinter, selectPrinter))
            {
                if (currentMedia.MediaType.IsHeatShrinkTube())
                {
                    var supplyTable = AppModel.GetSupplyTable(selectPrinter);
                    var supply = supplyTable.FindItem(currentMedia.MediaType, currentMedia.MediaSize,
                        MediaColor.White, MediaStandard.UL224);
                    // A missing entry and an unsupported one are treated alike. Declining cancels
                    // the model change; accepting stores the substitute, which is null when no
                    // supported supply is wide enough.
                    if (supply?.IsSupported != true)
                    {
                        if (MessageId.Product_HeatShrinkTube.Confirm() == false)
                        {
                            return false;
                        }

                        var option = SubstituteMediaOption(selectPrinter, currentMedia);
                        switchingData.MediaOption = option;
                    }
                }
                else if (currentMedia.MediaType.IsOvalTube())
                {
                    if (MessageId.Product_OvalTube.Confirm() == false)
                    {
                        return false;
                    }

                    var option = SubstituteMediaOption(selectPrinter, MediaType.HeatShrinkTube,
                        currentMedia.PhysicalWidth);
                    switchingData.MediaOption = option;
                }
                else if (currentMedia.MediaType.IsLabel())
                {
                    MessageId.Product_Label.Show();
                    return false;
                }
            }
            else if (Document.Change550To500(currentPrinter, selectPrinter))
            {
                if (currentMedia.MediaType.IsNamePlate() || currentMedia.MediaType.IsLabel())
                {
                    MessageId.Product_MediaType.Show();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 熱収縮チューブの代用品を探します。
        /// </summary>
        /// <param name="printer"></param>
        /// <param name="mediaOption"></param>
        /// <returns></returns>
        private static MediaOption SubstituteMediaOption(PrinterModel printer, MediaOption mediaOption)
        {
            return SubstituteMediaOption(printer, mediaOption.MediaType, mediaOption.PhysicalWidth);
        }

        /// <summary>
        /// 補給品の代用品を探します。
        /// </summary>
        /// <param name="printer"></param>
        /// <param name="mediaType"></param>
        /// <param name="physicalWidth"></param>
        /// <returns></returns>
        private static MediaOption SubstituteMediaOption(PrinterModel printer,
            MediaType mediaType, decimal physicalWidth)
        {
            var supplyTable = AppModel.GetSupplyTable(printer);
            var mediaTable = AppModel.GetMediaTable(printer);

            // FirstOrDefault stops at the first supported supply whose media width is at least
            // physicalWidth, and the lambda has just built that entry's MediaOption. Example:
            // supported widths 3.2, 5.0 and 6.0 with physicalWidth 4.0 stop at 5.0 and return that
            // option. Because mediaSubstitute is overwritten for each supported entry tested, the
            // null check on the search result decides whether anything matched.
            MediaOption mediaSubstitute = null;
            var supported = supplyTable.ExtractItems(mediaType).Items
                .FirstOrDefault(i =>
                {
                    if (i.IsSupported)
                    {
                        mediaSubstitute = new MediaOption(mediaTable, i);
                        if (physicalWidth <= mediaSubstitute.PhysicalWidth)
                        {
                            return true;
                        }
                    }

                    return false;
                });
            if (supported == null)
            {
                return null;
            }


            return mediaSubstitute;
        }

        private static readonly Color HeaderBackColor = ThemeColor.Gray1;
        private static readonly Color HeaderTextColor = ThemeColor.Gray4;
    }
    #endregion
}
