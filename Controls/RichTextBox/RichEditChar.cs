using Max.LetatwinPro.Data;
using System;
using System.Linq;

namespace Max.LetatwinPro.Controls.RichTextBox
{
    /// <summary>
    /// The information that corresponds to a character of DocText.Text.
    /// </summary>
    /// <remarks>
    /// This type does not have the 'Char' property for the character itself.
    /// But the character can be retrieved from the following property.
    /// ・DocText.Text[index]
    /// </remarks>
    public class RichEditChar
    {
        /// <summary>
        /// Both codes are copied with string.Copy, so this object never shares those string
        /// instances with the caller. A null code makes string.Copy throw.
        /// </summary>
        public RichEditChar(WordType type, string realCode, string dispCode)
        {
            Type = type;
            RealCode = string.Copy(realCode);
            DispCode = string.Copy(dispCode);
        }

        public WordType Type { get; }
        public string RealCode { get; }
        public string DispCode { get; }
    }
}
