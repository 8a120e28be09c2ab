using System.Drawing;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls.DialogBaseElements
{
        /// <summary>
        /// 色セット
        /// </summary>
        public interface IColorSet
        {
            /// <summary>背景色</summary>
            Color BackColor { get; }
            /// <summary>文字色</summary>
            Color TextColor { get; }
            /// <summary>クリック中のボタン色</summary>
            Color ButtonClickedColor { get; }
            /// <summary>ホバー中のボタン色</summary>
            Color ButtonHoveredColor { get; }
            /// <summary>ボタン枠色</summary>
            Color ButtonBorderColor { get; }
        }
}
