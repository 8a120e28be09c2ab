namespace Max.LetatwinPro.Data {
    /// <summary>
    /// 結合タイプ
    /// </summary>
    public enum CellMergeType {
        /// <summary>
        /// 結合しない
        /// </summary>
        None,
        /// <summary>
        /// 縦に結合する
        /// </summary>
        Vertical,
        /// <summary>
        /// 横に結合する
        /// </summary>
        Horizontal,
        /// <summary>
        /// 縦横に結合する
        /// </summary>
        Both,
    }

    /// <summary>
    /// Helpers that read a CellMergeType without checking the direction.
    /// </summary>
    public static class CellMergeTypeExtensions {

        /// <summary>
        /// 結合されているか調べる
        /// </summary>
        public static bool IsMarged(this CellMergeType type) {
            // Vertical, Horizontal and Both all count as merged. Only None does not.
            return type != CellMergeType.None;
        }
    }
}
