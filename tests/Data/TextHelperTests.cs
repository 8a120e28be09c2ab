using System.Linq;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.RichTextBox;
using Max.LetatwinPro.Data;
using Xunit;

namespace Max.LetatwinPro.Tests.Data
{
    public class TextHelperTests
    {
        /// <summary>
        /// The editor's split of a text: a letter, a numbering code, a symbol, a diacritic letter
        /// and a Cyrillic letter each come out with their own type, the numbering shown by its mark.
        /// </summary>
        [Fact]
        public void EditorSplitsTextByTheCodeTables()
        {
            var helper = new TextHelper(PrinterRegion.US, PrinterModel.LM550X3);
            var text = "A" + TextHelper.NumberingCodeStr + "\u2460\u00C4\u0416";

            var chars = RichEditString.FromUtf16(helper, text);

            Assert.Equal(new[] { WordType.Letter, WordType.Numbering, WordType.Symbol, WordType.Umlaut, WordType.Letter },
                chars.Select(c => c.Type).ToArray());
            Assert.Equal(text, chars.RealString);
            Assert.Equal("A" + TextHelper.AltNumSeqMarkStr + "\u2460\u00C4\u0416", chars.DispString);
        }
    }
}
