/*
 * Converts a character spacing rate into an integer advance between characters, with None giving 0
 * and Wide giving 10.
 */
using System;

namespace Max.LetatwinPro.Data
{
    public static class CharSpanExtension {
        /// <summary>
        /// 文字間隔レートを文字送り量に変換する
        /// </summary>
        public static int GetStepSize(this CharSpan charSpan) {
            switch (charSpan) {
                case CharSpan.Normal: return 5;
                case CharSpan.Narrow: return 2;
                case CharSpan.None: return 0;
                case CharSpan.Wide: return 10;
                // An undefined enum value throws rather than falling back to zero spacing.
                default: throw new ArgumentOutOfRangeException("charSpan");
            }
        }
    }
}
