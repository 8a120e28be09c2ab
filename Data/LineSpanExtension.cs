/*
 * Converts a line spacing rate into an integer advance between lines, with None giving 0 and Wide
 * giving 10.
 */
using System;

namespace Max.LetatwinPro.Data
{
    public static class LineSpanExtension {
        /// <summary>
        /// 行間隔レートを行送り量に変換する
        /// </summary>
        public static int GetStepSize(this LineSpan lineSpan) {
            switch (lineSpan) {
                case LineSpan.Normal: return 5;
                case LineSpan.Narrow: return 2;
                case LineSpan.None: return 0;
                case LineSpan.Wide: return 10;
                // An undefined enum value throws rather than falling back to zero spacing.
                default: throw new ArgumentOutOfRangeException("lineSpan");
            }
        }
    }
}
