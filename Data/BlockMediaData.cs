/*
 * Declares identifiers for a block's data items and two interfaces that copy content to and from
 * Block and Line objects, each reporting a NumberingCount.
 */
using System;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
    // ブロックデータID
    public enum BlockDataId
    {
        /// <summary>
        /// Negative values name whole collections or Undef, while Line1 to Rotate180 run upward
        /// from 0.
        /// </summary>
        Undef = -1,
        Rows = -2,
        RowFormats = -3,
        TextCells = -4,
        Line1 = 0,
        Line2 = 1,
        Line3 = 2,
        Line4 = 3,
        Repeat = 4,
        Length = 5,
        Underline = 6,
        InvertBW = 7,
        Rotate180 = 8,
    }

    /// <summary>
    /// ブロックの内容を複写する
    /// </summary>
    public interface IBlockSerializer
    {
        void CopyFrom(Block block);
        void CopyTo(Block block, Action action = null);
        int NumberingCount { get; }
    }

    /// <summary>
    /// 行の内容を複写する
    /// </summary>
    public interface ILineSerializer
    {
        void CopyFrom(Line line);
        void CopyTo(Line line, Action action);
        void CopyTo(Block block, int index, Action action);
        int NumberingCount { get; }
    }

}
