/*
 * Finds the bitmap for one character among the application's embedded resources. GetGlyph converts
 * the input to full width and builds a list of resource names: the chosen font first, then the
 * fallback fonts. It returns the first entry that is an Image. MakeResourceName builds each name
 * from the code point, the font and the character options held in the properties, so TextHelper
 * and the other properties must be set before GetGlyph is called.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Preview
{
    public class GlyphManager
    {
        /// <summary>
        /// Code points that take the vertical variant resource when Vertical is set;
        /// GetVerticalChars picks one of the three lists by region.
        /// </summary>
        private static readonly int[] VertCharsJis = new[] {
            0x2010, 0x2015, 0x2016, 0x2018, 0x2019, 0x201C, 0x201D, 0x2025, 0x2026, 0x2032, 0x2033,
            0x3001, 0x3002, 0x3008, 0x3009, 0x300A, 0x300B, 0x300C, 0x300D, 0x300E, 0x300F, 0x3010, 0x3011,
            0x3014, 0x3015, 0x301C, 0x3041, 0x3043, 0x3045, 0x3047, 0x3049, 0x3063, 0x3083, 0x3085, 0x3087,
            0x308E, 0x309B, 0x309C, 0x30A1, 0x30A3, 0x30A5, 0x30A7, 0x30A9, 0x30C3, 0x30E3, 0x30E5, 0x30E7,
            0x30EE, 0x30F5, 0x30F6, 0x30FC, 0xFF02, 0xFF07, 0xFF08, 0xFF09, 0xFF0C, 0xFF0E, 0xFF1D, 0xFF3B,
            0xFF3D, 0xFF3F, 0xFF5B, 0xFF5C, 0xFF5D, 0xFF5E, 0xFFE3,
        };
        private static readonly int[] VertCharsGb = new[] {
            0x2015, 0x2016, 0x2018, 0x2019, 0x201C, 0x201D, 0x2026, 0x2190, 0x2191, 0x2192, 0x2193,
            0x3001, 0x3002, 0x3008, 0x3009, 0x300A, 0x300B, 0x300C, 0x300D, 0x300E, 0x300F, 0x3010, 0x3011,
            0x3013, 0x3014, 0x3015, 0x3016, 0x3017, 0xFF01, 0xFF08, 0xFF09, 0xFF0C, 0xFF0D, 0xFF0E, 0xFF1A,
            0xFF1B, 0xFF1F, 0xFF3B, 0xFF3D, 0xFF3F, 0xFF5B, 0xFF5C, 0xFF5D, 0xFF5E
        };
        private static readonly int[] VertCharsBig5 = new[] {
            0x3008, 0x3009, 0x300A, 0x300B, 0x300C, 0x300D, 0x300E, 0x300F, 0x3010, 0x3011, 0x3014,
            0x3015, 0xFE31, 0xFE33, 0xFE34, 0xFF08, 0xFF09, 0xFF5B, 0xFF5C, 0xFF5D
        };
        /// <summary>
        /// JP and TW have their own lists, and every other region falls back to the GB list.
        /// </summary>
        internal static int[] GetVerticalChars(PrinterRegion region)
        {
            switch (region)
            {
                case PrinterRegion.JP:
                    return VertCharsJis;
                case PrinterRegion.TW:
                    return VertCharsBig5;
                default:
                    return VertCharsGb;
            }
        }


        public PrintFont Font { get; set; }
        public bool Vertical { get; set; }
        public ZeroSlash ZeroSlash { get; set; }
        public Select69 Select69 { get; set; }
        public TextHelper TextHelper { get; set; }
        public PrinterRegion Region { get; set; }
        /// <summary>
        /// Returns true with the image when any name in the search list resolves to an Image. The
        /// loop stops at the first hit, so the current font wins over the fallbacks. Returns false
        /// with a null image when no name matches.
        /// </summary>
        public bool GetGlyph(string code, out Image? img)
        {
            // Only the first code point of the converted text is looked up. If the converted text
            // is empty, char.ConvertToUtf32 throws.
            var seachList = this.CreateSearchList(TextHelper.ConvertToFullWidth(code).Item2);
            img = null;

            for (int i = 0; i < seachList.Count && img == null; i++)
            {
                if (Resources.ResourceManager.GetObject(seachList[i]) is Image image)
                {
                    img = image;
                }
            }

            return img != null;
        }


        private static int FullwidthDigitZero = 0xff10;
        private static int FullwidthDigitSix = 0xff16;
        private static int FullwidthDigitNine = 0xff19;
        private static int FullwidthLatainSmallLetterG = 0xff47;

        private static string PostfixSlash = "_Slash";
        private static string PostfixDot = "_Dot";
        private static string PostfixUnderline = "_Line";
        private static string PostfixLooptail = "_LoopTail";
        private static string PostfixVertical = "_V";

        /// <summary>
        /// Normal falls back to Vietnam, Vietnam falls back to Normal, and any other font falls
        /// back to Normal and then Vietnam, so the list holds two or three names.
        /// </summary>
        private List<string> CreateSearchList(string code)
        {
            int iUtf32 = char.ConvertToUtf32(code, 0);

            var searchList = new List<string>() { this.MakeResourceName(iUtf32, this.Font, this.Vertical) };
            switch (this.Font)
            {
                case PrintFont.Normal:
                    searchList.Add(this.MakeResourceName(iUtf32, PrintFont.Vietnam, this.Vertical));
                    break;
                case PrintFont.Vietnam:
                    searchList.Add(this.MakeResourceName(iUtf32, PrintFont.Normal, this.Vertical));
                    break;
                default:
                    searchList.Add(this.MakeResourceName(iUtf32, PrintFont.Normal, this.Vertical));
                    searchList.Add(this.MakeResourceName(iUtf32, PrintFont.Vietnam, this.Vertical));
                    break;
            }

            return searchList;
        }

        /// <summary>
        /// Builds U_ followed by the code in at least four upper-case hex digits. Supported symbols
        /// keep that bare name, so every entry in their search list is the same. Other codes add an
        /// underscore and the font name, then at most one variant suffix. Example: code 0xFF10 in
        /// Normal with ZeroSlash On, on a printer where Is5XXX2 is false, gives
        /// U_FF10_Normal_Slash.
        /// </summary>
        private string MakeResourceName(int code, PrintFont font, bool vertical)
        {
            string key = $"U_{code:X4}";

            if (!this.TextHelper.IsSupportedSymbol(code))
            {
                key += $"_{font}";
                if (FullwidthDigitZero == code)
                {
                    // On a printer where Is5XXX2 is true, the bold zero always takes the slashed
                    // form, whatever ZeroSlash says.
                    if (this.TextHelper.Printer.Is5XXX2() && font == PrintFont.Bold)
                    {
                        key += PostfixSlash;
                    }
                    else if (this.ZeroSlash == ZeroSlash.On)
                    {
                        key += PostfixSlash;
                    }
                }
                else if (FullwidthDigitSix == code || FullwidthDigitNine == code)
                {
                    // Six and nine share one setting, and values other than Dot and Underline add
                    // no suffix.
                    if (this.Select69 == Select69.Dot)
                    {
                        key += PostfixDot;
                    }
                    else if (this.Select69 == Select69.Underline)
                    {
                        key += PostfixUnderline;
                    }
                }
                else if (FullwidthLatainSmallLetterG == code)
                {
                    // The loop-tail form is used only in the JP region and never in the Vietnam
                    // font.
                    if (font != PrintFont.Vietnam && this.Region == PrinterRegion.JP)
                    {
                        key += PostfixLooptail;
                    }
                }
                else if (vertical && GetVerticalChars(this.Region).Contains(code))
                {
                    // The vertical suffix is reached only by codes outside the zero, six, nine and
                    // g branches above, and only when the code is in the region's list.
                    key += PostfixVertical;
                }
            }
            return key;
        }
    }
}
