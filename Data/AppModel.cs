/*
 * Holds the application-wide state as static members: the region and marker-plate flag read from
 * md.dat, the user settings with the display language and length unit, the open documents with the
 * one selected, and per-printer-model caches of tables and defaults. Start-up order matters:
 * LoadModelSetting sets Region, LoadUserSettings must run before LoadLanguageList because that
 * method reads UserSettings, and the caches capture Region when first created. Documents are built
 * by CreateDocument but only become open through AppendDocument, capped at Constants.MaxDocuments.
 * SaveUserSettings and SaveAppCache write the in-memory state back at shutdown, and GetChecksum is
 * a standalone 16-bit byte-sum helper over a stream.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// アプリケーション全体の状態(仕向け、開いている文書、機種毎のテーブル、ユーザー設定)
    /// </summary>
    public static class AppModel
    {
        #region フィールド

        /// <summary>
        /// 新規文書名の接頭辞。連番を付けても LMF のファイル名の上限(8文字)に収まる。
        /// </summary>
        private const string NewDocumentNamePrefix = "NEW";

        /// <summary>
        /// md.dat でマーカープレートを有効にする指定
        /// </summary>
        private const string MarkerPlateToken = "MarkerPlate";

        /// <summary>
        /// 開いている文書(開いた順)
        /// </summary>
        private static readonly List<Document> Documents = new List<Document>();

        /// <summary>
        /// 機種毎のテーブルと初期設定
        /// </summary>
        private static readonly Dictionary<PrinterModel, AppCache> Caches = new Dictionary<PrinterModel, AppCache>();

        /// <summary>
        /// 表示言語と UI カルチャ名の対応
        /// </summary>
        private static readonly Dictionary<Language, string> CultureNames = new Dictionary<Language, string>
        {
            { Language.Japanese, "ja" },
            { Language.Korean, "ko" },
            { Language.ChineseSimplified, "zh-CN" },
            { Language.ChineseTraditional, "zh-TW" },
            { Language.English, "en" },
            { Language.German, "de" },
            { Language.French, "fr" },
            { Language.Spanish, "es" },
            { Language.Italian, "it" },
            { Language.Russian, "ru" },
            { Language.Turkish, "tr" },
            { Language.Polish, "pl" },
            { Language.Vietnamese, "vi" },
        };

        #endregion

        #region プロパティ

        /// <summary>
        /// テストモード(Properties.Settings の TestMode)
        /// </summary>
        public static bool IsTestMode => Properties.Settings.Default.TestMode;

        /// <summary>
        /// md.dat の内容。読み込めなかった場合は null(アプリケーションは起動しない)。
        /// </summary>
        public static string RegionData { get; private set; }

        /// <summary>
        /// 仕向け
        /// </summary>
        public static PrinterRegion Region { get; private set; }

        /// <summary>
        /// マーカープレートの使用可否
        /// </summary>
        public static bool MarkerPlateEnabled { get; private set; }

        /// <summary>
        /// ユーザー設定(LoadUserSettings までは null)
        /// </summary>
        public static UserSettings UserSettings { get; private set; }

        /// <summary>
        /// 表示言語
        /// </summary>
        public static Language Language { get; private set; }

        /// <summary>
        /// 仕向けで選択できる表示言語
        /// </summary>
        public static ParamItems<Language> SupportedLanguages { get; private set; }

        /// <summary>
        /// 表示単位
        /// </summary>
        public static LengthUnit LengthUnit { get; private set; } = LengthUnit.Millimeter;

        /// <summary>
        /// 表示単位がインチなら true
        /// </summary>
        public static bool IsLengthUnitInch => LengthUnit == LengthUnit.Inch;

        #endregion

        #region 起動・終了

        /// <summary>
        /// md.dat(実行ファイルと同じフォルダ)から仕向けを読み込む。
        /// </summary>
        /// <remarks>
        /// The file holds the region code as text (a <see cref="PrinterRegion"/> name such as "US"),
        /// optionally followed by "MarkerPlate" to enable marker plates. Its size must lie within
        /// <see cref="Constants.RegionDataRange"/>. A missing or bad file leaves RegionData null.
        /// </remarks>
        public static void LoadModelSetting()
        {
            // Cleared first so that every path that misses the success branch, including an
            // exception, leaves it null and reaches the error log below.
            RegionData = null;
            try
            {
                string path = FilePathHelper.ModelSettingsPath;
                if (File.Exists(path))
                {
                    byte[] data = File.ReadAllBytes(path);
                    // A file whose size lies outside the allowed range is rejected without
                    // decoding its text.
                    if (Constants.RegionDataRange.Contains(data.Length))
                    {
                        string text = Encoding.ASCII.GetString(data).Trim();
                        // A null separator array splits on any whitespace, and RemoveEmptyEntries
                        // drops runs of blanks, so "US  MarkerPlate\r\n" gives the tokens "US" and
                        // "MarkerPlate".
                        string[] tokens = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                        // The first token must name a PrinterRegion member, and every later token
                        // must equal the marker token exactly, so "US MarkerPlate" is accepted but
                        // "US Extra" rejects the whole file.
                        if (0 < tokens.Length && Enum.IsDefined(typeof(PrinterRegion), tokens[0]) &&
                            tokens.Skip(1).All(t => t == MarkerPlateToken))
                        {
                            // Region and MarkerPlateEnabled are assigned only on success; on
                            // failure they keep their previous values.
                            Region = (PrinterRegion)Enum.Parse(typeof(PrinterRegion), tokens[0]);
                            // Because every later token was checked to be the marker token, this
                            // is true exactly when there is more than one token.
                            MarkerPlateEnabled = tokens.Contains(MarkerPlateToken);
                            // Assigned last, so RegionData is non-null only when the region was
                            // parsed.
                            RegionData = text;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Read errors are logged and swallowed, so the caller sees failure only as
                // RegionData being null.
                Logger.Instance.Exception(ex);
            }

            if (RegionData == null)
            {
                // One message covers a missing file, a bad size, bad tokens and an exception
                // alike.
                Logger.Instance.Error($"LoadModelSetting failed ({FilePathHelper.ModelSettingsPath})");
            }
        }

        /// <summary>
        /// 仕向けの全機種の供給品リストを読み込む。
        /// </summary>
        /// <returns>全機種の供給品リストが1件以上あれば true</returns>
        public static bool LoadAllSupplyTables()
        {
            bool result = true;
            // GetSupplyTable creates each model's cache as a side effect, and the loop does not
            // stop at the first empty list, so every empty list gets logged.
            foreach (var printer in PrinterTableFactory.GetPrinterTable(Region).SupportedPrinters)
            {
                if (GetSupplyTable(printer.PrinterModel).IsEmpty)
                {
                    Logger.Instance.Error($"Supply list is empty: {printer.DisplayName}");
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// ユーザー設定を読み込む(無い、または壊れている場合は既定値)。
        /// </summary>
        public static void LoadUserSettings()
        {
            // After this call UserSettings is never null, so the members that read it can rely on
            // it.
            UserSettings = UserSettings.LoadFromFile() ?? new UserSettings();
            LengthUnit = UserSettings.DisplayUnit;
        }

        /// <summary>
        /// 仕向けの言語リストを読み込み、表示言語を決めて UI カルチャに設定する。
        /// </summary>
        /// <remarks>
        /// The saved language is kept when the region offers it; otherwise the region's default
        /// language is used. Must run before the main window is built.
        /// </remarks>
        public static void LoadLanguageList()
        {
            // Needs Region from LoadModelSetting and UserSettings from LoadUserSettings; with
            // UserSettings still null, the next line throws.
            SupportedLanguages = LanguageItemsFactory.GetLanguageItems(Region);
            var saved = UserSettings.DisplayLanguage;
            // If the saved language is not offered in this region, the region's default is used;
            // SwitchLanguage then sets the UI culture.
            SwitchLanguage(SupportedLanguages.Contains(saved) ? saved : SupportedLanguages.Default);
        }

        /// <summary>
        /// ユーザー設定を保存する(表示言語・表示単位を含む)。
        /// </summary>
        public static void SaveUserSettings()
        {
            // SwitchLanguage and SwitchLengthUnit change only these properties, so the values are
            // copied into the settings object before it is written.
            UserSettings.DisplayLanguage = Language;
            UserSettings.DisplayUnit = LengthUnit;
            UserSettings.SaveToFile(UserSettings);
        }

        /// <summary>
        /// 使用した機種の初期設定を保存する。
        /// </summary>
        public static void SaveAppCache()
        {
            // Only the models whose cache GetCache has created are saved.
            foreach (var cache in Caches.Values)
            {
                cache.SaveToFile();
            }
        }

        #endregion

        #region 表示言語・表示単位

        /// <summary>
        /// 表示言語を切り替え、現在のスレッドの UI カルチャに反映する。
        /// </summary>
        /// <param name="language">表示言語</param>
        public static void SwitchLanguage(Language language)
        {
            Language = language;
            // A language missing from CultureNames throws KeyNotFoundException. Only the calling
            // thread's UI culture changes.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(CultureNames[language]);
        }

        /// <summary>
        /// 表示単位を mm とインチで切り替える。
        /// </summary>
        public static void SwitchLengthUnit()
        {
            // Toggles between the two units; any other value becomes Inch.
            LengthUnit = IsLengthUnitInch ? LengthUnit.Millimeter : LengthUnit.Inch;
        }

        /// <summary>
        /// 現在の表示単位の小数部の桁数
        /// </summary>
        public static uint LengthDecimalPlaces()
        {
            return LengthDecimalPlaces(LengthUnit);
        }

        /// <summary>
        /// 表示単位の小数部の桁数
        /// </summary>
        /// <param name="unit">表示単位</param>
        public static uint LengthDecimalPlaces(LengthUnit unit)
        {
            return (unit == LengthUnit.Inch) ? Constants.DecimalPlaces_Inch : Constants.DecimalPlaces_Mm;
        }

        #endregion

        #region 文書

        /// <summary>
        /// 選択中の文書(無ければ null)
        /// </summary>
        public static Document CurrentDoc { get; private set; }

        /// <summary>選択中の文書のプリンター機種(文書が無ければ Undef)</summary>
        public static PrinterModel CurrentPrinterModel => CurrentDoc?.Printer ?? PrinterModel.Undef;

        /// <summary>選択中の文書のメディア設定</summary>
        public static MediaOption CurrentMediaOption => CurrentDoc?.MediaOption;

        /// <summary>選択中の文書のコンフィグテーブル</summary>
        public static IConfigTable CurrentConfigTable => CurrentDoc?.ConfigTable;

        /// <summary>選択中の文書のコンフィグサブ設定</summary>
        public static IConfigSubItems CurrentConfigSubItems => CurrentDoc?.ConfigSubItems;

        /// <summary>選択中の文書のテキストヘルパー</summary>
        public static TextHelper CurrentTextHelper => CurrentDoc?.TextHelper;

        /// <summary>選択中の文書のブロックテンプレート</summary>
        public static BlockTemplate CurrentBlockTemplate => CurrentDoc?.Template;

        /// <summary>選択中の文書の初期設定</summary>
        public static UserDefaults CurrentUserDefaults => CurrentDoc?.UserDefaults;

        /// <summary>選択中の文書が表作成モードなら true</summary>
        public static bool CurrentIsTableMode => CurrentDoc?.IsTableMode ?? false;

        /// <summary>
        /// 文書をもう1つ開けるなら true
        /// </summary>
        public static bool CanCreateDocument => Documents.Count < Constants.MaxDocuments;

        /// <summary>
        /// 指定数の文書を追加で開けるなら true
        /// </summary>
        /// <param name="count">開く文書の数</param>
        public static bool CanLoadDocument(int count)
        {
            // For example, with 3 documents open and count 2, the check is 5 against the limit.
            return Documents.Count + count <= Constants.MaxDocuments;
        }

        /// <summary>
        /// 文書を作成する(開いている文書には追加しない)。
        /// </summary>
        public static Document CreateDocument(PrinterModel printer, MediaOption media, UserDefaults defaults, PrintFormat format = null, PrintOption option = null, string comment = null)
        {
            // The new document is not added to the open documents; AppendDocument must be called
            // for that.
            return new Document(Region, printer, media, defaults, format, option, comment);
        }

        /// <summary>
        /// 開いている文書に追加する。
        /// </summary>
        /// <returns>上限に達している、または既に追加済みなら false</returns>
        public static bool AppendDocument(Document doc)
        {
            // Fails when the limit is reached or the document is already open, so the list never
            // holds the same document twice.
            if (!CanCreateDocument || Documents.Contains(doc))
            {
                return false;
            }
            Documents.Add(doc);
            return true;
        }

        /// <summary>
        /// 開いている文書から外す。選択中の文書なら選択も解除する。
        /// </summary>
        public static void RemoveDocument(Document doc)
        {
            // Removing a document that is not in the list does nothing.
            Documents.Remove(doc);
            if (CurrentDoc == doc)
            {
                // Clearing the selection keeps CurrentDoc from pointing at a closed document.
                CurrentDoc = null;
            }
        }

        /// <summary>
        /// ファイルパスが一致する開いている文書を探す。
        /// </summary>
        /// <returns>見つからなければ null</returns>
        public static Document FindDocument(string path)
        {
            // A document with no file path, such as an unsaved new one, never matches; paths are
            // compared ignoring case.
            return Documents.FirstOrDefault(d => !string.IsNullOrEmpty(d.FilePath) &&
                string.Equals(d.FilePath, path, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// 文書を選択する(null で選択なし)。
        /// </summary>
        public static void SelectDocument(Document doc)
        {
            CurrentDoc = doc;
        }

        /// <summary>
        /// 開いている文書と重ならない新規文書名(NEW1, NEW2, ...)
        /// </summary>
        public static string GetNewDocumentName()
        {
            // A free number is found within Documents.Count + 1 tries, because each open document
            // can take at most one name. For example, with NEW1 and NEW3 open, the result is NEW2.
            for (int number = 1; ; number++)
            {
                string name = NewDocumentNamePrefix + number;
                if (!Documents.Any(d => string.Equals(d.FileName, name, StringComparison.OrdinalIgnoreCase)))
                {
                    return name;
                }
            }
        }

        #endregion

        #region 機種毎のテーブル

        /// <summary>
        /// 機種のキャッシュ(初回に作成)
        /// </summary>
        private static AppCache GetCache(PrinterModel printer)
        {
            // Each cache is created on first use and keeps the Region that was current at that
            // moment.
            if (!Caches.TryGetValue(printer, out var cache))
            {
                cache = new AppCache(Region, printer);
                Caches.Add(printer, cache);
            }
            return cache;
        }

        /// <summary>メディアテーブル</summary>
        public static IMediaTable GetMediaTable(PrinterModel printer) => GetCache(printer).MediaTable;

        /// <summary>コンフィグテーブル</summary>
        public static IConfigTable GetConfigTable(PrinterModel printer) => GetCache(printer).ConfigTable;

        /// <summary>供給品リスト</summary>
        public static SupplyTable GetSupplyTable(PrinterModel printer) => GetCache(printer).SupplyTable;

        /// <summary>テキストヘルパー</summary>
        public static TextHelper GetTextHelper(PrinterModel printer) => GetCache(printer).TextHelper;

        /// <summary>
        /// 機種の初期設定(機種毎に1つの共有インスタンス、null にはならない)
        /// </summary>
        public static UserDefaults GetUserDefaults(PrinterModel printer) => GetCache(printer).UserDefaults;

        /// <summary>
        /// 編集した初期設定を機種の共有インスタンスへ複写する。
        /// 共有インスタンスを参照している文書にもそのまま反映される。
        /// </summary>
        /// <param name="printer">プリンター機種</param>
        /// <param name="defaults">編集した初期設定</param>
        /// <param name="keepExPlates">true: 画面で保持している印刷オプションも複写する</param>
        public static void ApplyUserDefaults(PrinterModel printer, UserDefaults defaults, bool keepExPlates)
        {
            // The shared instance is changed in place, so every document that holds a reference to
            // it sees the new values without being told.
            GetUserDefaults(printer).CopyFrom(defaults, keepExPlates);
        }

        /// <summary>
        /// 最大ブロック数
        /// </summary>
        /// <param name="printer">プリンター機種</param>
        /// <param name="mediaType">メディアタイプ。Undef なら機種の全メディアの中の最大値</param>
        public static uint GetMaxBlockCount(PrinterModel printer, MediaType mediaType = MediaType.Undef)
        {
            var table = GetMediaTable(printer);
            // Undef expands to all supported types; a single given type is still filtered by
            // IsSupportedType below, so an unsupported type yields 0.
            var types = (mediaType == MediaType.Undef) ? table.GetSupportedTypes() : new[] { mediaType };

            uint count = 0;
            foreach (var type in types.Where(table.IsSupportedType))
            {
                foreach (var size in table.GetSupportedSizes(type))
                {
                    // A missing size detail counts as 0, so the result is the largest
                    // MaxBlockCount found, or 0 when there is none.
                    count = Math.Max(count, table.GetMediaSizeDetail(type, size)?.MaxBlockCount ?? 0);
                }
            }
            return count;
        }

        #endregion

        #region チェックサム

        /// <summary>
        /// ストリームの指定範囲のバイトを合計した16ビットのチェックサム。
        /// </summary>
        /// <param name="stream">対象のストリーム(読み取り位置は範囲の後ろへ移る)</param>
        /// <param name="offset">範囲の先頭</param>
        /// <param name="count">範囲のバイト数</param>
        /// <returns>0～0xFFFF。範囲がストリームに収まらない場合は負数</returns>
        public static int GetChecksum(Stream stream, int offset, int count)
        {
            // The sum is taken as long so that offset + count cannot overflow int: for example,
            // offset int.MaxValue with count 1 is rejected instead of wrapping to a negative
            // number.
            if (offset < 0 || count < 0 || stream.Length < (long)offset + count)
            {
                return -1;
            }

            // Seeks to an absolute position, so the stream must support seeking. With count 0 the
            // position still moves and the result is 0.
            stream.Position = offset;
            int sum = 0;
            var buffer = new byte[4096];
            int rest = count;
            while (0 < rest)
            {
                // Reads at most one buffer, or what is left of the range, whichever is smaller.
                int read = stream.Read(buffer, 0, Math.Min(buffer.Length, rest));
                // A stream that ends before the range is fully read returns -1 rather than a
                // partial sum.
                if (read <= 0)
                {
                    return -1;
                }
                for (int i = 0; i < read; i++)
                {
                    // Masking at each step keeps the sum at the total modulo 65536: for example, a
                    // sum of 0xFFFF plus byte 0x02 gives 0x10001, which becomes 0x0001.
                    sum = (sum + buffer[i]) & 0xFFFF;
                }
                rest -= read;
            }
            return sum;
        }

        #endregion
    }
}
