/*
 * Holds the state shared by the tabs of the print settings dialog: the printer model, its config
 * table, the media option, the print format and a per-model cache of user defaults. Init(model)
 * switches model through ClearAll only when the model differs, and Init(doc) loads everything from
 * a document; both can raise PropertyChanged. UserDefaults is cloned lazily per model and cached,
 * so edits made for one model remain when the dialog switches back to it. ApplyUserDefaults pushes
 * the current model's copy to AppModel.
 */
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// 印字設定ダイアログ内で、タブ付きViewをまたいで共有されるデータをまとめたものです。
    /// </summary>
    public class SwitchingData
    {
        /// <summary>
        /// Set only by Init(doc). Once it is set, ClearAll merges into the existing PrintFormat
        /// instead of replacing it.
        /// </summary>
        private Document document;
        /// <summary>
        /// プリンターのモデルを取得、または設定します。
        /// </summary>
        public PrinterModel PrinterModel { get; private set; }

        /// <summary>
        /// 最新システムでの印字仕様設定値
        /// </summary>
        public IConfigTable ConfigTable { get; private set; }

        /// <summary>
        /// 解放する前に画面の設定値を反映してください。
        /// </summary>
        public UserDefaults UserDefaults
        {
            // On first access for a model, the getter clones AppModel's defaults with keepExPlates
            // true and initialises them from the current ConfigTable, PrintFormat and MediaOption.
            // It then caches the result, so later reads return the same instance.
            get
            {
                UserDefaults value = null;
                if (!this.UserDefaultDict.TryGetValue(PrinterModel, out value))
                {
                    value = AppModel.GetUserDefaults(PrinterModel).Clone(keepExPlates: true);
                    value.InitKeepPrintOption(ConfigTable, PrintFormat, MediaOption);
                    this.UserDefaultDict[PrinterModel] = value;
                }
                return value;
            }
            // Writes the entry for the current PrinterModel, so PrinterModel must be assigned
            // first, as Init(doc) does.
            private set
            {
                this.UserDefaultDict[PrinterModel] = value;
            }
        }

        /// <summary>
        /// Keyed by printer model. Entries are added but never removed here.
        /// </summary>
        private Dictionary<PrinterModel, UserDefaults> UserDefaultDict = new Dictionary<PrinterModel, UserDefaults>();

        /// <summary>
        /// 確定ボタン押下時の値検証時に参照されるバリデーションオブジェクト
        /// </summary>
        public SettingValidation Validation { get; } = new SettingValidation();

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        public SwitchingData()
        {
            // Without user settings this starts from Undef, which ClearAll maps to the default
            // model.
            PrinterModel printerModel = PrinterModel.Undef;
            if (AppModel.UserSettings != null)
            {
                printerModel = AppModel.UserSettings.Product.SelectModel;
            }
            this.ClearAll(printerModel);
        }

        /// <summary>
        /// 指定された機種データで初期化
        /// </summary>
        /// <param name="model"></param>
        /// <param name="resetMediaOption"></param>
        public void Init(PrinterModel model, bool resetMediaOption = true)
        {
            // Re-selecting the same model does nothing: the media option and print format are kept
            // and no event fires.
            if (model != this.PrinterModel)
            {
                this.ClearAll(model, resetMediaOption);
            }
        }

        /// <summary>
        /// 指定されたドキュメントデータで初期化
        /// </summary>
        /// <param name="doc"></param>
        public void Init(Document doc)
        {
            if (doc == null)
            {
                throw new ArgumentNullException(nameof(doc), "Parameter cannot be null.");
            }
            this.document = doc;
            PrinterModel printerModel = doc.Printer;
            this.PrinterModel = printerModel;
            this.ConfigTable = doc.ConfigTable;
            // Init(doc) overwrites the cached entry with Clone(false). It does not call
            // InitKeepPrintOption, unlike the lazy getter.
            this.UserDefaults = AppModel.GetUserDefaults(printerModel).Clone(false);
            this.MediaOption = doc.MediaOption.Clone();
            this.PrintFormat = doc.PrintFormat.Clone();
            this.PropertyChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// 切替状態として初期化します。
        /// </summary>
        /// <param name="model"></param>
        private void ClearAll(PrinterModel model, bool resetMediaOption = true)
        {
            if (model == PrinterModel.Undef)
            {
                model = PrinterTableFactory.DefaultPrinterModel;
            }

            this.PrinterModel = model;
            this.ConfigTable = AppModel.GetConfigTable(model);
            // Passing false keeps the current media option across a model switch, so it feeds the
            // merge below.
            if (resetMediaOption)
            {
                this.MediaOption = null;
            }

            // documentが設定されていてPrintFormatもそろっている前提
            if (this.document != null && this.PrintFormat != null)
            {
                // With a document loaded, the existing format is merged with the new model's
                // table. Otherwise the format is taken from the new model's cached defaults, which
                // the getter creates on first use.
                this.PrintFormat.Merge(this.ConfigTable, this.MediaOption);
            }
            else
            {
                this.PrintFormat = this.UserDefaults.PrintFormat;
            }

            this.PropertyChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// プリンターモデルについて、全てを既定値に戻します。
        /// </summary>
        public void ResetUserDefaults()
        {
            // Resets only the cached copy for the current model; AppModel is not touched until
            // ApplyUserDefaults runs.
            this.UserDefaults.Reset(this.ConfigTable, this.MediaOption, true);
            this.PropertyChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// ユーザー環境設定を適用します。
        /// </summary>
        public void ApplyUserDefaults()
        {
            // Sends the current model's cached defaults to AppModel.
            AppModel.ApplyUserDefaults(this.PrinterModel, this.UserDefaults, true);
        }

        /// <summary>
        /// メディア情報を取得、設定します。
        /// </summary>
        public MediaOption MediaOption { get; set; }

        /// <summary>
        /// 印字データを取得、設定します。
        /// </summary>
        public PrintFormat PrintFormat { get; private set; }

        /// <summary>
        /// PrintFormatの変更検知
        /// </summary>
        public event EventHandler PropertyChanged;

        /// <summary>
        /// マウスダブルクリック
        /// </summary>
        public event MouseEventHandler MouseDoubleClick;
        /// <summary>
        /// Lets a page forward a double-click to the subscribers of MouseDoubleClick, passing the
        /// original sender through.
        /// </summary>
        public void PerformDoubleClick(object sender, MouseEventArgs e)
        {
            this.MouseDoubleClick?.Invoke(sender, e);
        }
    };
}
