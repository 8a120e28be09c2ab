/*
 * Maps a raw repeat count to a RepeatMode through an extension method on int.
 */
namespace Max.LetatwinPro.Data
{
    public static class RepeatModeExtensions {
        /// <summary>
        /// リピート値を等価な値に補正
        /// </summary>
        public static RepeatMode Parse(this int repeatVal) {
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
