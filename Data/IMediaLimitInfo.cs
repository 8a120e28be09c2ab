using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// 用紙・テープの種別毎の位置関係の調整値
    /// </summary>
    public interface IMediaLimitInfo
    {
        /// <summary>
        /// テープ送り方向のブロック送りピッチ最大長(mm)
        /// </summary>
        decimal MaxPitchLength { get; }
        /// <summary>
        /// テープ送り方向のブロック送りピッチ最小長(mm)。片面印刷の場合
        /// </summary>
        decimal MinPitchLength { get; }
        /// <summary>
        /// テープ送り方向のブロック送りピッチ最小長(mm)。両面印刷の場合
        /// </summary>
        decimal MinPitchLengthDuplex { get; }
        /// <summary>
        /// 上下(段)方向の機能上の文字列ブロック数の最大値
        /// </summary>
        uint MaxBlockCount { get; }
        /// <summary>
        /// テープ送り方向の機能上のブロック数
        /// </summary>
        uint MaxPitchCount { get; }

        /// <summary>
        /// 単独印刷時の印刷できる最大長(mm)
        /// </summary>
        decimal MaxSinglePrintLength { get; }
        /// <summary>
        /// 多重取り印刷時の印刷できる最大長(mm)
        /// </summary>
        decimal MaxMultiPrintLength { get; }
        /// <summary>
        /// 用紙先頭・終端の余白(mm) ※印字パターンの先頭について
        /// </summary>
        decimal Margin { get; }
        /// <summary>
        /// 用紙先頭・終端の余白(mm) ※印字パターンの先頭について
        /// </summary>
        decimal MarginDuplex { get; }
    }
}
