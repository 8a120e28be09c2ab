namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// 文字幅
    /// </summary>
    public enum CharWidth : int
    {
        /// <summary>半角</summary>
        Half,
        /// <summary>等倍</summary>
        Same,
        /// <summary>1.25倍</summary>
        X125,
        /// <summary>1.5倍</summary>
        X150,
        /// <summary>1.75倍</summary>
        X175,
        /// <summary>倍角</summary>
        Double
    }

    /// <summary>
    /// Largest and Smallest follow the declared order Half, Same, X125, X150, X175, Double.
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
