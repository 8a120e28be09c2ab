/*
 * Converts print blocks and label media settings to and from the fixed-length binary records of
 * the .lmf and .lml files. Blk holds one block record: four per-line character sizes and widths,
 * each kept as a one-byte table position by LmfCharSizeCollection and LmfCharWidthCollection, plus
 * the repeat count, line count, inversion and underline. InitForWrite and FromBlock fill Blk from
 * a template or a Block, with FromBlock also returning the line text, and Write emits the record.
 * For loading, BFileVer must be set before Read because it picks the layout; ToBlock then applies
 * the values, each checked against device limits. Label does the same for three media lengths, and
 * every multi-byte field is written big-endian.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Files
{
    # region Block ##########################################################

    /// <summary>
    /// ラベ研シリーズ形式のブロックデータを定義するクラス
    /// </summary>
    /// <remarks>
    /// 注意：
    /// ・(バイト単位の)サイズが固定長であること
    /// ・ファイル出力の際には、ネットワークバイトオーダー
    ///   (ビッグエンディアン)に変換すること
    /// </remarks>
    internal class Blk
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal Blk()
        {
            // Both collections start as four zero bytes, so until they are set every line reads as
            // the first table entry, Tiny size and Normal width.
            this.Size = new LmfCharSizeCollection();
            this.Haba = new LmfCharWidthCollection();
            // Holds Renzoku's two bytes in host order, as BitConverter produces them; Write and
            // Read reorder them for the file.
            _renzoku = new byte[2];
        }

        /// <summary>
        /// Versions below 7 use the 12-byte record with no underline, and 7 or above use the
        /// 16-byte record. The default of 0 therefore makes Read use the old layout unless this is
        /// set first.
        /// </summary>
        internal int BFileVer { get; set; }

        /// <summary>
        /// 各行の文字サイズの組み合わせ
        /// </summary>
        internal LmfCharSizeCollection Size { get; set; }

        /// <summary>
        /// 各行の文字幅の組み合わせ
        /// </summary>
        internal LmfCharWidthCollection Haba { get; set; }

        private byte[] _renzoku;

        /// <summary>
        /// 繰り返し印刷回数
        /// </summary>
        internal short Renzoku
        {
            // Decodes in the same host order that GetBytes used, so a set followed by a get
            // round-trips any short.
            get { return BitConverter.ToInt16(_renzoku, 0); }
            set { _renzoku = BitConverter.GetBytes(value); }
        }

        /// <summary>
        /// 行数 - 1
        /// </summary>
        internal sbyte Gyou { get; set; }

        /// <summary>
        /// Kept as a raw sbyte because Write and Read move exactly one byte for it.
        /// </summary>
        private sbyte _hanten;
        /// <summary>
        /// 文字列反転
        /// </summary>
        /// <remarks>
        /// 0b : 反転なし
        /// 1b : 反転あり
        /// </remarks>
        internal InvertBW Hanten
        {
            get { return (InvertBW)_hanten; }
            set { _hanten = (sbyte)value; }
        }

        /// <summary>
        /// Kept as a short so that version 7 and later can write it as two big-endian bytes.
        /// </summary>
        private short _uLine;
        /// <summary>
        /// 下線
        /// </summary>
        internal Underline Uline
        {
            get { return (Underline)_uLine; }
            set { _uLine = (short)value; }
        }

        /// <summary>
        /// データを新規作成する場合に書き出すフィールドを初期化する。
        /// </summary>
        /// <param name="version">ファイルバージョン</param>
        /// <param name="template">印刷データテンプレート</param>
        internal void InitForWrite(int version, BlockTemplate template)
        {
            this.BFileVer = version;

            // All four slots are filled, not only the used lines, because the record always stores
            // four. Gyou, Hanten and Uline are left as they are.
            for (int i=0; i<4; i++)
            {
                this.Size[i] = template.CharSize;
                this.Haba[i] = template.CharWidth;
            }

            this.Renzoku = (short)template.Repeat;
        }

        /// <summary>
        /// Block イメージから割り当て対象の要素を得る。
        /// </summary>
        /// <param name="block">印刷データ</param>
        /// <returns>文字列（なければ空文字列）</returns>
        internal string FromBlock(Block block)
        {
            for (int i=0; i<4; i++)
            {
                // A null line keeps the size and width already in that slot, for example from
                // InitForWrite or the zeroed defaults.
                if (block.Lines[i] != null)
                {
                    this.Size[i] = block.Lines[i].CharSize;
                    this.Haba[i] = block.Lines[i].CharWidth;
                }
            }

            var sb = new StringBuilder();

            // At least one line is emitted, so an empty block still yields one line mark. With
            // UsedLineCount 3 the text is mark0, line0, mark1, line1, mark2, line2.
            int lineCount = Math.Max(1, block.UsedLineCount);
            for (int i = 0; i < lineCount; ++i)
            {
                sb.Append(Char.ConvertFromUtf32(DocFile.LineMarks[i]));
                if (block.Lines[i] != null)
                {
                    // Walking text elements instead of chars keeps surrogate pairs and combining
                    // sequences whole when each one is passed to HalfwidthToFullwidth.
                    var enumerator = StringInfo.GetTextElementEnumerator(block.Lines[i].RawString);
                    while (enumerator.MoveNext())
                    {
                        sb.Append(BFile.HalfwidthToFullwidth(enumerator.GetTextElement()));
                    }
                }
            }

            this.Renzoku = (short)block.Repeat;
            // Stores the count minus one, clamped at 0: UsedLineCount 4 gives 3, while 0 and 1
            // both give 0.
            this.Gyou = (sbyte)(block.UsedLineCount > 0 ? (block.UsedLineCount-1) : 0);
            this.Hanten = block.InvertBW;
            this.Uline = block.Underline;

            return sb.ToString();
        }

        /// <summary>
        /// バイナリ書き込み。
        /// </summary>
        /// <param name="bw">バイナリストリーム</param>
        internal void Write(BinaryWriter bw)
        {
            // The field order here is the file layout and must match Read exactly: 4 size bytes, 4
            // width bytes, repeat, line count, inversion, then padding or underline.
            this.Size.Write(bw);
            this.Haba.Write(bw);

            if (BFileVer < 7)
            {
                // Only _renzoku[0] is written, which is the low byte on a little-endian host, so
                // only counts from 0 to 255 round-trip; 300 would be written as 44.
                bw.Write(_renzoku[0]);
            }
            else
            {
                // Reversing the host-order bytes gives big-endian output on a little-endian host:
                // 5 is written as 00 05.
                bw.Write(_renzoku.Reverse().ToArray());
            }
            bw.Write(this.Gyou);
            bw.Write(this._hanten);

            if (BFileVer < 7)
            {
                // Skips one byte so the old record stays 12 bytes long.
                bw.Seek(1, SeekOrigin.Current);
            }
            else
            {
                bw.Write(IPAddress.HostToNetworkOrder(this._uLine));
                // Two big-endian underline bytes plus two skipped bytes complete the 16-byte
                // layout.
                bw.Seek(2, SeekOrigin.Current);
            }
        }

        /// <summary>
        /// バイナリ読み込み。
        /// </summary>
        /// <param name="br">バイナリストリーム</param>
        internal void Read(BinaryReader br)
        {
            this.Size.Read(br);
            this.Haba.Read(br);

            if (BFileVer < 7)
            {
                // The single repeat byte goes to the low position and the high byte is zeroed, so
                // old files yield 0 to 255.
                _renzoku[0] = br.ReadByte();
                _renzoku[1] = 0;
            }
            else
            {
                // The first file byte is the high byte, so it goes to index 1 to rebuild the
                // host-order array that the Renzoku getter decodes.
                _renzoku[1] = br.ReadByte();
                _renzoku[0] = br.ReadByte();
            }
            this.Gyou = br.ReadSByte();
            this._hanten = br.ReadSByte();

            if (BFileVer < 7)
            {
                // Skips the padding that Write left, so the stream ends at the start of the next
                // record.
                br.BaseStream.Seek(1, SeekOrigin.Current);
            }
            else
            {
                this._uLine = IPAddress.NetworkToHostOrder(br.ReadInt16());
                br.BaseStream.Seek(2, SeekOrigin.Current);
            }
        }

        /// <summary>
        /// Block イメージを印刷データに展開する。
        /// </summary>
        /// <param name="block">印刷データ</param>
        /// <param name="icsi">下位項目</param>
        /// <param name="repeatCountRange">繰り返し印刷回数</param>
        internal void ToBlock(Block block, IConfigSubItems icsi, ParamRange<Int32> repeatCountRange)
        {
            for (int i = 0; i < 4; i++)
            {
                // Lines[i] is used right after this call, so SetLine must leave a line object in
                // every slot. This method never sets the line text.
                block.SetLine(i, string.Empty);
                // A stored size or width that the device list does not contain is replaced by the
                // list default instead of raising an error.
                block.Lines[i].CharSize = icsi.CharSizeItems.Contains(this.Size[i]) ? this.Size[i] : icsi.CharSizeItems.Default;
                block.Lines[i].CharWidth = icsi.CharWidthItems.Contains(this.Haba[i]) ? this.Haba[i] : icsi.CharWidthItems.Default;
            }
            // Repeat, inversion and underline follow the same rule; for example, a repeat count
            // outside repeatCountRange becomes repeatCountRange.Default.
            block.Repeat = repeatCountRange.Contains(this.Renzoku) ? this.Renzoku : repeatCountRange.Default;
            block.InvertBW = icsi.InvertBWItems.Contains(this.Hanten) ? this.Hanten : icsi.InvertBWItems.Default;
            block.Underline = icsi.UnderlineItems.Contains(this.Uline) ? this.Uline : icsi.UnderlineItems.Default;
        }
    }

    #endregion

    #region LmfCharSizeCollection #########################################

    /// <summary>
    /// ラベ研シリーズ形式で、サイズの組み合わせを保存する。
    /// </summary>
    /// <remarks>
    /// .lmf 及び .lml ファイルで使用する。
    /// </remarks>
    internal class LmfCharSizeCollection
    {

        /// <summary>
        /// Each byte is a position in SizeTable, not a CharSize value, so the order of SizeTable
        /// fixes what the file codes 0 to 5 mean.
        /// </summary>
        private sbyte[] _size;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LmfCharSizeCollection()
        {
            _size = new sbyte[4];
        }

        internal CharSize this[int i]
        {
            get
            {
                return SizeTable[_size[i]];
            }
            set
            {
                // Stores the value's table position, for example Medium as 3; Array.IndexOf gives
                // -1 for a value the table lacks.
                _size[i] = (sbyte)Array.IndexOf(SizeTable, value);
            }
        }

        /// <summary>
        /// データをストリームに書き出す。
        /// </summary>
        /// <param name="bw">書き込みストリーム</param>
        internal void Write(BinaryWriter bw)
        {
            foreach (var size in _size)
            {
                bw.Write(size);
            }
        }

        /// <summary>
        /// ストリームからデータを読み込む。
        /// </summary>
        /// <param name="br">読み込みストリーム</param>
        internal void Read(BinaryReader br)
        {
            for (int i = 0; i < _size.Length; i++)
            {
                // Bytes are stored as read and are interpreted only when the indexer looks them up
                // in SizeTable.
                _size[i] = br.ReadSByte();
            }
        }

        /// <summary>
        /// 21V相当の文字サイズテーブル。
        /// </summary>
        /// <remarks>
        /// 文字サイズの値の変換に使用する
        /// </remarks>
        private static readonly CharSize[] SizeTable = new CharSize[]
        {
            CharSize.Tiny,
            CharSize.Small,
            CharSize.MediumSmall,
            CharSize.Medium,
            CharSize.Large,
            CharSize.Huge,
        };
    }

    #endregion

    #region LmfCharWidthCollection ########################################

    /// <summary>
    /// ラベ研シリーズ形式で、文字幅の組み合わせを保存する。
    /// </summary>
    /// <remarks>
    /// .lmf 及び .lml ファイルで使用する。
    /// </remarks>
    internal class LmfCharWidthCollection
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LmfCharWidthCollection()
        {
            _haba = new sbyte[4];
        }

        /// <summary>
        /// The table order defines the file codes: Normal is 0, Half is 1 and Double is 2.
        /// </summary>
        private readonly CharWidth[] WidthTable = new CharWidth[]
        {
            CharWidth.Normal,
            CharWidth.Half,
            CharWidth.Double,
        };

        private sbyte[] _haba;

        internal CharWidth this[int i]
        {
            get
            {
                return WidthTable[_haba[i]];
            }
            set
            {
                // An unknown width is rejected here, before anything is stored, so the slot keeps
                // its previous code.
                int j = Array.IndexOf(WidthTable, value);
                if (j == -1)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _haba[i] = (sbyte)j;
            }
        }

        /// <summary>
        /// データをストリームに書き出す。
        /// </summary>
        /// <param name="bw">書き込みストリーム</param>
        internal void Write(BinaryWriter bw)
        {
            foreach (var haba in _haba)
            {
                bw.Write(haba);
            }
        }

        /// <summary>
        /// ストリームからデータを読み込む。
        /// </summary>
        /// <param name="br">読み込みストリーム</param>
        internal void Read(BinaryReader br)
        {
            for (int i = 0; i < _haba.Length; i++)
            {
                _haba[i] = br.ReadSByte();
            }
        }
    }

    #endregion

    #region Label #########################################################

    /// <summary>
    /// ラベ研シリーズ形式で、メディア単位を計測するために用いられる情報を保存する。
    /// </summary>
    /// <remarks>
    /// .lml ファイルでのみ使用する。
    /// </remarks>
    internal class Label
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal Label()
        {
            // These defaults equal what FromMediaOption sets for DeviceLabel620.
            this.LabelWidth = 60;
            this.LabelLength = 200;
            this.LabelPitch = 20;
        }

        /// <summary>
        /// ラベル紙幅（単位は1/10mm）
        /// </summary>
        /// <remarks>
        /// 1～140
        /// </remarks>
        internal Int16 LabelWidth { get; set; }

        /// <summary>
        /// ラベル紙送りピッチ（送り単位は1/10mm）
        /// </summary>
        /// <remarks>
        /// 1～440
        /// </remarks>
        internal Int16 LabelLength { get; set; }

        /// <summary>
        /// ラベル剥離ピッチ（剥離ラベル単位は1/10mm）
        /// </summary>
        /// <remarks>
        /// 1～200
        /// </remarks>
        internal Int16 LabelPitch { get; set; }

        /// <summary>
        /// メディア情報からラベ研シリーズ独自の情報を取得する。
        /// </summary>
        /// <param name="mediaOption">メディア情報</param>
        internal void FromMediaOption(MediaOption mediaOption)
        {
            // Only DeviceLabel and GenericLabel change the fields; any other media type leaves the
            // current values.
            switch (mediaOption.MediaType)
            {
            case MediaType.DeviceLabel:
                this.LabelWidth = 60;
                this.LabelPitch = 20;
                switch (mediaOption.MediaSize)
                {
                // The media size picks only the length; an unlisted DeviceLabel size keeps the
                // previous LabelLength.
                case MediaSize.DeviceLabel617:
                    this.LabelLength = 170;
                    break;
                case MediaSize.DeviceLabel620:
                    this.LabelLength = 200;
                    break;
                case MediaSize.DeviceLabel623:
                    this.LabelLength = 230;
                    break;
                default:
                    break;
                }
                break;
            case MediaType.GenericLabel:
                // Generic dimensions are converted by LengthConverter.LocalToLmf and narrowed to
                // Int16 to fit the two-byte fields.
                this.LabelWidth = (Int16)LengthConverter.LocalToLmf(mediaOption.GenericLabelWidth);
                this.LabelLength = (Int16)LengthConverter.LocalToLmf(mediaOption.GenericLabelLength);
                this.LabelPitch = (Int16)LengthConverter.LocalToLmf(mediaOption.GenericLabelMargin);
                break;
            default:
                break;
            }
        }

        /// <summary>
        /// バイナリ書き込み。
        /// </summary>
        /// <param name="bw">バイナリストリーム</param>
        internal void Write(BinaryWriter bw)
        {
            // Three big-endian shorts and two skipped bytes make an 8-byte record, and Read must
            // consume them in the same order.
            bw.Write(IPAddress.HostToNetworkOrder(this.LabelWidth));
            bw.Write(IPAddress.HostToNetworkOrder(this.LabelLength));
            bw.Write(IPAddress.HostToNetworkOrder(this.LabelPitch));
            bw.Seek(2, SeekOrigin.Current);
        }

        /// <summary>
        /// バイナリ読み込み。
        /// </summary>
        /// <param name="br">バイナリストリーム</param>
        internal void Read(BinaryReader br)
        {
            this.LabelWidth  = IPAddress.NetworkToHostOrder(br.ReadInt16());
            this.LabelLength = IPAddress.NetworkToHostOrder(br.ReadInt16());
            this.LabelPitch  = IPAddress.NetworkToHostOrder(br.ReadInt16());
            br.BaseStream.Seek(2, SeekOrigin.Current);
        }

        /// <summary>
        /// ラベ研シリーズで保存しているラベル情報をメディア情報に割り当てる。
        /// </summary>
        /// <param name="mediaOption">メディア情報の代入先</param>
        internal void ToMediaOption(MediaOption mediaOption)
        {
            // All three values go to the generic label fields, whatever mediaOption.MediaType is.
            mediaOption.GenericLabelWidth  = LengthConverter.LmfToLocal(this.LabelWidth);
            mediaOption.GenericLabelLength = LengthConverter.LmfToLocal(this.LabelLength);
            mediaOption.GenericLabelMargin = LengthConverter.LmfToLocal(this.LabelPitch);
        }
    }

    #endregion
}
