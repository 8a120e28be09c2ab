using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Printer;

namespace Max.LetatwinPro.Files
{
    /// <summary>
    /// Provides property and methods for dealing with .lmp files
    /// </summary>
    internal class LmpFile
    {
        #region constants
        /// <summary>
        /// Number of table rows per block in tabulation layout and also the number of DocFile
        /// records the constructor creates; end-plate blocks always occupy this many rows.
        /// </summary>
        public const int MaxMrgblkRowNum = 3;
        public const int MaxText = 5000;
        public const int MaxBlock = 2000;
        public const int MaxPitch = 2000;
        public const int MaxSeq = 45;
        #endregion

        #region properties

        /// <summary>
        /// ドキュメントファイルセクション
        /// Document File
        /// </summary>
        internal DocFile[] DocFiles { get; set; }


        /// <summary>
        /// 段落ファイルセクション
        /// Paragraph File
        /// </summary>
        internal ParaFile ParaFile { get; set; }


        /// <summary>
        /// 段落印刷セクション
        /// Paragraph Print
        /// </summary>
        internal ParaPrint ParaPrint { get; set; }

        #endregion

        #region constructors
        /// <summary>
        /// 初期化
        /// </summary>
        public LmpFile()
        {
            // One DocFile per table row (indices 0 to MaxMrgblkRowNum - 1); pitch layout fills
            // only DocFiles[0], but Write and Read still process all three.
            DocFiles = new[] { new DocFile(), new DocFile(), new DocFile() };
            ParaFile = new ParaFile();
            ParaPrint = new ParaPrint();
        }
        #endregion

        #region .lmp file write conversion

        /// <summary>
        /// Documentクラスから変換する
        /// </summary>
        /// <param name="document">lp documentインスタンス</param>
        internal void FromDocument(Document document, LmpPrintParam param)
        {
            // When no parameter or no PrintBlock list is given, every used block is flagged for
            // printing.
            var printBlock = param?.PrintBlock ?? Enumerable.Repeat(true, document.BlockList.UsedCount);
            // Must run before the conversions below, because it resets every record to template
            // defaults, which the conversions then overwrite only for the blocks they emit.
            InitForWrite(document.BlockList.Template);
            ParaFile.FromDocument(document, printBlock);
            // The document's layout mode chooses how blocks are encoded: as merged-cell rows
            // across three DocFiles, or as one pitch stream in DocFiles[0].
            if (document.PrintFormat.LayoutMode == LayoutMode.Tabulation)
            {
                FromTabularDocument(document);
            }
            else
            {
                DocFiles[0].FromPitchDocument(document, printBlock);
            }
            // Print options are stored last; ParaPrint.FromPrintOption receives param as given,
            // including null.
            ParaPrint.FromPrintOption(document, param);
        }

        /// <summary>
        /// ファイル作成用初期値設定
        /// </summary>
        private void InitForWrite(BlockTemplate blockTemplate)
        {
            foreach (var doc in DocFiles)
            {
                foreach (var block in doc.Block)
                {
                    block.InitForWrite(blockTemplate);
                }
            }
            ParaFile.InitForWrite(blockTemplate);
        }

        /// <summary>
        /// 表形式データに設定する情報です。
        /// 表形式.lmpではこの情報を書き込み上記の情報は削除してください。
        /// </summary>
        internal void FromTabularDocument(Document document)
        {
            // Collects the indices of blocks that begin a merge group (no used line continues a
            // merge from the block above), followed by a final sentinel equal to the block count;
            // the position of a block's group in this list becomes its MrgBlkNo.
            List<int> cellMergeStartIndexList = new List<int>();
            List<Block> usedBlocks = document.BlockList.UsedItems.ToList();

            // Determine cell merge start index list and write cell merge info to ParaFile
            for (var i = 0; i < usedBlocks.Count; i++)
            {
                Block block = usedBlocks[i];

                // A block starts a group when it is an end plate or when each of its used lines is
                // either unmerged or the top of a merge.
                if (block.IsEndPlate || block.Lines.Take(block.UsedLineCount).All(l => l.CellMergeType == CellMergeType.Top || l.CellMergeType == CellMergeType.None))
                {
                    cellMergeStartIndexList.Add(i);
                }

                if (block.IsEndPlate)
                {
                    // End plates always record base row 1 and all three rows.
                    ParaFile.MrgBlkBaseRowNo[i] = 1;
                    // For other blocks the base row is the first unmerged line plus one, which
                    // gives 0 when every line is merged, and the row count is the used line count,
                    // raised to at least 1.
                    ParaFile.MrgBlkRowNum[i] = MaxMrgblkRowNum;
                }
                else
                {
                    // First Merge indexなければ-1返し, ある場合最初のmerge使われてない行情報返し
                    ParaFile.MrgBlkBaseRowNo[i] = (byte)(Array.FindIndex(block.Lines.ToArray(),
                                               l => l.CellMergeType == CellMergeType.None) + 1);
                    // なければ1
                    ParaFile.MrgBlkRowNum[i] = (byte)Math.Max(1, block.UsedLineCount);
                }
            }

            // Add last cell merge
            cellMergeStartIndexList.Add(usedBlocks.Count);

            // Each table row is built as one string of cells and then UTF-8 encoded into that
            // row's DocFile Str buffer from offset 0, so the encoded row must fit in Str.
            var encoder = new UTF8Encoding();

            // Loop for line1, 2, 3
            for (var lineNo = 0; lineNo < LmpFile.MaxMrgblkRowNum; lineNo++)
            {
                var sb = new StringBuilder();

                {
                    var blockIndex = 0;
                    var pitchNo = 0;
                    while (blockIndex < usedBlocks.Count)
                    {
                        // Rows beyond a block's row count (three for end plates, otherwise the
                        // used line count raised to at least 1) are skipped, so such a block
                        // contributes no cell to that row.
                        int lineCount = usedBlocks[blockIndex].IsEndPlate ? MaxMrgblkRowNum : Math.Max(1, usedBlocks[blockIndex].UsedLineCount);
                        if (lineNo >= lineCount)
                        {
                            ++blockIndex;
                            continue;
                        }
                        Block block = usedBlocks[blockIndex];
                        // Mid cells fall through the switch without writing anything; only None,
                        // Top and End change the records.
                        switch (block.Lines[lineNo].CellMergeType)
                        {
                            case CellMergeType.None:
                            case CellMergeType.Top:
                                // print block with empty line is also printed in tabular document
                                DocFiles[lineNo].Block[pitchNo].FromTabularBlock(block);
                                var str = DocFiles[lineNo].Block[pitchNo].FromTabularLine(block.Lines[lineNo]);
                                sb.Append(str);
                                // Example: starts list [0, 2, 5, 7] and blockIndex 3; the first
                                // start greater than 3 is 5 at position 2, so MrgBlkNo is 2.
                                // Blocks 0 and 1 would get 1, so group numbers count from 1.
                                DocFiles[lineNo].Block[pitchNo].MrgBlkNo = (ushort)cellMergeStartIndexList.FindIndex(x => x > blockIndex);
                                DocFiles[lineNo].Block[pitchNo].BaseBlkStartNo = (ushort)blockIndex;
                                // An unmerged cell starts and ends at its own block; a Top cell
                                // leaves BaseBlkEndNo to be set by the matching End cell further
                                // down.
                                if (block.Lines[lineNo].CellMergeType == CellMergeType.None)
                                {
                                    DocFiles[lineNo].Block[pitchNo].BaseBlkEndNo = (ushort)blockIndex;
                                }

                                // increment pitch
                                pitchNo++;
                                break;

                            case CellMergeType.End:
                                // Closes the merge opened by the most recent Top cell, whose
                                // record is the last one emitted in this row (pitchNo - 1).
                                DocFiles[lineNo].Block[pitchNo - 1].BaseBlkEndNo = (ushort)blockIndex;
                                break;
                        }
                        ++blockIndex;
                    }

                    // Encode string line to line string
                    encoder.GetBytes(sb.ToString()).CopyTo(DocFiles[lineNo].Str, 0);
                }
            }
        }
        #endregion
        #region .lmp file readconversion

        /// <summary>
        /// BinaryWriter型で書き込みを行うメソッド
        /// ファイルに変換結果を書き込む
        /// </summary>
        internal void Write(BinaryWriter bw)
        {
            // Section order is the file layout: the three DocFiles, then ParaFile, then ParaPrint;
            // Read must consume them in the same order.
            foreach (var doc in DocFiles)
            {
                doc.Write(bw);
            }
            ParaFile.Write(bw);

            ParaPrint.Write(bw);
        }

        /// <summary>
        /// BinaryReader型で読み込みを行うメソッド
        /// ファイルから変換対象を読み込む
        /// </summary>
        internal void Read(BinaryReader br)
        {
            // Mirrors Write exactly; any change in section order or size on one side breaks the
            // other.
            foreach (var doc in DocFiles)
            {
                doc.Read(br);
            }
            ParaFile.Read(br);

            ParaPrint.Read(br);
        }

        #endregion
        #region document conversion stuffs

        /// <summary>
        /// .lmp形式データをDocumentクラスに変換する
        /// </summary>
        internal void ToDocument(Document document)
        {
            // Binding events stay suspended while blocks are inserted one at a time, and a single
            // refresh follows once the whole document has been filled.
            document.BlockList.SuspendDataBindingEvents();

            ParaFile.ToPrintFormat(document.PrintFormat, document.ConfigSubItems);

            // The layout mode comes from the loaded ParaFile, not from the document, so the file
            // decides how its text streams are parsed.
            if (ParaFile.FileMode == LayoutMode.Tabulation)
            {
                InsertTabularBlocks(document, 0);
            }
            else
            {
                InsertPitchBlocks(document, 0);
            }

            ParaPrint.ToPrintOption(document.PrintOption, document.ConfigSubItems);

            document.BlockList.ResumeDataBindingEvents();
            document.BlockList.RefreshBindingItems();
        }

        /// <summary>
        /// 読み込んだ列指定コードをブロックに追加する
        /// </summary>
        /// <param name="document">編集中ドキュメント</param>
        /// <param name="index">読み込み挿入開始インデックス</param>
        /// <param name="action">読み込み挿入後に呼び出すアクション</param>
        internal void Import(Document document, int index, Action action)
        {
            if (ParaFile.FileMode == LayoutMode.Tabulation)
            {
                InsertTabularBlocks(document, index, action);
            }
            else
            {
                InsertPitchBlocks(document, index, action);
            }
        }

        /// <summary>
        /// .lmpデータから読み込む表組モード行指定コードをブロックに追加する
        /// </summary>
        protected void InsertTabularBlocks(Document document, int index, Action action = null)
        {
            // UTF-8 without a byte-order mark is used here; each row string runs from the start of
            // Str up to its first zero byte.
            var encoder = new UTF8Encoding(false);
            string[] line = new string[MaxMrgblkRowNum];
            int[] blockCount = new int[MaxMrgblkRowNum];
            for (int i = 0; i < LmpFile.MaxMrgblkRowNum; i++)
            {
                line[i] = encoder.GetString(DocFiles[i].Str, 0, Array.IndexOf(DocFiles[i].Str, (byte)0));
                // Each cell starts with a pitch mark followed by an L1 mark, so counting L1 marks
                // gives the number of cell records stored in that row.
                blockCount[i] = line[i].Count(ch => ch == TextHelper.L1MarkCode);
            }

            // One new block is inserted per pitch, at index + i; insertion stops at the first
            // block the list refuses.
            for (int i = 0; i < ParaFile.PitchNum; i++)
            {
                var block = document.BlockList.InsertNewBlock(index + i, null, null);
                if (block == null)
                {
                    break;
                }
                // Block attributes come from the cell in the block's base row that both starts and
                // ends at this block, searched only among that row's used records; Single requires
                // exactly one such cell.
                var blk = DocFiles[ParaFile.MrgBlkBaseRowNo[i] - 1].Block.Take(blockCount[ParaFile.MrgBlkBaseRowNo[i] - 1])
                    .Single(b => b.BaseBlkStartNo == i && b.BaseBlkEndNo == i);

                // lmplib for round trip does not have such an exception, 
                // So record len should not be depend on document type
                var len = LengthConverter.LmpToLocal(ParaFile.PitchLen[i]);

                block.Partition = document.ConfigSubItems.PartitionItems.Contains(blk.Partition) ? blk.Partition
                    : document.ConfigSubItems.PartitionItems.Default;

                // Partition blocks take their length from the end-plate range; other blocks use
                // the ordinary pitch length range, and each falls back to the range default when
                // the value is outside it.
                if (block.Partition == Partition.On)
                {
                    block.Length = document.ConfigTable.GetEndPlatePitchLengthRange().Contains(len)
                    ? len :
                        document.ConfigTable.GetEndPlatePitchLengthRange().Default;
                }
                else
                {
                    block.Length = document.ConfigSubItems.PitchLengthRange.Contains(len) ? len
                        : document.ConfigSubItems.PitchLengthRange.Default;
                }

                block.InvertBW = document.ConfigSubItems.InvertBWItems.Contains(blk.Hanten) ? blk.Hanten
                    : document.ConfigSubItems.InvertBWItems.Default;

                block.Underline = document.ConfigSubItems.UnderlineItems.Contains(blk.ULine) ? blk.ULine
                    : document.ConfigSubItems.UnderlineItems.Default;

                // なんかリピート回数がおかしくていやなので、ローカルで編集している値以外のものは本体の状態を引数で使用している
                block.Repeat = document.ConfigSubItems.RepeatCountRange.Contains(blk.RenzokuNum)
                ? blk.RenzokuNum :
                    document.ConfigSubItems.RepeatCountRange.Default;

                // なんかリピート回数がおかしくていやなので、ローカルで編集している値以外のものは本体の状態を引数で使用している
                block.SetRotate180(blk.RenzokuNum, document.ConfigSubItems.Rotate180Items.Contains(blk.Rotate)
                ? blk.Rotate :
                    document.ConfigSubItems.Rotate180Items.Default);
            }

            // バッファをなめてコードどうりの行数に合わせた改行記号を作る
            for (int i = 0; i < MaxMrgblkRowNum; i++)
            {
                // Walks each row by text elements, so that surrogate pairs and combined characters
                // count as one unit, matching the MrgBlkCharNum written by FromTabularLine.
                int textIndex = 0;
                for (int j = 0; j < blockCount[i]; j++)
                {
                    string text = StringInfo.GetNextTextElement(line[i], textIndex);
                    textIndex += text.Length;

                    // Any deviation from the pitch-mark, L1-mark prefix aborts the import with
                    // NotSupportedException.
                    if (char.ConvertToUtf32(text, 0) != TextHelper.PitchMarkCode)
                    {
                        //bad pitch mark
                        throw new NotSupportedException("document must start widh pitch mark");
                    }

                    text = StringInfo.GetNextTextElement(line[i], textIndex);
                    textIndex += text.Length;

                    if (char.ConvertToUtf32(text, 0) != TextHelper.L1MarkCode)
                    {
                        //wrong line Nubmer
                        throw new NotSupportedException("line1 must follows pitch mark");
                    }

                    // The cell text is exactly MrgBlkCharNum text elements long and is written to
                    // the cell's starting block, offset by the insertion index.
                    var mrgblkSize = DocFiles[i].Block[j].MrgBlkCharNum;
                    var blockNum = DocFiles[i].Block[j].BaseBlkStartNo;

                    var cellText = new StringBuilder();
                    for (int k = 0; k < mrgblkSize; k++)
                    {
                        text = StringInfo.GetNextTextElement(line[i], textIndex);
                        textIndex += text.Length;
                        cellText.Append(FullwidthToAscii(text));
                    }

                    //line type
                    document.BlockList[blockNum + index].Lines[i].SetRawString(cellText.ToString(), false, action);

                    var mergeEndIndex = DocFiles[i].Block[j].BaseBlkEndNo;
                    // A cell whose start and end block are equal is unmerged; it gets type None
                    // and the size and width stored in slot 0 of its record.
                    if (blockNum == mergeEndIndex)
                    {
                        document.BlockList[blockNum + index].Lines[i].CellMergeType = CellMergeType.None;
                        document.BlockList[blockNum + index].Lines[i].CharSize =
                            document.ConfigSubItems.CharSizeItems.Contains(DocFiles[i].Block[j].CharSize[0]) ?
                            DocFiles[i].Block[j].CharSize[0] : document.ConfigSubItems.CharSizeItems.Default;
                        document.BlockList[blockNum + index].Lines[i].CharWidth =
                            document.ConfigSubItems.CharWidthItems.Contains(DocFiles[i].Block[j].CharWidth[0]) ?
                            DocFiles[i].Block[j].CharWidth[0] : document.ConfigSubItems.CharWidthItems.Default;
                    }
                    else
                    {
                        //merge cell with merge continue
                        for (int row = blockNum; row <= mergeEndIndex; row++)
                        {
                            document.BlockList[row + index].Lines[i].CellMergeType = CellMergeType.Mid;
                            document.BlockList[row + index].Lines[i].CharSize =
                                document.ConfigSubItems.CharSizeItems.Contains(DocFiles[i].Block[j].CharSize[0]) ?
                                DocFiles[i].Block[j].CharSize[0] : document.ConfigSubItems.CharSizeItems.Default;
                            document.BlockList[row + index].Lines[i].CharWidth =
                                document.ConfigSubItems.CharWidthItems.Contains(DocFiles[i].Block[j].CharWidth[0]) ?
                                DocFiles[i].Block[j].CharWidth[0] : document.ConfigSubItems.CharWidthItems.Default;
                            document.BlockList[row + index].Lines[i].SetRawString(cellText.ToString(), false, action);
                        }

                        //change top and end cell
                        document.BlockList[blockNum + index].Lines[i].CellMergeType = CellMergeType.Top;
                        document.BlockList[mergeEndIndex + index].Lines[i].CellMergeType = CellMergeType.End;
                    }
                }
            }

            // プログラム制御コードは読み込めないが、ブロック最大行へ合併前のブロック全体に影響するとした文字設定値を伝播
            var ends = new List<int> { };
            // Blocks with no Mid or End line start a merge group; the sentinel index + BlockNum
            // closes the last group, so consecutive entries bound each group with an exclusive
            // end.
            for (int k = index; k < index + ParaFile.BlockNum; k++)
            {
                if (!document.BlockList[k].Lines.Any(l => l.CellMergeType == CellMergeType.Mid || l.CellMergeType == CellMergeType.End))
                {
                    ends.Add(k);
                }
            }
            ends.Add(index + ParaFile.BlockNum);

            for (int k = 0; k < ends.Count - 1; k++)
            {
                int start = ends[k];
                int end = ends[k + 1]; // end is exclusive
                // Only groups spanning more than one block are adjusted; single blocks keep their
                // own settings.
                if (end > start + 1)
                {
                    // forward first line CharSize and increase height
                    var charSize = document.BlockList[start].Lines[0].CharSize;
                    var charWidth = document.BlockList[start].Lines[0].CharWidth;
                    // Example: group blocks 4 to 6 whose used line counts are 1, 2 and 1 give 2,
                    // so only row index 2 of each of the three blocks takes the size and width of
                    // row 0 of block 4.
                    int maxUsedLineCount = document.BlockList.UsedItems.Take(end).Skip(start).Max(b => b.UsedLineCount);
                    for (int l = start; l < end; l++)
                    {
                        for (int i = maxUsedLineCount; i < LmpFile.MaxMrgblkRowNum; i++)
                        {
                            document.BlockList[l].Lines[i].CharSize = charSize;
                            document.BlockList[l].Lines[i].CharWidth = charWidth;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// .lmpデータから改行を意味しているブロック内の制御記号をlogpitchが挿入してくれる改行記号に置き換える
        /// </summary>
        protected void InsertPitchBlocks(Document document, int index, Action action = null)
        {
            // Pitch layout keeps all text in DocFiles[0], decoded up to the first zero byte.
            string line1 = new UTF8Encoding(false).GetString(DocFiles[0].Str, 0, Array.IndexOf(DocFiles[0].Str, (byte)0));

            //カウンターたち 
            int blockNo = 0; // カウンター
            // pitchNo counts blocks actually inserted (L1 marks), blockNo counts pitch marks and
            // selects PitchLen, lineNo is the line inside the current block, and seqNo is the next
            // ParaFile.Seq entry.
            int pitchNo = 0; // カウンター
            int lineNo = 0; // カウンター
            int seqNo = 0; // カウンター

            var text = new StringBuilder();

            // Table mode permits a different maximum line count than normal mode.
            int lineCountLimit = (int)(document.IsTableMode ? Constants.MaxLinesInTableMode : Constants.MaxLines);
            var elements = StringInfo.GetTextElementEnumerator(line1);
            // Characters that are not marks are buffered in text and flushed into the current line
            // whenever a mark closes it, so each line receives its text in one InsertText call.
            while (elements.MoveNext())
            {
                string cs = elements.GetTextElement();
                int csUtf32 = char.ConvertToUtf32(cs, 0);

                // A pitch mark only advances the PitchLen index; the block itself is created by
                // the L1 mark that follows.
                if (csUtf32 == TextHelper.PitchMarkCode)
                {
                    blockNo++;
                }
                else if (csUtf32 == TextHelper.L1MarkCode)
                {
                    //1行目ブロックマーク
                    //前回のテキストを書き込み
                    if (pitchNo > 0)
                    {
                        //直前のpitchを確認
                        if (document.BlockList[index + pitchNo - 1].UsedLineCount < lineCountLimit)
                        {
                            var nowLine = document.BlockList[index + pitchNo - 1].Lines[lineNo];
                            //テキストを記入
                            nowLine.InsertText(document.TextHelper, nowLine.WordList.Count, text.ToString(), action);
                        }
                        //ローカルバッファクリア
                        text.Clear();
                    }

                    // 本来後でアサインもしないので拡張メソッドつくられましたがここは引数でINDEXを指定
                    // ブロック追加
                    if (document.BlockList.InsertNewBlock(index + pitchNo, null, null) == null)
                    {
                        //ブロック追加失敗時、ループを抜けるべき
                        break;
                    }

                    // 追加したブロックのインデックスを指定して値を設定
                    DocFiles[0].Block[pitchNo].ToBlock(document.BlockList[index + pitchNo], document.ConfigSubItems);

                    // レコード送り設定
                    var len = LengthConverter.LmpToLocal(ParaFile.PitchLen[blockNo - 1]);

                    // block.PitchLengthにre
                    document.BlockList[index + pitchNo].Length = document.ConfigSubItems.PitchLengthRange.Contains(len)
                    ? len
                    : document.ConfigSubItems.PitchLengthRange.Default;

                    // Later marks and text refer to the block just inserted as index + pitchNo -
                    // 1.
                    pitchNo++;
                    lineNo = 0;
                }
                else if (csUtf32 == TextHelper.L2MarkCode || csUtf32 == TextHelper.L3MarkCode || csUtf32 == TextHelper.L4MarkCode)
                {
                    //１行目以外のマークはLINEの改行へ
                    var nowLine = document.BlockList[index + pitchNo - 1].Lines[lineNo];
                    //テキストを記入
                    nowLine.InsertText(document.TextHelper, nowLine.WordList.Count, text.ToString(), action);
                    //ローカルバッファクリア
                    text.Clear();
                    lineNo++;
                }
                else if (csUtf32 == TextHelper.NumberingCodeVal)
                {
                    //番号コード挿入用の挿入位置を作る
                    var nowLine = document.BlockList[index + pitchNo - 1].Lines[lineNo];
                    //テキストを記入
                    nowLine.InsertText(document.TextHelper, nowLine.WordList.Count, text.ToString(), action);
                    //ローカルバッファクリア
                    text.Clear();
                    //コード範囲をでっち上げ
                    var num = new Numbering();
                    // 採番連番読み込み
                    ParaFile.Seq[seqNo++].ToNumbering(num, document.ConfigSubItems);

                    // ここで挿入
                    nowLine.InsertNumberingCode(nowLine.WordList.Count, num);
                }
                else
                {
                    //lmpの制御コードで使われていない場合
                    text.Append(FullwidthToAscii(cs));
                }
            }

            // Flushes text that follows the last mark, subject to the same line limit check as the
            // L1 branch.
            if (text.Length > 0 && document.BlockList[index + pitchNo - 1].UsedLineCount < lineCountLimit)
            {
                var nowLine = document.BlockList[index + pitchNo - 1].Lines[lineNo];
                //テキストを記入
                nowLine.InsertText(document.TextHelper, nowLine.WordList.Count, text.ToString(), action);
            }
        }

        #endregion

        /// <summary>
        /// 全角の英字等を半角に変換するメソッド
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        public static string FullwidthToAscii(string ch)
        {
            // A text element that TextHelper cannot convert is returned unchanged, so the
            // conversion never drops characters.
            var (ok, half) = TextHelper.ConvertToAscii(ch);
            return ok ? half : ch;
        }

        /// <summary>
        /// 半角の英字等を全角に変換するメソッド
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        public static string AsciiToFullwidth(string ch)
        {
            // Counterpart of FullwidthToAscii, applied to every text element when writing and
            // reversed on load.
            var (ok, full) = TextHelper.ConvertToFullWidth(ch);
            return ok ? full : ch;
        }
    }
}
