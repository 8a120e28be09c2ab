using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using ParamRange = Max.LetatwinPro.Common.ParamRange<int>;

namespace Max.LetatwinPro.Files
{
    /// <summary>
    /// フォマットファイルの内容を表します。
    /// </summary>
    public class BFile
    {
        #region 定数

        /// <summary>
        /// Byte length of the version header that follows the two-byte media type; Read, Write and
        /// ReadPrinterModel all take exactly this many bytes at that position.
        /// </summary>
        const int FileVersionLength = 16;

        /* フォーマット文字列の定数 */

        /// <summary>フォーマット文字列の長さの最大値を表します。</summary>
        const int TxtMax = 5001;
        /// <summary>ファイル名の長さの最大値を表します。</summary>
        const int FileNameMax = 10;

        /// <summary>
        /// Initial capacity of the MemoryStream built in GetLmfStream; the stream still grows if
        /// more data is written.
        /// </summary>
        const int MinLmfSize = 13852;

        /// <summary>
        /// BlkMax becomes 300 when BFileVer is below 7 and 999 otherwise, so Blks exposes 301 or
        /// 1000 records and the file carries that many block records.
        /// </summary>
        const int BlkMaxV5 = 300;
        const int BlkMaxV7 = 999;
        const int BlkAllocSize = 1000;   // blk配列確保するサイズ（blk_mxの最大数と同じ値）

        /// <summary>
        /// Code points that need region-specific handling when converting text between half-width
        /// and full-width; see HalfwidthToFullwidth and FullwidthToHalfwidth.
        /// </summary>
        const int ReverseSolidus = 0x005C;
        const int WonSign = 0x20A9;
        const int FullwidthExclamationMark = 0xFF01;
        const int FullwidthReverseSolidus = 0xFF3C;
        const int FullwidthTilde = 0xFF5E;
        const int FullwidthYenSign = 0xFFE5;

        #endregion

        #region フィールド

        /// <summary>メディアタイプを表します。</summary>
        LmfMediaType _head;

        /// <summary>
        /// Raw version header bytes; when reading, the second and third space-separated tokens of
        /// their ASCII text select the layout version and the region.
        /// </summary>
        byte[] _ver;

        /// <summary>
        /// Always holds BlkAllocSize instances so that either version's BlkMax fits; only the first
        /// BlkMax + 1 are visible through Blks.
        /// </summary>
        Blk[] _blks;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// BFileクラスの新しいインスタンスを初期化します。
        /// </summary>
        public BFile()
        {
            // Every buffer is allocated at full size because Write emits them whole and Read fills
            // them whole, whatever the content length. FileName gets one slot more than
            // FromDocument ever fills, so its last entry stays zero.
            _ver = new byte[FileVersionLength];

            Str = new ushort[TxtMax + 1];

            _blks = new Blk[BlkAllocSize];
            for (var i = 0; i < _blks.Length; i++) { _blks[i] = new Blk(); };

            Para = new Para();
            FileName = new ushort[FileNameMax + 1];
        }

        #region バージョン対応で追加

        /// <summary>
        /// BFileVerを取得または設定します。
        /// </summary>
        internal int BFileVer { get; set; }

        #endregion

        #endregion

        #region プロパティ

        /// <summary>
        /// メディアタイプを取得または設定します。
        /// </summary>
        public MediaType Head
        {
            get
            {
                // Takes the first table pair whose file-side value matches. GenericNamePlate and
                // MaxNamePlate both map to NamePlate05, so a file holding NamePlate05 reads back
                // as GenericNamePlate, the earlier entry. A stored value missing from the table
                // makes First throw.
                return MediaTypeTable.First(x => x.Item2 == _head).Item1;
            }
            set
            {
                // Single throws when the MediaType is absent from MediaTypeTable, so FromDocument
                // fails for any media type that is not listed.
                _head = MediaTypeTable.Single(x => x.Item1 == value).Item2;
            }
        }

        /// <summary>
        /// ファイルバージョンの文字列を取得または設定します。
        /// </summary>
        public string Ver
        {
            get
            {
                // Decodes the header bytes as ASCII; callers split this text on spaces with empty
                // entries removed, so extra padding between tokens does not matter.
                int end = Array.IndexOf(_ver, '\0');
                if (end == -1) { end = _ver.Length; };
                return Encoding.ASCII.GetString(_ver, 0, end);
            }
            set
            {
                // Copies the bytes from offset 0 without clearing the buffer first. A value longer
                // than 16 bytes makes CopyTo throw, and a shorter one leaves any later bytes
                // unchanged.
                Encoding.ASCII.GetBytes(value).CopyTo(_ver, 0);
            }
        }

        /// <summary>
        /// 入力文字配列を取得または設定します。
        /// </summary>
        internal ushort[] Str { get; set; }

        /// <summary>
        /// block数の最大値 -1 を取得または設定します。
        /// </summary>
        internal int BlkMax { get; set; }

        /// <summary>
        /// block配列を取得します。
        /// </summary>
        internal IList<Blk> Blks
        {
            // Returns a view over the first BlkMax + 1 records rather than a copy, so BlkMax must
            // be set before this is used. The view's count decides how many block records Read and
            // Write process.
            get { return new ArraySegment<Blk>(_blks, 0, BlkMax + 1); }
        }

        /// <summary>
        /// 各種パラメータを取得または設定します。
        /// </summary>
        internal Para Para { get; set; }

        /// <summary>
        /// フォーマット情報数を取得または設定します?
        /// </summary>
        public short Block { get; set; }

        /// <summary>
        /// 書体変更数を取得または設定します?
        /// </summary>
        public short Pitch { get; set; }

        /// <summary>
        /// ファイル名を取得または設定します。
        /// </summary>
        public ushort[] FileName { get; set; }

        /// <summary>
        /// 最後の終端子を取得または設定します。
        /// </summary>
        public short Tail { get; set; }

        #endregion

        #region Writeメソッド

        /// <summary>
        /// フォーマットファイルにBFileを書き込みます。
        /// </summary>
        /// <param name="path">フォーマットファイルのパスを指定します。</param>
        /// <param name="document">書き込むデータを指定します。</param>
        public static void WriteLmf(string path, Data.Document document)
        {
            // GetLmfStream builds the whole file in memory first, so the target file is created
            // only after conversion has succeeded.
            using (var ms = GetLmfStream(document))
            {
                using (var outStream = File.Create(path))
                {
                    ms.WriteTo(outStream);
                }
            }
        }

        /// <summary>
        /// Documentの内容をlmfファイルのMemoryStreamに変換します。
        /// </summary>
        /// <param name="document">書き込むDocumentを指します。</param>
        /// <returns>Documentの内容をlmfファイルに変換したMemoryStreamを返します。</returns>
        public static MemoryStream GetLmfStream(Data.Document document)
        {
            // The caller owns the returned stream. It is left positioned at its end, which does
            // not affect WriteTo because that copies the entire buffer.
            var ms = new MemoryStream(MinLmfSize);

            var bf = new BFile();
            bf.FromDocument(document);

            // leaveOpen is true, so disposing the writer flushes it without closing ms, which is
            // still returned.
            using (var bw = new BinaryWriter(ms, Encoding.Default, true))
            {
                bf.Write(bw);
            }

            return ms;
        }

        /// <summary>
        /// Documentを読み取ります。
        /// </summary>
        /// <param name="document">Documentを指定します。</param>
        protected void FromDocument(Data.Document document)
        {
            #region 引数の検査

            if (document == null) { throw new ArgumentNullException("document", "Parameter cannot be null."); };

            // A tabulation layout is refused before any field is filled.
            if (document.PrintFormat.LayoutMode == LayoutMode.Tabulation) { throw new InvalidOperationException(); };

            #endregion

            Head = document.MediaOption.MediaType;

            int blkSize;
            // The printer model fixes both BFileVer, which controls the block count and the
            // trailing gap, and the number written into the version header, which Read later maps
            // back to BFileVer.
            switch (document.Printer)
            {
                case PrinterModel.LM550X3:
                case PrinterModel.LM500X3:
                    BFileVer = 8;
                    blkSize = 14;
                    break;
                case PrinterModel.LM550X2:
                    BFileVer = 7;
                    blkSize = 12;
                    break;
                case PrinterModel.LM550X1:
                    BFileVer = 5;
                    blkSize = 9;
                    break;
                case PrinterModel.LM500X2:
                    BFileVer = 7;
                    blkSize = 11;
                    break;
                case PrinterModel.LM500X1:
                    BFileVer = 5;
                    blkSize = 8;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Printer");
            }
            // Must run before Blks is enumerated below, because Blks takes its length from BlkMax.
            BlkMax = (BFileVer < 7) ? BlkMaxV5 : BlkMaxV7;

            var region = document.Region.GetLegacyRegion();

            // The width-2 field pads single-digit numbers. For example, blkSize 8 gives "LM300
            // 8.00 " followed by the region token, and the space split in Read still yields "8.00"
            // as the second token.
            Ver = string.Format("LM300  {0,2}.00 {1}", blkSize, region);

            #region テーブルプリントのチェック

            // UsedCount equal to BlkMax still passes, because Blks holds BlkMax + 1 records.
            if (document.BlockList.UsedCount > BlkMax)
            {
                /* テーブルプリント不可能なため Lmf への変換は行わない */
                throw new InvalidOperationException();
            }
            #endregion

            // Every visible record is reset from the template, including unused ones, because all
            // of them are written to the file.
            foreach (var blk in Blks)
            {
                blk.InitForWrite(BFileVer, document.BlockList.Template);
            }
            Para.InitForWrite(BFileVer, document.BlockList.Template);

            Pitch = 0;

            // Stored as the index of the last used block. An empty list is clamped to 0, so zero
            // blocks and one block produce the same value.
            Block = (short)(document.BlockList.UsedCount - 1);
            Block = Block < 0 ? (short)0 : Block;

            /* 入力文字配列の作成 */

            decimal prevPitch = 0;
            StringBuilder sbStr = new StringBuilder();

            // With auto pitch every block uses the template length, so at most one pitch entry and
            // mark are produced.
            bool isAutoPitch = (document.PrintFormat.AutoPitch == AutoPitch.On);
            decimal templateLength = (isAutoPitch) ? document.BlockList.Template.Length : 0M;

            for (int i = 0; i < document.BlockList.UsedCount; i++)
            {
                // FromBlock fills the record at the same index and returns the block's text, which
                // is appended after any pitch mark.
                string blkStr = Blks[i].FromBlock(document.BlockList[i]);

                decimal pitchLength = (isAutoPitch) ? templateLength : document.BlockList[i].Length;

                // A pitch mark and a new Para.Pitch entry, stored in file units, are emitted only
                // when the length differs from the previous block. For lengths 10, 10, 12 the
                // marks come before blocks 0 and 2, and Pitch ends at 2. A length of 0 never
                // differs from the initial prevPitch and adds no mark.
                if (pitchLength != prevPitch)
                {
                    prevPitch = pitchLength;

                    Para.Pitch[Pitch++] = (short)LengthConverter.LocalToLmf(prevPitch);
                    sbStr.Append(char.ConvertFromUtf32(TextHelper.PitchMarkCode));
                }

                sbStr.Append(blkStr);
            }

            var inStr = sbStr.ToString();
            var cnt = 0;
            var te = StringInfo.GetTextElementEnumerator(inStr);
            while (te.MoveNext())
            {
                // Each text element is widened first and then looked up in LMCodeMap. A character
                // with no map entry makes the indexer throw, and more elements than Str holds
                // overflow the array. Unfilled entries stay 0, which InsertBlocksToDocument treats
                // as the end of text.
                string str = HalfwidthToFullwidth(te.GetTextElement());
                Str[cnt++] = (ushort)document.TextHelper.LMCodeMap[char.ConvertToUtf32(str, 0)];
            }

            Para.FromDocument(document);

            var docFileName = document.LocalFileName;
            if (!string.IsNullOrEmpty(docFileName))
            {
                cnt = 0;
                te = StringInfo.GetTextElementEnumerator(docFileName);
                // At most FileNameMax elements are stored, so the final slot of FileName stays
                // zero and ends the name when it is read back.
                while (te.MoveNext() && cnt < FileNameMax)
                {
                    string str = HalfwidthToFullwidth(te.GetTextElement());
                    FileName[cnt++] = (ushort)document.TextHelper.LMCodeMap[char.ConvertToUtf32(str, 0)];
                }
            }
        }

        #region BFILE書き込み
        /// <summary>
        /// フォーマットファイルにBFileを書き込みます。
        /// </summary>
        /// <param name="bw">書き込み対象の<see cref="BinaryWriter"/>を指定します。</param>
        protected void Write(BinaryWriter bw)
        {
            #region 引数の検査
            if (bw == null) { throw new ArgumentNullException("bw", "Parameter cannot be null."); };
            #endregion

            // Every multi-byte value is written big-endian via HostToNetworkOrder, and Read
            // reverses each one with NetworkToHostOrder in the same order.
            bw.Write(IPAddress.HostToNetworkOrder((short)_head));
            bw.Write(_ver, 0, this.Ver.Length);

            // The whole Str buffer is written, trailing zeros included, so this section always has
            // the same size.
            foreach (var s in this.Str) { bw.Write(IPAddress.HostToNetworkOrder((short)s)); };

            // Writes BlkMax + 1 block records: 301 for BFileVer 5 and 1000 for versions 7 and 8.
            foreach (var blk in Blks) { blk.Write(bw); }

            Para.Write(bw);

            bw.Write(IPAddress.HostToNetworkOrder(this.Block));
            bw.Write(IPAddress.HostToNetworkOrder(this.Pitch));

            foreach (var sk in this.FileName) bw.Write(IPAddress.HostToNetworkOrder((short)sk));

            // Versions 7 and above have two extra bytes before the terminator. Seeking past the
            // end of a MemoryStream and then writing leaves those bytes zero.
            if (BFileVer >= 7)
            {
                bw.Seek(0x0002, SeekOrigin.Current);
            }

            /* 終端記号書込み(-1)*/
            this.Tail = -1;
            // Read rejects the file with InvalidDataException unless this value comes back as -1.
            bw.Write(IPAddress.HostToNetworkOrder(this.Tail));
        }

        #endregion
        #endregion

        #region Readメソッド

        /// <summary>
        /// フォーマットファイルからBFileを読み込み、Documentを返します。
        /// </summary>
        /// <param name="path">フォーマットファイルのパスを指定します。</param>
        /// <returns>BFileから変換したDocumentを返します。</returns>
        public static Data.Document ReadLmf(string path)
        {
            var lmf = new BFile();
            using (var fs = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))

            using (var br = new BinaryReader(fs))
            {
                lmf.Read(br);
            }

            return lmf.ToDocument();
        }

        /// <summary>
        /// フォーマットファイルを読み取ります。
        /// </summary>
        /// <param name="br">フォーマットファイルを読み込む<see cref="BinaryReader"/>を指定します。</param>
        protected void Read(BinaryReader br)
        {
            #region 引数の検査
            if (br == null) { throw new ArgumentNullException("br", "Parameter cannot be null."); };
            #endregion

            _head = (LmfMediaType)IPAddress.NetworkToHostOrder(br.ReadInt16());
            _ver = br.ReadBytes(_ver.Length);
            // The second header token selects BFileVer; for example, "12.00" gives 7. An unknown
            // token throws NotSupportedException, and a header with fewer than two tokens fails on
            // the index.
            var vers = this.Ver.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            switch (vers[1])
            {
                case "8.00":
                    BFileVer = 5;
                    break;
                case "9.00":
                    BFileVer = 5;
                    break;
                case "11.00":
                    BFileVer = 7;
                    break;
                case "12.00":
                    BFileVer = 7;
                    break;
                case "14.00":
                    BFileVer = 8;
                    break;
                default:
                    throw new NotSupportedException();
            }

            // Must come before the block reads. It fixes how many records Blks yields, and
            // therefore the offsets where Para, the counts and the file name start. Each record
            // and Para get the version before their Read calls.
            BlkMax = (BFileVer < 7) ? BlkMaxV5 : BlkMaxV7;

            foreach (var blk in Blks) { blk.BFileVer = BFileVer; };
            Para.BFileVer = BFileVer;

            for (var i = 0; i < this.Str.Length; i++)
                this.Str[i] = (ushort)IPAddress.NetworkToHostOrder(br.ReadInt16());

            foreach (var blk in Blks) { blk.Read(br); }

            Para.Read(br);

            this.Block = IPAddress.NetworkToHostOrder(br.ReadInt16());
            this.Pitch = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // Files whose pitch count is 0 are logged and rejected; only the pitch-based form is
            // read.
            if (Pitch == 0)
            {
                Logger.Instance.Error("BFILE.pitch is 0");
                throw new NotSupportedException("must be pitch print mode");
            }

            for (var i = 0; i < this.FileName.Length; i++) this.FileName[i] = (ushort)IPAddress.NetworkToHostOrder(br.ReadInt16());

            // Skips the two padding bytes that Write leaves for versions 7 and 8, so Tail is read
            // from the same offset it was written at.
            if (BFileVer >= 7)
            {
                /* LM-550A2, LM-550W2, LM-550A3, LM-550W3 */
                br.BaseStream.Seek(0x02, SeekOrigin.Current);
            }

            this.Tail = IPAddress.NetworkToHostOrder(br.ReadInt16());
            if (this.Tail != -1)
            {
                throw new InvalidDataException();
            }
        }

        /// <summary>
        /// フォーマット情報からDocumentに変換した値を返します。
        /// </summary>
        protected Data.Document ToDocument()
        {
            var verTokens = this.Ver.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            PrinterModel printer = PrinterModel.Undef;
            // Maps the header number to a printer model. "14.00" always becomes LM550X3, although
            // FromDocument writes 14 for two models. In ReadLmf, Read has already rejected unknown
            // tokens, so Undef is not reached there.
            switch (verTokens[1])
            {
                case "8.00":
                    printer = PrinterModel.LM500X1;
                    break;
                case "9.00":
                    printer = PrinterModel.LM550X1;
                    break;
                case "11.00":
                    printer = PrinterModel.LM500X2;
                    break;
                case "12.00":
                    printer = PrinterModel.LM550X2;
                    break;
                case "14.00":
                    printer = PrinterModel.LM550X3;
                    break;
            }

            // Enum.Parse throws if the third token is not a LegacyRegion name; a file from another
            // region is refused rather than converted.
            var region = (LegacyRegion)Enum.Parse(typeof(LegacyRegion), verTokens[2]);
            if (region != AppModel.Region.GetLegacyRegion())
            {
                throw new NotSupportedException("region mismatch");
            }

            #region MediaOption
            var mediaOption = new MediaOption(printer, Para.SetObj, Para.GetMediaSize(printer), MediaColor.Undef, MediaStandard.Undef, 0M, 0M, 0M, null);

            // Label-specific settings are copied into the media option only for generic labels.
            if (Para.SetObj == MediaType.GenericLabel)
            {
                Para.Label.ToMediaOption(mediaOption);
            }

            #endregion

            var userDefaults = AppModel.GetUserDefaults(printer);

            var document = AppModel.CreateDocument(printer, mediaOption, userDefaults);

            // Binding events stay suspended during the bulk insertion below and are resumed and
            // refreshed once at the end.
            document.BlockList.SuspendDataBindingEvents();

            if (document != null)
            {
                Para.ToPrintFormat(document.PrintFormat, document.ConfigSubItems);
                Para.ToPrintOption(document.PrintOption, document.ConfigSubItems);
                // Blocks go in at index 0 of the newly created document, with no undo action.
                InsertBlocksToDocument(document, 0);

                SetLocalFileNameToDocument(document);
            }

            document.BlockList.ResumeDataBindingEvents();
            document.BlockList.RefreshBindingItems();
            return document;
        }

        /// <summary>
        /// フォーマットファイルからBFileを読み取り、Documentに挿入します。
        /// </summary>
        /// <param name="path">フォーマットファイルのパスを指定します。</param>
        /// <param name="document">読み込んだ結果を格納するDocumentを指定します。</param>
        /// <param name="index">Documentに挿入する場所を指定します。</param>
        /// <param name="action">Undoアクションを指定します。</param>
        public static void Import(string path, Document document, int index, Action action)
        {
            #region 引数の検査
            if (document == null) { throw new ArgumentNullException("document", "Parameter cannot be null."); };
            #endregion

            // Suspending before the file is read keeps binding updates off for the whole
            // insertion; resume and refresh run only after ImportToDocument returns normally.
            document.BlockList.SuspendDataBindingEvents();

            var lmf = new BFile();
            using (var fs = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var br = new BinaryReader(fs))
            {
                lmf.Read(br);
            }

            lmf.ImportToDocument(document, index, action);

            document.BlockList.ResumeDataBindingEvents();
            document.BlockList.RefreshBindingItems();
        }

        /// <summary>
        /// Documentを読み取ります。
        /// </summary>
        /// <param name="document">Documentを指定します。</param>
        /// <param name="index">Documentに挿入する場所を指定します。</param>
        /// <param name="action">Undoアクションを指定します。</param>
        protected void ImportToDocument(Document document, int index, Action action)
        {
            #region 引数の検査

            if (document == null) { throw new ArgumentNullException("document", "Parameter cannot be null."); };

            #endregion

            /* 暗黙のリージョンチェック（インポート時の注意喚起のため） */
            {
                var vers = this.Ver.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                var lmfRegion = (LegacyRegion)Enum.Parse(typeof(LegacyRegion), vers[2]);

                if (lmfRegion != AppModel.Region.GetLegacyRegion()) { throw new NotSupportedException(); };
            }

            // Block holds the last index, so the file contributes Block + 1 blocks; with 5 used
            // and Block 2, the total is 8, which is compared with MaxCount.
            var newBlockCount = document.BlockList.UsedCount + (Block + 1);
            var blockMax = document.BlockList.MaxCount;

            // This check and the ones below only show messages, and the method goes on to insert.
            // InsertBlocksToDocument stops at the first null returned by InsertNewBlock.
            if (blockMax < newBlockCount)
            {
                MessageId.BlockEdit_CountOver.Show(blockMax);
            }

            if (document.IsTableMode)
            {
                /* フォーマット情報テーブルプリント可能かチェック */
                if (Blks.Any(b => b.Gyou + 1 == 4))
                {
                    MessageId.TableMode_ImportLine.Show();
                }
                if (Blks.Any(b => b.Renzoku != 1))
                {
                    MessageId.TableMode_ImportRepeat.Show();
                }
            }

            var pitchRange = document.ConfigSubItems.PitchLengthRange;

            // Only the first Pitch entries are meaningful; each one is converted to local units
            // and tested against the document's range. Out-of-range values are later replaced by
            // the range default when blocks are inserted.
            if (this.Para.Pitch.Take(this.Pitch).Any(p => !pitchRange.Contains(LengthConverter.LmfToLocal(p))))
            {
                MessageId.Import_PitchRange.Show();
            }

            InsertBlocksToDocument(document, index, action);

            SetLocalFileNameToDocument(document);
        }

        /// <summary>
        /// フォーマットファイルの内容をDocumentに挿入します。
        /// </summary>
        /// <param name="document">読み込んだ結果を格納するDocumentを指定します。</param>
        /// <param name="index">Documentに挿入する場所を指定します。</param>
        /// <param name="action">Undoアクションを指定します。</param>
        protected void InsertBlocksToDocument(Document document, int index, Action action = null)
        {
            #region 引数の検査
            if (document == null) { throw new ArgumentNullException("document", "Parameter cannot be null."); };
            #endregion
            var repeatCountRange = document.ConfigSubItems.RepeatCountRange;
            var pitchLengthRange = document.ConfigSubItems.PitchLengthRange;

            var sb = new StringBuilder();
            var pcount = 0;
            var blkCount = 0;
            var gyoCount = 0;
            var renbanCount = 0;
            short pitch = 0;
            // Pending text is added to a block only while its UsedLineCount is below this limit.
            var maxGyou = document.IsTableMode ? Constants.MaxLinesInTableMode : Constants.MaxLines;
            var cnt = 0;

            var locToLm = document.TextHelper.LMCodeMap;

            // For this region the reverse map is narrowed to the markers, numbering, supported
            // symbols and umlauts, Greek, Cyrillic except for TH, and the 94 full-width forms
            // starting at U+FF01. Any file code outside that set decodes as BadLetterMarkFull.
            if (document.Region.IsENG())
            {
                var codes = new List<int>
                {
                    TextHelper.PitchMarkCode,
                    TextHelper.L1MarkCode,
                    TextHelper.L2MarkCode,
                    TextHelper.L3MarkCode,
                    TextHelper.L4MarkCode,
                    TextHelper.NumberingCodeVal
                };

                codes.AddRange(document.TextHelper.SupportedSymbols?.SupportedItems.Values.SelectMany(x => x));
                if (document.TextHelper.SupportedUmlauts != null)
                {
                    codes.AddRange(document.TextHelper.SupportedUmlauts.SupportedItems.Values.SelectMany(x => x));
                }
                codes.AddRange(TextHelper.GreekLetters);
                if (document.Region != PrinterRegion.TH)
                {
                    codes.AddRange(TextHelper.CyrillicLetters);
                }
                codes.AddRange(Enumerable.Range(FullwidthExclamationMark, 94));

                locToLm = document.TextHelper.LMCodeMap.Where(p => codes.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
            }

            // Decoding stops at the first zero code or at the end of Str.
            while (cnt < Str.Length && Str[cnt] != 0)
            {
                var code = TextHelper.BadLetterMarkFull;
                // Reverse lookup by value. When nothing matches, FirstOrDefault yields a default
                // pair whose Value cannot equal the nonzero Str entry, so code stays
                // BadLetterMarkFull. If several keys share a value, the first in enumeration order
                // wins.
                var mapCode = locToLm.FirstOrDefault(p => p.Value == Str[cnt]);
                if (mapCode.Value == Str[cnt]) code = mapCode.Key;

                // A pitch mark only loads the next Para.Pitch entry; that pitch applies to every
                // block started after it until the next mark.
                if (code == TextHelper.PitchMarkCode)
                {
                    pitch = Para.Pitch[pcount];
                    pcount++;
                }
                else if (code == TextHelper.L1MarkCode)
                {
                    /* フォーマット情報作成前に$[L1]はいるか */
                    if (blkCount > 0)
                    {
                        // Pending text goes into the current line of the previous block and is
                        // then cleared; if that block already has maxGyou lines, the text is
                        // discarded.
                        if (document.BlockList[index + blkCount - 1].UsedLineCount < maxGyou)
                        {
                            var line = document.BlockList[index + blkCount - 1].Lines[gyoCount];
                            line.InsertText(document.TextHelper, line.WordList.Count, sb.ToString(), action);
                        }

                        sb.Clear();
                    }

                    // Each L1 marker starts a new block at index + blkCount, so imported blocks
                    // stay contiguous after the insertion point.
                    var blk = document.BlockList.InsertNewBlock(index + blkCount);

                    if (blk == null) { break; };

                    // Blks and the inserted blocks advance together, so the nth L1 marker takes
                    // the nth record's settings.
                    Blks[blkCount].ToBlock(blk, document.ConfigSubItems, repeatCountRange);

                    var pit = LengthConverter.LmfToLocal(pitch);
                    // A pitch outside the allowed range falls back to the range default instead of
                    // failing the import.
                    blk.Length = pitchLengthRange.Contains(pit) ? pit : pitchLengthRange.Default;

                    blkCount++;
                    gyoCount = 0;
                }
                else if (code == TextHelper.L2MarkCode || code == TextHelper.L3MarkCode || code == TextHelper.L4MarkCode)
                {
                    // L2 to L4 markers end the current line: pending text goes into line gyoCount,
                    // then the index moves to the next line.
                    var line = document.BlockList[index + blkCount - 1].Lines[gyoCount];
                    line.InsertText(document.TextHelper, line.WordList.Count, sb.ToString(), action);
                    sb.Clear();

                    gyoCount++;
                }
                else if (code == TextHelper.NumberingCodeVal)
                {
                    // A numbering code flushes pending text, then inserts the next Para.Renban
                    // entry in file order, so the nth numbering code uses the nth entry.
                    var line = document.BlockList[index + blkCount - 1].Lines[gyoCount];
                    line.InsertText(document.TextHelper, line.WordList.Count, sb.ToString(), action);
                    sb.Clear();

                    Numbering num = new Numbering();
                    Para.Renban[renbanCount++].ToNumbering(num);
                    line.InsertNumberingCode(line.WordList.Count, num);
                }
                else
                {
                    // Any other code, BadLetterMarkFull included, is narrowed back to half-width
                    // and held until a marker or the end of text flushes it.
                    sb.Append(FullwidthToHalfwidth(char.ConvertFromUtf32(code)));
                }
                cnt++;
            }
            // Text after the last marker is flushed into the current line, subject to the same
            // line limit.
            if (sb.Length > 0 && document.BlockList[index + blkCount - 1].UsedLineCount < maxGyou)
            {
                var line = document.BlockList[index + blkCount - 1].Lines[gyoCount];
                line.InsertText(document.TextHelper, line.WordList.Count, sb.ToString(), action);
            }
        }

        /// <summary>
        /// フォーマット情報ファイルからプリンタ型式を返します。
        /// </summary>
        public static string ReadPrinterModel(string path)
        {
            byte[] ver;
            using (var fs = File.OpenRead(path))
            using (var reader = new BinaryReader(fs))
            {
                // Only the two-byte media type is skipped and the header bytes read; the rest of
                // the file is not examined.
                reader.BaseStream.Position = sizeof(short);
                ver = reader.ReadBytes(FileVersionLength);
            }

            var verStrs = Encoding.ASCII.GetString(ver).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            var model = string.Empty;

            // Returns an empty string unless the header splits into exactly three tokens with the
            // expected first token and a known number. For three of the numbers the region token
            // chooses between two names; for the other two it is ignored.
            if (verStrs.Length == 3 && verStrs[0] == "LM300")
            {
                switch (verStrs[1])
                {
                    case "14.00":
                        model = verStrs[2] == "JPN" ? "LM-550W3" : "LM-550A3";
                        break;
                    case "12.00":
                        model = verStrs[2] == "JPN" ? "LM-550W2" : "LM-550A2";
                        break;
                    case "11.00":
                        model = "LM-500W2";
                        break;
                    case "9.00":
                        model = verStrs[2] == "JPN" ? "LM-550W" : "LM-550A";
                        break;
                    case "8.00":
                        model = "LM-500W";
                        break;
                }
            }

            return model;
        }

        #endregion

        protected void SetLocalFileNameToDocument(Document document)
        {
            // Reads codes up to the first zero and maps each back through the full LMCodeMap;
            // First throws if a code has no entry. The narrowed map used for the ENG region in
            // InsertBlocksToDocument does not apply here.
            var sb = new StringBuilder();

            var fns = FileName
                .TakeWhile(c => c != 0)
                .Select(c => document.TextHelper.LMCodeMap.First(p => p.Value == c).Key);

            foreach (var c in fns)
            {
                sb.Append(FullwidthToHalfwidth(char.ConvertFromUtf32(c)));
            };

            // An all-zero FileName sets LocalFileName to an empty string, replacing any name the
            // document had.
            var name = sb.Length > 0 ? sb.ToString() : string.Empty;
            document.LocalFileName = name;
        }

        internal static string HalfwidthToFullwidth(string textElement)
        {
            // Only the first code point is examined. A backslash becomes the fullwidth yen sign in
            // JP, the won sign in KR and the fullwidth reverse solidus elsewhere;
            // FullwidthToHalfwidth turns the JP and KR forms back into a backslash.
            if (char.ConvertToUtf32(textElement, 0) == ReverseSolidus)
            {
                switch (AppModel.Region)
                {
                    case PrinterRegion.JP:
                        return char.ConvertFromUtf32(FullwidthYenSign);
                    case PrinterRegion.KR:
                        return char.ConvertFromUtf32(WonSign);
                    default:
                        return char.ConvertFromUtf32(FullwidthReverseSolidus);
                }
            }

            // Other elements go through the TextHelper conversion; when it reports no conversion,
            // the element is returned unchanged.
            var fw = TextHelper.ConvertToFullWidth(textElement);

            if (!fw.Item1) { return textElement; }

            return fw.Item2;
        }

        internal static string FullwidthToHalfwidth(string textElement)
        {
            // In JP and KR the backslash is stored as the yen or won sign, so the fullwidth
            // reverse solidus is kept as it is. For example, a JP "\" written as U+FFE5 comes back
            // as "\".
            if (AppModel.Region == PrinterRegion.JP)
            {
                switch (char.ConvertToUtf32(textElement, 0))
                {
                    case FullwidthReverseSolidus:
                        return textElement;
                    case FullwidthYenSign:
                        return char.ConvertFromUtf32(ReverseSolidus);
                }
            }
            else if (AppModel.Region == PrinterRegion.KR)
            {
                switch (char.ConvertToUtf32(textElement, 0))
                {
                    case WonSign:
                        return char.ConvertFromUtf32(ReverseSolidus);
                    case FullwidthReverseSolidus:
                        return textElement;
                }
            }

            // In other regions, and for other characters, the TextHelper ASCII conversion is used,
            // falling back to the original element.
            var ascii = TextHelper.ConvertToAscii(textElement);

            if (!ascii.Item1) { return textElement; }

            return ascii.Item2;
        }

        /// <summary>
        /// Pairs each MediaType with its file code. The Head setter requires each MediaType to
        /// appear exactly once, while the getter takes the first pair for a file code, so order
        /// matters for the shared NamePlate05 entry.
        /// </summary>
        internal static readonly (MediaType, LmfMediaType)[] MediaTypeTable = new[]
        {
            (MediaType.MaxGripTube, LmfMediaType.MaxGripTube),
            (MediaType.MaxTube, LmfMediaType.MaxTube),
            (MediaType.HeatShrinkTube, LmfMediaType.ShrinkableTube),
            (MediaType.GenericTube, LmfMediaType.GenericTube),
            (MediaType.IdPlate, LmfMediaType.IdPlate),
            (MediaType.MaxTape, LmfMediaType.Tape),
            (MediaType.GenericNamePlate, LmfMediaType.NamePlate05),
            (MediaType.MaxNamePlate, LmfMediaType.NamePlate05),
            (MediaType.DeviceLabel, LmfMediaType.MaxLabel),
            (MediaType.GenericLabel, LmfMediaType.GenericLabel),
            (MediaType.OvalTube, LmfMediaType.OvalTube),
        };
    }
}
