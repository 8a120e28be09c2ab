using System.ComponentModel;

namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// Millimeter is 0 and Inch is 1 by declaration order; reordering changes any persisted unit
    /// value.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum LengthUnit
    {
        /// <summary>
        /// ミリメートル
        /// </summary>
        Millimeter,
        /// <summary>
        /// インチ
        /// </summary>
        Inch,
    }

    /// <summary>
    /// 長さの丸め方
    /// </summary>
    public enum LengthRoundingMode
    {
        /// <summary>
        /// 自動
        /// </summary>
        Auto = 0,
        /// <summary>
        /// 切り捨て
        /// </summary>
        Truncate,
        /// <summary>
        /// 切り上げ
        /// </summary>
        Ceiling,
        /// <summary>
        /// 四捨五入
        /// </summary>
        Round,
    }
}
