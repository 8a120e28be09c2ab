/*
 * Holds the parameter record of a label file and moves it between the document model and a binary
 * stream. The file version set through BFileVer decides how many print-position and numbering
 * entries the Pitch and Renban views expose. It must therefore be set before FromDocument, Read or
 * Write run; InitForWrite sets it itself. FromDocument and its From helpers copy media, format,
 * print-option and numbering settings in. Write and Read move the fields in one fixed order,
 * mostly as 16-bit values in network byte order, with a tail that only versions 7 and 8 carry.
 * GetMediaSize, ToPrintFormat and ToPrintOption map the values back out, replacing any that a
 * printer configuration does not allow with its defaults.
 */
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;

namespace Max.LetatwinPro.Files
{
    /// <summary>
    /// Several enum-typed settings are kept as raw short fields so that Write and Read can put
    /// their integer codes straight onto the stream, while the properties cast to and from the
    /// data-model enums. Line spacing and the auto-size base size store a position in a static
    /// table instead. The pitch and numbering arrays are allocated once at their largest size, 1000
    /// and 46 entries, and only a prefix of each is exposed, depending on the version.
    /// </summary>
    internal class Para
    {
        #region 定数定義

        /// <summary>
        /// バージョン5用印字位置最大個数
        /// </summary>
        private const int PitchMarkMaxV5 = 5;

        /// <summary>
        /// バージョン7用印字位置最大個数
        /// </summary>
        private const int PitchMarkMaxV7 = 999;

        /// <summary>
        /// バージョン5用連番設定最大個数
        /// </summary>
        private const int RenMarkMaxV5 = 15;

        /// <summary>
        /// バージョン7用連番設定最大個数
        /// </summary>
        private const int RenMarkMaxV7 = 45;

        /// <summary>
        /// 印字位置の確保領域数
        /// </summary>
        private const int PitchAllocSize = 1000;

        /// <summary>
        /// 連番設定の確保領域数
        /// </summary>
        private const int RenbanAllocSize = 46;

        #endregion

        #region フィールド定義

        /// <summary>
        /// 印字位置時最大個数
        /// </summary>
        private int _pitchMarkMax;

        /// <summary>
        /// 印字位置
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = PitchAllocSize)]
        private short[] _pitch;

        /// <summary>
        /// 連番設定最大数
        /// </summary>
        private int _renMarkMax;

        /// <summary>
        /// 連番設定
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = RenbanAllocSize)]
        private Seq[] _renban;

        /// <summary>
        /// ファイルのバージョン
        /// </summary>
        private int _bFileVer;

        /// <summary>
        /// メディア種別
        /// </summary>
        private LmfMediaType _setObj;

        /// <summary>
        /// 文字自動設定
        /// </summary>
        private short _autoSize;

        /// <summary>
        /// 縦書き横書き
        /// </summary>
        private short _tate;

        /// <summary>
        /// 枠囲み
        /// </summary>
        private short _waku;

        /// <summary>
        /// 文字間
        /// </summary>
        private short _mojikan;

        /// <summary>
        /// 行間
        /// </summary>
        private short _gyokan;

        /// <summary>
        /// カット位置
        /// </summary>
        private short _pCut;

        /// <summary>
        /// 自動文字ピッチ設定
        /// </summary>
        private short _autoPitch;

        /// <summary>
        /// 69選択
        /// </summary>
        private short _select69;

        /// <summary>
        /// 印字スピード
        /// </summary>
        private short _printSpeed;

        /// <summary>
        /// 文字フォント
        /// </summary>
        private short _printFont;

        /// <summary>
        /// 自動文字サイズの基準文字サイズ
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        private sbyte _wAutoCharSize;

        /// <summary>
        /// ゼロの打ち方
        /// </summary>
        private short _zeroSlash;

        #endregion

        #region 静的フィールド定義

        /// <summary>
        /// 行間
        /// </summary>
        private static readonly LineSpan[] LineSpanTable =
            { LineSpan.Normal, LineSpan.Narrow, LineSpan.Wide, LineSpan.None };

        /// <summary>
        /// 文字自動サイズから変換する基準文字サイズ
        /// </summary>
        private static readonly CharSize[] WAutoCharSizeTable = new[]
        {
            CharSize.Tiny,
            CharSize.Small,
            CharSize.MediumSmall,
            CharSize.Medium,
            CharSize.Large,
            CharSize.Huge
        };

        #endregion

        #region プロパティ

        /// <summary>
        /// バージョン
        /// </summary>
        internal int BFileVer
        {
            get => _bFileVer;
            set
            {
                // Setting the same version again skips the switch, so the maxima are only
                // recomputed on a real change.
                if (_bFileVer != value)
                {
                    // Version 5 allows 5 print positions and 15 numberings, and versions 7 and 8
                    // allow 999 and 45. Pitch and Renban expose one entry more than each maximum:
                    // 6 and 16 for version 5, and 1000 and 46 for versions 7 and 8, which exactly
                    // fills the allocated arrays.
                    switch (value)
                    {
                        case 5:
                            PitchMarkMax = PitchMarkMaxV5;
                            RenMarkMax = RenMarkMaxV5;
                            break;
                        case 7:
                        case 8:
                            PitchMarkMax = PitchMarkMaxV7;
                            RenMarkMax = RenMarkMaxV7;
                            break;
                        default:
                            // Any other version throws before anything is assigned, so the
                            // previous version and maxima stay in place.
                            throw new NotSupportedException();
                    }

                    _bFileVer = value;
                }
            }
        }

        /// <summary>
        /// 設定メディア種別
        /// </summary>
        internal MediaType SetObj
        {
            // The stored LMF media code is mapped back through BFile.MediaTypeTable. First takes
            // the first pair with that code and throws InvalidOperationException when none
            // matches, for example when Read has loaded a code the table lacks.
            get => BFile.MediaTypeTable.First(x => x.Item2 == _setObj).Item1;
            // Single requires exactly one pair for the given MediaType, so a type that is missing
            // from the table or listed twice throws InvalidOperationException.
            set => _setObj = BFile.MediaTypeTable.Single(x => x.Item1 == value).Item2;
        }

        /// <summary>
        /// オブジェクトサイズ
        /// </summary>
        internal short ObjSize { get; set; }

        /// <summary>
        /// 文字自動設定
        /// </summary>
        internal AutoCharSize AutoSize
        {
            get => (AutoCharSize)_autoSize;
            set => _autoSize = (short)value;
        }

        /// <summary>
        /// 縦書き横書き
        /// </summary>
        internal TextDirection Tate
        {
            get => (TextDirection)_tate;
            set => _tate = (short)value;
        }

        /// <summary>
        /// 枠囲み
        /// </summary>
        internal BlockFrame Waku
        {
            get => (BlockFrame)_waku;
            set => _waku = (short)value;
        }

        /// <summary>
        /// 文字間
        /// </summary>
        internal CharSpan Mojikan
        {
            get => (CharSpan)_mojikan;
            set => _mojikan = (short)value;
        }

        /// <summary>
        /// 行間
        /// </summary>
        internal LineSpan Gyokan
        {
            // _gyokan holds a position in LineSpanTable, not the enum's own value: Normal is
            // stored as 0, Narrow as 1, Wide as 2 and None as 3, and that position is what Write
            // puts in the file.
            get => LineSpanTable[_gyokan];
            // Setting LineSpan.Wide finds index 2 and stores 2; reading the value back indexes the
            // same table.
            set => _gyokan = (short)Array.FindIndex(LineSpanTable, e => e == value);
        }

        /// <summary>
        /// カット位置
        /// </summary>
        internal PitchCut Pcut
        {
            get => (PitchCut)_pCut;
            set => _pCut = (short)value;
        }

        /// <summary>
        /// 左余白
        /// </summary>
        internal short LeftMargin { get; set; }

        /// <summary>
        /// 右余白
        /// </summary>
        internal short RightMargin { get; set; }

        /// <summary>
        /// 配置
        /// </summary>
        internal short Haichi { get; set; }

        /// <summary>
        /// 69
        /// </summary>
        internal Select69 Select69
        {
            get => (Select69)_select69;
            set => _select69 = (short)value;
        }

        /// <summary>
        /// 印字濃度
        /// </summary>
        internal short InjiNodo { get; set; }

        /// <summary>
        /// カット位置
        /// </summary>
        internal short CutPos { get; set; }

        /// <summary>
        /// LCD明るさ
        /// </summary>
        internal short HyojiNodo { get; set; }

        /// <summary>
        /// パワーオフタイマー
        /// </summary>
        internal short PowerOff { get; set; }

        /// <summary>
        /// 印字スピード
        /// </summary>
        internal PrintSpeed PrintSpeed
        {
            get => (PrintSpeed)_printSpeed;
            set => _printSpeed = (short)value;
        }

        /// <summary>
        /// キー音
        /// </summary>
        internal short KeyBuzzer { get; set; }

        /// <summary>
        /// 印字時最大個数
        /// </summary>
        internal int PitchMarkMax
        {
            // Before BFileVer is first set this is 0, so Pitch exposes a single entry. Pitch is a
            // new ArraySegment over _pitch on each access, PitchMarkMax + 1 elements long, so
            // writes through it land in the shared array, and entries past the prefix keep their
            // values when the version changes.
            get => _pitchMarkMax;
            set
            {
                if (value != _pitchMarkMax)
                {
                    _pitchMarkMax = value;
                }
            }
        }

        /// <summary>
        /// ピッチ位置
        /// </summary>
        internal IList<short> Pitch => new ArraySegment<short>(_pitch, 0, (PitchMarkMax + 1));

        /// <summary>
        /// 印字長調整
        /// </summary>
        internal short InjiCho { get; set; }

        /// <summary>
        /// 連番設定最大数
        /// </summary>
        internal int RenMarkMax
        {
            // Renban likewise views the first RenMarkMax + 1 of the 46 preallocated Seq objects.
            // Each element is the object held in _renban, so calling FromNumbering or Read on it
            // changes that stored entry.
            get => _renMarkMax;
            set
            {
                if (value != _renMarkMax)
                {
                    _renMarkMax = value;
                }
            }
        }

        /// <summary>
        /// 連番設定リスト
        /// </summary>
        internal IList<Seq> Renban => new ArraySegment<Seq>(_renban, 0, (RenMarkMax + 1));

        /// <summary>
        /// 連続印字
        /// </summary>
        internal short Renzoku { get; set; }

        /// <summary>
        /// 自動文字ピッチ設定フラグ
        /// </summary>
        internal AutoPitch AutoPitch
        {
            get => (AutoPitch)_autoPitch;
            set => _autoPitch = (short)value;
        }

        /// <summary>
        /// ラベルオプション
        /// </summary>
        internal Label Label { get; set; }

        /// <summary>
        /// 文字フォント
        /// </summary>
        internal PrintFont PrintFont
        {
            get => (PrintFont)_printFont;
            set => _printFont = (short)value;
        }

        /// <summary>
        /// 自動文字サイズの基準文字サイズ
        /// </summary>
        internal Data.CharSize WAutoCharSize
        {
            // _wAutoCharSize is a position in WAutoCharSizeTable, kept and written as one signed
            // byte. For example, CharSize.Medium is found at index 3 and saved as 3, and reading 3
            // returns Medium. A byte read from a file outside 0 to 5 makes this getter throw
            // IndexOutOfRangeException.
            get => (WAutoCharSizeTable[_wAutoCharSize]);
            set => _wAutoCharSize = (sbyte)Array.IndexOf(WAutoCharSizeTable, value);
        }

        /// <summary>
        /// ゼロの打ち方
        /// </summary>
        internal ZeroSlash ZeroSlash
        {
            get => (ZeroSlash)_zeroSlash;
            set => _zeroSlash = (short)value;
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ファイルオブジェクトを初期化する。
        /// </summary>
        internal Para()
        {
            // 使用する配列の領域を確保しておく。
            Label = new Label();

            // ピッチ(印字位置)
            _pitch = new short[PitchAllocSize];

            // 連番
            _renban = new Seq[RenbanAllocSize];
            // Every slot gets its own Seq, so Renban elements are never null. Each starts in
            // decimal mode with zero digits, start and end, and Write emits exactly that for slots
            // that FromDocument leaves unfilled.
            for (var i = 0; i < _renban.Length; i++)
            {
                _renban[i] = new Seq();
            }
        }

        #endregion

        #region メソッド定義

        /// <summary>
        /// ファイル書き込み前の初期化処理を行う｡
        /// </summary>
        /// <param name="version">ファイルバージョン</param>
        /// <param name="blockTemplate">ブロックTM</param>
        internal void InitForWrite(int version, Data.BlockTemplate blockTemplate)
        {
            // The version is applied first because the Pitch loop below covers PitchMarkMax + 1
            // entries, a count that depends on it.
            BFileVer = version;
            // Margins, placement, display brightness, power-off timer and key sound get fixed
            // values here; FromDocument does not touch them, so they reach the file as set here.
            LeftMargin = 2;
            RightMargin = 2;
            Haichi = 1;
            HyojiNodo = 30;
            PowerOff = 1;
            KeyBuzzer = 1;
            for (var i = 0; i < Pitch.Count; i++)
            {
                // Every exposed print position gets the same value, the block template length
                // converted to LMF units. That is 6 entries for version 5 and all 1000 for
                // versions 7 and 8.
                Pitch[i] = (short)LengthConverter.LocalToLmf(blockTemplate.Length);
            }

            InjiCho = 0;
            Renzoku = 1;
        }

        /// <summary>
        /// 文書からパラメータファイルを設定する。
        /// </summary>
        /// <param name="document">文書</param>
        internal void FromDocument(Data.Document document)
        {
            this.FromMediaOption(document.MediaOption);
            this.FromPrintFormat(document.PrintFormat);
            this.FromPrintOption(document.PrintOption);

            var blockIndex = 0;
            var index = 0;

            // Only the first UsedCount blocks are visited.
            while (blockIndex < document.BlockList.UsedCount)
            {
                // Each block is scanned for four lines. A missing line or a line without a
                // numbering list is skipped without ending the scan of that block.
                for (var lineIndex = 0; lineIndex < 4; lineIndex++)
                {
                    if (document.BlockList[blockIndex].Lines[lineIndex] == null ||
                        document.BlockList[blockIndex].Lines[lineIndex].NumberingList == null)
                    {
                        continue;
                    }

                    for (var j = 0; j < document.BlockList[blockIndex].Lines[lineIndex].NumberingList.Count; j++)
                    {
                        Renban[index++].FromNumbering(document.BlockList[blockIndex].Lines[lineIndex].NumberingList[j]);
                    }
                }

                blockIndex++;
            }
        }

        /// <summary>
        /// 媒体情報を設定する。
        /// </summary>
        /// <param name="mediaOption">媒体情報</param>
        internal void FromMediaOption(Data.MediaOption mediaOption)
        {
            // SetObj throws if the media type does not have exactly one entry in the media type
            // table.
            SetObj = mediaOption.MediaType;
            if (mediaOption.MediaType.IsTape())
            {
                // Tape width is stored in millimetres, while the final else branch stores LMF
                // units; GetMediaSize reverses the same split.
                ObjSize = (short)LengthConverter.LocalToMm(mediaOption.PhysicalWidth);
            }
            else if (mediaOption.MediaType == Data.MediaType.DeviceLabel)
            {
                // 装置ﾗﾍﾞﾙ専用の媒体サイズに合わせて、指定のオブジェクトサイズをセットする。
                switch (mediaOption.MediaSize)
                {
                    // Device labels store a fixed size code equal to the number in the size name,
                    // 617, 620 or 623. Any other size leaves ObjSize at its previous value.
                    case Data.MediaSize.DeviceLabel617:
                        ObjSize = 617;
                        break;
                    case Data.MediaSize.DeviceLabel620:
                        ObjSize = 620;
                        break;
                    case Data.MediaSize.DeviceLabel623:
                        ObjSize = 623;
                        break;
                }
            }
            else if (mediaOption.MediaType == Data.MediaType.GenericLabel)
            {
                ObjSize = 0; // 汎用ﾗﾍﾞﾙは、ｵﾌﾞﾊﾞｲﾙﾗﾍﾞﾙの意図でｵﾌﾞｼﾞｪｸﾄｻｲｽﾞが 0 でもありえる。
            }
            else
            {
                ObjSize = (short)LengthConverter.LocalToLmf(mediaOption.PhysicalWidth);
            }

            // Label options are derived from the same media option once the object size is set.
            this.Label.FromMediaOption(mediaOption);
        }

        /// <summary>
        /// 書式情報を設定する。
        /// </summary>
        /// <param name="printFormat">書式情報</param>
        internal void FromPrintFormat(Data.PrintFormat printFormat)
        {
            // 自動文字サイズ
            AutoSize = printFormat.AutoCharSize;

            // 縦書き横書き
            Tate = printFormat.TextDirection;

            // 枠の有り無し
            Waku = printFormat.BlockFrame;

            // 文字間
            Mojikan = printFormat.CharSpan;

            // 行間
            Gyokan = printFormat.LineSpan;

            // カット方式
            Pcut = printFormat.PitchCut;

            // 69選択
            Select69 = printFormat.Select69;

            // 自動文字ピッチ設定
            AutoPitch = printFormat.AutoPitch;

            // 文字フォント
            PrintFont = printFormat.PrintFont;

            // 自動文字サイズの基準文字サイズ
            WAutoCharSize = printFormat.AutoCharWidthBaseSize;

            // ゼロの打ち方
            ZeroSlash = printFormat.ZeroSlash;
        }

        /// <summary>
        /// 印字オプションを設定する。
        /// </summary>
        /// <param name="printOption">印字オプション</param>
        internal void FromPrintOption(Data.PrintOption printOption)
        {
            // Density and cut position are narrowed to short. The conversion from decimal drops
            // any fraction of the cut position, so 3.7 is stored as 3.
            InjiNodo = (short)printOption.Density;
            CutPos = (short)printOption.CutPosition;
            PrintSpeed = printOption.PrintSpeed;
        }

        /// <summary>
        /// ファイルに書き込む。
        /// </summary>
        /// <param name="bw">バイナリライタ</param>
        internal void Write(BinaryWriter bw)
        {
            // 選択媒体 2
            bw.Write(IPAddress.HostToNetworkOrder((short)_setObj));

            // オブジェクトサイズ 2
            bw.Write(IPAddress.HostToNetworkOrder(ObjSize));

            // 文字自動設定 2
            bw.Write(IPAddress.HostToNetworkOrder(_autoSize));

            // 縦書き横書き 2
            bw.Write(IPAddress.HostToNetworkOrder(_tate));

            // 枠囲み 2
            bw.Write(IPAddress.HostToNetworkOrder(_waku));

            // 文字間 2
            bw.Write(IPAddress.HostToNetworkOrder(_mojikan));

            // 行間 2
            bw.Write(IPAddress.HostToNetworkOrder(_gyokan));

            // カット位置 2
            bw.Write(IPAddress.HostToNetworkOrder(_pCut));

            // 左余白 2
            bw.Write(IPAddress.HostToNetworkOrder(LeftMargin));

            // 右余白 2
            bw.Write(IPAddress.HostToNetworkOrder(RightMargin));

            // 配置 2
            bw.Write(IPAddress.HostToNetworkOrder(Haichi));

            // 69選択 2
            bw.Write(IPAddress.HostToNetworkOrder(_select69));

            // 印字濃度 2
            bw.Write(IPAddress.HostToNetworkOrder(InjiNodo));

            // カット位置 2
            bw.Write(IPAddress.HostToNetworkOrder(CutPos));

            // 表示濃度 2
            bw.Write(IPAddress.HostToNetworkOrder(HyojiNodo));

            // パワーオフ 2
            bw.Write(IPAddress.HostToNetworkOrder(PowerOff));

            // 印字スピード 2
            bw.Write(IPAddress.HostToNetworkOrder(_printSpeed));

            // キー音 2
            bw.Write(IPAddress.HostToNetworkOrder(KeyBuzzer));

            // 印字位置 2 * PMAX
            for (var i = 0; i < Pitch.Count; i++)
            {
                // Each exposed print position takes 2 bytes, so this block is 12 bytes for version
                // 5 and 2000 bytes for versions 7 and 8. Read expects the same count, so BFileVer
                // has to match the file on both sides.
                bw.Write(IPAddress.HostToNetworkOrder(Pitch[i]));
            }

            // 印字長調整 2
            bw.Write(IPAddress.HostToNetworkOrder(InjiCho));

            // 連番設定 8 * RENMAX
            for (var i = 0; i < Renban.Count; i++)
            {
                // Each Seq writes an 8-byte record: 16 records or 128 bytes for version 5, and 46
                // records or 368 bytes for versions 7 and 8.
                Renban[i].Write(bw);
            }

            // 連続印字 2
            bw.Write(IPAddress.HostToNetworkOrder(Renzoku));

            // 自動文字ピッチ設定フラグ 2
            bw.Write(IPAddress.HostToNetworkOrder(_autoPitch));

            // ラベルオプション 68
            this.Label.Write(bw);

            // A version 5 record ends right after the label options; the fields below exist only
            // from version 7 on.
            if (BFileVer < 7)
            {
                return;
            }

            // 文字フォント 2
            bw.Write(IPAddress.HostToNetworkOrder(_printFont));

            // 自動文字サイズの基準文字サイズ 1
            bw.Write(_wAutoCharSize);

            // 余白 1
            bw.Seek(1, SeekOrigin.Current);

            // The version 7 and 8 tails are both 6 bytes long: the font, the base-size byte and a
            // padding byte, then two bytes that version 7 skips and version 8 fills with the zero
            // style. Seek only moves the position and writes nothing.
            if (BFileVer == 7)
            {
                // 余白 2
                bw.Seek(2, SeekOrigin.Current);
            }
            else
            {
                // ゼロの打ち方 2
                bw.Write(IPAddress.HostToNetworkOrder(_zeroSlash));
            }
        }

        /// <summary>
        /// ファイルから読み出す。
        /// </summary>
        /// <param name="br">バイナリリーダ</param>
        internal void Read(BinaryReader br)
        {
            // 選択媒体 2
            _setObj = (LmfMediaType)IPAddress.NetworkToHostOrder(br.ReadInt16());

            // オブジェクトサイズ 2
            ObjSize = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // 文字自動設定 2
            _autoSize = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // 縦書き横書き 2
            _tate = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // 枠囲み 2
            _waku = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // 文字間 2
            _mojikan = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // 行間 2
            _gyokan = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // カット位置 2
            _pCut = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // 左余白 2
            LeftMargin = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // 右余白 2
            RightMargin = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // 配置 2
            Haichi = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // 69選択 2
            _select69 = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // 印字濃度 2
            InjiNodo = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // カット位置 2
            CutPos = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // 表示濃度 2
            HyojiNodo = IPAddress.HostToNetworkOrder(br.ReadInt16());

            // パワーオフ 2
            PowerOff = IPAddress.HostToNetworkOrder(br.ReadInt16());

            // 印字スピード 2
            _printSpeed = IPAddress.HostToNetworkOrder(br.ReadInt16());

            // キー音 2
            KeyBuzzer = IPAddress.HostToNetworkOrder(br.ReadInt16());

            // 印字位置 2 * PMAX
            for (var i = 0; i < Pitch.Count; i++)
            {
                // Read mirrors Write field for field. The stream stays aligned only if BFileVer
                // was set to the file's version beforehand, because that version fixes this loop's
                // count and whether the tail is read.
                Pitch[i] = IPAddress.NetworkToHostOrder(br.ReadInt16());
            }

            // 印字長調整 2
            InjiCho = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // 連番設定 8 * RENMAX
            foreach (var seq in Renban)
            {
                // The Renban elements are existing objects, so foreach can fill each one in place.
                seq.Read(br);
            }

            // 連続印字 2
            Renzoku = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // 自動文字ピッチ設定フラグ 2
            _autoPitch = IPAddress.NetworkToHostOrder(br.ReadInt16());

            // ラベルオプション 68
            Label.Read(br);

            // Version 5 files have no tail, so font, base size and zero style keep their current
            // values.
            if (BFileVer >= 7)
            {
                // 印刷フォント 2
                _printFont = IPAddress.NetworkToHostOrder(br.ReadInt16());

                // 文字の基準文字サイズ 1
                _wAutoCharSize = br.ReadSByte();

                // 余白 1
                br.BaseStream.Seek(1, SeekOrigin.Current);

                // Version 7 has two padding bytes where version 8 stores the zero style, so both
                // tails consume the same 6 bytes.
                if (BFileVer == 7)
                {
                    // 余白 2
                    br.BaseStream.Seek(2, SeekOrigin.Current);
                }
                else
                {
                    // ゼロの打ち方 2
                    _zeroSlash = IPAddress.NetworkToHostOrder(br.ReadInt16());
                }
            }

            // 自動文字ピッチ設定On時は自動文字サイズをOffにする。
            if (AutoPitch == AutoPitch.On)
            {
                // When automatic pitch is on, automatic character size is forced off, overriding
                // the value just read.
                AutoSize = AutoCharSize.Off;
            }
        }

        /// <summary>
        /// パラメータ情報オブジェクトサイズから、媒体寸法規格を取得する。
        /// </summary>
        /// <param name="printer">プリンター</param>
        /// <returns>媒体寸法規格</returns>
        internal MediaSize GetMediaSize(PrinterModel printer)
        {
            MediaSize paraMediaSize;

            // A device label's size comes only from the stored code: 617, 620 or 623 map to their
            // sizes, and any other ObjSize yields Undef.
            if (SetObj == MediaType.DeviceLabel)
            {
                // ﾊﾟﾗﾒｰﾀﾌｧｲﾙのｵﾌﾞｼﾞｪｸﾄｻｲｽﾞから装置ﾗﾍﾞﾙ専用幅の媒体寸法規格を得る。
                switch (ObjSize)
                {
                    case 617:
                        paraMediaSize = MediaSize.DeviceLabel617;
                        break;
                    case 620:
                        paraMediaSize = MediaSize.DeviceLabel620;
                        break;
                    case 623:
                        paraMediaSize = MediaSize.DeviceLabel623;
                        break;
                    default:
                        paraMediaSize = MediaSize.Undef;
                        break;
                }
            }
            else if (SetObj == MediaType.GenericLabel) // 汎用ﾗﾍﾞﾙ(汎用ﾗﾍﾞﾙのｵﾌﾞｼﾞｪｸﾄｻｲｽﾞは 0 でありえる)
            {
                // 汎用ﾗﾍﾞﾙは任意寸法の媒体寸法規格を返す。
                paraMediaSize = MediaSize.GenericLabelAny;
            }
            else
            {
                // ﾊﾟﾗﾒｰﾀ情報のｵﾌﾞｼﾞｪｸﾄｻｲｽﾞからﾒﾃﾞｨｱｵﾌﾟｼｮﾝを作り、その幅で供給品目から媒体寸法規格を得る。
                var lmfSize = SetObj.IsTape() ? ObjSize : LengthConverter.LmfToLocal(ObjSize);
                // Tape keeps its stored millimetre value as is, while other media convert the LMF
                // value back to local units before the supply items for this media type are
                // searched.
                var mediaTable = AppModel.GetMediaTable(printer);
                // The first supported item whose media option has exactly that physical width
                // wins; with no match, the result below is Undef.
                var supplyItme = AppModel.GetSupplyTable(printer).ExtractItems(SetObj).Items.FirstOrDefault(i =>
                {
                    var mediaOption = new MediaOption(mediaTable, i);
                    return (i.IsSupported) && (mediaOption.PhysicalWidth == lmfSize);
                });
                paraMediaSize = (supplyItme == null) ? MediaSize.Undef : supplyItme.MediaSize;
            }

            return paraMediaSize;
        }

        /// <summary>
        /// 書式情報を取得する。
        /// </summary>
        /// <param name="printFormat">書式情報</param>
        /// <param name="icsi">設定項目</param>
        internal void ToPrintFormat(PrintFormat printFormat, IConfigSubItems icsi)
        {
            // レイアウトモードは正規配置モードで固定
            printFormat.LayoutMode = LayoutMode.Normal;

            // 自動文字ピッチ設定
            printFormat.AutoPitch = icsi.AutoPitchItems.Contains(this.AutoPitch)
                ? this.AutoPitch
                : icsi.AutoPitchItems.Default;

            // 文字自動設定
            printFormat.AutoCharSize = icsi.AutoCharSizeItems.Contains(this.AutoSize)
                ? this.AutoSize
                : icsi.AutoCharSizeItems.Default;

            // 自動文字サイズ判定時のサイズ判定基準幅
            printFormat.AutoCharWidthBaseSize = icsi.CharSizeItems.Contains(this.WAutoCharSize)
                ? this.WAutoCharSize
                : icsi.CharSizeItems.Default;

            // カット方式
            printFormat.PitchCut = icsi.PitchCutItems.Contains(this.Pcut)
                ? this.Pcut
                : icsi.PitchCutItems.Default;

            // 縦書き横書き
            printFormat.TextDirection = icsi.TextDirectionItems.Contains(this.Tate)
                ? this.Tate
                : icsi.TextDirectionItems.Default;

            // 文字間
            printFormat.CharSpan = icsi.CharSpanItems.Contains(this.Mojikan)
                ? this.Mojikan
                : icsi.CharSpanItems.Default;

            // 行間
            printFormat.LineSpan = icsi.LineSpanItems.Contains(this.Gyokan)
                ? this.Gyokan
                : icsi.LineSpanItems.Default;

            // 文字フォント
            printFormat.PrintFont = icsi.PrintFontItems.Contains(this.PrintFont)
                ? this.PrintFont
                : icsi.PrintFontItems.Default;

            // 69選択
            printFormat.Select69 = icsi.Select69Items.Contains(this.Select69)
                ? this.Select69
                : icsi.Select69Items.Default;

            // ゼロの打ち方
            printFormat.ZeroSlash = icsi.ZeroSlashItems.Contains(this.ZeroSlash)
                ? this.ZeroSlash
                : icsi.ZeroSlashItems.Default;

            // 枠囲み
            printFormat.BlockFrame = (this.Waku == BlockFrame.None) ? this.Waku :
                                      icsi.BlockFrameItems.Contains(this.Waku)
                                      ? this.Waku
                                      : icsi.BlockFrameItems.Default;
        }

        /// <summary>
        /// 印字オプションを取得する。
        /// </summary>
        /// <param name="printOption">印字オプション</param>
        /// <param name="icsi">設定項目</param>
        internal void ToPrintOption(PrintOption printOption, IConfigSubItems icsi)
        {
            // カット位置
            printOption.CutPosition = icsi.CutPositionRange.Contains((decimal)this.CutPos)
                                       ? (decimal)this.CutPos
                                       : icsi.CutPositionRange.Default;
            // 印字濃度
            printOption.Density = icsi.DensityRange.Contains((uint)this.InjiNodo)
                                       ? (uint)this.InjiNodo
                                       : icsi.DensityRange.Default;

            // 印字スピード
            printOption.PrintSpeed = icsi.PrintSpeedItems.Contains(this.PrintSpeed)
                                       ? this.PrintSpeed
                                       : icsi.PrintSpeedItems.Default;
        }

        #endregion
    }
}
