/*
 * Nested types used by grid pasting. These are a cell range that can report its row count, enums
 * for frame styles, clipboard content, select modes and merge or unmerge errors, and two helper
 * classes. PasteContext walks the target rows and columns and repeats the source data cyclically,
 * so that a small copy can fill a larger selection. NumberingLimitCheck walks the same column
 * range as PasteContext and keeps a running numbering total against per-row and document limits.
 * Its check methods and PasteContext's paste methods share the BlockPasteFunc shape, so any of
 * them can be passed to PasteContext.PasteRows.
 */
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// グリッド表示用変数群です。
    /// </summary>
    public partial class DataGridViewEx : System.Windows.Forms.UserControl, Max.LetatwinPro.Controls.Helper.IApplyResources
    {
        private partial struct GridColumnCellRange
        {
            /// <summary>
            /// TopとEndが設定されてると、
            /// 該当するセル数を計算する
            /// </summary>
            public int RowCount
            {
                get
                {
                    // An invalid range counts as one row. For example, top 3 and end 5 gives 3,
                    // while top -1, or top 5 with end 3, gives 1.
                    if (RowIndexTop < 0 || RowIndexEnd < RowIndexTop)
                    {
                        return 1;
                    }
                    return RowIndexEnd - RowIndexTop + 1;
                }
            }

            /// <summary>
            /// Because the type is a struct, each read of this property returns a copy.
            /// </summary>
            public static GridColumnCellRange Empty { get; } = new GridColumnCellRange(0, 0, 0);
        }

        /// <summary>
        /// セル枠の表示種類です。
        /// </summary>
        public enum CellFrameType
        {
            None,
            /// <summary>
            /// 標準色
            /// </summary>
            Normal,
            /// <summary>
            /// 選択色
            /// </summary>
            Select,
        }

        /// <summary>
        /// クリップボードにあるデータの種類
        /// SettingCopy用です
        /// </summary>
        protected enum ClipboardDataType
        {
            /// <summary>
            /// 未定義
            /// </summary>
            Undef,
            /// <summary>
            /// プレーンテキストです。
            /// </summary>
            PlaneText,
            /// <summary>
            /// データブロック(命令単位の縦長データ)
            /// </summary>
            LineCells,
            /// <summary>
            /// データブロックの繰り返し回数データ。ブロックの先頭列にセットすることを想定しています。
            /// </summary>
            RepeatCells,
            /// <summary>
            /// データブロックのブロック長さ右ダータ。ブロックの末尾列にセットすることを想定しています。
            /// </summary>
            LengthCells,
            /// <summary>
            /// 横長の行データ
            /// </summary>
            Rows,
            /// <summary>
            /// 行スタイル(変数値の範囲とワードの数)
            /// </summary>
            RowFormats,
            /// <summary>
            /// コピーした情報
            /// </summary>
            Info,
        }

        /// <summary>
        /// 統合エラーの種類を表す列挙型です。
        /// 統合エラーの最初の理由は「選択された範囲の列数が1列以下」です。CmdGridReadBase.CreateMergeGroup()メソッドを参照してください。
        /// </summary>
        private enum ErrorMerge
        {
            /// <summary>
            /// エラーなし
            /// </summary>
            NoError,
            ErrorSingleSelect,
            /// <summary>
            /// 選択された行に計測データがある場合に統合処理を行うとデータが化けるので統合禁止
            /// </summary>
            ErrorSelected, // エラー２
            ErrorMaxMergeBlock, // エラー３
            ErrorContainsMerge, // エラー４
            ErrorContainsEndplate,
            ErrorUserCancel,
            /// <summary>
            /// Document.UnusedBlockNotEdit オプション設定に従って
            /// 未使用ブロックの編集禁止
            /// </summary>
            ErrorUnusedBlockNotEdit,
        }

        /// <summary>
        /// Outcomes of an unmerge attempt. NoError means the unmerge can proceed.
        /// </summary>
        public enum ErrorUnmerge
        {
            NoError,
            /// <summary>
            /// 統合選択した行に計測データがある場合に統合解除処理をするとデータが化けるのでエラーにする。
            /// </summary>
            ErrorSelected,
            ErrorContainsEndplate,
            ErrorNoMerge,
        }

        /// <summary>
        /// コマンド値選択のタイプを表す列挙型です。
        /// </summary>
        private enum SelectType
        {
            /// <summary>
            /// 何も選択せず
            /// </summary>
            None,
            /// <summary>
            /// 命令単位の選択
            /// </summary>
            Line,
            /// <summary>
            /// 命令単位の「繰り返し」行の選択
            /// </summary>
            Repeat,
            /// <summary>
            /// 命令単位の「長さ右」行の選択
            /// </summary>
            Length,
        }
        /// <summary>
        /// Holds the state of one paste. The caller fills the fields before calling PasteRows, and
        /// PasteLines and PasteProperty read them while PasteRows runs.
        /// </summary>
        private sealed class PasteContext
        {
            /// <summary>
            /// baseY is the first target row and copyRows is the number of target rows. dataList
            /// holds one source entry per source row, and dataRows is its length used for wrapping.
            /// </summary>
            public int baseY;
            public BlockList blockItems;
            public object[] dataList;
            public int dataRows;
            public int copyRows;
            /// <summary>
            /// baseX, copyCols and dataCols play the same roles for columns in PasteLines.
            /// </summary>
            public int baseX;
            public int dataCols;
            public int copyCols;
            /// <summary>
            /// When true, each target line keeps its own character size and width after the paste.
            /// </summary>
            public bool isMergedBlock;
            /// <summary>
            /// pasteMethod does the actual write for PasteProperty, and propertyId names the
            /// binding item that is then marked as changed.
            /// </summary>
            public BlockPasteFunc pasteMethod;
            public BlockDataId propertyId;
            public PasteContext()
            {
            }
            /// <summary>
            /// Source rows are reused cyclically. For example, with dataRows 2 and copyRows 5,
            /// targets receive source indices 0, 1, 0, 1 and 0. A callback that returns false stops
            /// the loop, and the remaining target rows are left untouched.
            /// </summary>
            internal void PasteRows(BlockPasteFunc callback)
            {
                int dataIndex = 0;
                int invalidCount = 0;
                for (int row = baseY; row < baseY + copyRows; row++)
                {
                    Block targetBlock = blockItems[row];
                    object rowData = dataList[dataIndex];
                    if (rowData != null && callback != null)
                    {
                        // The action handed to the callback reports invalid characters. Its
                        // counter is shared across every row of this call, so one paste shows the
                        // message at most once.
                        if (!callback(row, targetBlock, rowData, delegate ()
                        {
                            if (invalidCount == 0)
                            {
                                MessageId.BlockEdit_CharInvalid.Show();
                            }
                            invalidCount++;
                        }))
                        {
                            break;
                        }
                    }
                    // The index advances even when the row data or the callback is null, which
                    // keeps source and target rows aligned.
                    dataIndex++;
                    if (dataIndex >= dataRows)
                    {
                        dataIndex = 0;
                    }
                }
            }

            /// <summary>
            /// Expects data to be an ILineSerializer array. It copies into columns baseX through
            /// baseX + copyCols - 1, wrapping the source; for example, dataCols 1 and copyCols 3
            /// copies one serializer into three lines. It always returns true, so PasteRows
            /// continues to the next row.
            /// </summary>
            internal bool PasteLines(int y, Block block, object data, System.Action action)
            {
                ILineSerializer[] serializers = data as ILineSerializer[];
                int dataIndex = 0;
                for (int column = baseX; column < baseX + copyCols; column++)
                {
                    Line line = block.Lines[column];
                    ILineSerializer source = serializers[dataIndex];
                    // The size and width are read before CopyTo so that they can be written back
                    // afterwards for merged blocks, whatever CopyTo set.
                    CharSize cs = line.CharSize;
                    CharWidth cw=line.CharWidth;
                    source.CopyTo(line, action);
                    if (isMergedBlock)
                    {
                        line.CharSize=cs;
                        line.CharWidth=cw;
                    }
                    // Each pasted column is marked as changed individually.
                    block.SetLinePropertyChanged(column);
                    dataIndex++;
                    if (dataIndex >= dataCols)
                    {
                        dataIndex = 0;
                    }
                }
                return true;
            }

            /// <summary>
            /// The return value of pasteMethod is ignored. The binding item for row y and
            /// propertyId is then marked, and true is returned so that PasteRows continues.
            /// </summary>
            internal bool PasteProperty(int y, Block block, object data, System.Action action)
            {
                this.pasteMethod(y, block, data, action);
                this.blockItems.SetBindingItemChanged(y, this.propertyId, false);
                return true;
            }
        }
        /// <summary>
        /// docSeqNum is a running document-wide numbering total that the check methods adjust row
        /// by row. err stays 0 until a limit is hit. Its values are -1 when one row exceeds
        /// rowSeqLimit, -2 when the document exceeds docSeqLimit, and -3 when numbering appears in
        /// table mode. Nothing here resets err, so after the first failure every later check
        /// returns false.
        /// </summary>
        private sealed class NumberingLimitCheck
        {
            public int docSeqNum;
            public bool isTableMode;
            public int err;
            public int rowSeqLimit;
            public int docSeqLimit;
            public PasteContext pasteContext;
            public NumberingLimitCheck()
            {
            }
            /// <summary>
            /// Replaces the old block's count with the serializer's count; a null block counts as
            /// 0. For example, with docSeqNum 10, an old count of 2 and a new count of 3, docSeqNum
            /// becomes 11. If rowSeqLimit is 2, err becomes -1, because 3 is greater than 2.
            /// </summary>
            internal bool CheckBlock(int y, Block block, object data, System.Action action)
            {
                IBlockSerializer serializer = data as IBlockSerializer;
                int count = (int)(block?.NumberingCount ?? 0u);
                this.docSeqNum -= count;
                // From here on, count is the new block's own total, not the change in total, and
                // that is what the row limit is compared with.
                count = (int)serializer.NumberingCount;
                this.docSeqNum += count;
                if (this.isTableMode && count > 0)
                {
                    this.err = -3;
                }
                else
                {
                    if (count > this.rowSeqLimit)
                    {
                        this.err = -1;
                    }
                    else
                    {
                        if (this.docSeqNum > this.docSeqLimit)
                        {
                            this.err = -2;
                        }
                    }
                }
                return this.err == 0;
            }

            /// <summary>
            /// count starts as the whole block's total and is removed from docSeqNum. Then, for
            /// each target column, the old line's count is subtracted and the source count added,
            /// so count becomes the block's new total. For example, a block of 5 whose pasted
            /// column goes from 2 to 4 ends at 7, and docSeqNum rises by 2. This method requires
            /// pasteContext to be set.
            /// </summary>
            internal bool CheckLines(int y, Block block, object data, System.Action action)
            {
                ILineSerializer[] serializers = data as ILineSerializer[];
                int count = (int)(block?.NumberingCount ?? 0u);
                this.docSeqNum -= count;
                int dataIndex = 0;
                for (int column = this.pasteContext.baseX; column < this.pasteContext.baseX + this.pasteContext.copyCols; column++)
                {
                    ILineSerializer source = serializers[dataIndex];
                    count -= (int)(block?.Lines[column].NumberingCount ?? 0u);
                    count += (int)source.NumberingCount;
                    dataIndex++;
                    if (dataIndex >= this.pasteContext.dataCols)
                    {
                        dataIndex = 0;
                    }
                }
                this.docSeqNum += count;
                // Checks run in the same order as in CheckBlock: table mode first, then the row
                // limit, then the document limit. Only the first failing check sets err.
                if (this.isTableMode && count > 0)
                {
                    this.err = -3;
                }
                else
                {
                    if (count > this.rowSeqLimit)
                    {
                        this.err = -1;
                    }
                    else
                    {
                        if (this.docSeqNum > this.docSeqLimit)
                        {
                            this.err = -2;
                        }
                    }
                }
                return this.err == 0;
            }
        }
        /// <summary>
        /// Takes the target row index, the target block, the source data for that row and an
        /// invalid-input callback. Returning false stops PasteRows.
        /// </summary>
        private delegate bool BlockPasteFunc(int y, Block block, object data, Action action);
    }
}
