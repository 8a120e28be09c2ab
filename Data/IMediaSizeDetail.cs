namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// 用紙・テープのサイズ毎の仕様情報
    /// </summary>
    /// <remarks>
    /// The width members come from the size table (<see cref="IMediaWidthInfo"/>) and the limits
    /// from the media type's limit table (<see cref="IMediaLimitInfo"/>), joined for one media type
    /// and size.
    /// </remarks>
    public interface IMediaSizeDetail : IMediaWidthInfo, IMediaLimitInfo
    {
    }
}
