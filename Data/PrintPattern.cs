using System.ComponentModel;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
    // 256mm(一般ラベル最大長)以上の製品でのオプション
    #region LM-300X, LM-300XO, LM-500X, LM-550X
    /// <summary>
    /// 反転の設定
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum PrintPattern
    {
        /// <summary>
        /// 通常
        /// </summary>
        Normal,
        /// <summary>
        /// 反転
        /// </summary>
        Rotation180,
    }
    #endregion
}
