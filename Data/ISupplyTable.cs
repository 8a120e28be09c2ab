/*
 * Describes two read-only views of media. IMediaTable answers which media types and sizes are
 * supported and lists them, gives the allowed width, length and margin ranges of the generic
 * label, and returns the size details for a type and size pair. ISupplyItem describes one
 * cartridge by its id, type, size, color and standard, together with display data and whether it
 * is supported. Size lookups in IMediaTable take the type first, so a size is always checked
 * against the type it belongs to.
 */
using Max.LetatwinPro.Common;
using System.Resources;

namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// テープカートリッジテーブル
    /// </summary>
    public interface IMediaTable
    {
        #region public メソッド
        /// <summary>
        /// 対応するテープ種別かどうかを取得する
        /// </summary>
        /// <param name="mediaType">テープの種類</param>
        bool IsSupportedType(MediaType mediaType);

        /// <summary>
        /// 対応するテープサイズかどうかを取得する
        /// </summary>
        /// <param name="mediaType">テープの種類</param>
        /// <param name="mediaSize">テープサイズ</param>
        bool IsSupportedSize(MediaType mediaType, MediaSize mediaSize);

        /// <summary>
        /// 対応する媒体種別を取得する
        /// </summary>
        MediaType[] GetSupportedTypes();

        /// <summary>
        /// 指定した種別に対応するサイズを取得する
        /// </summary>
        MediaSize[] GetSupportedSizes(MediaType mediaType);

        /// <summary>
        /// 拡張ラベルサイズの幅の範囲を取得する(mm)
        /// </summary>
        ParamRange<decimal> GenericLabelWidthRange { get; }

        /// <summary>
        /// 拡張ラベルサイズの長さの範囲を取得する(mm)
        /// </summary>
        ParamRange<decimal> GenericLabelLengthRange{ get; }

        /// <summary>
        /// 拡張ラベルサイズのマージンの範囲を取得する(mm)
        /// </summary>
        ParamRange<decimal> GenericLabelMarginRange { get; }

        /// <summary>
        /// 用紙・テープ仕様情報を取得する
        /// </summary>
        /// <param name="mediaType"></param>
        /// <param name="mediaSize"></param>
        /// <returns></returns>
        IMediaSizeDetail GetMediaSizeDetail(MediaType mediaType, MediaSize mediaSize);
        #endregion
    }

    /// <summary>
    /// テープカートリッジ情報
    /// </summary>
    public interface ISupplyItem
    {
        string SupplyId { get; }
        MediaType MediaType { get; }
        MediaSize MediaSize { get; }
        MediaColor MediaColor { get; }
        MediaStandard MediaStandard { get; }
        string ProductName { get; }
        string ListImageKey { get; }
        string BackImageKey { get; }
        bool IsSupported { get; }

        string GetDisplayName();
        /// <summary>
        /// The three Equals overloads compare with another item, with an id alone, or with a type
        /// and size plus a color and standard, which default to Undef when omitted.
        /// </summary>
        bool Equals(ISupplyItem supplyItem);
        bool Equals(string supplyId);
        bool Equals(MediaType type, MediaSize size, MediaColor color = Max.LetatwinPro.Data.MediaColor.Undef, MediaStandard standard = Max.LetatwinPro.Data.MediaStandard.Undef);
    }

}
