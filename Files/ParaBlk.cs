/*
 * Holds one per-pitch attribute record of an .lmp file: character size and width for four lines,
 * line count, inversion, underline, partition, rotation, repeat count, and the merge and cell-span
 * numbers used in tabulation layout. On save, a record is reset with InitForWrite and then filled
 * from a Block, either FromPitchBlock for pitch layout or FromTabularBlock followed by
 * FromTabularLine for a table cell; these methods return the marked, full-width text that goes
 * into the owning stream. Write and Read move the record as a fixed sequence of fields with
 * padding, and the two methods must stay in step. On load, ToBlock applies the record to a Block,
 * replacing any value the configuration does not allow with its default.
 */
using System;
using System.IO;
using System.Globalization;
using System.Text;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Files
{
    /// <summary>
    /// 訂正コード（ピッチ部分の内容が印刷した際に見える様に支える）
    /// Correction Code
    /// </summary>
    internal class ParaBlk
    {
        // member filed
        private byte _hanten;
        /// <summary>
        /// The four attribute bytes are kept raw so Write and Read handle them as single bytes; the
        /// enum properties cast on access, so a byte read from a file may hold an undefined enum
        /// value, which ToBlock replaces with the configured default.
        /// </summary>
        private byte _uLine;
        private byte _partition;
        private byte _rotate;

        // constructor
        internal ParaBlk()
        {
            // Both collections are indexed 0 to 3 by this class, one slot per line.
            CharSize = new LmpCharSizeCollection();
            CharWidth = new LmpCharWidthCollection();
        }

        // property
        /// <summary>
        /// 文字サイズ設定
        /// Letter size
        /// </summary>
        internal LmpCharSizeCollection CharSize { get; set; }

        /// <summary>
        /// 文字幅設定
        /// Letter width
        /// </summary>
        internal LmpCharWidthCollection CharWidth { get; set; }

        /// <summary>
        /// 行数設定
        /// If line = 0 is actually line = 1
        /// </summary>
        internal byte RowNum { get; set; }

        /// <summary>
        /// 反転設定
        /// Inverted setting
        /// </summary>
        internal InvertBW Hanten
        {
            get => (InvertBW)_hanten;
            set => _hanten = (byte)value;
        }

        /// <summary>
        /// 下線指定
        /// Underline designation
        /// </summary>
        internal Underline ULine
        {
            get => (Underline)_uLine;
            set => _uLine = (byte)value;
        }

        /// <summary>
        /// 境界線設定
        /// Boundary line setting
        /// </summary>
        internal Partition Partition
        {
            get => (Partition)_partition;
            set => _partition = (byte)value;
        }

        /// <summary>
        /// １８０°回転
        /// Rotated 180 °
        /// </summary>
        internal Rotate180 Rotate
        {
            get => (Rotate180)_rotate;
            set => _rotate = (byte)value;
        }

        /// <summary>
        /// 繰り返し回数（行数）
        /// Number of iterations / Number of lines
        /// </summary>
        internal ushort RenzokuNum { get; set; }

        /// <summary>
        /// 表組データのマージ文字数
        /// Merged character count of table data
        /// </summary>
        internal ushort MrgBlkCharNum { get; set; }

        /// <summary>
        /// 表組データのマージブロック用通し番号
        /// Serial Number for Merge Block of Table Data
        /// </summary>
        internal ushort MrgBlkNo { get; set; }

        /// <summary>
        /// 縦分割単票カーソル移動単位下限値
        /// Vertical division single slip cursor movement lower limit value
        /// </summary>
        internal ushort BaseBlkStartNo { get; set; }

        /// <summary>
        /// 縦分割単票カーソル移動単位上限値
        /// Vertical division single-piece cursor movement unit maximum value
        /// </summary>
        internal ushort BaseBlkEndNo { get; set; }

        // methods
        /// <summary>
        /// 変換時の初期化処理
        /// 文字サイズ、文字スペースは通常ドキュメントから設定値を読み込み上書きする
        /// 
        /// </summary>
        internal void InitForWrite(BlockTemplate blockTemplate)
        {
            // Line毎の英数、英数字回転、行間、文字サイズ、文字スペース設定できるメモリ
            // それぞれ4行分だけ確保
            for (int i = 0; i < 4; i++)
            {
                // All four line slots take the template values, so lines a block does not use
                // still carry defined settings in the file.
                CharSize[i] = blockTemplate.CharSize;
                CharWidth[i] = blockTemplate.CharWidth;
            }
            // Repeat count is set here too, so records that no block fills still hold the template
            // value.
            RenzokuNum = (ushort)blockTemplate.Repeat;
        }

        /// <summary>
        /// 通常ドキュメントから印刷用設定値を読み込む
        /// </summary>
        internal string FromPitchBlock(Block block)
        {
            Hanten = block.InvertBW;
            ULine = block.Underline;
            Partition = block.Partition;
            Rotate = block.GetRotate180ForCommand();
            RenzokuNum = (ushort)block.Repeat;
            // Stored as used lines minus one; a block with 0 or 1 used lines both store 0.
            RowNum = (byte)(block.UsedLineCount > 0 ? block.UsedLineCount - 1 : 0);
            for (int i = 0; i < 4; i++)
            {
                // Slots whose line is null keep the values set by InitForWrite.
                if (block.Lines[i] != null)
                {
                    CharSize[i] = block.Lines[i].CharSize;
                    CharWidth[i] = block.Lines[i].CharWidth;
                }
            }

            StringBuilder stringBuilder = new StringBuilder();

            // Even an empty block emits one line mark, so the reader always finds the line that
            // opens the block.
            int num = Math.Max(1, block.UsedLineCount);
            for (int i = 0; i < num; i++)
            {
                // Each line is prefixed with its mark from DocFile.LineMarks (L1 for the first
                // line, and so on), and every text element is converted to full width before being
                // appended.
                stringBuilder.Append(char.ConvertFromUtf32(DocFile.LineMarks[i]));
                if (block.Lines[i] != null)
                {
                    TextElementEnumerator textElementEnumerator = StringInfo.GetTextElementEnumerator(block.Lines[i].RawString);
                    while (textElementEnumerator.MoveNext())
                    {
                        stringBuilder.Append(LmpFile.AsciiToFullwidth(textElementEnumerator.GetTextElement()));
                    }
                }
            }

            return stringBuilder.ToString();
        }

        internal void FromTabularBlock(Block block)
        {
                // A table cell always records RowNum 1 regardless of the block's used lines, since
                // each cell carries a single row.
                RowNum = 1;
                Hanten = block.InvertBW;
                ULine = block.Underline;
                Partition = block.Partition;
                Rotate = block.GetRotate180ForCommand();
                RenzokuNum = (ushort)block.Repeat;
        }

        internal string FromTabularLine(Line line)
        {
            // Only slot 0 holds the cell's size and width; InsertTabularBlocks reads back slot 0
            // alone.
            CharSize[0] = line.CharSize;
            CharWidth[0] = line.CharWidth;
            {
                var stringBuilder = new StringBuilder();
                // Each cell is written as a pitch mark, an L1 mark and then the full-width text;
                // InsertTabularBlocks rejects any cell that does not start this way.
                stringBuilder.Append(char.ConvertFromUtf32(TextHelper.PitchMarkCode));
                stringBuilder.Append(char.ConvertFromUtf32(TextHelper.L1MarkCode));
                var textElementEnumerator = StringInfo.GetTextElementEnumerator(line.RawString);
                    while (textElementEnumerator.MoveNext())
                    {
                        stringBuilder.Append(LmpFile.AsciiToFullwidth(textElementEnumerator.GetTextElement()));
                    }

                var stringInfo = new StringInfo(line.RawString);
                // Counted in text elements of the raw string, which is the unit
                // InsertTabularBlocks consumes when it reads the cell text back.
                MrgBlkCharNum = (ushort)stringInfo.LengthInTextElements; // 実際の包含単語数が出る
                return stringBuilder.ToString();
            }
        }
        
        /// <summary>
        /// 文字サイズ、文字幅、行数、反転、下線、区分り線設定、回転設定、繰り返し回数、結合文字数、結合ブロック番号、縦分割カーソル上下限値をBinaryWriterを使って書き込む
        /// </summary>
        internal void Write(BinaryWriter bw)
        {
            //文字サイズ配列->書き込み
            CharSize.Write(bw);
            //文字幅配列->書き込み
            CharWidth.Write(bw);

            //行数
            bw.Write(RowNum);
            //反転設定
            bw.Write(_hanten);
            //下線設定
            bw.Write(_uLine);
            //区切り線設定
            bw.Write(_partition);
            //回転設定
            bw.Write(_rotate);
            //Padding
            bw.BaseStream.Seek(1, SeekOrigin.Current);

            bw.Write(RenzokuNum);

            bw.Write(MrgBlkCharNum);
            bw.Write(MrgBlkNo);
            bw.Write(BaseBlkStartNo);
            bw.Write(BaseBlkEndNo);

            // Trailing 8 bytes are skipped; after the two collections, each record spans 24 bytes
            // (5 single bytes, 1 padding byte, 6 ushorts and 8 skipped bytes).
            bw.BaseStream.Seek(8, SeekOrigin.Current);
        }
        /// <summary>
        /// 文字サイズ、文字幅、行数、反転、下線、区分り線設定、回転設定、繰り返し回数、結合文字数、結合ブロック番号、縦分割カーソル上下限値をBinaryReaderを使って読み込む
        /// </summary>
        internal void Read(BinaryReader br)
        {
            //文字サイズ配列->読み込み
            CharSize.Read(br);
            //文字幅配列->読み込み
            CharWidth.Read(br);

            //行数
            RowNum = br.ReadByte();
            //反転設定
            _hanten = br.ReadByte();
            //下線設定
            _uLine = br.ReadByte();
            //区切り線設定
            _partition = br.ReadByte();
            //回転設定
            _rotate = br.ReadByte();

            // Padding and the trailing skip must match Write byte for byte, or every later record
            // and section is read at the wrong offset.
            br.BaseStream.Seek(1, SeekOrigin.Current);

            RenzokuNum = br.ReadUInt16();

            MrgBlkCharNum = br.ReadUInt16();
            MrgBlkNo = br.ReadUInt16();
            BaseBlkStartNo = br.ReadUInt16();
            BaseBlkEndNo = br.ReadUInt16();

            br.BaseStream.Seek(8, SeekOrigin.Current);
        }

        /// <summary>
        /// .lmp形式の設定をntdのconfigSubsから参照して取得し、Block設定値を書き込む
        /// </summary>
        internal void ToBlock(Block block, IConfigSubItems configSubItems)
        {
            //文字サイズ、文字幅、空白スペースをBlockに書き込む
            for (int i = 0; i < 4; i++)
            {
                // Every line is reset to an empty string before its size and width are set, so
                // text from the stream is appended to a clean block.
                block.SetLine(i, string.Empty, false, null);
                block.Lines[i].CharSize = configSubItems.CharSizeItems.Contains(CharSize[i]) ?
                    CharSize[i] : configSubItems.CharSizeItems.Default;
                block.Lines[i].CharWidth = configSubItems.CharWidthItems.Contains(CharWidth[i]) ?
                    CharWidth[i] : configSubItems.CharWidthItems.Default;
            }

            //線の反転、下線を設定
            block.InvertBW = configSubItems.InvertBWItems.Contains(Hanten) ? Hanten
                : configSubItems.InvertBWItems.Default;
            // Each attribute falls back to its configured default when the stored value is not
            // among the allowed items.
            block.Underline = configSubItems.UnderlineItems.Contains(ULine) ? ULine
                : configSubItems.UnderlineItems.Default;

            //境界線情報を保存
            block.Partition = configSubItems.PartitionItems.Contains(Partition) ? Partition
                : configSubItems.PartitionItems.Default;

            //なんかリピート回数がおかしくていやなので、ローカルで編集している値以外のものは本体の状態を引数で使用している
            block.Repeat = configSubItems.RepeatCountRange.Contains(RenzokuNum) ? RenzokuNum
                : configSubItems.RepeatCountRange.Default;

            //なんかリピート回数がおかしくていやなので、ローカルで編集している値以外のものは本体の状態を引数で使用している
            block.SetRotate180(RenzokuNum, configSubItems.Rotate180Items.Contains(Rotate) ? Rotate
                : configSubItems.Rotate180Items.Default);
        }
    }
}
