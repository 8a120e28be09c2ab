/*
 * Immutable event data for rows added to or removed from a grid: the first affected row, the row
 * count (1 unless given) and a redraw flag (false unless given), all fixed by the constructor.
 */
using System;

namespace Max.LetatwinPro.Controls.DataGridViewHelper
{
    // DataGridViewの行が「追加された」もしくは「削除された」ときに参照用に使用するイベント情報を表現するクラスです。
    public class DataGridViewExRowsChangedEventArgs : EventArgs
    {
        // 行が追加/削除された開始位置。
        public int RowIndex
        {
            get;
        }

        // 追加/削除された行数。
        public int RowCount
        {
            get;
        }

        // 再描画対応有無。
        public bool NeedCorrection
        {
            get;
        }

        // コンストラクタ
        public DataGridViewExRowsChangedEventArgs(int rowIndex, int rowCount = 1, bool needCorrection = false)
        {
            RowIndex = rowIndex;
            RowCount = rowCount;
            NeedCorrection = needCorrection;
        }
    }
}
