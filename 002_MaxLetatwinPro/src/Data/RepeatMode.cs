namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// 繰り返しタイプ
    /// </summary>
    public enum RepeatMode: int
    {
        /// <summary>無効状態</summary>
        Undef,
        /// <summary>一回のみ実行</summary>
        Single,
        /// <summary>偶数回繰り返し</summary>
        Even,
        /// <summary>奇数回繰り返し</summary>
        Odd,
    }

    public static class RepeatModeExtensions {
        /// <summary>
        /// リピート値を等価な値に補正
        /// </summary>
        public static RepeatMode Parse(int repeatVal) {
            // Zero marks no repeat, and 1 is a single run.
            if (repeatVal == 0) {
                return RepeatMode.Undef;
            }
            else if (repeatVal == 1) {
                return RepeatMode.Single;
            }
            else if (repeatVal % 2 == 0) {
                return RepeatMode.Even;
            }
            else {
                return RepeatMode.Odd;
            }
        }
    }
}
