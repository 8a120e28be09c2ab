/*
 * Holds one printer model's user defaults (basic option, print format, registered print options
 * and the option kept by the options screen) and moves them between memory and a per-model XML
 * file. A new instance starts from the model's config table. Clone and CopyFrom give copies whose
 * parts can be edited independently. Reset clears the existing basic option and format in place,
 * so holders of those references see the change. LoadFromFile and SaveToFile convert through
 * ConfigSettings, and both log and swallow exceptions, returning null or false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// プリンター機種毎のユーザー指定の初期設定
    /// (基本設定、印刷形式、登録済みの印刷オプション)
    /// </summary>
    /// <remarks>
    /// AppModel keeps one instance per printer model, which documents and block templates hold by
    /// reference. Dialogs edit a clone and hand it back through AppModel.ApplyUserDefaults.
    /// </remarks>
    public class UserDefaults
    {
        #region プロパティ

        /// <summary>
        /// 基本設定
        /// </summary>
        public BasicOption BasicOption { get; private set; }

        /// <summary>
        /// 印刷形式
        /// </summary>
        public PrintFormat PrintFormat { get; private set; }

        /// <summary>
        /// 登録済みの印刷オプション(登録順)
        /// </summary>
        public List<PrintOption> PrintOptions { get; private set; }

        /// <summary>
        /// 印刷オプション画面で保持している印刷オプション(登録済みのものとは別)
        /// </summary>
        public PrintOption KeepPrintOption { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 複製用
        /// </summary>
        private UserDefaults()
        {
        }

        /// <summary>
        /// 機種の標準設定で初期化する
        /// </summary>
        /// <param name="printer">プリンター機種</param>
        public UserDefaults(PrinterModel printer)
        {
            // The table is read once and passed to each Create call, so all four settings come
            // from the same model's standard values.
            var configTable = AppModel.GetConfigTable(printer);
            this.BasicOption = BasicOption.Create(configTable);
            this.PrintFormat = PrintFormat.Create(configTable);
            this.PrintOptions = new List<PrintOption>();
            // This option is built from the format created on the line above, so PrintFormat must
            // already be assigned here.
            this.KeepPrintOption = PrintOption.Create(configTable, this.PrintFormat, null);
        }

        #endregion

        #region 外部提供メソッド

        /// <summary>
        /// 複製する。基本設定・印刷形式・登録済みの印刷オプションは複製側で独立して変更できる。
        /// </summary>
        /// <param name="keepExPlates">true: 画面で保持している印刷オプション(<see cref="KeepPrintOption"/>)も引き継ぐ</param>
        /// <returns>複製</returns>
        public UserDefaults Clone(bool keepExPlates)
        {
            // The private constructor leaves every property null and CopyFrom fills them in. When
            // keepExPlates is false, the clone's KeepPrintOption stays null.
            var clone = new UserDefaults();
            clone.CopyFrom(this, keepExPlates);
            return clone;
        }

        /// <summary>
        /// 他の初期設定の内容を、このインスタンスへ複写する(インスタンス自体は置き換えない)。
        /// </summary>
        /// <param name="source">複写元</param>
        /// <param name="keepExPlates">true: 画面で保持している印刷オプションも複写する</param>
        internal void CopyFrom(UserDefaults source, bool keepExPlates)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source), Constants.ArgumentNullExceptionMessage);
            }

            // Each part goes through its own Clone method instead of being taken by reference,
            // which is what lets the copy be edited without touching source.
            this.BasicOption = source.BasicOption.Clone(deepCopy: true);
            this.PrintFormat = source.PrintFormat.Clone();
            // ToList builds a new list, so adding or removing registered options on one side
            // leaves the other side's list unchanged.
            this.PrintOptions = source.PrintOptions.Select(o => o.Clone()).ToList();
            // When keepExPlates is false, this instance keeps whatever KeepPrintOption it already
            // had; it is not cleared.
            if (keepExPlates)
            {
                // A null kept option in source stays null here.
                this.KeepPrintOption = source.KeepPrintOption?.Clone();
            }
        }

        /// <summary>
        /// 画面で保持する印刷オプションが未設定なら、印刷形式とメディアに応じた標準値で作成する。
        /// </summary>
        public void InitKeepPrintOption(IConfigTable configTable, PrintFormat format, MediaOption media)
        {
            // Only an unset option is created. One that was loaded from file or copied by
            // Clone(true) is left as it is.
            if (this.KeepPrintOption == null)
            {
                this.KeepPrintOption = PrintOption.Create(configTable, format, media);
            }
        }

        /// <summary>
        /// 機種の標準設定に戻す。各設定はその場でクリアするので、参照している側にも反映される。
        /// </summary>
        /// <param name="configTable">コンフィグテーブル</param>
        /// <param name="media">メディア情報(null可)</param>
        /// <param name="clearPrintOptions">true: 登録済みの印刷オプションも消去する</param>
        public void Reset(IConfigTable configTable, MediaOption media, bool clearPrintOptions)
        {
            this.BasicOption.Clear(configTable);
            this.PrintFormat.Clear(configTable, media);
            // The kept option is replaced by a new object rather than cleared, so anything holding
            // the old object keeps the old values.
            this.KeepPrintOption = PrintOption.Create(configTable, this.PrintFormat, media);
            // When clearPrintOptions is true, the same list object is emptied, so references to it
            // see the empty list.
            if (clearPrintOptions)
            {
                this.PrintOptions.Clear();
            }
        }

        #endregion

        #region ファイル入出力

        /// <summary>
        /// 機種の初期設定ファイルを読み込む。
        /// </summary>
        /// <param name="printer">プリンター機種</param>
        /// <returns>初期設定。ファイルが無い、または読み込めない場合は null</returns>
        public static UserDefaults LoadFromFile(PrinterModel printer)
        {
            UserDefaults defaults = null;

            try
            {
                // The path includes the model name for AppModel.Region, so the same printer model
                // reads a different folder when the region differs.
                string path = FilePathHelper.GetDefaultSettingsPath(ConfigSettings.GetPrinterName(printer));
                // A missing file is not an error. Null is returned without logging, the same
                // result as a file that cannot be read.
                if (File.Exists(path))
                {
                    ConfigSettings settings;
                    using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        var serializer = new XmlSerializer(typeof(ConfigSettings));
                        settings = (ConfigSettings)serializer.Deserialize(fs);
                    }
                    // ToUserDefaults starts from this model's standard basic option and merges the
                    // stored format against this table.
                    defaults = settings.ToUserDefaults(AppModel.GetConfigTable(printer));
                }
            }
            catch (Exception ex)
            {
                // A file that cannot be read counts as absent, so the caller falls back to the
                // printer's standard settings.
                Logger.Instance.Exception(ex);
                defaults = null;
            }

            return defaults;
        }

        /// <summary>
        /// 機種の初期設定ファイルを保存する。保存先のフォルダが無ければ作成する。
        /// </summary>
        /// <param name="printer">プリンター機種</param>
        /// <param name="defaults">初期設定</param>
        /// <returns>保存完了(true:成功 false:失敗)</returns>
        public static bool SaveToFile(PrinterModel printer, UserDefaults defaults)
        {
            // This stays false unless every step below completes; any exception is logged and
            // false is returned.
            bool result = false;

            try
            {
                string path = FilePathHelper.GetDefaultSettingsPath(ConfigSettings.GetPrinterName(printer));
                string dir = Path.GetDirectoryName(path);
                // CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                // The settings object takes the same PrintFormat, PrintOptions and KeepPrintOption
                // objects as defaults; they are not copied.
                var settings = ConfigSettings.FromUserDefaults(defaults);
                // FileMode.Create overwrites any existing file from its start.
                using (var fs = new FileStream(path, FileMode.Create))
                {
                    var ns = new XmlSerializerNamespaces();
                    // Elements are written under the prefix "ns", bound to Constants.XmlNamespace.
                    ns.Add("ns", Constants.XmlNamespace);
                    var serializer = new XmlSerializer(typeof(ConfigSettings));
                    serializer.Serialize(fs, settings, ns);
                }
                result = true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
            }

            return result;
        }

        #endregion

        #region 初期設定ファイル(XML)

        /// <summary>
        /// 初期設定ファイルの内容(機種毎に FilePathHelper.GetDefaultSettingsPath の場所へ保存)
        /// </summary>
        public class ConfigSettings
        {
            /// <summary>文字サイズ</summary>
            public CharSize CharSize { get; set; }

            /// <summary>文字幅</summary>
            public CharWidth CharWidth { get; set; }

            /// <summary>メディア種別毎のピッチ長・繰返し数</summary>
            [XmlElement("Media")]
            public List<MediaParamData> MediaParams { get; set; } = new List<MediaParamData>();

            /// <summary>印刷形式</summary>
            public PrintFormat PrintFormat { get; set; }

            /// <summary>登録済みの印刷オプション</summary>
            [XmlElement("PrintOption")]
            public List<PrintOption> PrintOptions { get; set; } = new List<PrintOption>();

            /// <summary>画面で保持している印刷オプション</summary>
            public PrintOption KeepPrintOption { get; set; }

            /// <summary>
            /// 機種の名称(現在の仕向けでの名称)。初期設定ファイルのフォルダ名にも使う。
            /// </summary>
            /// <param name="printer">プリンター機種</param>
            public static string GetPrinterName(PrinterModel printer)
            {
                // Because the name depends on AppModel.Region, the settings folder for one model
                // can differ between regions.
                return PrinterTableFactory.GetPrinterName(AppModel.Region, printer);
            }

            /// <summary>
            /// 初期設定から保存用の内容を作成する
            /// </summary>
            internal static ConfigSettings FromUserDefaults(UserDefaults defaults)
            {
                var basic = defaults.BasicOption;
                return new ConfigSettings
                {
                    CharSize = basic.CharSize,
                    CharWidth = basic.CharWidth,
                    MediaParams = BasicOption.PitchLengthCategories.Union(BasicOption.RepeatCountCategories)
                        .Select(c => new MediaParamData
                        {
                            Category = c,
                            PitchLength = basic.GetMediaPitchLength(c),
                            RepeatCount = basic.GetMediaRepeatCount(c),
                        })
                        .ToList(),
                    PrintFormat = defaults.PrintFormat,
                    PrintOptions = defaults.PrintOptions,
                    KeepPrintOption = defaults.KeepPrintOption,
                };
            }

            /// <summary>
            /// 保存されていた内容から初期設定を作成する。機種で使えない印刷形式の値は標準値に戻す。
            /// </summary>
            internal UserDefaults ToUserDefaults(IConfigTable configTable)
            {
                // Starting from the standard basic option means anything the file does not set,
                // such as a category with no Media element, keeps the value Create gives.
                var basic = BasicOption.Create(configTable);
                basic.CharSize = this.CharSize;
                basic.CharWidth = this.CharWidth;
                // Each saved category sets both its pitch length and its repeat count, even if it
                // came from only one of the two lists when it was saved.
                foreach (var param in this.MediaParams)
                {
                    basic.SetMediaPitchLength(param.Category, param.PitchLength);
                    basic.SetMediaRepeatCount(param.Category, param.RepeatCount);
                }

                // A file without a PrintFormat element gets the model's standard format; either
                // way, Merge then runs against this table.
                var format = this.PrintFormat ?? PrintFormat.Create(configTable);
                format.Merge(configTable);

                return new UserDefaults
                {
                    BasicOption = basic,
                    PrintFormat = format,
                    PrintOptions = this.PrintOptions ?? new List<PrintOption>(),
                    KeepPrintOption = this.KeepPrintOption,
                };
            }
        }

        /// <summary>
        /// メディア種別毎のピッチ長・繰返し数(保存用)
        /// </summary>
        public class MediaParamData
        {
            /// <summary>メディアの種別</summary>
            [XmlAttribute]
            public MediaCategory Category { get; set; }

            /// <summary>ピッチ長</summary>
            public decimal PitchLength { get; set; }

            /// <summary>繰返し数</summary>
            public int RepeatCount { get; set; }
        }

        #endregion
    }
}
