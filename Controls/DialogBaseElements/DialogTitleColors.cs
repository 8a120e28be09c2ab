using System.Windows.Forms;

namespace Max.LetatwinPro.Controls.DialogBaseElements
{
    /// <summary>
    /// 色指定種別
    /// </summary>
    public enum DialogTitleColors
    {
        /// <summary>黒</summary>
        Black,
        /// <summary>白</summary>
        White,
        /// <summary>灰色</summary>
        Gray
    }
}
