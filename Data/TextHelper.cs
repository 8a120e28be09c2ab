/*
 * Classifies and rewrites each text element of user input according to the printer model and
 * region chosen at construction. The constructor fixes an umlaut flag, a code dictionary and three
 * symbol tables. ParseTextElement checks a code point against them in a fixed order: unsupported
 * list, numbering codes, symbols, umlauts, width conversion and finally IsSupportedCode.
 * ProcessEachWord walks a string by text elements and passes each parsed result and a running
 * index to a callback. GetDisplayText builds on that, using GetDisplayChar to swap symbols,
 * umlauts and numbering codes for alternative marks. Static helpers convert between ASCII and the
 * fullwidth forms block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Properties;

// ReSharper disable once CheckNamespace
namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// Utility class to provide information about text editing.
    /// </summary>
    public partial class TextHelper
    {
        #region Private constants

        /// <summary>
        /// These bounds drive the offset mapping between printable ASCII (0x21–0x7E) and the
        /// fullwidth block (0xFF01–0xFF5E), which line up one to one. For example, 'A' 0x41 becomes
        /// 0x41 - 0x21 + 0xFF01 = 0xFF21. Space and the ideographic space are paired separately
        /// because they sit outside those runs.
        /// </summary>
        private const int U_0020_Space                      = 0x0020;
        private const int U_0021_ExclamationMark            = 0x0021;
        private const int U_007E_Tilde                      = 0x007E;
        private const int U_005C_ReverseSolidus             = 0x005C;   // '\' char.
        /// <summary>
        /// The yen sign lies outside the ASCII run, so ConvertToFullWidth and ParseTextElement map
        /// it to U+FFE5 in their own branches. ConvertToAscii has no branch for U+FFE5, so the
        /// fullwidth yen is never narrowed.
        /// </summary>
        private const int U_00A5_YenSign                    = 0x00A5;

        private const int U_0391_GreekCapitalLetterAlpha    = 0x0391;

        private const int U_03A1_GreekCapitalLetterRho      = 0x03A1;

        private const int U_03A3_GreekCapitalLetterSigma    = 0x03A3;

        private const int U_03A9_GreekCapitalLetterOmega    = 0x03A9;

        private const int U_03B1_GreekSmallLetterAlpha      = 0x03B1;

        private const int U_03C1_GreekSmallLetterRho        = 0x03C1;

        private const int U_03C3_GreekSmallLetterSigma      = 0x03C3;

        private const int U_03C9_GreekSmallLetterOmega      = 0x03C9;

        private const int U_0401_CyrillicCapitalLetterIo    = 0x0401;

        private const int U_0410_CyrillicCapitalLetterA     = 0x0410;

        private const int U_044F_CyrillicSmallLetterYa      = 0x044F;

        private const int U_0451_CyrillicSmallLetterIo      = 0x0451;

        private const int U_3000_IdeographicSpace           = 0x3000;
        private const int U_FF01_FullwidthExclamationMark   = 0xFF01;
        private const int U_FF5E_FullwidthTilde             = 0xFF5E;

        private const int U_FF3C_FullWidthReverseSolidus    = 0xFF3C;
        private const int U_FFE5_FullWidthYenSign           = 0xFFE5;

        #endregion

        #region Public fields

        /// <summary>
        /// IsSupportedCode rejects this code and the L1–L4 codes when it is called with
        /// replaceControlMark set.
        /// </summary>
        public static readonly int PitchMarkCode;

        public static readonly int L1MarkCode;

        public static readonly int L2MarkCode;

        public static readonly int L3MarkCode;

        public static readonly int L4MarkCode;

        /// <summary>
        /// IsNumberingCode matches this value as well as every entry of NumberingEditingCodeValues.
        /// TryGetNumberingMarkImage loads the thumbnail image keyed by this value.
        /// </summary>
        public static readonly int NumberingCodeVal;

        public static readonly string NumberingCodeStr;

        /// <summary>
        /// BadLetterMark picks the full or half variant from UseFullWidthText. ParseTextElement
        /// returns that mark in place of any character it rejects.
        /// </summary>
        public static readonly int BadLetterMarkFull;

        public static readonly int BadLetterMarkHalf;

        /// <summary>
        /// GetDisplayChar uses the string forms of these marks: it always uses them for numbering
        /// words, and for symbol or umlaut words only when the code is in a private use range.
        /// </summary>
        protected static readonly int AltSymbolMark;

        public static readonly string AltSymbolMarkStr;

        protected static readonly int AltUmlautMark;

        public static readonly string AltUmlautMarkStr;

        protected static readonly int AltNumSeqMark;

        public static readonly string AltNumSeqMarkStr;

        #endregion

        #region Protected/Private fields

        /// <summary>
        /// PeriodCodeStr chooses between these two by UseFullWidthText, the same way BadLetterMark
        /// does.
        /// </summary>
        protected static readonly string PeriodCodeStrA;

        protected static readonly string PeriodCodeStrW;


        /// <summary>
        /// GetEditingNumberingCode bounds its index by the length of this array but reads from
        /// NumberingEditingCodeStrings, so the two arrays pair up by index.
        /// </summary>
        protected static int[] NumberingEditingCodeValues { get; }


        protected static string[] NumberingEditingCodeStrings { get; }

        public static readonly int[] GreekLetters;

        public static readonly int[] CyrillicLetters;

        /// <summary>
        /// GetCodeDict hands out these static instances directly. Every TextHelper built for the
        /// same region therefore shares one dictionary object through LMCodeMap.
        /// </summary>
        private static readonly Dictionary<int, int> s_LMCodeDict_CN;

        private static readonly Dictionary<int, int> s_LMCodeDict_EU;

        private static readonly Dictionary<int, int> s_LMCodeDict_JP;

        private static readonly Dictionary<int, int> s_LMCodeDict_KR;

        private static readonly Dictionary<int, int> s_LMCodeDict_ML;

        private static readonly Dictionary<int, int> s_LMCodeDict_TH;

        private static readonly Dictionary<int, int> s_LMCodeDict_TW;

        private static readonly Dictionary<int, int> s_LMCodeDict_US;

        #region 550X1

        private static readonly int[] s_NumericSymbolList_550X1;
        private static readonly int[] s_NumericSymbolList_550X1_excepts;

        private static readonly int[] s_Electric1SymbolList_550X1;
        private static readonly int[] s_Electric1SymbolList_550X1_excepts;

        private static readonly int[] s_DiacriticSymbolList_550X1;
        private static readonly int[] s_DiacriticSymbolList_550X1_excepts;

        private static readonly IEnumerable<int> s_UnsupportedCodeList_550X1_XX;
        private static readonly IEnumerable<int> s_UnsupportedCodeList_550X1_JP;

        #endregion

        #region 550X2

        private static readonly int[] s_NumericSymbolList_550X2;

        private static readonly int[] s_CircledAlphaSymbolList_550X2;

        private static readonly int[] s_UnitSymbolList_550X2;

        private static readonly int[] s_OfficeSymbolList_550X2;

        private static readonly int[] s_SuperscriptSymbolList_550X2;

        private static readonly int[] s_SubscriptSymbolList_550X2;

        private static readonly int[] s_Electric1SymbolList_550X2;

        private static readonly int[] s_Electric2SymbolList_550X2;

        private static readonly int[] s_Electric3SymbolList_550X2;

        private static readonly int[] s_ItalicSymbolList_550X2;

        private static readonly int[] s_DiacriticSymbolList_550X2;
        #endregion

        #endregion

        #region Public properties

        /// <summary>
        /// IsSupportedUmlaut checks this flag before it touches SupportedUmlauts. For LM models in
        /// JP or KR the flag is false and the umlaut table is null.
        /// </summary>
        public bool IsUmlautSupported { get; }

        public Dictionary<int, int> LMCodeMap { get; }

        public SymbolTable SupportedSymbols { get; }

        /// <summary>
        /// This is null for LM models in JP and KR. Callers go through IsSupportedUmlaut, which
        /// checks IsUmlautSupported first.
        /// </summary>
        public SymbolTable SupportedUmlauts { get; }

        /// <summary>
        /// This is null for SDP and for 550X2-family models outside JP and KR. ParseTextElement
        /// reads it with a null-conditional operator, so a null table means no code is rejected at
        /// this step.
        /// </summary>
        public SymbolTable UnsupportedCodes { get; }


        /// <summary>
        /// Get a value that indicates the text length.
        /// <para>If true, this instance uses full width(2byte) codes.</para>
        /// <para>Otherwise, uses half width(1byte) codes. </para>
        /// </summary>
        public bool UseFullWidthText { get; }


        /// <summary>
        /// IsSupportedCode uses Region and Printer to choose between the explicit 5XX/ENG rules and
        /// the LMCodeMap lookup.
        /// </summary>
        public PrinterRegion Region { get; }


        public PrinterModel Printer { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// GetUmlautSupported runs first, so an unhandled printer or region throws
        /// NotImplementedException before any table is built. The getter-only properties can only
        /// be assigned here, which fixes the configuration for the lifetime of the instance.
        /// </summary>
        public TextHelper(PrinterRegion region, PrinterModel printer)
        {
            IsUmlautSupported = GetUmlautSupported(region, printer);

            LMCodeMap = GetCodeDict(region, printer);

            var (symbols, umlauts, unsupportedCodes) = GetSymbolTables(region, printer);

            SupportedSymbols  = symbols;

            SupportedUmlauts  = umlauts;

            UnsupportedCodes  = unsupportedCodes;

            // The width is fixed to half width. As a result, ParseTextElement always narrows with
            // ConvertToAscii, IsSupportedCode accepts 0x20–0x7E at once, and BadLetterMark
            // resolves to BadLetterMarkHalf.
            UseFullWidthText = false;

            Region   = region;

            Printer = printer;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// X4 pads the hex digits to at least four, so 0x41 gives "U_0041" and, with a thumbnail,
        /// "U_0041_SMALL". A supplementary code such as 0x1F600 gives the five-digit "U_1F600".
        /// </summary>
        private static string GetSymbolResourceKey(int utf32, bool useThumbnail = false)
        {
            if (!useThumbnail)
            {
                return string.Format("U_{0:X4}", utf32);
            }
            else
            {
                return string.Format("U_{0:X4}_SMALL", utf32);
            }
        }

        public static bool TryGetSymbolImage(int utf32, out Image image, bool useThumbnail = false)
        {
            var key = GetSymbolResourceKey(utf32, useThumbnail);
            // A missing resource and a resource that is not a Bitmap both leave image null, and
            // both make this method return false.
            image = Resources.ResourceManager.GetObject(key, Resources.Culture) as Bitmap;
            return (image != null);
        }

        public static bool TryGetSymbolImage(string code, out Image image, bool useThumbnail = false)
        {
            // Only the first code point of code is used, and a surrogate pair is combined into one
            // value. ConvertToUtf32 throws when code is null or empty.
            var utf32 = char.ConvertToUtf32(code, 0);
            return TryGetSymbolImage(utf32, out image, useThumbnail);
        }

        public static bool TryGetNumberingMarkImage(out Image image)
        {
            // The numbering mark is always looked up as its thumbnail variant.
            return TryGetSymbolImage(TextHelper.NumberingCodeVal, out image, true);
        }

        /// <summary>
        /// ユーザーマクロ文字入力欄への入力全文字に対して指定した処理を行います。
        /// </summary>
        /// <param name="text">処理を行いたい全文字。</param>
        /// <param name="callback">処理したい方法。</param>
        public void ProcessEachWord(string text, ProcessEachWordCallback callback, Action action = null)
        {
            // Passing startIndex 0 and length 0 makes the range cover the whole text.
            var replaceControlMark = false;
            ProcessEachWord(text, 0, 0, replaceControlMark, callback, action);
        }

        public void ProcessEachWord(string text, bool replaceControlMark, ProcessEachWordCallback callback, Action action)
        {
            ProcessEachWord(text, 0, 0, replaceControlMark, callback, action);
        }

        /// <summary>
        /// ユーザーマクロ文字入力欄への入力全文字に対して指定した処理を行います。
        /// </summary>
        /// <param name="text">処理を行いたい全文字。</param>
        /// <param name="startIndex">行いたい処理の開始地点。
        /// <para>0以上の数値を指定して下さい。</para>
        /// </param>
        /// <param name="callback">処理したい方法。</param>
        public void ProcessEachWord(string text, int startIndex, int length, bool replaceControlMark, ProcessEachWordCallback callback, Action action)
        {
            // Bad arguments make the method return without calling the callback and without
            // throwing.
            if (string.IsNullOrEmpty(text))
                return;
            if (startIndex < 0)
                return;
            if (callback == null)
                return;

            // When length is zero or negative the range runs to the end of the text. The loop
            // stops only after the running index has passed endIndex, so the element that starts
            // at endIndex is still handed to the callback. For example, startIndex 2 and length 3
            // give endIndex 4, and one-char elements at 2, 3 and 4 are all processed before
            // index 5 ends the loop.
            var endIndex = length > 0 ? startIndex + length - 1 : text.Length - 1;

            var index = startIndex;

            // Elements are enumerated from startIndex, and the running index starts at the same
            // place, so the first index the callback sees is startIndex.
            var elements = StringInfo.GetTextElementEnumerator(text, startIndex);

            while (elements.MoveNext())
            {
                var textElement = elements.GetTextElement();

                // Only the first code point of the element decides its type. The returned text may
                // be the whole element, a converted single character or the bad-letter mark.
                var (wordType, replacepedText) = ParseTextElement(textElement, replaceControlMark, action);

                // When the callback returns false, the walk stops before the index advances.
                if (!callback(index, wordType, replacepedText))
                    break;

                // The index advances by the length of the returned text, not of the original
                // element, so it tracks positions in the rewritten text. For example, a surrogate
                // pair that is rejected becomes a one-char mark and moves the index by 1 instead
                // of 2.
                index += replacepedText.Length;

                if (index > endIndex)
                    break;
            }
        }


        /// <summary>
        /// The order of the checks decides the result. A code on the unsupported list loses even if
        /// a symbol table also lists it, and symbols and umlauts return the element unchanged,
        /// without width conversion.
        /// </summary>
        public (WordType, string) ParseTextElement(string source, bool replaceControlMark, Action action)
        {
            var utf32 = char.ConvertToUtf32(source, 0);

            var unsupportedCodes = this.UnsupportedCodes;

            // The optional action lets the caller react whenever a character is replaced by the
            // bad-letter mark.
            if (unsupportedCodes?.Contains(utf32) ?? false)
            {
                action?.Invoke();

                return (WordType.Letter, this.BadLetterMarkStr);
            }

            // When replaceControlMark is set, numbering codes fall through to the later checks,
            // and IsSupportedCode then rejects NumberingCodeVal explicitly.
            if (IsNumberingCode(utf32) && !replaceControlMark)
            {
                return (WordType.Numbering, source);
            }

            if (IsSupportedSymbol(utf32))
            {
                return (WordType.Symbol, source);
            }

            if (IsSupportedUmlaut(utf32))
            {
                return (WordType.Umlaut, source);
            }


            // The half-width yen is widened to U+FFE5 even though UseFullWidthText is false.
            // Whether that code is accepted is then left to IsSupportedCode.
            if (U_00A5_YenSign == utf32)
            {
                utf32 = U_FFE5_FullWidthYenSign;
                source = char.ConvertFromUtf32(utf32);
            }
            else
            {
                bool succeed;
                string text;

                // For example, fullwidth 'Ａ' U+FF21 becomes 0xFF21 - 0xFF01 + 0x21 = 0x41 'A'.
                // When conversion fails, the original element and code point are kept unchanged.
                if (!this.UseFullWidthText)
                {
                    (succeed, text) = ConvertToAscii(source);
                }
                else
                {
                    (succeed, text) = ConvertToFullWidth(source);
                }

                if (succeed)
                {
                    utf32 = char.ConvertToUtf32(text, 0);
                    source = text;
                }
            }


            // This is the final gate for ordinary letters. A code that passed none of the earlier
            // category checks must be accepted here, or it becomes the bad-letter mark.
            if (!IsSupportedCode(utf32, replaceControlMark))
            {
                action?.Invoke();

                return (WordType.Letter, BadLetterMarkStr);
            }

            return (WordType.Letter, source);
        }

        /// <summary>
        /// 指定したWordから取得できるテキストを取得します。
        /// </summary>
        public static string GetDisplayChar(Word word)
        {
            // A null word throws, whereas GetDisplayText(Line) turns a null line into an empty
            // string.
            if (word == null) throw new ArgumentNullException(nameof(word), "Parameter cannot be null.");

            return GetDisplayChar(word.Type, word.Code);
        }

        public static string GetDisplayChar(WordType type, string code)
        {
            switch (type)
            {
                // Symbols and umlauts in private use ranges are shown as the alternative marks.
                // Numbering words always are, and letters are returned unchanged.
                case WordType.Symbol:
                    return IsDisplayableCode(code) ? code : AltSymbolMarkStr;

                case WordType.Umlaut:
                    return IsDisplayableCode(code) ? code : AltUmlautMarkStr;

                case WordType.Numbering:
                    return AltNumSeqMarkStr;

                case WordType.Letter:
                default:
                    return code;
            }
        }


        /// <summary>
        /// 指定したラインから表示用テキストを取得します。
        /// </summary>
        public static string GetDisplayText(Line lineObj)
        {
            // Only a null line is tolerated here. A line whose WordList is null reaches the
            // overload below, which throws.
            return (lineObj != null)
                        ? GetDisplayText(lineObj.WordList)
                        : string.Empty;
        }

        /// <summary>
        /// 指定したWordコレクションから表示用テキストを取得します。
        /// </summary>
        public static string GetDisplayText(WordList wordList)
        {
            if (wordList == null) throw new ArgumentNullException(nameof(wordList), "Parameter cannot be null.");

            var builder = new StringBuilder();

            foreach (var word in wordList)
            {
                builder.Append(GetDisplayChar(word));
            }
            return builder.ToString();
        }

        /// <summary>
        /// 指定した生テキストから表示用のテキストを取得します。
        /// </summary>
        public string GetDisplayText(string realText)
        {
            // The result depends on this instance's region and printer tables. Control marks are
            // kept, no replacement action is passed, and null or empty input yields an empty
            // string because ProcessEachWord returns at once.
            var builder = new StringBuilder();

            ProcessEachWord(realText,
            (index, type, code) =>
            {
                builder.Append(GetDisplayChar(type, code));
                return true;
            });

            var displayText = builder.ToString();

            return displayText;
        }

        public static string GetEditingNumberingCode(int numberingIdx)
        {
            // The index must lie in 0 to length - 1; anything else throws
            // ArgumentOutOfRangeException.
            var editors = NumberingEditingCodeStrings;

            if (numberingIdx < 0 || NumberingEditingCodeValues.Length <= numberingIdx)
            {
                var message = "Index is out of range.";
                throw new ArgumentOutOfRangeException(nameof(numberingIdx), message);
            }

            return editors[numberingIdx];
        }

        public static int GetEditingNumberingIndex(string numberinigCode)
        {
            // The match is an exact, ordinal string comparison through Array.IndexOf, and the
            // result is -1 when the code is not in the list.
            return Array.IndexOf(NumberingEditingCodeStrings, numberinigCode);
        }

        #endregion

        #region Public properties

        public int BadLetterMark => this.UseFullWidthText ? BadLetterMarkFull : BadLetterMarkHalf;

        public string BadLetterMarkStr => char.ConvertFromUtf32(BadLetterMark);

        public string PeriodCodeStr => this.UseFullWidthText ? PeriodCodeStrW : PeriodCodeStrA;
        #endregion

        #region Public static methods

        /// <summary>
        /// Code points up to 127 are copied as they are. Higher ones go through
        /// ConvertToAscii(int), which drops any further code points of that element. One failure
        /// aborts the pass and returns the untouched source with false. For example, "ＡＢ" gives
        /// (true, "AB"), while "Ａé" gives (false, "Ａé") because 0xE9 has no mapping. Null or empty
        /// input gives (true, source).
        /// </summary>
        public static (bool NextCalculate, string AsciiText) ConvertToAsciiMulti(string source)
        {
            var succeed = true;
            var target = source;

            if (!string.IsNullOrEmpty(source))
            {
                StringBuilder builder = new StringBuilder();
                var elements = StringInfo.GetTextElementEnumerator(source, 0);

                while (elements.MoveNext())
                {
                    // 次の書記素クラスタを表示
                    var textElemnet = elements.GetTextElement();
                    var utf16 = textElemnet;
                    var utf32 = char.ConvertToUtf32(textElemnet, 0);

                    if (127 < utf32)
                    {
                        var (success, result) = ConvertToAscii(utf32);
                        if (false == success)
                        {
                            succeed = false;
                            break;
                        }
                        utf16 = char.ConvertFromUtf32(result);
                    }
                    builder.Append(utf16);
                }

                if (succeed)
                {
                    target = builder.ToString();
                }
            }
            return (succeed, target);
        }

        /// <summary>
        /// Null or empty input returns (false, ch). Only the first code point is converted; the
        /// rest of a longer string is dropped on success.
        /// </summary>
        public static (bool, string) ConvertToAscii(string ch)
        {
            if (!string.IsNullOrEmpty(ch))
            {
                var utf32 = char.ConvertToUtf32(ch, 0);
                var (succeed, resultUtf32) = ConvertToAscii(utf32);
                if (succeed)
                {
                    var resultCh = char.ConvertFromUtf32(resultUtf32);
                    return (true, resultCh);
                }
            }
            return (false, ch);
        }

        /// <summary>
        /// This overload wraps the single char in a string and reuses the string conversion. On
        /// failure it returns the original char.
        /// </summary>
        public static (bool, char) ConvertToAscii(char ch)
        {
            var (succeed, resultString) = ConvertToAscii(ch.ToString());
            if (succeed && !string.IsNullOrEmpty(resultString))
            {
                return (true, resultString[0]);
            }
            return (false, ch);
        }


        /// <summary>
        /// For example, U+FF5E '～' becomes 0xFF5E - 0xFF01 + 0x21 = 0x7E '~', and U+3000 becomes a
        /// plain space. Every other value, including U+FFE5, returns false with the input
        /// unchanged.
        /// </summary>
        public static (bool, int) ConvertToAscii(int utf32)
        {
            if (U_3000_IdeographicSpace == utf32)
            {
                return (true, U_0020_Space);
            }

            else if ((U_FF01_FullwidthExclamationMark <= utf32) && (utf32 <= U_FF5E_FullwidthTilde))
            {
                utf32 -= U_FF01_FullwidthExclamationMark;
                utf32 += U_0021_ExclamationMark;
                return (true, utf32);
            }

            return (false, utf32);
        }

        /// <summary>
        /// ch must hold at least one char, because ConvertToUtf32 throws on an empty string. On
        /// success only the first code point is returned.
        /// </summary>
        public static (bool, string) ConvertToFullWidth(string ch)
        {
            var utf32 = char.ConvertToUtf32(ch, 0);
            var (succeed, resultUtf32) = ConvertToFullWidth(utf32);
            if (succeed)
            {
                return (true, char.ConvertFromUtf32(resultUtf32));
            }
            return (false, ch);
        }
        /// <summary>
        /// For example, '~' 0x7E becomes 0x7E - 0x21 + 0xFF01 = 0xFF5E, and the yen sign becomes
        /// U+FFE5. Control characters and anything beyond 0x7E other than the yen return false.
        /// </summary>
        public static (bool, int) ConvertToFullWidth(int utf32)
        {
            if (U_0020_Space == utf32)
            {
                return (true, U_3000_IdeographicSpace);
            }
            else if ((U_0021_ExclamationMark <= utf32) && (utf32 <= U_007E_Tilde))
            {
                utf32 -= U_0021_ExclamationMark;
                utf32 += U_FF01_FullwidthExclamationMark;
                return (true, utf32);
            }
            else if (U_00A5_YenSign == utf32)
            {
                return (true, U_FFE5_FullWidthYenSign);
            }

            return (false, utf32);
        }

        #endregion

        #region Public/Private methods

        /// <summary>
        /// The ASCII shortcut runs before the control-mark check, so any code between 0x20 and 0x7E
        /// is accepted in half width whatever replaceControlMark says. After that, 5XX models in
        /// ENG regions use explicit category rules, and all other combinations accept exactly the
        /// keys of LMCodeMap.
        /// </summary>
        public bool IsSupportedCode(int utf32, bool replaceControlMark = false)
        {
            if (!UseFullWidthText && (U_0020_Space <= utf32) && (utf32 <= U_007E_Tilde))
            {
                return true;
            }

            if (replaceControlMark)
            {
                if ((utf32 == PitchMarkCode)
                    || (utf32 == L1MarkCode)
                    || (utf32 == L2MarkCode)
                    || (utf32 == L3MarkCode)
                    || (utf32 == L4MarkCode)
                    || (utf32 == NumberingCodeVal)
                    )
                {
                    // The denied code is logged in hex before rejection so that it can be traced.
                    Logger.Instance.Debug(string.Format("TextHelper.Parse - deny special-code {0:X}", utf32));
                    return false;
                }
            }

            if (Printer.Is5XX() && Region.IsENG())
            {
                if (IsSupportedSymbol(utf32)
                    || IsSupportedUmlaut(utf32)
                    || TextHelper.GreekLetters.Contains(utf32))
                {
                    return true;
                }

                // Cyrillic letters are accepted for every region except TH.
                if ((Region != PrinterRegion.TH) && TextHelper.CyrillicLetters.Contains(utf32))
                {
                    return true;
                }

                // This branch can only pass when UseFullWidthText is true, which the constructor
                // never sets.
                if (UseFullWidthText && ((U_FF01_FullwidthExclamationMark <= utf32) && (utf32 <= U_FF5E_FullwidthTilde)))
                {
                    return true;
                }

                return false;
            }
            else
            {
                return LMCodeMap.ContainsKey(utf32);
            }
        }

        public bool IsSupportedCode(string code, bool replaceControlMark = false)
        {
            var utf32 = char.ConvertToUtf32(code, 0);
            return IsSupportedCode(utf32, replaceControlMark);
        }

        public bool IsSupportedSymbol(int utf32)
        {
            return this.SupportedSymbols.Contains(utf32);
        }

        public bool IsSupportedSymbol(string code)
        {
            var utf32 = char.ConvertToUtf32(code, 0);
            return IsSupportedSymbol(utf32);
        }

        public bool IsSupportedUmlaut(int utf32)
        {
            // The flag is checked before the table, so a null SupportedUmlauts is never
            // dereferenced when the flag is false.
            if (!this.IsUmlautSupported)
            {
                return false;
            }

            return this.SupportedUmlauts.Contains(utf32);
        }

        public bool IsSupportedUmlaut(string code)
        {
            var utf32 = char.ConvertToUtf32(code, 0);
            return IsSupportedUmlaut(utf32);
        }

        public static bool IsNumberingCode(int utf32)
        {
            return utf32 == TextHelper.NumberingCodeVal
                   || NumberingEditingCodeValues.Contains(utf32);
        }

        public static bool IsNumberingCode(string code)
        {
            return IsNumberingCode(char.ConvertToUtf32(code, 0));
        }

        /// <summary>
        /// Any code outside the three private use ranges counts as displayable.
        /// </summary>
        public static bool IsDisplayableCode(string code)
        {
            return !IsPrivateAreaCode(code);
        }

        public static bool IsDisplayableCode(int utf32)
        {
            return !IsPrivateAreaCode(utf32);
        }

        /// <summary>
        /// 指定文字列がファイル名として使用可能かを検査します。
        /// </summary>
        /// <exception cref="ArgumentNullException">指定値がnullの場合。</exception>
        /// <returns>使用できるのであればtrue。できないならfalse。</returns>
        public static bool IsValidName(string name)
        {
            // Only the nine listed characters are refused, so an empty name returns true. For
            // example, "a:b" returns false and "report" returns true.
            if (name == null) throw new ArgumentNullException(nameof(name), "Parameter cannot be null.");

            char[] UnavailableChars = { '\\', '/', ':', '*', '?', '"', '>', '<', '|' };

            if (name.IndexOfAny(UnavailableChars) < 0)
            {
                return true;
            }
            return false;
        }

        protected static bool IsPrivateAreaCode(int utf32)
        {
            // These are the Unicode private use ranges: the BMP block and the two supplementary
            // planes 15 and 16.
            if ((utf32 >= 0xE000 && utf32 <= 0xF8FF)     // BMP
                || (utf32 >= 0xF0000 && utf32 <= 0xFFFFF)   // 第15面
                || (utf32 >= 0x100000 && utf32 <= 0x10FFFF)) // 第16面
            {
                return true;
            }
            return false;
        }

        protected static bool IsPrivateAreaCode(string code)
        {
            return IsPrivateAreaCode(char.ConvertToUtf32(code, 0));
        }
        #endregion

        #region Protected static methods

        /// <summary>
        /// SDP always supports umlauts. The LM models do so everywhere except JP and KR, and any
        /// other combination throws. This must agree with GetSymbolTables, which leaves the umlaut
        /// table null exactly where this returns false for LM models.
        /// </summary>
        protected static bool GetUmlautSupported(PrinterRegion region, PrinterModel printer)
        {
            switch (printer)
            {
                case PrinterModel.SDP:
                    return true;

                case PrinterModel.LM500X1:
                case PrinterModel.LM500X2:
                case PrinterModel.LM500X3:
                case PrinterModel.LM550X1:
                case PrinterModel.LM550X2:
                case PrinterModel.LM550X3:
                    switch (region)
                    {
                        case PrinterRegion.JP:
                        case PrinterRegion.KR:
                            return false;

                        case PrinterRegion.EU:
                        case PrinterRegion.US:
                        case PrinterRegion.CN:
                        case PrinterRegion.TW:
                        case PrinterRegion.TH:
                        case PrinterRegion.ML:
                            return true;

                        default:
                            throw new NotImplementedException($"Region={region}, Printer={printer}");
                    }
                default:
                    throw new NotImplementedException($"Region={region}, Printer={printer}");
            }
        }


        /// <summary>
        /// The printer argument only appears in the exception message. The dictionary is selected
        /// by region alone and returned as the shared static instance.
        /// </summary>
        protected static Dictionary<int, int> GetCodeDict(PrinterRegion region, PrinterModel printer)
        {
            switch (region)
            {
                case PrinterRegion.JP:
                    return s_LMCodeDict_JP;

                case PrinterRegion.KR:
                    return s_LMCodeDict_KR;

                case PrinterRegion.EU:
                    return s_LMCodeDict_EU;

                case PrinterRegion.US:
                    return s_LMCodeDict_US;

                case PrinterRegion.CN:
                    return s_LMCodeDict_CN;

                case PrinterRegion.TW:
                    return s_LMCodeDict_TW;

                case PrinterRegion.TH:
                    return s_LMCodeDict_TH;

                case PrinterRegion.ML:
                    return s_LMCodeDict_ML;

                default:
                    throw new NotImplementedException($"Region={region}, Printer={printer}");
            }
        }

        /// <summary>
        /// The X2 and X3 models of both series share the 550X2 tables, and both X1 models share the
        /// 550X1 tables.
        /// </summary>
        protected static (SymbolTable symbols, SymbolTable umlauts, SymbolTable unsupportedCodes) GetSymbolTables(PrinterRegion region, PrinterModel printer)
        {
            switch (printer)
            {
                case PrinterModel.SDP:
                    return GetSymbolTables_SDP();

                case PrinterModel.LM550X3:
                case PrinterModel.LM550X2:
                case PrinterModel.LM500X3:
                case PrinterModel.LM500X2:
                    return GetSymbolTables_550X2(region);

                case PrinterModel.LM550X1:
                case PrinterModel.LM500X1:
                    return GetSymbolTables_550X1(region);

                default:
                    throw new NotImplementedException($"Region={region}, Printer={printer}");
            }
        }

        /// <summary>
        /// JP and KR get no umlaut table and the JP unsupported list. All other listed regions get
        /// the umlaut table and the XX unsupported list.
        /// </summary>
        protected static (SymbolTable symbols, SymbolTable umlauts, SymbolTable unsupportedCodes) GetSymbolTables_550X1(PrinterRegion region)
        {
            SymbolTable supportedSymbols = new SymbolTable550X1();
            SymbolTable supportedUmlauts = null;
            SymbolTable unsupportedCodes = null;

            switch (region)
            {
                case PrinterRegion.JP:
                case PrinterRegion.KR:
                    unsupportedCodes = new UnsupportedCodes550X1_JP();
                    break;

                case PrinterRegion.EU:
                case PrinterRegion.US:
                case PrinterRegion.CN:
                case PrinterRegion.TW:
                case PrinterRegion.TH:
                case PrinterRegion.ML:
                    supportedUmlauts = new UmlautTable550X1();
                    unsupportedCodes = new UnsupportedCodes550X1_XX();
                    break;

                default:
                    throw new NotImplementedException($"Region={region}");
            }
            return (supportedSymbols, supportedUmlauts, unsupportedCodes);
        }


        /// <summary>
        /// Unlike the X1 tables, regions outside JP and KR get no unsupported list here.
        /// ParseTextElement therefore skips its first rejection step for them.
        /// </summary>
        protected static (SymbolTable symbols, SymbolTable umlauts, SymbolTable unsupportedCodes) GetSymbolTables_550X2(PrinterRegion region)
        {
            SymbolTable supportedSymbols = new SymbolTable550X2();
            SymbolTable supportedUmlauts = null;
            SymbolTable unsupportedCodes = null;

            switch (region)
            {
                case PrinterRegion.JP:
                case PrinterRegion.KR:
                    unsupportedCodes = new UnsupportedCodes550X2_JP();
                    break;

                case PrinterRegion.EU:
                case PrinterRegion.US:
                case PrinterRegion.CN:
                case PrinterRegion.TW:
                case PrinterRegion.TH:
                case PrinterRegion.ML:
                    supportedUmlauts = new UmlautTable550X2();
                    break;

                default:
                    throw new NotImplementedException($"Region={region}");
            }
            return (supportedSymbols, supportedUmlauts, unsupportedCodes);
        }

        /// <summary>
        /// This returns the same umlaut table per region as the umlauts element of
        /// GetSymbolTables_550X2, including null for JP and KR.
        /// </summary>
        protected static SymbolTable GetUmlautTable_550X2(PrinterRegion region)
        {
            switch (region)
            {
                case PrinterRegion.JP:
                case PrinterRegion.KR:
                    return null;

                case PrinterRegion.EU:
                case PrinterRegion.US:
                case PrinterRegion.CN:
                case PrinterRegion.TW:
                case PrinterRegion.TH:
                case PrinterRegion.ML:
                    return new UmlautTable550X2();

                default:
                    throw new NotImplementedException($"Region={region}");
            }
        }

        /// <summary>
        /// SDP tables do not depend on the region, and no unsupported list is set, so only
        /// IsSupportedCode can reject a character.
        /// </summary>
        protected static (SymbolTable symbols, SymbolTable umlauts, SymbolTable unsupportedCodes) GetSymbolTables_SDP()
        {
            SymbolTable supportedSymbols = new SymbolTableSDP();
            SymbolTable supportedUmlauts = new UmlautTableSDP();
            SymbolTable unsupportedCodes = null;

            return (supportedSymbols, supportedUmlauts, unsupportedCodes);
        }
        #endregion
    }
}
