namespace Max.LetatwinPro.Data {
    /// <summary>
    /// Helpers that read a CellMergeType without checking the direction.
    /// </summary>
    public static class CellMergeTypeExtensions {

        /// <summary>
        /// 結合されているか調べる
        /// </summary>
        public static bool IsMarged(this CellMergeType type) {
            // Top, Mid and End all count as merged. Only None does not.
            return type != CellMergeType.None;
        }
    }
}
