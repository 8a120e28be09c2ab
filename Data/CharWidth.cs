namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// Largest and Smallest follow the declared order Half, ThreeQuarters, Normal, Double.
    /// </summary>
    public static class CharWidthExtension {
        /// <summary>
        /// 最大の文字幅
        /// </summary>
        public static CharWidth Largest {
            // Double is the last member, so a wider width added to the enum must replace it here.
            get { return CharWidth.Double; }
        }
        /// <summary>
        /// 最小の文字幅
        /// </summary>
        public static CharWidth Smallest {
            get { return CharWidth.Half; }
        }
    }
}
