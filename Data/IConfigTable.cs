using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// 印字品種(メディア)毎の設定をテーブル化して保持する
    /// </summary>
    public interface IConfigTable
    {
        /// <summary>
        /// Size and width item lists are exposed directly on the table, independent of the media
        /// argument used by the methods.
        /// </summary>
        ParamItems<CharSize> CharSizeItems { get; }
        ParamItems<CharWidth> CharWidthItems { get; }
        #region public メソッド
        /// <summary>
        /// ピッチ長の値が変更された場合の値の制限範囲を取得する
        /// </summary>
        /// <param name="media">メディア情報</param>
        /// <returns>設定可能なピッチ長の範囲</returns>
        ParamRange<decimal> GetPitchLengthRange(MediaOption media);
        /// <summary>
        /// ピッチ長の値が変更された場合の値の制限範囲を取得する
        /// </summary>
        /// <param name="category">メディアの種別</param>
        /// <returns>設定可能なピッチ長の範囲</returns>
        ParamRange<decimal> GetPitchLengthRange(MediaCategory category);
        /// <summary>
        /// エンドプレートのピッチ長変更時の値の制限範囲を取得する
        /// </summary>
        /// <returns>設定可能なピッチ長の範囲</returns>
        ParamRange<decimal> GetEndPlatePitchLengthRange();

        /// <summary>
        /// メディア(ブロックマーカー)種別毎の反復数の範囲
        /// </summary>
        /// <param name="media">メディア情報</param>
        /// <returns>設定可能な反復数の範囲</returns>
        ParamRange<int> GetRepeatCountRange(MediaOption media);

        /// <summary>
        /// メディア(ブロックマーカー)種別毎の反復数の範囲
        /// </summary>
        /// <param name="category">メディアの種別</param>
        /// <returns>設定可能な反復数の範囲</returns>
        ParamRange<int> GetRepeatCountRange(MediaCategory category);

        /// <summary>
        /// 等幅モード（SDPのみ使用）
        /// </summary>
        ParamItems<LayoutMode> LayoutModeItems { get; }
        
        /// <summary>
        /// 片面・両面印刷
        /// </summary>
        ParamItems<DuplexPrinting> DuplexPrintingItems { get; }
        #endregion 

        #region public メソッド
        /// <summary>
        /// クライアントコードの編集での変更を可能にする(SDP)
        /// </summary>
        /// <param name="layoutMode"></param>
        /// <param name="duplexPrinting"></param>
        /// <param name="media"></param>
        IConfigSubItems GetSubItems(LayoutMode layoutMode, DuplexPrinting duplexPrinting, MediaOption media);

        /// <summary>
        /// クライアントコードの編集での変更を可能にする(SDP)
        /// </summary>
        /// <param name="printFormat"></param>
        /// <param name="media"></param>
        IConfigSubItems GetSubItems(PrintFormat printFormat, MediaOption media);
        #endregion
    }
}
