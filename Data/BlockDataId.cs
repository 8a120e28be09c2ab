namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// ブロックデータの型を拡張
    /// </summary>
    public static class BlockDataIdExtension {
        /// <summary>
        /// Only Line1 to Line4 count as a line; every other ID returns false.
        /// </summary>
        public static bool IsLine(this BlockDataId id) {
            switch (id) {
                case BlockDataId.Line1:
                case BlockDataId.Line2:
                case BlockDataId.Line3:
                case BlockDataId.Line4:
                    return true;
                default:
                    return false;
            }
        }
    }
}
