using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// 文字サイズ自動最大化の候補(文字サイズ・文字幅・文字間隔・行間隔の組合せ)
    /// </summary>
    public class AutoSizeInfo
    {
        #region プロパティ

        /// <summary>
        /// 文字サイズ
        /// </summary>
        public CharSize CharSize { get; set; }

        /// <summary>
        /// 文字幅
        /// </summary>
        public CharWidth CharWidth { get; set; }

        /// <summary>
        /// 文字間隔
        /// </summary>
        public CharSpan CharSpan { get; set; }

        /// <summary>
        /// 行間隔
        /// </summary>
        public LineSpan LineSpan { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Every member starts at its enum's default; the tables set the ones they need.
        /// </summary>
        public AutoSizeInfo()
        {
        }

        /// <summary>
        /// 全項目を指定して初期化する
        /// </summary>
        public AutoSizeInfo(CharSize charSize, CharWidth charWidth, CharSpan charSpan, LineSpan lineSpan)
        {
            this.CharSize = charSize;
            this.CharWidth = charWidth;
            this.CharSpan = charSpan;
            this.LineSpan = lineSpan;
        }

        #endregion

        #region Diagnostics.

        /// <summary>
        /// デバッグ用の値出力(選択された自動最大化の種類とともに)
        /// </summary>
        /// <param name="autoCharSize">自動最大化の種類</param>
        public void Dump(AutoCharSize autoCharSize)
        {
            Logger.Instance.Debug($"AutoCharSize: {autoCharSize}");
            Logger.Instance.Debug($"  {nameof(CharSize)}: {CharSize}");
            Logger.Instance.Debug($"  {nameof(CharWidth)}: {CharWidth}");
            Logger.Instance.Debug($"  {nameof(CharSpan)}: {CharSpan}");
            Logger.Instance.Debug($"  {nameof(LineSpan)}: {LineSpan}");
        }

        #endregion
    }
}
