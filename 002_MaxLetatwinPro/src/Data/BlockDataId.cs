namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// ブロックデータの種類一覧
    /// </summary>
    public enum BlockDataId: int
    {
        /// <summary>1Byte</summary>
        Single = 0,
        /// <summary>4Byte</summary>
        Double = 1,
        /// <summary>8Byte</summary>
        Quad = 2,
        /// <summary>無限</summary>
        Inf = 3,
        /// <summary>1Byte × 4個</summary>
        CombinedSingle = 4,
        /// <summary>4Byte × 8個</summary>
        CombinedDouble = 5,
        /// <summary>8Byte × 2個</summary>
        CombinedQuad = 6,
        /// <summary>所定の位置へ命令を記録(カウンタ)</summary>
        Link = 7,
        /// <summary>空白</summary>
        Empty = 8,
    }

    /// <summary>
    /// ブロックデータの型を拡張
    /// </summary>
    public static class BlockDataIdExtension {
        /// <summary>
        /// Only the four plain kinds count as a line. The combined kinds, Link and Empty all return
        /// false, so a new enum member is false until it is listed here.
        /// </summary>
        public static bool IsLine(this BlockDataId id) {
            switch (id) {
                case BlockDataId.Single:
                case BlockDataId.Double:
                case BlockDataId.Quad:
                case BlockDataId.Inf:
                    return true;
                default:
                    return false;
            }
        }
    }
}
