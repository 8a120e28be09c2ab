/*
 * Holds one parameter record in a fixed binary layout: media kind and size codes, print-format
 * option bytes, per-block pitch lengths, numbering sequences and two merge tables. For saving,
 * InitForWrite fills every pitch slot, FromDocument then copies the document's values over it, and
 * Write serializes the fields. For loading, Read fills the same fields from a stream, and
 * ToMediaOption and ToPrintFormat turn them back into application objects. Each enum property
 * keeps its value in a single byte field, and Write and Read copy those bytes directly, so the two
 * methods must keep the same field order and padding. Two lookup tables translate media type,
 * color and size in both directions.
 */
namespace Max.LetatwinPro.Files {
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Linq;
    using Max.LetatwinPro.Data;
    using Max.LetatwinPro.Common;

    /// <summary>パラメータ・ファイルの処理クラス</summary>
    internal class ParaFile {
        /// <summary>
        /// Sizes PitchLen, MrgBlkBaseRowNo and MrgBlkRowNum. Write and Read always transfer every
        /// entry regardless of BlockNum, so changing this value changes the record's byte layout.
        /// </summary>
        private const int BlockTableSize = 2001;
        /// <summary>
        /// Number of ParaSeq records always written and read. It is also the upper limit on
        /// numberings that FromDocument can store.
        /// </summary>
        private const int SeqTableSize = 46;

        /// <summary>
        /// Backing bytes for the enum properties below. Each setter casts to byte, so an enum value
        /// above 255 would keep only its low 8 bits in the record.
        /// </summary>
        private byte _setObj;
        private byte _objSize;
        private byte _autoSize;
        private byte _fileMode;
        private byte _autoPitch;
        /// <summary>
        /// Stores an index into CharSizeTable, not the CharSize value itself.
        /// </summary>
        private byte _wAutoCharSize;
        private byte _pCut;
        private byte _tate;
        private byte _mojikan;
        private byte _gyokan;
        private byte _printFont;
        private byte _select69;
        private byte _zeroSlash;
        private byte _waku;
        private byte _printOrder;

        /// <summary>
        /// The position in this array is the code stored in the record, for example CharSize.Medium
        /// is stored as 3. Reordering the entries changes how existing records are read.
        /// </summary>
        private static readonly CharSize[] CharSizeTable = new CharSize[] {
            CharSize.Tiny, CharSize.Small, CharSize.MediumSmall, CharSize.Medium, CharSize.Large, CharSize.Huge
        };

        /// <summary>
        /// Maps the record's media-type code to the application's media type and color. Types that
        /// come in one color use Undef, which FromMediaOption treats as matching any color;
        /// MaxSleeve, HeatShrinkTube and MaxTape each appear twice, so for those the color picks
        /// the row.
        /// </summary>
        private static readonly (LmpMediaType type, MediaType id, MediaColor color)[] LmpMediaTypeTable = new[] {
            (LmpMediaType.SleeveW, MediaType.MaxSleeve, MediaColor.White),
            (LmpMediaType.SleeveY, MediaType.MaxSleeve, MediaColor.Yellow),
            (LmpMediaType.MaxGripTube, MediaType.MaxGripTube, MediaColor.Undef),
            (LmpMediaType.MaxTube, MediaType.MaxTube, MediaColor.Undef),
            (LmpMediaType.HeatShrinkTubeW, MediaType.HeatShrinkTube, MediaColor.White),
            (LmpMediaType.HeatShrinkTubeB, MediaType.HeatShrinkTube, MediaColor.Black),
            (LmpMediaType.GenericTube, MediaType.GenericTube, MediaColor.Undef),
            (LmpMediaType.MarkerPlate, MediaType.MarkerPlate, MediaColor.Undef),
            (LmpMediaType.IdPlate, MediaType.IdPlate, MediaColor.Undef),
            (LmpMediaType.MaxTapeW, MediaType.MaxTape, MediaColor.White),
            (LmpMediaType.MaxTapeY, MediaType.MaxTape, MediaColor.Yellow),
            (LmpMediaType.MaxNamePlate, MediaType.MaxNamePlate, MediaColor.Undef),
            (LmpMediaType.GenericNamePlate, MediaType.GenericNamePlate, MediaColor.Undef),
            (LmpMediaType.BlockMarker, MediaType.BlockMarker, MediaColor.Undef),
        };

        /// <summary>
        /// Size codes are not unique on their own: Tube25 appears under MaxTube, HeatShrinkTube and
        /// GenericTube, and Kimei85 appears under both name-plate types. For that reason every
        /// lookup matches the size together with the media type.
        /// </summary>
        private static readonly (LmpMediaSize size, MediaType type, MediaSize id)[] LmpMediaSizeTable = new[] {
            (LmpMediaSize.Sleeve49, MediaType.MaxSleeve, MediaSize.MaxSleeve049),
            (LmpMediaSize.Sleeve54, MediaType.MaxSleeve, MediaSize.MaxSleeve054),
            (LmpMediaSize.GripTube29, MediaType.MaxGripTube, MediaSize.MaxGripTube029),
            (LmpMediaSize.GripTube37, MediaType.MaxGripTube, MediaSize.MaxGripTube037),
            (LmpMediaSize.GripTube46, MediaType.MaxGripTube, MediaSize.MaxGripTube046),
            (LmpMediaSize.Tube25, MediaType.MaxTube, MediaSize.MaxTube025),
            (LmpMediaSize.Tube27, MediaType.MaxTube, MediaSize.MaxTube027),
            (LmpMediaSize.Tube32, MediaType.MaxTube, MediaSize.MaxTube032),
            (LmpMediaSize.Tube34, MediaType.MaxTube, MediaSize.MaxTube034),
            (LmpMediaSize.Tube36, MediaType.MaxTube, MediaSize.MaxTube036),
            (LmpMediaSize.Tube42, MediaType.MaxTube, MediaSize.MaxTube042),
            (LmpMediaSize.Tube52, MediaType.MaxTube, MediaSize.MaxTube052),
            (LmpMediaSize.Tube64, MediaType.MaxTube, MediaSize.MaxTube064),
            (LmpMediaSize.Tube80, MediaType.MaxTube, MediaSize.MaxTube080),
            (LmpMediaSize.Tube20, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube020),
            (LmpMediaSize.Tube25, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube025),
            (LmpMediaSize.Tube30, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube030),
            (LmpMediaSize.Tube35, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube035),
            (LmpMediaSize.Tube40, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube040),
            (LmpMediaSize.Tube45, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube045),
            (LmpMediaSize.Tube50, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube050),
            (LmpMediaSize.Tube55, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube055),
            (LmpMediaSize.Tube60, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube060),
            (LmpMediaSize.Tube65, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube065),
            (LmpMediaSize.Tube70, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube070),
            (LmpMediaSize.Tube75, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube075),
            (LmpMediaSize.Tube85, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube085),
            (LmpMediaSize.Tube95, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube095),
            (LmpMediaSize.Tube105, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube105),
            (LmpMediaSize.Tube115, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube115),
            (LmpMediaSize.Tube125, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube125),
            (LmpMediaSize.Tube135, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube135),
            (LmpMediaSize.Tube145, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube145),
            (LmpMediaSize.Tube155, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube155),
            (LmpMediaSize.Tube165, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube165),
            (LmpMediaSize.Tube175, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube175),
            (LmpMediaSize.Tube190, MediaType.HeatShrinkTube, MediaSize.HeatShrinkTube190),
            (LmpMediaSize.Tube15, MediaType.GenericTube, MediaSize.GenericTube015),
            (LmpMediaSize.Tube20, MediaType.GenericTube, MediaSize.GenericTube020),
            (LmpMediaSize.Tube25, MediaType.GenericTube, MediaSize.GenericTube025),
            (LmpMediaSize.Tube32, MediaType.GenericTube, MediaSize.GenericTube032),
            (LmpMediaSize.Tube36, MediaType.GenericTube, MediaSize.GenericTube036),
            (LmpMediaSize.Tube42, MediaType.GenericTube, MediaSize.GenericTube042),
            (LmpMediaSize.Tube52, MediaType.GenericTube, MediaSize.GenericTube052),
            (LmpMediaSize.Tube55, MediaType.GenericTube, MediaSize.GenericTube055),
            (LmpMediaSize.Tube60, MediaType.GenericTube, MediaSize.GenericTube060),
            (LmpMediaSize.Tube65, MediaType.GenericTube, MediaSize.GenericTube065),
            (LmpMediaSize.Tube80, MediaType.GenericTube, MediaSize.GenericTube080),
            (LmpMediaSize.Tube100, MediaType.GenericTube, MediaSize.GenericTube100),
            (LmpMediaSize.MkPlate115, MediaType.MarkerPlate, MediaSize.MarkerPlate115),
            (LmpMediaSize.IdPlate41, MediaType.IdPlate, MediaSize.IdPlate041),
            (LmpMediaSize.Tape5, MediaType.MaxTape, MediaSize.MaxTape050),
            (LmpMediaSize.Tape9, MediaType.MaxTape, MediaSize.MaxTape090),
            (LmpMediaSize.Tape12, MediaType.MaxTape, MediaSize.MaxTape120),
            (LmpMediaSize.Kimei85, MediaType.MaxNamePlate, MediaSize.MaxNamePlate085),
            (LmpMediaSize.Kimei95, MediaType.MaxNamePlate, MediaSize.MaxNamePlate095),
            (LmpMediaSize.Kimei100, MediaType.MaxNamePlate, MediaSize.MaxNamePlate100),
            (LmpMediaSize.Kimei107, MediaType.MaxNamePlate, MediaSize.MaxNamePlate107),
            (LmpMediaSize.Kimei55, MediaType.GenericNamePlate, MediaSize.GenericNamePlate055),
            (LmpMediaSize.Kimei62, MediaType.GenericNamePlate, MediaSize.GenericNamePlate062),
            (LmpMediaSize.Kimei65, MediaType.GenericNamePlate, MediaSize.GenericNamePlate065),
            (LmpMediaSize.Kimei75, MediaType.GenericNamePlate, MediaSize.GenericNamePlate075),
            (LmpMediaSize.Kimei80, MediaType.GenericNamePlate, MediaSize.GenericNamePlate080),
            (LmpMediaSize.Kimei85, MediaType.GenericNamePlate, MediaSize.GenericNamePlate085),
            (LmpMediaSize.Kimei95, MediaType.GenericNamePlate, MediaSize.GenericNamePlate095),
            (LmpMediaSize.Kimei100, MediaType.GenericNamePlate, MediaSize.GenericNamePlate100),
            (LmpMediaSize.Kimei107, MediaType.GenericNamePlate, MediaSize.GenericNamePlate107),
            (LmpMediaSize.Kimei110, MediaType.GenericNamePlate, MediaSize.GenericNamePlate110),
            (LmpMediaSize.Kimei120, MediaType.GenericNamePlate, MediaSize.GenericNamePlate120),
            (LmpMediaSize.BlkM113, MediaType.BlockMarker, MediaSize.BlockMarker113),
            (LmpMediaSize.BlkM114, MediaType.BlockMarker, MediaSize.BlockMarker114),
            (LmpMediaSize.BlkM115, MediaType.BlockMarker, MediaSize.BlockMarker115),
            (LmpMediaSize.BlkM145, MediaType.BlockMarker, MediaSize.BlockMarker145),
            (LmpMediaSize.BlkM515, MediaType.BlockMarker, MediaSize.BlockMarker515),
            (LmpMediaSize.BlkM615, MediaType.BlockMarker, MediaSize.BlockMarker615),
        };

        /// <summary>コンストラクター</summary>
        internal ParaFile() {
            // All arrays are allocated at their fixed lengths so that Read and Write can run on a
            // fresh instance.
            this.PitchLen = new ushort[BlockTableSize];
            // Each slot is filled with a ParaSeq because Read and Write call a method on every
            // element.
            this.Seq = new ParaSeq[SeqTableSize];
            for (int i = 0; i < this.Seq.Length; i++) {
                this.Seq[i] = new ParaSeq();
            }
            this.MrgBlkBaseRowNo = new byte[BlockTableSize];
            this.MrgBlkRowNum = new byte[BlockTableSize];
        }

        /// <summary>
        /// Set by FromDocument to the number of true selections; it is the first two bytes of the
        /// record.
        /// </summary>
        internal ushort BlockNum { get; set; }

        /// <summary>
        /// Number of leading PitchLen entries that carry meaning; the remaining entries are still
        /// written.
        /// </summary>
        internal ushort PitchNum { get; set; }

        internal LmpMediaType SetObj {
            get => (LmpMediaType)this._setObj;
            set => this._setObj = (byte)value;
        }

        internal LmpMediaSize ObjSize {
            get => (LmpMediaSize)this._objSize;
            set => this._objSize = (byte)value;
        }

        internal Max.LetatwinPro.Data.LayoutMode FileMode {
            get => (Max.LetatwinPro.Data.LayoutMode)this._fileMode;
            set => this._fileMode = (byte)value;
        }

        internal Max.LetatwinPro.Data.AutoPitch AutoPitch {
            get => (Max.LetatwinPro.Data.AutoPitch)this._autoPitch;
            set => this._autoPitch = (byte)value;
        }

        /// <summary>
        /// Lengths in the unit produced by LengthConverter.LocalToLmp.
        /// </summary>
        internal ushort[] PitchLen { get; set; }

        internal Max.LetatwinPro.Data.AutoCharSize AutoSize {
            get => (Max.LetatwinPro.Data.AutoCharSize)this._autoSize;
            set => this._autoSize = (byte)value;
        }

        internal Max.LetatwinPro.Data.CharSize WAutoCharSize {
            // Bytes loaded by Read are not checked, so a stored index of 6 or more throws
            // IndexOutOfRangeException here.
            get => CharSizeTable[this._wAutoCharSize];
            set {
                // Only values present in the table are accepted, for example CharSize.Large is
                // stored as 4. Any other value throws, so no unmapped size can reach the record.
                var index = Array.IndexOf(CharSizeTable, value);
                if (-1 == index) {
                    throw new ArgumentOutOfRangeException(nameof(value));
                }
                this._wAutoCharSize = (byte)index;
            }
        }

        internal Max.LetatwinPro.Data.PitchCut PCut {
            get => (Max.LetatwinPro.Data.PitchCut)this._pCut;
            set => this._pCut = (byte)value;
        }

        internal Max.LetatwinPro.Data.TextDirection Tate {
            get => (Max.LetatwinPro.Data.TextDirection)this._tate;
            set => this._tate = (byte)value;
        }

        internal Max.LetatwinPro.Data.CharSpan Mojikan {
            get => (Max.LetatwinPro.Data.CharSpan)this._mojikan;
            set => this._mojikan = (byte)value;
        }

        internal Max.LetatwinPro.Data.LineSpan Gyokan {
            get => (Max.LetatwinPro.Data.LineSpan)this._gyokan;
            set => this._gyokan = (byte)value;
        }

        internal Max.LetatwinPro.Data.PrintFont PrintFont {
            get => (Max.LetatwinPro.Data.PrintFont)this._printFont;
            set => this._printFont = (byte)value;
        }

        internal Max.LetatwinPro.Data.Select69 Select69 {
            get => (Max.LetatwinPro.Data.Select69)this._select69;
            set => this._select69 = (byte)value;
        }

        internal Max.LetatwinPro.Data.ZeroSlash ZeroSlash {
            get => (Max.LetatwinPro.Data.ZeroSlash)this._zeroSlash;
            set => this._zeroSlash = (byte)value;
        }

        internal Max.LetatwinPro.Data.BlockFrame Waku {
            get => (Max.LetatwinPro.Data.BlockFrame)this._waku;
            set => this._waku = (byte)value;
        }

        internal Max.LetatwinPro.Data.NumberingOrder PrintOrder {
            get => (Max.LetatwinPro.Data.NumberingOrder)this._printOrder;
            set => this._printOrder = (byte)value;
        }

        internal ParaSeq[] Seq { get; set; }

        internal byte[] MrgBlkBaseRowNo { get; set; }

        internal byte[] MrgBlkRowNum { get; set; }

        /// <summary>書き込みの前処理</summary>
        /// <param name="blockTemplate">ブロック・テンプレート</param>
        internal void InitForWrite(BlockTemplate blockTemplate) {
            for (int i = 0; i < this.PitchLen.Length; ++i) {
                // Every slot gets the template length, not only the used ones, so slots beyond
                // PitchNum carry it into the written record. Calling this after FromDocument would
                // overwrite the pitches that FromDocument set.
                this.PitchLen[i] = (ushort)LengthConverter.LocalToLmp(blockTemplate.Length);
            }
        }

        /// <summary>様式情報から</summary>
        /// <param name="document">様式情報</param>
        /// <param name="selections">できあがりデータの全ブロック選択状況</param>
        internal void FromDocument(Document document, IEnumerable<Boolean> selections) {
            // Only true selections are counted. In the tabulation branch this count also becomes
            // PitchNum.
            BlockNum = (ushort)selections.Count(s => s);
            // Media mapping runs first; Single throws InvalidOperationException if no table row
            // matches or more than one does.
            FromMediaOption(document.MediaOption);
            FromPrintFormat(document.PrintFormat);
            int seqNo = 0;
            // In tabulation mode there is one pitch per used block, and numberings are taken from
            // every used block whatever the selection.
            if (LayoutMode.Tabulation == document.PrintFormat.LayoutMode) {
                // 表組
                PitchNum = BlockNum;
                // CopyTo throws if there are more used blocks than BlockTableSize (2001) entries;
                // entries past the block count keep their earlier values, for example those from
                // InitForWrite.
                document.BlockList.UsedItems.Select(b => (ushort)LengthConverter.LocalToLmp(b.Length)).ToArray().CopyTo(this.PitchLen, 0);
                // Null lines are filtered out, and only lines that contain a numbering word
                // contribute their NumberingList. seqNo keeps counting across blocks, so
                // numberings are stored in block-then-line order.
                foreach (var numbering in document.BlockList.UsedItems.SelectMany(b => b.Lines.Where(l => null != l)).Where(l => l.WordList.Words.Any(w => w.IsNumbering)).SelectMany(l => l.NumberingList)) {
                    // Seq has only SeqTableSize (46) slots, so more than 46 numberings in total
                    // throw IndexOutOfRangeException.
                    this.Seq[seqNo++].FromNumbering(numbering);
                }
            } else {
                // 表組以外
                decimal currentLength = 0m;
                // In other modes a pitch entry is added only when a selected block's length
                // differs from the previous one. For example, selected lengths 30, 30, 45, 45, 30
                // give PitchLen entries for 30, 45, 30 and PitchNum 3. Because currentLength
                // starts at 0, the first block always adds an entry unless its length is 0.
                int pitchCount = 0;
                Boolean autoPitchOn = AutoPitch.On == document.PrintFormat.AutoPitch;
                // With auto pitch on, every block uses the template length, so at most one entry
                // is added.
                decimal forceLength = autoPitchOn ? document.BlockList.Template.Length : decimal.Zero;
                // Zip pairs used blocks with selections by position and stops at the shorter
                // sequence. Unselected blocks add neither a pitch nor numberings.
                foreach (var block in document.BlockList.UsedItems.Zip(selections, (b, s) => new { Block = b, Select = s }).Where(x => x.Select).Select(x => x.Block)) {
                    decimal length = autoPitchOn ? forceLength : block.Length;
                    if (currentLength != length) {
                        currentLength = length;
                        // pitchCount has no bound of its own; more than 2001 length changes throw
                        // IndexOutOfRangeException.
                        this.PitchLen[pitchCount++] = (ushort)LengthConverter.LocalToLmp(currentLength);
                    }
                    foreach (var numbering in block.Lines.Where(l => null != l && l.WordList.Words.Any(w => w.IsNumbering)).SelectMany(l => l.NumberingList)) {
                        // Shares the 46-slot limit with the tabulation branch.
                        this.Seq[seqNo++].FromNumbering(numbering);
                    }
                }
                PitchNum = (ushort)pitchCount;
            }
        }

        /// <summary>メディア・オプションを</summary>
        /// <param name="mediaOption">メディア・オプション</param>
        private void FromMediaOption(MediaOption mediaOption) {
            // The media type must match, and the color must match unless the row's color is Undef.
            // For example, HeatShrinkTube with Black gives HeatShrinkTubeB, and MaxGripTube with
            // any color gives MaxGripTube.
            var setObj = LmpMediaTypeTable.Single(x => x.id == mediaOption.MediaType && (MediaColor.Undef == x.color || x.color == mediaOption.MediaColor)).type;
            this.SetObj = setObj;
            // Matches on the type and size pair, for example GenericTube with GenericTube025 gives
            // Tube25.
            var objSize = LmpMediaSizeTable.Single(x => x.type == mediaOption.MediaType && x.id == mediaOption.MediaSize).size;
            this.ObjSize = objSize;
        }

        /// <summary>印字形式設定を</summary>
        /// <param name="printFormat">印字形式設定</param>
        private void FromPrintFormat(PrintFormat printFormat) {
            this.FileMode = printFormat.LayoutMode;
            this.AutoPitch = printFormat.AutoPitch;
            this.AutoSize = printFormat.AutoCharSize;
            // The only assignment here that validates its value: a CharSize not in CharSizeTable
            // throws ArgumentOutOfRangeException.
            this.WAutoCharSize = printFormat.AutoCharWidthBaseSize;
            this.PCut = printFormat.PitchCut;
            this.Tate = printFormat.TextDirection;
            this.Mojikan = printFormat.CharSpan;
            this.Gyokan = printFormat.LineSpan;
            this.PrintFont = printFormat.PrintFont;
            this.Select69 = printFormat.Select69;
            this.ZeroSlash = printFormat.ZeroSlash;
            this.Waku = printFormat.BlockFrame;
            this.PrintOrder = printFormat.NumberingOrder;
        }

        /// <summary>ファイルへ</summary>
        /// <param name="bw"><see cref="BinaryWriter"/></param>
        internal void Write(BinaryWriter bw) {
            // The layout starts with 8 header bytes: two ushorts and four single bytes, followed
            // by 2001 ushorts. Read must consume exactly the same sequence.
            bw.Write(BlockNum);
            bw.Write(PitchNum);
            bw.Write(this._setObj);
            bw.Write(this._objSize);
            bw.Write(this._fileMode);
            bw.Write(this._autoPitch);
            foreach (var value in PitchLen) {
                bw.Write(value);
            }
            // Skips 2 bytes without writing them, which brings the running offset to 8 + 4002 + 2
            // = 4012, a multiple of four.
            bw.BaseStream.Seek(2, SeekOrigin.Current);
            bw.Write(this._autoSize);
            bw.Write(this._wAutoCharSize);
            bw.Write(this._pCut);
            bw.Write(this._tate);
            bw.Write(this._mojikan);
            bw.Write(this._gyokan);
            bw.Write(this._printFont);
            bw.Write(this._select69);
            bw.Write(this._zeroSlash);
            bw.Write(this._waku);
            bw.Write(this._printOrder);
            // The 11 option bytes plus this 1 skipped byte make 12.
            bw.BaseStream.Seek(1, SeekOrigin.Current);
            foreach (var value in Seq) {
                value.Write(bw);
            }
            // FromDocument never fills the merge tables, so they are written as held: zeros from
            // construction, or the values from an earlier Read.
            foreach (var value in MrgBlkBaseRowNo) {
                bw.Write(value);
            }
            // 2001 bytes plus 3 skipped make 2004, a multiple of four; the same happens after
            // MrgBlkRowNum.
            bw.BaseStream.Seek(3, SeekOrigin.Current);
            foreach (var value in MrgBlkRowNum) {
                bw.Write(value);
            }
            bw.BaseStream.Seek(3, SeekOrigin.Current);
            // A further 32 bytes are skipped so that the record ends at its fixed size.
            bw.BaseStream.Seek(32, SeekOrigin.Current);
        }

        /// <summary>ファイルから</summary>
        /// <param name="br"><see cref="BinaryReader"/></param>
        internal void Read(BinaryReader br) {
            // Raw bytes are stored without validation. Out-of-range codes show up only later, in
            // ToMediaOption, ToPrintFormat or the WAutoCharSize getter.
            BlockNum = br.ReadUInt16();
            PitchNum = br.ReadUInt16();
            this._setObj = br.ReadByte();
            this._objSize = br.ReadByte();
            this._fileMode = br.ReadByte();
            this._autoPitch = br.ReadByte();
            for (int i = 0; i < this.PitchLen.Length; ++i) {
                PitchLen[i] = br.ReadUInt16();
            }
            // Skips the same padding as Write, in the same places, so every later field lines up.
            br.BaseStream.Seek(2, SeekOrigin.Current);
            this._autoSize = br.ReadByte();
            this._wAutoCharSize = br.ReadByte();
            this._pCut = br.ReadByte();
            this._tate = br.ReadByte();
            this._mojikan = br.ReadByte();
            this._gyokan = br.ReadByte();
            this._printFont = br.ReadByte();
            this._select69 = br.ReadByte();
            this._zeroSlash = br.ReadByte();
            this._waku = br.ReadByte();
            this._printOrder = br.ReadByte();
            br.BaseStream.Seek(1, SeekOrigin.Current);
            for (int i = 0; i < this.Seq.Length; i++) {
                this.Seq[i].Read(br);
            }
            for (int i = 0; i < this.MrgBlkBaseRowNo.Length; ++i) {
                this.MrgBlkBaseRowNo[i] = br.ReadByte();
            }
            br.BaseStream.Seek(3, SeekOrigin.Current);
            for (int i = 0; i < this.MrgBlkRowNum.Length; ++i) {
                this.MrgBlkRowNum[i] = br.ReadByte();
            }
            br.BaseStream.Seek(3, SeekOrigin.Current);
            // Skipping the trailing 35 bytes leaves the stream positioned just after this record.
            br.BaseStream.Seek(32, SeekOrigin.Current);
        }

        /// <summary>メディア情報へ変換</summary>
        /// <param name="printer">該当機種</param>
        /// <returns>メディア情報</returns>
        internal MediaOption ToMediaOption(PrinterModel printer) {
            // Single throws InvalidOperationException if SetObj holds a code that has no row.
            // Color comes from the row, so it is Undef for single-color types.
            var media = LmpMediaTypeTable.Single(x => x.type == this.SetObj);
            var type = media.id;
            var color = media.color;
            // The size is looked up together with the type, because size codes repeat across
            // types.
            var size = LmpMediaSizeTable.Single(x => x.size == this.ObjSize && x.type == type).id;
            // Only type, size and color come from the record. The standard is Undef, the three
            // decimals are zero and the last argument is null.
            return new MediaOption(printer, type, size, color, MediaStandard.Undef, decimal.Zero, decimal.Zero, decimal.Zero, null);
        }

        /// <summary>印字形式設定へ変換</summary>
        /// <param name="printFormat">印字形式設定</param>
        /// <param name="configSubItems">オプション情報</param>
        internal void ToPrintFormat(PrintFormat printFormat, IConfigSubItems configSubItems) {
            // Each value is kept only if the model's allowed list contains it; otherwise that
            // list's Default is used, so codes the model doesn't support fall back rather than
            // fail.
            printFormat.LayoutMode = configSubItems.LayoutModeItems.Contains(this.FileMode) ? this.FileMode : configSubItems.LayoutModeItems.Default;
            printFormat.AutoPitch = configSubItems.AutoPitchItems.Contains(this.AutoPitch) ? this.AutoPitch : configSubItems.AutoPitchItems.Default;
            printFormat.AutoCharSize = configSubItems.AutoCharSizeItems.Contains(this.AutoSize) ? this.AutoSize : configSubItems.AutoCharSizeItems.Default;
            // An invalid stored index throws in the WAutoCharSize getter before Contains is
            // reached.
            printFormat.AutoCharWidthBaseSize = configSubItems.CharSizeItems.Contains(this.WAutoCharSize) ? this.WAutoCharSize : configSubItems.CharSizeItems.Default;
            printFormat.PitchCut = configSubItems.PitchCutItems.Contains(this.PCut) ? this.PCut : configSubItems.PitchCutItems.Default;
            printFormat.TextDirection = configSubItems.TextDirectionItems.Contains(this.Tate) ? this.Tate : configSubItems.TextDirectionItems.Default;
            printFormat.CharSpan = configSubItems.CharSpanItems.Contains(this.Mojikan) ? this.Mojikan : configSubItems.CharSpanItems.Default;
            printFormat.LineSpan = configSubItems.LineSpanItems.Contains(this.Gyokan) ? this.Gyokan : configSubItems.LineSpanItems.Default;
            printFormat.PrintFont = configSubItems.PrintFontItems.Contains(this.PrintFont) ? this.PrintFont : configSubItems.PrintFontItems.Default;
            printFormat.Select69 = configSubItems.Select69Items.Contains(this.Select69) ? this.Select69 : configSubItems.Select69Items.Default;
            printFormat.ZeroSlash = configSubItems.ZeroSlashItems.Contains(this.ZeroSlash) ? this.ZeroSlash : configSubItems.ZeroSlashItems.Default;
            // BlockFrame.None is kept even when BlockFrameItems does not list it; other frames go
            // through the usual allowed-list check.
            printFormat.BlockFrame = BlockFrame.None == this.Waku ? this.Waku : (configSubItems.BlockFrameItems.Contains(this.Waku) ? this.Waku : configSubItems.BlockFrameItems.Default);
            printFormat.NumberingOrder = configSubItems.NumberingOrderItems.Contains(this.PrintOrder) ? this.PrintOrder : configSubItems.NumberingOrderItems.Default;
        }
    }
}
