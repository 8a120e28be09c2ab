namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// JP is 0 and the rest follow in order. These values differ from LegacyRegion, so converting
    /// between the two needs an explicit mapping, not a cast.
    /// </summary>
    public enum PrinterRegion
    {
        /// <summary>
        /// JP
        /// </summary>
        JP = 0,
        /// <summary>
        /// KR
        /// </summary>
        KR,
        /// <summary>
        /// EU
        /// </summary>
        EU,
        /// <summary>
        /// US
        /// </summary>
        US,
        /// <summary>
        /// CN
        /// </summary>
        CN,
        /// <summary>
        /// TW
        /// </summary>
        TW,
        /// <summary>
        /// TH
        /// </summary>
        TH,
        /// <summary>
        /// ML
        /// </summary>
        ML,
    }

    /// <summary>
    /// レガシー機対策
    /// </summary>
    public enum LegacyRegion
    {
        /// <summary>
        /// JP
        /// </summary>
        JPN = 0,
        /// <summary>
        /// KR
        /// </summary>
        KOR,
        /// <summary>
        /// CN
        /// </summary>
        CHS,
        /// <summary>
        /// TW
        /// </summary>
        TWN,
        /// <summary>
        /// EU US TH ML
        /// </summary>
        ENG,
    }
}
