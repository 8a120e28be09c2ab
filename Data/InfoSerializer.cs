/*
 * Takes a snapshot of a block list's table-mode cell counts, held in three public fields for
 * serialization.
 */
using System;

namespace Max.LetatwinPro.Data
{

    /// <summary>
    /// 段組みリストの表モードのカウントを保持する直列可能クラス。
    /// </summary>
    [Serializable()]
    public class InfoSerializer
    {
        /// <summary>
        /// 中間セルの数
        /// </summary>
        public int MergeCellCount;
        /// <summary>
        /// 終端セルの数
        /// </summary>
        public int EndPlateCount;
        /// <summary>
        /// 一般セルの数
        /// </summary>
        public int NormalCellCount;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tableModeCount">段組みリストの表モードのカウント</param>
        public InfoSerializer(BlockList.TableModeCount tableModeCount)
        {
            // A null argument throws before any count is read. Otherwise the three counts are
            // copied one to one into int fields, so they keep the values from construction time
            // and do not follow later changes to the source.
            if (tableModeCount == null)
                throw new ArgumentNullException(nameof(tableModeCount), "Parameter cannot be null.");

            MergeCellCount = tableModeCount.MergeCellCount;
            EndPlateCount = tableModeCount.EndPlateCount;
            NormalCellCount = tableModeCount.NormalCellCount;
        }

    }

}
