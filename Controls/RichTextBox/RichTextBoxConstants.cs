using System.Drawing;

using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Controls.RichTextBox
{
    /// <summary>
    /// Text colours per word type, shared by the cell editor and the cell preview so that both
    /// show a word in the same colour.
    /// </summary>
    public static class RichTextBoxConstants
    {
        /// <summary>
        /// 通常の文字
        /// </summary>
        public static readonly Color NormalTextColor = ThemeColor.Black1;

        /// <summary>
        /// 記号
        /// </summary>
        public static readonly Color SymbolTextColor = ThemeColor.Highlight1;

        /// <summary>
        /// 合成文字
        /// </summary>
        public static readonly Color UmlautTextColor = ThemeColor.FocusHighlight1;

        /// <summary>
        /// 連番
        /// </summary>
        public static readonly Color NumSeqTextColor = ThemeColor.Caution1;
    }
}
