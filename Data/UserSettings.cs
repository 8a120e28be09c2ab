/*
 * Holds the user's last-used settings as an XML-serializable object tree, saved to and loaded from
 * FilePathHelper.UserSettingsPath. UserSettings is the root, and each of its properties holds a
 * plain data class for one area: window placement, grid column widths, file paths, product, supply
 * sizes and favorites, symbol group, printers, and the LMF and LMP print options. Saving
 * serializes twice, so a checksum of the bytes written with Checksum at zero can be stored in the
 * root's Value attribute. Loading deserializes, rebuilds those zero-checksum bytes and rejects the
 * file on a mismatch. Both public entry points log exceptions and return false or null instead of
 * throwing.
 */
namespace Max.LetatwinPro.Data
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Max.LetatwinPro.Common;

    public class UserSettings
    {
        /// <summary>
        /// Shared by the XmlAttribute on Checksum and the XDocument edit in LoadXml, so both
        /// address the same root attribute.
        /// </summary>
        private const string ChecksumName = "Value";  // ChecksumタグのAttributeName

        /// <summary>表示言語</summary>
        public Language DisplayLanguage { get; set; }

        /// <summary>表示単位</summary>
        public LengthUnit DisplayUnit { get; set; }

        /// <summary>
        /// Each section is created with the object, so a fresh UserSettings has no null sections,
        /// and a section absent from the file keeps its default instance after deserialization.
        /// </summary>
        public MainWindowData MainWindow { get; set; } = new MainWindowData();

        public GridViewData GridView { get; set; } = new GridViewData();

        public FileSelectData FileSelect { get; set; } = new FileSelectData();

        public ProductData Product { get; set; } = new ProductData();

        public SupplyData Supply { get; set; } = new SupplyData();

        public SymbolData Symbol { get; set; } = new SymbolData();

        public PrinterData Printer { get; set; } = new PrinterData();

        /// <summary>
        /// Serialized under LmfPrintParam instead of the property name, so renaming the property
        /// does not change the file format; LmpOption below works the same way.
        /// </summary>
        [XmlElement("LmfPrintParam")]
        public LmfPrintOption LmfOption { get; set;} = new LmfPrintOption();

        [XmlElement("LmpPrintParam")]
        public LmpPrintOption LmpOption { get; set; } = new LmpPrintOption();

        /// <summary>
        /// Written as the root attribute Value. SaveXml writes it as 0 in its first pass, and
        /// LoadXml skips verification when the loaded value is 0 or the attribute is absent.
        /// </summary>
        [XmlAttribute(ChecksumName)]
        public int Checksum { get; set; }

        /// <summary>
        /// Returns false after logging when any step throws (directory creation, serialization or
        /// the file write); otherwise it returns SaveXml's result. The passed settings object keeps
        /// the checksum SaveXml assigned.
        /// </summary>
        public static bool SaveToFile(UserSettings settings)
        {
            bool result = false;

            try
            {
                // Directory.CreateDirectory also creates any missing parent folders of the
                // settings path.
                string path = FilePathHelper.UserSettingsPath;
                string dir = Path.GetDirectoryName(path);

                // ディレクトリがなければ作る
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                // XMLファイル保存
                result = SaveXml(path, settings);
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
            }

            return result;
        }

        /// <summary>
        /// 前回設定ファイル保存処理
        /// </summary>
        /// <param name="filePath">前回設定ファイルパス</param>
        /// <param name="settings">前回設定データ</param>
        /// <returns>保存完了(true:成功 false:失敗)</returns>
        private static bool SaveXml(string filePath, UserSettings settings)
        {
            // Both passes write to memory, so the file is touched only once the final bytes,
            // checksum included, are ready; FileMode.Create then replaces any existing file.
            using (var ms = new MemoryStream())
            {
                // Zeroing first makes the hashed bytes correspond to what LoadXml rebuilds after
                // resetting the Value attribute to "0".
                settings.Checksum = 0;
                WriteXml(ms, settings);
                // The checksum covers every byte of the first pass, from offset 0 to ms.Length.
                settings.Checksum = AppModel.GetChecksum(ms, 0, (int)ms.Length);

                // Rewinding makes the second pass overwrite the first in place with the same
                // document, now carrying the computed checksum.
                ms.Position = 0;
                WriteXml(ms, settings);

                // CopyTo copies from the current position, so without this rewind the file would
                // receive nothing.
                ms.Position = 0;
                using (var fs = new FileStream(filePath, FileMode.Create))
                {
                    ms.CopyTo(fs);
                }
            }

            // Always true when reached; failures surface as exceptions, which SaveToFile catches.
            return true;
        }

        /// <summary>
        /// 前回設定ファイル読込み処理
        /// </summary>
        /// <returns>前回設定データ</returns>
        public static UserSettings LoadFromFile()
        {
            // Null means no usable settings: the file is missing, deserialization failed, or
            // LoadXml threw on a checksum mismatch, with the exception logged here.
            UserSettings settings = null;

            try
            {
                settings = LoadXml(FilePathHelper.UserSettingsPath);
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
            }

            return settings;
        }

        /// <summary>
        /// 前回設定ファイル読込み処理
        /// </summary>
        /// <param name="filePath">前回設定ファイルパス</param>
        /// <returns>前回設定データ</returns>
        private static UserSettings LoadXml(string filePath)
        {
            UserSettings settings = null;
            // Stays 0 when the stored checksum is 0, because the rebuild below is skipped then.
            int calculatedChecksum = 0;

            // A missing file returns null without throwing.
            if (File.Exists(filePath))
            {
                using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    // XmlSerializerにてXMLファイルよりデータ読込
                    var serializer = new XmlSerializer(typeof(UserSettings));
                    // XmlSerializer reports malformed content as InvalidOperationException, which
                    // propagates up to LoadFromFile.
                    settings = (UserSettings)serializer.Deserialize(fs);

                    // Checksumがある場合は、検証しておく
                    if (settings?.Checksum > 0)
                    {
                        // XmlSerializerがチェックサムまでをデシリアライズして欲しくないので、計算の時はデシリアライズ前に戻るようにしている。だから以下のように煩雑になる。
                        using (var ms = new MemoryStream())
                        {
                            // Uses the same UTF-8, indented writer settings as WriteXml, since the
                            // checksum compares these rebuilt bytes with those hashed at save
                            // time.
                            var xw = new XmlTextWriter(ms, Encoding.UTF8);
                            xw.Formatting = Formatting.Indented;

                            // XDocumentでXmlElementを直接いじるのではなくて、一旦メモリストリームに読み込んでからでないと
                            // XDocentで改行コードが取ってかれ、そのままXmlWriterで保存してくれない。
                            fs.Position = 0;
                            // The stream is rewound first because Deserialize read it to the end.
                            // The Value attribute is then set to "0"; it is present here, since a
                            // Checksum above 0 can only have come from it.
                            var xdoc = XDocument.Load(fs);
                            (xdoc.Root.Attribute(ChecksumName)).Value = "0";
                            xdoc.WriteTo(xw);
                            // Flushing pushes buffered output into ms before its length is read
                            // for the checksum.
                            xw.Flush();
                            xw = null;

                            // Hashes the whole rebuilt stream, offset 0 through ms.Length.
                            calculatedChecksum = AppModel.GetChecksum(ms, 0, (int)ms.Length);
                        }
                    }
                }
            }

            // Checksumがある場合は、検証しておく
            if (settings?.Checksum > 0)
            {
                // Example: a file saved with checksum 1234 and edited afterwards rebuilds
                // different bytes. The values then differ, and the exception makes LoadFromFile
                // log it and return null.
                if (settings.Checksum != calculatedChecksum)
                {
                    // コレクションのみ空のままだと動かないので、強制的にnullに置き換える
                    // 以下に影響がある。
                    //   ・GridViewDataの項目数チェック
                    //   ・FileSelectDataの項目数チェック
                    //   ・SupplyDataのFavorites項目数チェック
                    //   ・SupplyFavoriteDataの項目数チェック
                    //   ・PrinterDataの「TCPList」項目数チェック, 「UsbList」項目数チェック
                    settings = null;
                    throw new InvalidDataException("UserSettings file is corrupted. (" + filePath + ")");
                }
            }

            return settings;
        }

        private static void WriteXml(MemoryStream ms, UserSettings settings)
        {
            // Maps the prefix ns to Constants.XmlNamespace in the serialized document.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("ns", Constants.XmlNamespace);

            // The writer starts at the stream's current position, which SaveXml sets before each
            // call.
            var xw = new XmlTextWriter(ms, Encoding.UTF8);
            xw.Formatting = Formatting.Indented;
            // The serializer is built from the runtime type of the passed object rather than fixed
            // to UserSettings.
            var serializer = new XmlSerializer(settings.GetType());
            serializer.Serialize(xw, settings, ns);

            ns = null;
            xw = null;
        }
    }

    /// <summary>
    /// メイン画面パラメータ
    /// 【処理概要】
    /// アプリケーション終了時：Location、Sizeに情報を格納
    /// アプリケーション起動時：ウィンドウサイズ、表示位置を読み出すために起動時に読み出し
    /// 【データ補足】
    /// ウィンドウ非表示時のサイズ、表示位置を保存しておく必要があるため、
    /// 表示位置テストによるウィンドウサイズ取得を行うために登録する。
    /// </summary>
    public class MainWindowData
    {
        /// <summary>メイン画面ステータス</summary>
        public FormWindowState WindowState { get; set; } = FormWindowState.Maximized;

        /// <summary>メイン画面Locationプロパティ</summary>
        public Point Location { get; set; } = new Point(0, 0);

        /// <summary>メイン画面Sizeプロパティ</summary>
        public Size Size { get; set; } = new Size(0, 0);
    }

    /// <summary>
    /// グリッドビューパラメータ
    /// 【処理概要】
    /// アプリケーション終了時：DataGridViewのSizeとDataGridView内の各列の幅を保存する
    /// アプリケーション起動時：ユーザの前回設定を読み出すために起動時に読み出し
    /// </summary>
    public class GridViewData
    {
        /// <summary>メイン画面DataGridView Sizeプロパティ</summary>
        public Size AreaSize { get; set; }
        /// <summary>
        /// Created with the object, so a file without ColumnSize leaves a zeroed width set rather
        /// than null.
        /// </summary>
        public GridViewColumnSizeData ColumnSize { get; set; } = new GridViewColumnSizeData();
    }

    /// <summary>
    /// ユーザのグリッドビューの各行の帳票テキスト幅設定パラメータ(行ごとのカラム幅)
    /// </summary>
    public class GridViewColumnSizeData
    {
        /// <summary>行数マクロ[GridViewData.txtNumber]の値</summary>
        private int[] _line = new int[4];

        /// <summary>
        /// Line1 to Line4 expose the four array slots as separate public properties, the form
        /// XmlSerializer writes; the private array itself is not serialized.
        /// </summary>
        public int Line1 { get { return _line[0]; } set { _line[0] = value; } }
        public int Line2 { get { return _line[1]; } set { _line[1] = value; } }
        public int Line3 { get { return _line[2]; } set { _line[2] = value; } }
        public int Line4 { get { return _line[3]; } set { _line[3] = value; } }

        /// <summary>
        /// Excluded from serialization. Reads outside 0..3 return 0 and writes there are ignored;
        /// for example, this[4] gives 0 and this[-1] = 10 changes nothing.
        /// </summary>
        [XmlIgnore]
        public int this[int index]
        {
            get { return ((0 <= index && index < _line.Length) ? (_line[index]) : (0)); }
            set { if (0 <= index && index < _line.Length) { _line[index] = value; } }
        }
    }

    /// <summary>
    /// ファイルパス（リスト）
    /// </summary>
    public class FileSelectData
    {
        /// <summary>ファイルパス名格納リスト</summary>
        [XmlElement("PathName")]
        public List<string> PathNames { get; set; } = new List<string>();
    }

    /// <summary>
    /// メイン画面（メニュー→「製品(P)」項目のリストで保持している製品名）
    /// </summary>
    public class ProductData
    {
        /// <summary>製品選択コンボボックスに設定する名称</summary>
        public PrinterModel SelectModel { get; set; }
    }

    /// <summary>
    /// メニュー「帳票サイズ(S)」保持用データ
    /// </summary>
    public class SupplyData
    {
        /// <summary>帳票サイズ(S) - 幅</summary>
        public decimal LabelWidth
        {
            get { return _labelWidth; }
            // Every assigned value, including those read from the file, passes through
            // LengthConverter.RoundLocalUnit; the getter returns the stored rounded value.
            set { _labelWidth = LengthConverter.RoundLocalUnit(value); }
        }
        /// <summary>
        /// Starts at -1, set on the field directly so it skips rounding; _labelLength and
        /// _labelPitch work the same way.
        /// </summary>
        private decimal _labelWidth = -1;

        /// <summary>帳票サイズ(S) - 高さ</summary>
        public decimal LabelLength
        {
            get { return _labelLength; }
            set { _labelLength = LengthConverter.RoundLocalUnit(value); }
        }
        private decimal _labelLength = -1;

        /// <summary>帳票サイズ(S) - 間隔</summary>
        public decimal LabelPitch
        {
            get { return _labelPitch; }
            set { _labelPitch = LengthConverter.RoundLocalUnit(value); }
        }
        private decimal _labelPitch = -1;

        // 以下はメニュー項目に追加した順に表示される
        /// <summary>お気に入り項目</summary>
        [XmlElement("Favorite")]
        public List<SupplyFavoriteData> Favorites { get; set; } = new List<SupplyFavoriteData>();

        /// <summary>サプライ名</summary>
        public string SelectName { get; set; } = string.Empty;

        /// <summary>カテゴリ名</summary>
        public string CategoryName { get; set; } = string.Empty;

        /// <summary>UL名</summary>
        public string ULName { get; set; } = string.Empty;

        /// <summary>
        /// Deferred projection: enumerating the result later reflects Favorites as it is then, not
        /// at the time of the call.
        /// </summary>
        public IEnumerable<string> GetFavoriteNames() { return Favorites.Select(f => f.Name); }
        /// <summary>
        /// Rebuilds Favorites in the given order, one entry per name, keeping duplicates and null
        /// names. The argument must not be a lazy view over Favorites such as GetFavoriteNames(),
        /// because Clear runs before it is enumerated and the list would end up empty.
        /// </summary>
        public void RemakeFavoriteData(IEnumerable<string> favoriteNames)
        {
            if (favoriteNames == null) throw new ArgumentNullException(nameof(favoriteNames), "Parameter cannot be null.");

            Favorites.Clear();
            foreach (var elem in favoriteNames)
            {
                var data = new SupplyFavoriteData() { Name = elem };
                Favorites.Add(data);
            }
        }
    }

    /// <summary>
    /// 帳票サイズお気に入り選択計データ
    /// </summary>
    public class SupplyFavoriteData
    {
        /// <summary>お気に入り項目名</summary>
        public string Name { get; set; }
    }

    public class SymbolData
    {
        /// <summary>
        /// Holds a SymbolKind, the same enum the symbol tables key their code lists on.
        /// </summary>
        public SymbolKind SelectGroup { get; set; }
    }

    /// <summary>
    /// Print          ：印刷オプション画面
    /// 前回設定パラメータ(印刷設定保持用データ)
    /// </summary>
    public class PrinterData
    {
        /// <summary>プリンタ名</summary>
        public string SelectName { get; set; }

        /// <summary>
        /// リストに登録されているプリンター情報（TCP/IP）
        /// </summary>
        [XmlElement("TCP")]
        public List<TcpPrinterData> TcpList { get; set; } = new List<TcpPrinterData>();

        /// <summary>
        /// リストに登録されているプリンター情報（USB）
        /// </summary>
        [XmlElement("USB")]
        public List<UsbPrinterData> UsbList { get; set; } = new List<UsbPrinterData>();
    }

    /// <summary>
    /// PrintWindow      ：印刷オプション画面
    /// プリンター情報(TCP/IP) クラス
    /// 印刷オプション画面(リストに登録されているプリンター情報（TCP/IP）)
    /// </summary>
    public class TcpPrinterData
    {
        /// <summary>プリンタ名称</summary>
        public string Name { get; set; }

        /// <summary>IPアドレス</summary>
        public string IpAddress { get; set; }

        /// <summary>タイムアウト値</summary>
        public int Timeout { get; set; }
    }

    /// <summary>
    /// プリンター情報(USB) クラス
    /// 印刷オプション画面(リストに登録されているプリンター情報（USB）)
    /// </summary>
    public class UsbPrinterData
    {
        /// <summary>プリンタ名称</summary>
        public string Name { get; set; }

        /// <summary> タイムアウト値</summary>
        public int Timeout { get; set; }
    }

    /// <summary>
    /// PrintWindow  ：印刷オプション画面
    /// LMF印刷オプション（LMF印刷で前回設定を保持するためのクラス）
    /// </summary>
    public class LmfPrintOption
    {
        /// <summary>カットポジション・マージン</summary>
        public decimal CutPosition
        {
            get { return _cutPosition; }
            // Rounded through RoundLocalUnit, whereas OffsetY in this class is a plain int stored
            // as given.
            set { _cutPosition = LengthConverter.RoundLocalUnit(value); }
        }

        private decimal _cutPosition;

        /// <summary>Ｙ送りオフセット値</summary>
        public int OffsetY { get; set; }

        /// <summary>印刷速度</summary>
        public PrintSpeed PrintSpeed { get; set; }

        /// <summary>印刷時先頭フィード</summary>
        public PrintFirstFeed PrintFirstFeed { get; set; }

        /// <summary>濃度</summary>
        public uint Density { get; set; } = 4;
    }

    /// <summary>
    /// PrintWindow  ：印刷オプション画面
    /// LMP印刷オプション（LMP印刷で前回設定を保持するためのクラス）
    /// </summary>
    public class LmpPrintOption
    {
        /// <summary>カットポジション・マージン</summary>
        public decimal CutPosition
        {
            get { return _cutPosition; }
            // Unlike LmfPrintOption, both offsets here are decimals rounded on assignment like
            // CutPosition. The defaults also differ: Density 5, with tear-off and copies margin
            // On.
            set { _cutPosition = LengthConverter.RoundLocalUnit(value); }
        }

        /// <summary>Ｙ送りオフセット値</summary>
        public decimal OffsetY
        {
            get { return _offsetY; }
            set { _offsetY = LengthConverter.RoundLocalUnit(value); }
        }

        /// <summary>Ｘ送りオフセット値</summary>
        public decimal OffsetX
        {
            get { return _offsetX; }
            set { _offsetX = LengthConverter.RoundLocalUnit(value); }
        }

        /// <summary>印刷速度</summary>
        public PrintSpeed PrintSpeed { get; set; }

        /// <summary>印刷時先頭フィード</summary>
        public PrintFirstFeed PrintFirstFeed { get; set; }

        /// <summary>濃度</summary>
        public uint Density { get; set; } = 5;

        /// <summary>印刷後テアオフ</summary>
        public PrintTearOff PrintTearOff { get; set; } = PrintTearOff.On;

        /// <summary>複写ヌキマージン</summary>
        public PrintCopiesMargin PrintCopiesMargin { get; set; } = PrintCopiesMargin.On;

        /// <summary>
        /// Backing fields for the rounded properties; they start at 0, set without rounding.
        /// </summary>
        private decimal _cutPosition;
        private decimal _offsetY;
        private decimal _offsetX;
    }

    /// <summary>
    /// テキスト編集で取り扱う単語単位のクラス
    /// 構成文字列は最低でも1文字分を保持している。
    /// </summary>
    public class Word
    {
        /// <summary>
        /// 文字種別
        /// </summary>
        public WordType Type { get; }

        /// <summary>
        /// 構成文字列(利用者が直接変更するプロパティではない)
        /// </summary>
        public string Code { get; }


        /// <summary>
        /// Codeがchar型のコンストラクタ
        /// </summary>
        public Word(WordType type, char ch)
        {
            this.Type = type;
            // Code holds exactly one UTF-16 char here, so this constructor cannot represent a
            // supplementary character.
            this.Code = ch.ToString();
        }

        /// <summary>
        /// Codeがstring型のコンストラクタ
        /// </summary>
        /// <param name="type"></param>
        /// <param name="str"></param>
        public Word(WordType type, string str)
        {
            this.Type = type;
            // string.Copy throws ArgumentNullException when str is null.
            this.Code = string.Copy(str);
        }

        /// <summary>
        /// Utf32型の16進数指定のコンストラクタ
        /// </summary>
        /// <param name="type"></param>
        /// <param name="utf32"></param>
        public Word(WordType type, int utf32)
        {
            this.Type = type;
            // ConvertFromUtf32 yields two chars for a supplementary code point (for example,
            // 0x1F600 becomes a surrogate pair). It throws ArgumentOutOfRangeException for
            // surrogate values or values above 0x10FFFF.
            this.Code = char.ConvertFromUtf32(utf32);
        }

        /// <summary>
        /// Wordクラスのコピーを作成するコンストラクタ
        /// </summary>
        /// <param name="word">Source</param>
        public Word(Word word)
        {
            if (word == null) throw new ArgumentNullException(nameof(word), "Parameter cannot be null.");

            this.Type = word.Type;
            // Type and Code are read-only, so this constructor is the way to copy with a separate
            // Code instance, unlike Clone, whose MemberwiseClone shares the same string reference.
            Code = string.Copy(word.Code);
        }

        /// <summary>
        /// MemberwiseCloneを<see cref="Word"/>型にキャストして返却する。
        /// </summary>
        /// <returns><see cref="Word"/>クラスの複写</returns>
        public Word Clone() { return (Word)this.MemberwiseClone(); }

        /// <summary>
        /// 文字列を取り扱う単語であるか(改行は取り扱わない)
        /// </summary>
        public bool IsLetter { get { return this.Type == WordType.Letter; } }

        /// <summary>
        /// 記号を取り扱う単語であるか。
        /// </summary>
        public bool IsSymbol { get { return this.Type == WordType.Symbol; } }

        /// <summary>
        /// ウムラウト記号を取り扱う単語であるか。
        /// </summary>
        public bool IsUmlaut { get { return this.Type == WordType.Umlaut; } }

        /// <summary>
        /// 記番を取り扱う単語であるか。
        /// </summary>
        public bool IsNumbering { get { return this.Type == WordType.Numbering; } }

        /// <summary>
        /// Codeプロパティと同値を返却する。
        /// これは標準機能による。
        /// </summary>
        /// <returns></returns>
        public override string ToString() { return this.Code; }

        /// <summary>
        /// Codeプロパティを<see cref="char.ConvertToUtf32(string, int)"/>を使用して返却する。
        /// Unicodeのコードポイント(16進数)で番号を返却するわけではない。
        /// </summary>
        /// <returns></returns>
        public int ToUtf32() { return char.ConvertToUtf32(this.Code, 0); }

        /// <summary>
        /// デバッグ用。
        /// </summary>
        public void Dump(int depth = 0)
        {
            // Each logged line is prefixed with depth spaces; for example, depth 2 gives two
            // spaces.
            string indent = new string(' ', depth);

            Logger.Instance.Debug(indent + string.Format("Type: {0}", this.Type));
            // A null or empty Code logs only the Type line.
            if (string.IsNullOrEmpty(this.Code) == false)
            {
                // 文字の場合は表示可能なため、そのまま表示
                if (this.Type == WordType.Letter)
                {
                    Logger.Instance.Debug(indent + "Code: " + this.Code);
                }
                // 上記以外は文字コードで表示
                else
                {
                    // ToUtf32 reads only the first code point, so a Code of "A" logs as 41;
                    // ConvertToUtf32 throws if Code starts with a lone surrogate.
                    int ch = this.ToUtf32();
                    Logger.Instance.Debug(indent + "Code:" + string.Format("{0:X}", ch));
                }
            }
        }
    }
}
