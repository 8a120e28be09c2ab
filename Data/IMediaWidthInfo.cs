using Max.LetatwinPro.Files;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// 用紙のサイズ情報
    /// </summary>
    public interface IMediaWidthInfo
    {
        /// <summary>
        /// 実際の印字幅(mm)
        /// </summary>
        decimal PhysicalWidth { get; }
        /// <summary>
        /// 印刷可能幅の最小単位(mm)
        /// </summary>
        uint PrintableStep { get; }
        /// <summary>
        /// プレビュー幅(mm)
        /// </summary>
        uint PreviewWidth { get; }

    }
}
