namespace Max.LetatwinPro.Data
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Max.LetatwinPro.Common;

    /// <summary>
    /// The code tables TextHelper reads: control marks, display substitutes, letter and symbol
    /// lists, and the map from a full-width code point to the printer's character code.
    /// </summary>
    public partial class TextHelper
    {
        /// <summary>
        /// The printers' character codes are JIS X 0208 codes (row and cell, 0x2121 to 0x7E7E; the
        /// .lmf numbering stores 'Ａ' as 0x2341). The control marks, which no character set holds,
        /// are private-use code points in the text and codes of the unassigned JIS row 0x2F in the
        /// printer map.
        /// </summary>
        static TextHelper()
        {
            const int FirstMark = 0xE000;
            const int FirstMarkLmCode = 0x2F21;

            PitchMarkCode = FirstMark;
            L1MarkCode = FirstMark + 1;
            L2MarkCode = FirstMark + 2;
            L3MarkCode = FirstMark + 3;
            L4MarkCode = FirstMark + 4;
            NumberingCodeVal = FirstMark + 5;
            NumberingCodeStr = char.ConvertFromUtf32(NumberingCodeVal);
            // One editing form per numbering a line can hold.
            NumberingEditingCodeValues = Enumerable.Range(FirstMark + 6, (int)Constants.MaxNumberingCount).ToArray();
            NumberingEditingCodeStrings = NumberingEditingCodeValues.Select(char.ConvertFromUtf32).ToArray();

            BadLetterMarkHalf = '?';
            BadLetterMarkFull = 0xFF1F;     // '？'
            AltSymbolMark = 0x25A1;         // '□'
            AltSymbolMarkStr = char.ConvertFromUtf32(AltSymbolMark);
            AltUmlautMark = 0x25C7;         // '◇'
            AltUmlautMarkStr = char.ConvertFromUtf32(AltUmlautMark);
            AltNumSeqMark = '#';
            AltNumSeqMarkStr = char.ConvertFromUtf32(AltNumSeqMark);
            PeriodCodeStrA = ".";
            PeriodCodeStrW = "．";

            GreekLetters = Range(U_0391_GreekCapitalLetterAlpha, U_03A1_GreekCapitalLetterRho)
                .Concat(Range(U_03A3_GreekCapitalLetterSigma, U_03A9_GreekCapitalLetterOmega))
                .Concat(Range(U_03B1_GreekSmallLetterAlpha, U_03C1_GreekSmallLetterRho))
                .Concat(Range(U_03C3_GreekSmallLetterSigma, U_03C9_GreekSmallLetterOmega)).ToArray();
            CyrillicLetters = new[] { U_0401_CyrillicCapitalLetterIo, U_0451_CyrillicSmallLetterIo }
                .Concat(Range(U_0410_CyrillicCapitalLetterA, U_044F_CyrillicSmallLetterYa)).ToArray();

            // The symbols and extended letters are those the program has glyphs for.
            s_NumericSymbolList_550X2 = Range(0x2160, 0x2169).Concat(Range(0x2170, 0x2179)).Concat(Range(0x2460, 0x2473)).ToArray();
            s_CircledAlphaSymbolList_550X2 = Range(0x24B6, 0x24CF).ToArray();
            s_UnitSymbolList_550X2 = new[] { 0x2103, 0x2113, 0x2126, 0x212B }.Concat(Range(0x3383, 0x33BE).Where(HasGlyph)).ToArray();
            s_OfficeSymbolList_550X2 = new[] { 0x2116, 0x2121, 0x213B, 0x3231, 0x3232, 0x3239 };
            s_SuperscriptSymbolList_550X2 = new int[0];
            s_SubscriptSymbolList_550X2 = new int[0];
            s_Electric1SymbolList_550X2 = new int[0];
            s_Electric2SymbolList_550X2 = new int[0];
            s_Electric3SymbolList_550X2 = new int[0];
            s_ItalicSymbolList_550X2 = new int[0];
            s_DiacriticSymbolList_550X2 = Range(0x00C0, 0x01FF).Concat(Range(0x0276, 0x0276)).Concat(Range(0x1EA0, 0x1EF9)).Where(HasGlyph).ToArray();
            s_NumericSymbolList_550X1 = s_NumericSymbolList_550X2;
            s_NumericSymbolList_550X1_excepts = new int[0];
            s_Electric1SymbolList_550X1 = s_Electric1SymbolList_550X2;
            s_Electric1SymbolList_550X1_excepts = new int[0];
            s_DiacriticSymbolList_550X1 = s_DiacriticSymbolList_550X2;
            s_DiacriticSymbolList_550X1_excepts = new int[0];
            s_UnsupportedCodeList_550X1_XX = new int[0];
            s_UnsupportedCodeList_550X1_JP = s_DiacriticSymbolList_550X2;

            var map = new Dictionary<int, int>();
            int[] marks = { PitchMarkCode, L1MarkCode, L2MarkCode, L3MarkCode, L4MarkCode, NumberingCodeVal };
            for (int i = 0; i < marks.Length; i++)
            {
                map.Add(marks[i], FirstMarkLmCode + i);
            }
            // EUC-JP carries each JIS X 0208 code with the high bit set on both bytes.
            var eucJp = Encoding.GetEncoding("euc-jp", EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
            for (int row = 0x21; row <= 0x7E; row++)
            {
                for (int cell = 0x21; cell <= 0x7E; cell++)
                {
                    string text;
                    try
                    {
                        text = eucJp.GetString(new[] { (byte)(row | 0x80), (byte)(cell | 0x80) });
                    }
                    catch (DecoderFallbackException)
                    {
                        continue;
                    }
                    if (text.Length == 1 && !map.ContainsKey(text[0]))
                    {
                        map.Add(text[0], (row << 8) | cell);
                    }
                }
            }
            s_LMCodeDict_JP = s_LMCodeDict_KR = s_LMCodeDict_EU = s_LMCodeDict_US = map;
            s_LMCodeDict_CN = s_LMCodeDict_TW = s_LMCodeDict_TH = s_LMCodeDict_ML = map;
        }

        private static IEnumerable<int> Range(int first, int last) => Enumerable.Range(first, last - first + 1);

        private static bool HasGlyph(int utf32) => TryGetSymbolImage(utf32, out _);
    }
}
