/*
 * Maps each character size to a step Size (a width and height pair) and names Huge and Tiny as the
 * ends of the range, so callers can clamp or walk through sizes.
 */
using System;
using System.Drawing;

namespace Max.LetatwinPro.Data
{
    public static class CharSizeExtension {
        /// <summary>
        /// 最大の文字サイズ
        /// </summary>
        public static CharSize Largest {
            get { return CharSize.Huge; }
        }
        /// <summary>
        /// 最も小さい文字サイズ
        /// </summary>
        public static CharSize Smallest {
            get { return CharSize.Tiny; }
        }
        /// <summary>
        /// 文字サイズで移動する値を取得
        /// </summary>
        public static Size GetStepSize(this CharSize size) {
            // Both dimensions grow from Tiny to Huge, and width and height differ except at Tiny,
            // where the step is square.
            switch (size) {
                case CharSize.Tiny: return new Size(16, 16);
                case CharSize.Small: return new Size(18, 23);
                case CharSize.MediumSmall: return new Size(22, 28);
                case CharSize.Medium: return new Size(26, 35);
                case CharSize.Large: return new Size(36, 46);
                case CharSize.Huge: return new Size(52, 70);
                // Any value outside the six named sizes, such as an integer cast to CharSize,
                // throws instead of returning a default step.
                default: throw new ArgumentOutOfRangeException("size");
            }
        }
    }
}
