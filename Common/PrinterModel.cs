namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// Undef is 0, so a default-initialised value reads as no model. The three LM550X and three
    /// LM500X members share one summary and differ only by their numeric suffix.
    /// </summary>
    public enum PrinterModel
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undef = 0,
        /// <summary>
        /// SDP
        /// </summary>
        SDP,
        /// <summary>
        /// LM-550X
        /// </summary>
        LM550X3,
		/// <summary>
		/// LM-550X
		/// </summary>
		LM550X2,
		/// <summary>
		/// LM-550X
		/// </summary>
		LM550X1,
		/// <summary>
		/// LM-500X
		/// </summary>
		LM500X3,
		/// <summary>
		/// LM-500X
		/// </summary>
		LM500X2,
		/// <summary>
		/// LM-500X
		/// </summary>
		LM500X1,
	}
}
