/*
 * Defines the model-specific tables that pair each SymbolKind with a list of integer codes; each
 * nested class passes its fixed set of pairs to Reset from its constructor. The 550X1 family gets
 * a symbol table, a Diacritic-only umlaut table and two Undef tables for unsupported codes. The
 * 550X2 family gets a symbol table, an umlaut table and one Undef table, and SDP gets a symbol and
 * umlaut pair. Many tables name the same static lists, so changing a shared list changes every
 * table that names it.
 */
namespace Max.LetatwinPro.Data
{
    using Max.LetatwinPro.Common;
    using System.Collections.Generic;

    public partial class TextHelper
    {
        /// <summary>
        /// Callback shape for walking text word by word: it receives a character index, the word's
        /// WordType and its code string, and returns a bool to whatever loop invokes it.
        /// </summary>
        public delegate bool ProcessEachWordCallback(int charIndex, WordType type, string code);

        /// <summary>
        /// 384/550X0/550X1に対応したSymbol記号の変換表
        /// </summary>
        private class SymbolTable550X1 : SymbolTable
        {
            /// <summary>
            /// Differs from SymbolTable550X2 only in the Numeric and Electric1 entries, which use
            /// the 550X1 lists. The other eight kinds take the 550X2 lists, so edits to those
            /// shared lists reach both tables.
            /// </summary>
            public SymbolTable550X1()
            {
                // Every table in this file hands Reset an array of KeyValuePair entries, one per
                // SymbolKind it covers, with that kind's code list.
                Reset(new[]
                {
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Numeric,     s_NumericSymbolList_550X1),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.CircledAlpha, s_CircledAlphaSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Unit,        s_UnitSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Office,      s_OfficeSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Superscript, s_SuperscriptSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Subscript,   s_SubscriptSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Electric1,   s_Electric1SymbolList_550X1),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Electric2,   s_Electric2SymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Electric3,   s_Electric3SymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Italic,      s_ItalicSymbolList_550X2)
                });
            }
        }

        private class UmlautTable550X1 : SymbolTable
        {
            /// <summary>
            /// Keeps the Diacritic kind in its own table, fed the 550X1 list, apart from the ten
            /// kinds held by SymbolTable550X1.
            /// </summary>
            public UmlautTable550X1()
            {
                Reset(new[]
                {
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Diacritic,   s_DiacriticSymbolList_550X1)
                });
            }
        }

        private class UnsupportedCodes550X1_XX : SymbolTable
        {
            /// <summary>
            /// Files the 550X1 list with the _XX suffix under the single kind SymbolKind.Undef.
            /// </summary>
            public UnsupportedCodes550X1_XX()
            {
                Reset(new[]
                {
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Undef,       s_UnsupportedCodeList_550X1_XX)
                });
            }
        }

        private class UnsupportedCodes550X1_JP : SymbolTable
        {
            /// <summary>
            /// Same shape as UnsupportedCodes550X1_XX but fed the _JP list, so each suffix has its
            /// own table.
            /// </summary>
            public UnsupportedCodes550X1_JP()
            {
                Reset(new[]
                {
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Undef, s_UnsupportedCodeList_550X1_JP)
                });
            }
        }

        /// <summary>
        /// 353D/550X2/MPA/PX01に対応したSymbol記号の変換表
        /// </summary>
        private class SymbolTable550X2 : SymbolTable
        {
            /// <summary>
            /// Built from the 550X2 lists for all ten kinds. SymbolTableSDP below passes the
            /// identical pairs, so the two tables hold the same content.
            /// </summary>
            public SymbolTable550X2()
            {
                Reset(new[]
                {
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Numeric,     s_NumericSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.CircledAlpha, s_CircledAlphaSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Unit,        s_UnitSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Office,      s_OfficeSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Superscript, s_SuperscriptSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Subscript,   s_SubscriptSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Electric1, s_Electric1SymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Electric2, s_Electric2SymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Electric3, s_Electric3SymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Italic,    s_ItalicSymbolList_550X2)
                });
            }
        }

        private class UmlautTable550X2 : SymbolTable
        {
            /// <summary>
            /// Diacritic-only table for the 550X2 family; UmlautTableSDP is fed the same list.
            /// </summary>
            public UmlautTable550X2()
            {
                Reset(new[]
                {
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Diacritic, s_DiacriticSymbolList_550X2)
                });
            }
        }

        private class UnsupportedCodes550X2_JP : SymbolTable
        {
            public UnsupportedCodes550X2_JP()
            {
                Reset(new[]
                {
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Undef, s_DiacriticSymbolList_550X2)
                });
            }
        }

        /// <summary>
        /// SDPのテキスト入力が対応していないSymbol表
        /// </summary>
        private class SymbolTableSDP : SymbolTable
        {
            /// <summary>
            /// Passes the same ten kind-to-list pairs as SymbolTable550X2, all taken from the 550X2
            /// lists.
            /// </summary>
            public SymbolTableSDP()
            {
                Reset(new[]
                {
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Numeric,     s_NumericSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.CircledAlpha, s_CircledAlphaSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Unit,        s_UnitSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Office,      s_OfficeSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Superscript, s_SuperscriptSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Subscript,   s_SubscriptSymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Electric1, s_Electric1SymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Electric2, s_Electric2SymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Electric3, s_Electric3SymbolList_550X2),
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Italic,    s_ItalicSymbolList_550X2)
                });
            }
        }

        private class UmlautTableSDP : SymbolTable
        {
            /// <summary>
            /// Diacritic-only table fed the same 550X2 list as UmlautTable550X2.
            /// </summary>
            public UmlautTableSDP()
            {
                Reset(new[]
                {
                    new KeyValuePair<SymbolKind, IEnumerable<int>>(SymbolKind.Diacritic, s_DiacriticSymbolList_550X2)
                });
            }
        }
    }
}
