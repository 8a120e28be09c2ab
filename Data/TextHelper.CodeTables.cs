using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Max.LetatwinPro.Common;

// ReSharper disable once CheckNamespace
namespace Max.LetatwinPro.Data
{
    public partial class TextHelper
    {
        #region Private constants

        /// <summary>
        /// The program's own in-text control marks are private-use codes from here on: the pitch
        /// mark, the line 1 to 4 marks, the numbering code, then one editing form per numbering a
        /// line can hold. The private-use symbols start at U+E0AC, above them.
        /// </summary>
        private const int U_E000_FirstControlMark           = 0xE000;

        private const int U_0023_NumberSign                 = 0x0023;
        private const int U_20A9_WonSign                    = 0x20A9;
        private const int U_25A1_WhiteSquare                = 0x25A1;
        private const int U_25C7_WhiteDiamond               = 0x25C7;
        private const int U_FFE6_FullwidthWonSign           = 0xFFE6;

        /// <summary>
        /// Row and cell of the 94 x 94 double-byte character sets run from 0x21 to 0x7E.
        /// </summary>
        private const int FirstRowCell                      = 0x21;
        private const int LastRowCell                       = 0x7E;

        #endregion

        #region Static constructor

        static TextHelper()
        {
            PitchMarkCode    = U_E000_FirstControlMark;
            L1MarkCode       = U_E000_FirstControlMark + 1;
            L2MarkCode       = U_E000_FirstControlMark + 2;
            L3MarkCode       = U_E000_FirstControlMark + 3;
            L4MarkCode       = U_E000_FirstControlMark + 4;
            NumberingCodeVal = U_E000_FirstControlMark + 5;
            NumberingCodeStr = char.ConvertFromUtf32(NumberingCodeVal);

            // Line.EditingText gives the n-th numbering of a line the n-th editing code, and a
            // line holds at most Constants.MaxNumberingCount numberings.
            NumberingEditingCodeValues  = Enumerable.Range(NumberingCodeVal + 1, (int)Constants.MaxNumberingCount).ToArray();
            NumberingEditingCodeStrings = NumberingEditingCodeValues.Select(char.ConvertFromUtf32).ToArray();

            // The bad-letter mark is a blank: Line.ReplaceNumberingWithBlank puts it in place of a
            // numbering. The two widths convert into each other like the rest of the text.
            BadLetterMarkHalf = U_0020_Space;
            BadLetterMarkFull = U_3000_IdeographicSpace;

            // Shown on screen, in the symbol font, in place of codes no screen font can draw.
            AltSymbolMark    = U_25A1_WhiteSquare;
            AltSymbolMarkStr = char.ConvertFromUtf32(AltSymbolMark);
            AltUmlautMark    = U_25C7_WhiteDiamond;
            AltUmlautMarkStr = char.ConvertFromUtf32(AltUmlautMark);
            AltNumSeqMark    = U_0023_NumberSign;
            AltNumSeqMarkStr = char.ConvertFromUtf32(AltNumSeqMark);

            PeriodCodeStrA = ".";
            PeriodCodeStrW = "．";

            // The Greek and Cyrillic letters of the double-byte sets: no final sigma, and
            // Cyrillic with Io.
            GreekLetters = CodeRanges(
                U_0391_GreekCapitalLetterAlpha, U_03A1_GreekCapitalLetterRho,
                U_03A3_GreekCapitalLetterSigma, U_03A9_GreekCapitalLetterOmega,
                U_03B1_GreekSmallLetterAlpha,   U_03C1_GreekSmallLetterRho,
                U_03C3_GreekSmallLetterSigma,   U_03C9_GreekSmallLetterOmega);
            CyrillicLetters = CodeRanges(
                U_0401_CyrillicCapitalLetterIo, U_0401_CyrillicCapitalLetterIo,
                U_0410_CyrillicCapitalLetterA,  U_044F_CyrillicSmallLetterYa,
                U_0451_CyrillicSmallLetterIo,   U_0451_CyrillicSmallLetterIo);

            // The symbols are the codes with one glyph resource shared by all fonts (U_XXXX with
            // no font suffix). The private-use ones are all given to Electric1: the resources do
            // not tell the electric, superscript, subscript and italic symbols apart.
            s_NumericSymbolList_550X2      = CodeRanges(0x2160, 0x2169, 0x2170, 0x2179, 0x2460, 0x2473);
            s_CircledAlphaSymbolList_550X2 = CodeRanges(0x24B6, 0x24CF);
            s_UnitSymbolList_550X2         = CodeRanges(
                0x2103, 0x2103, 0x2113, 0x2113, 0x2126, 0x2126, 0x212B, 0x212B,
                0x3383, 0x3383, 0x3388, 0x3388, 0x338A, 0x338C, 0x338E, 0x3393,
                0x3396, 0x3397, 0x339C, 0x33A5, 0x33B1, 0x33B3, 0x33B7, 0x33B8, 0x33BD, 0x33BE);
            s_OfficeSymbolList_550X2       = new[] { 0x2116, 0x2121, 0x213B, 0x3231, 0x3232, 0x3239 };
            s_SuperscriptSymbolList_550X2  = Array.Empty<int>();
            s_SubscriptSymbolList_550X2    = Array.Empty<int>();
            s_Electric1SymbolList_550X2    = CodeRanges(0xE0AC, 0xE0C7);
            s_Electric2SymbolList_550X2    = Array.Empty<int>();
            s_Electric3SymbolList_550X2    = Array.Empty<int>();
            s_ItalicSymbolList_550X2       = Array.Empty<int>();

            // The diacritic letters are the codes with a glyph of their own and one per font.
            s_DiacriticSymbolList_550X2 = CodeRanges(
                0x00C0, 0x00CF, 0x00D1, 0x00D6, 0x00D8, 0x00DD, 0x00DF, 0x00EF,
                0x00F1, 0x00F6, 0x00F8, 0x00FD, 0x0102, 0x0107, 0x0110, 0x0111,
                0x0118, 0x0119, 0x011E, 0x011F, 0x0128, 0x0129, 0x0130, 0x0131,
                0x0141, 0x0144, 0x0152, 0x0152, 0x015A, 0x015B, 0x015E, 0x015F,
                0x0168, 0x0169, 0x0179, 0x017C, 0x01A0, 0x01A1, 0x01AF, 0x01B0,
                0x0276, 0x0276, 0x1EA0, 0x1EF9);

            // 550X1 prints with the Normal and Bold fonts only, and those have no glyph for the
            // Vietnamese letters. Nothing in the program sets numeric or Electric1 symbols apart.
            s_NumericSymbolList_550X1_excepts   = Array.Empty<int>();
            s_Electric1SymbolList_550X1_excepts = Array.Empty<int>();
            s_DiacriticSymbolList_550X1_excepts = CodeRanges(
                0x00C3, 0x00C3, 0x00D5, 0x00D5, 0x00DD, 0x00DD, 0x00E3, 0x00E3,
                0x00F5, 0x00F5, 0x00FD, 0x00FD, 0x0102, 0x0103, 0x0110, 0x0111,
                0x0128, 0x0129, 0x0168, 0x0169, 0x01A0, 0x01A1, 0x01AF, 0x01B0,
                0x1EA0, 0x1EF9);

            s_NumericSymbolList_550X1   = s_NumericSymbolList_550X2.Except(s_NumericSymbolList_550X1_excepts).ToArray();
            s_Electric1SymbolList_550X1 = s_Electric1SymbolList_550X2.Except(s_Electric1SymbolList_550X1_excepts).ToArray();
            s_DiacriticSymbolList_550X1 = s_DiacriticSymbolList_550X2.Except(s_DiacriticSymbolList_550X1_excepts).ToArray();

            // What 550X1 lacks becomes the bad-letter mark; JP and KR have no diacritic letters
            // at all.
            s_UnsupportedCodeList_550X1_XX = s_NumericSymbolList_550X1_excepts
                .Concat(s_Electric1SymbolList_550X1_excepts)
                .Concat(s_DiacriticSymbolList_550X1_excepts).ToArray();
            s_UnsupportedCodeList_550X1_JP = s_NumericSymbolList_550X1_excepts
                .Concat(s_Electric1SymbolList_550X1_excepts)
                .Concat(s_DiacriticSymbolList_550X2).ToArray();

            // BFile writes every text element through the map after widening it, so the map
            // needs the marks, the full-width ASCII forms and every symbol and diacritic letter.
            var extraCodes = new[] { PitchMarkCode, L1MarkCode, L2MarkCode, L3MarkCode, L4MarkCode, NumberingCodeVal }
                .Concat(CodeRanges(U_FF01_FullwidthExclamationMark, U_FF5E_FullwidthTilde))
                .Concat(s_NumericSymbolList_550X2)
                .Concat(s_CircledAlphaSymbolList_550X2)
                .Concat(s_UnitSymbolList_550X2)
                .Concat(s_OfficeSymbolList_550X2)
                .Concat(s_Electric1SymbolList_550X2)
                .Concat(s_DiacriticSymbolList_550X2).ToArray();

            // The printer codes are JIS X 0208 codes (Seq stores 'Ａ' as 0x2341). KR and CN take
            // the KS and GB sets in the same row/cell form. The other regions, TW included, use
            // the JIS map.
            var jis = CreateLMCodeDict(FileEncoding.SJIS.GetEncoding(), ShiftJisBytes, extraCodes);

            var ks = CreateLMCodeDict(FileEncoding.KS.GetEncoding(), EucBytes, extraCodes);
            // BFile writes a KR backslash as the won sign, which is the set's full-width won sign.
            ks.Add(U_20A9_WonSign, ks[U_FFE6_FullwidthWonSign]);
            ks.Remove(U_FFE6_FullwidthWonSign);

            var gb = CreateLMCodeDict(FileEncoding.GB.GetEncoding(), EucBytes, extraCodes);

            s_LMCodeDict_JP = jis;
            s_LMCodeDict_KR = ks;
            s_LMCodeDict_CN = gb;
            s_LMCodeDict_TW = jis;
            s_LMCodeDict_EU = jis;
            s_LMCodeDict_US = jis;
            s_LMCodeDict_TH = jis;
            s_LMCodeDict_ML = jis;
        }

        #endregion

        #region Private static methods

        /// <summary>
        /// Code points of the inclusive ranges given as first/last pairs.
        /// </summary>
        private static int[] CodeRanges(params int[] firstLastPairs)
        {
            return Enumerable.Range(0, firstLastPairs.Length / 2)
                .SelectMany(i => Enumerable.Range(firstLastPairs[2 * i], firstLastPairs[2 * i + 1] - firstLastPairs[2 * i] + 1))
                .ToArray();
        }

        /// <summary>
        /// Maps each character of a 94 x 94 double-byte set to its row/cell code (0x2121 to
        /// 0x7E7E). A character met twice keeps its first code. The extra codes the set lacks take
        /// the cells of the rows the set leaves empty, in order.
        /// </summary>
        private static Dictionary<int, int> CreateLMCodeDict(Encoding encoding, Func<int, int, byte[]> getBytes, IEnumerable<int> extraCodes)
        {
            var dict = new Dictionary<int, int>();

            for (int row = FirstRowCell; row <= LastRowCell; row++)
            {
                for (int cell = FirstRowCell; cell <= LastRowCell; cell++)
                {
                    // An empty cell decodes to a replacement character or to more than one
                    // character; user-defined cells decode to private-use codes.
                    var text = encoding.GetString(getBytes(row, cell));
                    if (text.Length == 1
                        && text[0] > U_007E_Tilde
                        && !char.IsSurrogate(text[0])
                        && !IsPrivateAreaCode(text[0])
                        && !dict.ContainsKey(text[0]))
                    {
                        dict.Add(text[0], (row << 8) | cell);
                    }
                }
            }

            var usedRows = new HashSet<int>(dict.Values.Select(code => code >> 8));
            var freeCodes = Enumerable.Range(FirstRowCell, LastRowCell - FirstRowCell + 1)
                .Where(row => !usedRows.Contains(row))
                .SelectMany(row => Enumerable.Range(FirstRowCell, LastRowCell - FirstRowCell + 1).Select(cell => (row << 8) | cell));

            using (var free = freeCodes.GetEnumerator())
            {
                foreach (var code in extraCodes.Distinct().Where(c => !dict.ContainsKey(c)).ToList())
                {
                    free.MoveNext();
                    dict.Add(code, free.Current);
                }
            }
            return dict;
        }

        /// <summary>
        /// Shift_JIS bytes of a JIS row and cell: two rows share a lead byte.
        /// </summary>
        private static byte[] ShiftJisBytes(int row, int cell)
        {
            int lead = ((row - FirstRowCell) >> 1) + 0x81;
            if (lead > 0x9F)
            {
                lead += 0x40;
            }
            int trail = ((row & 1) != 0) ? cell + 0x1F + (cell >= 0x60 ? 1 : 0) : cell + 0x7E;
            return new[] { (byte)lead, (byte)trail };
        }

        /// <summary>
        /// EUC bytes of a row and cell: both with the high bit set.
        /// </summary>
        private static byte[] EucBytes(int row, int cell)
        {
            return new[] { (byte)(row | 0x80), (byte)(cell | 0x80) };
        }

        #endregion
    }
}
