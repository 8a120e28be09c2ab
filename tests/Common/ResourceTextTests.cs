/*
 * Checks that Properties/Resources.resx has text for keys the program builds at run time: one per
 * listed enum value as type name, dot, member name, one per CharSize value under "CharSizeInch.",
 * and one per MessageId under "MessageId.". Each test walks Enum.GetValues and reads the neutral
 * resources, so adding an enum member without its resx entry fails here. The enum tests also
 * require GetDisplayName to give non-empty text, and the MessageId test requires it to equal the
 * resx text.
 */
using System;
using System.Globalization;
using System.Resources;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Printer;
using Xunit;

namespace Max.LetatwinPro.Tests.Common
{
    /// <summary>
    /// The texts the program reads from Properties/Resources.resx by a computed key.
    /// </summary>
    public class ResourceTextTests
    {
        /// <summary>
        /// Reads the resources embedded in the assembly that defines EnumExtension, which is the
        /// program's assembly rather than the test assembly.
        /// </summary>
        private static readonly ResourceManager Resources =
            new ResourceManager("Max.LetatwinPro.Properties.Resources", typeof(EnumExtension).Assembly);

        /// <summary>
        /// The enums whose display names fill combo boxes and lists, with the values they never
        /// list.
        /// </summary>
        [Theory]
        [InlineData(typeof(CharSize))]
        [InlineData(typeof(CharWidth))]
        [InlineData(typeof(AutoCharSize))]
        [InlineData(typeof(Underline))]
        [InlineData(typeof(InvertBW))]
        [InlineData(typeof(Rotate180))]
        [InlineData(typeof(NumberingFormat))]
        [InlineData(typeof(NumberingOutput))]
        [InlineData(typeof(BlockFrame))]
        [InlineData(typeof(FileEncoding))]
        [InlineData(typeof(SymbolKind), "Undef", "Diacritic")]
        [InlineData(typeof(MediaType), "Undef")]
        [InlineData(typeof(MediaSize), "Undef")]
        [InlineData(typeof(MediaStandard), "Undef")]
        [InlineData(typeof(PrintSpeed))]
        [InlineData(typeof(PrintTearOff))]
        [InlineData(typeof(PrintFirstFeed))]
        [InlineData(typeof(PrintCopiesMargin))]
        [InlineData(typeof(PrinterStatusType))]
        public void EveryListedEnumValueHasDisplayName(Type enumType, params string[] notListed)
        {
            foreach (Enum value in Enum.GetValues(enumType))
            {
                // For MediaType the value Undef gives the key "MediaType.Undef", but it is skipped
                // just below because the InlineData lists it as never shown.
                string key = enumType.Name + "." + value;
                if (Array.IndexOf(notListed, value.ToString()) >= 0)
                {
                    continue;
                }

                // With the invariant culture only the neutral resx entry is consulted, so a
                // translation alone does not satisfy the check; the key is the failure message.
                Assert.False(string.IsNullOrEmpty(Resources.GetString(key, CultureInfo.InvariantCulture)), key);
                Assert.False(string.IsNullOrEmpty(value.GetDisplayName()), key);
            }
        }

        [Fact]
        public void CharSizeHasInchTextForEveryValue()
        {
            foreach (CharSize value in Enum.GetValues(typeof(CharSize)))
            {
                Assert.False(string.IsNullOrEmpty(Resources.GetString("CharSizeInch." + value, CultureInfo.InvariantCulture)), value.ToString());
            }
        }

        [Fact]
        public void EveryMessageIdHasText()
        {
            foreach (MessageId id in Enum.GetValues(typeof(MessageId)))
            {
                string text = Resources.GetString("MessageId." + id, CultureInfo.InvariantCulture);
                Assert.False(string.IsNullOrEmpty(text), id.ToString());
                // The text must also equal what GetDisplayName returns for the id, not just be
                // present.
                Assert.Equal(text, id.GetDisplayName());
            }
        }
    }
}
