/*
 * Holds one sequential-numbering setting (format, odd/even/all output filter, start and end
 * values, display width) and turns it into the strings it expands to. TryUpdate parses the user's
 * start and end text through the format's handler and stores the new values only when both parse.
 * ExpandStep, ExpandedCount and GetExpandedString(s) then walk from Start toward End, skipping
 * values the output filter rejects. Each NumberingFormat maps to one shared static IFormatHandler.
 * That handler does the range checks, digit counting, parsing and formatting for octal, decimal,
 * hex or a single letter.
 */
using Max.LetatwinPro.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Max.LetatwinPro.Data
{
    [Serializable]
    public class Numbering
    {
        public NumberingFormat Format { get; set; }
        public NumberingOutput Output { get; set; }
        public int Start { get; set; }
        public int End { get; set; }
        /// <summary>
        /// 表示桁数切替 ( 0:ZeroSuppress )
        /// </summary>
        public int Digits { get; set; }

        /// <summary>
        /// Defaults give decimal, no odd/even filtering, a 0-to-0 range and zero-suppressed width,
        /// so ExpandedCount is 1 until a range is set.
        /// </summary>
        public Numbering()
        {
            Format  = NumberingFormat.Decimal;
            Output  = NumberingOutput.All;
            Start   = 0;
            End     = 0;
            Digits  = 0;
        }

        /// <summary>
        /// Shallow copy of the settings via MemberwiseClone.
        /// </summary>
        public Numbering Clone()
        {
            return (Numbering)this.MemberwiseClone();
        }

        #region Properties

        /// <summary>
        /// These three read through the handler for the current Format, so they change as soon as
        /// Format changes. MaxDigits is the handler's GetDigits of its own Range.Maximum.
        /// </summary>
        public int Minimum => GetFormatHandler(Format).Range.Minimum;
        public int Maximum => GetFormatHandler(Format).Range.Maximum;
        public int MaxDigits => GetFormatHandler(Format).MaxDigits;

        /// <summary>
        /// Sign of End - Start, times 1 for All or 2 for Odd/Even, so the walk moves toward End and
        /// skips every other value when filtered. Example: Start 10, End 1, Output Even gives 2 *
        /// -1 = -2. Start equal to End gives 0.
        /// </summary>
        public int ExpandStep => ( (Output == NumberingOutput.All) ? 1 : 2 ) * (End - Start).CompareTo(0);
        /// <summary>
        /// Counts the values from the first to the last one that pass the output filter. Example:
        /// Start 1, End 10, Even gives step 2. s moves from 1 to 2, e stays 10, and count = 1 + (10
        /// - 2) / 2 = 5 (2, 4, 6, 8, 10). With Start equal to End the step is 0 and the count is 1
        /// with no filter check.
        /// </summary>
        public int ExpandedCount
        {
            get
            {
                int step = ExpandStep;
                int count = 1;
                if(step != 0)
                {
                    int s = Start;
                    int e = End;
                    // An endpoint that fails the filter is moved one value inward, toward the
                    // other end, so both ends have the filter's parity before the division by the
                    // step.
                    if(IsViolateOutputMode(s))
                    {
                        s = (Start <= End) ? (Start + 1) : (Start - 1);
                    }
                    if(IsViolateOutputMode(e))
                    {
                        e = (Start < End) ? (End - 1) : (End + 1);
                    }
                    // Descending example: Start 10, End 1, Odd. s becomes 9, the step is -2, and
                    // count = 1 + (1 - 9) / -2 = 5 (9, 7, 5, 3, 1).
                    count += (e - s) / step;
                }
                return count;
            }
        }
        /// <summary>
        /// 現在の設定値から成る(Start)文字列
        /// </summary>
        public string StartString
        {
            get
            {
                // Width comes from CharLength: a non-zero Digits pads with leading zeros,
                // otherwise Start uses its own digit count. A Start outside the format's range
                // throws, either in GetDigits or in NumberToString.
                var handler = GetFormatHandler(Format);
                var length = CharLength(Start);
                return handler.NumberToString(Start, length);
            }
        }
        /// <summary>
        /// 現在の設定値から成る終了(End)文字列
        /// </summary>
        public string EndString
        {
            get
            {
                // Same path as StartString, applied to End.
                var handler = GetFormatHandler(Format);
                var length = CharLength(End);
                return handler.NumberToString(End, length);
            }
        }
        /// <summary>
        /// 出力桁長
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public int CharLength(int number) => (Digits > 0) ? Digits : GetDigits(Format, number);

        #endregion

        #region Methods

        /// <summary>
        /// Parses both texts with the handler for the requested format. Format, Output, Start, End
        /// and Digits are only assigned after both parse, so on failure the object keeps its
        /// earlier values and false is returned. Exceptions, such as an unmapped format from
        /// GetFormatHandler, are logged and also give false.
        /// </summary>
        public bool TryUpdate(NumberingFormat format, NumberingOutput output, string startText, string endText)
        {
            bool result = false;

            try
            {
                var handler = GetFormatHandler(format);
                if(string.IsNullOrEmpty(startText) || string.IsNullOrEmpty(endText))
                {
                    return false;
                }
                // The second item of ConvertToAsciiMulti's result is what gets parsed and later
                // checked for a leading zero.
                string startStr = TextHelper.ConvertToAsciiMulti(startText).Item2;
                string endString = TextHelper.ConvertToAsciiMulti(endText).Item2;
                (int s, int _) = ParseValueString(handler, startStr);
                (int e, int _) = ParseValueString(handler, endString);
                // ParseValueString reports every kind of failure the same way: empty text, bad
                // characters, too many characters or out of range.
                if(s == -1 || e == -1)
                {
                    return false;
                }
                Format = format;
                Output = output;
                Start = s;
                End = e;
                // Digits is recomputed from scratch. If neither text has a leading zero it stays
                // 0, and each value later uses its own digit count.
                Digits = 0;
                // Example: "001" to "100" gives Digits 3, so the output runs 001, 002 … 100. "5"
                // to "010" passes the second test and gives 3, while "1" to "20" leaves 0. Both
                // tests can only pass when the lengths are equal, so their order does not change
                // the result. Letter texts contain no digits, so letter formats always keep width
                // 0 here.
                if(startStr.StartsWith("0") && (endString.Length <= startStr.Length))
                {
                    Digits = startStr.Length;
                }
                if(endString.StartsWith("0") && (startStr.Length <= endString.Length))
                {
                    Digits = endString.Length;
                }
                result = true;
            }
            catch(Exception e)
            {
                // Logs the exception and the inputs, then falls through so false is returned.
                Logger.Instance.Exception(e);
                Logger.Instance.Debug($"Numbering.TryUpdate failure! fmt={format}, out={output} txt={startText}/{endText} err={e.Message}");
            }
            return result;
        }
        /// <summary>
        /// 増分等を考慮した連番リストを生成する
        /// </summary>
        /// <returns></returns>
        public List<string> GetExpandedStrings(int maxCount = 0)
        {
            // Walks from Start with the same parity adjustment that GetExpandedString applies, so
            // both methods return the same values.
            int count = ExpandedCount;
            // A non-positive count is treated as an invalid setting and throws rather than
            // producing an empty list.
            if(count <= 0)
            {
                throw new ArgumentException("ExpandedCount");
            }
            // A maxCount of zero or less means no cap, and a positive value can only shorten the
            // list. Example: count 5 with maxCount 3 gives the first three values.
            if((0 < maxCount) && (maxCount < count))
            {
                count = maxCount;
            }
            var handler = GetFormatHandler(Format);
            List<string> list = new List<string>();
            int s = Start;
            if(IsViolateOutputMode(s))
            {
                s = (Start <= End) ? (Start + 1) : (Start - 1);
            }
            // Width is recomputed per value, so with Digits 0 the strings grow with the numbers
            // (decimal 9, 10, 11 give "9", "10", "11"). A fixed Digits gives them all one width.
            for(int i = 0; i < count; ++i)
            {
                int length = CharLength(s);
                string text = handler.NumberToString(s, length);
                list.Add(text);
                s += ExpandStep;
            }
            return list;
        }
        /// <summary>
        /// 増分等を考慮した連番文字列を生成する
        /// </summary>
        /// <param name="seqIndex">通し番号(0～)</param>
        /// <returns></returns>
        public string GetExpandedString(int seqIndex)
        {
            int count = ExpandedCount;
            if(count <= 0)
            {
                throw new ArgumentException("ExpandedCount");
            }
            // Computes the value directly as the adjusted start plus index times step, without
            // building the list. Indices past the end are clamped to the last value, but negative
            // ones throw. Example: Start 2, End 10, Even: index 3 gives 2 + 3 * 2 = 8, and index
            // 99 is clamped to 4, giving 10.
            int i = Math.Min(seqIndex, count - 1);
            if(i < 0)
            {
                throw new ArgumentException("seqIndex");
            }
            var handler = GetFormatHandler(Format);
            int s = Start;
            if(IsViolateOutputMode(s))
            {
                s = (Start <= End) ? (Start + 1) : (Start - 1);
            }
            int number = s + i * ExpandStep;
            int length = CharLength(number);
            return handler.NumberToString(number, length);
        }
        /// <summary>
        /// 数文字列から数値を取得する
        /// </summary>
        /// <param name="str">数文字列</param>
        /// <returns></returns>
        public int GetValueFromString(string str)
        {
            (int v, int _) = ParseValueString(GetFormatHandler(Format), str);
            // Uses the current Format's handler and returns -1 when the text is empty, has invalid
            // characters, is too long or is out of range. The parsed length is discarded.
            return v;
        }

        /// <summary>
        /// True when the value's parity conflicts with Output: an even value under Odd or an odd
        /// value under Even. Under All it is never true. Example: 4 under Odd gives true, 5 under
        /// Odd gives false.
        /// </summary>
        public bool IsViolateOutputMode(int value)
        {
            return ((Output == NumberingOutput.Odd) && ((value % 2) == 0)) ||
                   ((Output == NumberingOutput.Even) && ((value % 2) == 1));
        }

        #endregion

        #region Static methods

        /// <summary>
        /// 設定値で扱える最大桁数を返す
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public static int GetMaxDigits(NumberingFormat format) => GetFormatHandler(format).MaxDigits;
        /// <summary>
        /// カスタムオブジェクトに対応する範囲文字列を返す。
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public static (string Start, string End) RangeToString(NumberingFormat format) => GetFormatHandler(format).RangeToString();

        /// <summary>
        /// One handler per format, shared by every Numbering instance through GetFormatHandler. The
        /// two letter handlers differ only in base character and accepted case.
        /// </summary>
        private static IFormatHandler FormatHandler08 = new OctalFormatHandler();
        private static IFormatHandler FormatHandler10 = new DecimalFormatHandler();
        private static IFormatHandler FormatHandler16 = new HexFormatHandler();
        private static IFormatHandler FormatHandlerUA = new AlphabetFormatHandler(isUpper: true);
        private static IFormatHandler FormatHandlerLA = new AlphabetFormatHandler(isUpper: false);

        /// <summary>
        /// Any enum value without a case throws NotImplementedException. TryUpdate catches it, but
        /// the properties and expansion methods let it propagate.
        /// </summary>
        private static IFormatHandler GetFormatHandler(NumberingFormat format)
        {
            switch(format)
            {
                case NumberingFormat.Octal:
                    return FormatHandler08;
                case NumberingFormat.Decimal:
                    return FormatHandler10;
                case NumberingFormat.Hex:
                    return FormatHandler16;
                case NumberingFormat.AlphaUpper:
                    return FormatHandlerUA;
                case NumberingFormat.AlphaLower:
                    return FormatHandlerLA;
                default:
                    throw new NotImplementedException("format");
            }
        }

        /// <summary>
        /// Checks in order: non-empty, allowed characters, length within MaxDigits, value within
        /// Range. It returns (value, length), or (-1, 0) at the first failure. The length check
        /// before StringToNumber limits conversion to MaxDigits characters, and for letters it
        /// rejects multi-character text before StringToNumber sees it.
        /// </summary>
        private static (int, int) ParseValueString(IFormatHandler handler, string str)
        {
            const int ERR = -1;

            var tuple = (ERR, 0);
            if(string.IsNullOrEmpty(str))
            {
                return tuple;
            }
            if(!handler.IsValidFormat(str))
            {
                return tuple;
            }
            int len = str.Length;
            if(handler.MaxDigits < len)
            {
                return tuple;
            }
            int number = handler.StringToNumber(str);
            if(!handler.Range.Contains(number))
            {
                return tuple;
            }
            return (number, len);
        }

        /// <summary>
        /// Used by CharLength when Digits is 0. A value outside the handler's range throws
        /// ArgumentException, and a zero digit count from the handler throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static int GetDigits(NumberingFormat format, int value)
        {
            var handler = GetFormatHandler(format);
            if(!handler.Range.Contains(value))
            {
                throw new ArgumentException("value");
            }
            var digits = handler.GetDigits(value);
            if(digits == 0)
            {
                throw new ArgumentOutOfRangeException("value");
            }
            return digits;
        }

        #endregion

        #region Private classes

        /// <summary>
        /// Per-format operations. Range bounds the valid values and MaxDigits bounds text length.
        /// GetDigits gives a value's natural width, or 0 when it is too large, and NumberToString
        /// left-pads with zeros. IsValidFormat and StringToNumber together parse text.
        /// </summary>
        private interface IFormatHandler
        {
            ParamRange<int> Range { get; }
            int MaxDigits { get; }
            int GetDigits(int value);
            string NumberToString(int value, int length);
            bool IsValidFormat(string str);
            int StringToNumber(string str);
            (string Start, string End) RangeToString();
        }

        /// <summary>
        /// Base-8 handler whose digit thresholds are powers of 8 (8, 64, 512, 4096), so 4095,
        /// written 7777 in octal, needs 4 digits.
        /// </summary>
        private class OctalFormatHandler : IFormatHandler
        {
            public ParamRange<int> Range { get; } = new ParamRange<int>(0, 4095, 000);
            public int MaxDigits => GetDigits(Range.Maximum);

            public int GetDigits(int value)
            {
                if(value < 8)
                {
                    return 1;
                }
                if(value < 64)
                {
                    return 2;
                }
                if(value < 512)
                {
                    return 3;
                }
                if(value < 4096)
                {
                    return 4;
                }
                return 0;
            }

            public string NumberToString(int value, int length)
            {
                if(length <= 0)
                {
                    throw new ArgumentException("length");
                }
                if(!Range.Contains(value))
                {
                    throw new ArgumentException("value");
                }
                // PadLeft only widens and never truncates. Example: 9 with length 3 gives "011".
                return Convert.ToString(value, 8).PadLeft(length, '0');
            }

            public bool IsValidFormat(string str)
            {
                // Only the characters 0 to 7 pass, so the base-8 Convert.ToInt32 call gets valid
                // digits.
                return str.All(c => ('0' <= c) && (c <= '7'));
            }

            public int StringToNumber(string str)
            {
                return Convert.ToInt32(str, 8);
            }

            public (string Start, string End) RangeToString()
            {
                string s = Convert.ToString(Range.Minimum, 8);
                string e = Convert.ToString(Range.Maximum, 8);
                return (s, e);
            }
        }

        /// <summary>
        /// Base-10 handler with thresholds 10, 100, 1000 and 10000, giving 1 to 4 digits and 0
        /// above 9999.
        /// </summary>
        private class DecimalFormatHandler : IFormatHandler
        {
            public ParamRange<int> Range { get; } = new ParamRange<int>(0, 9999, 00000);
            public int MaxDigits => GetDigits(Range.Maximum);

            public int GetDigits(int value)
            {
                if(value < 10)
                {
                    return 1;
                }
                if(value < 100)
                {
                    return 2;
                }
                if(value < 1000)
                {
                    return 3;
                }
                if(value < 10000)
                {
                    return 4;
                }
                return 0;
            }

            public string NumberToString(int value, int length)
            {
                if(length <= 0)
                {
                    throw new ArgumentException("length");
                }
                if(!Range.Contains(value))
                {
                    throw new ArgumentException("value");
                }
                // Example: 42 with length 4 gives "0042".
                return value.ToString("d").PadLeft(length, '0');
            }

            public bool IsValidFormat(string str)
            {
                // Only ASCII digits are accepted, since Convert.ToInt32 cannot parse other
                // Unicode digits.
                return str.All(c => ('0' <= c) && (c <= '9'));
            }

            public int StringToNumber(string str)
            {
                return Convert.ToInt32(str, 10);
            }

            public (string Start, string End) RangeToString()
            {
                string s = Convert.ToString(Range.Minimum);
                string e = Convert.ToString(Range.Maximum);
                return (s, e);
            }
        }

        /// <summary>
        /// Base-16 handler with thresholds at powers of 16, so values up to 65535 take at most 4
        /// digits.
        /// </summary>
        private class HexFormatHandler : IFormatHandler
        {
            public ParamRange<int> Range { get; } = new ParamRange<int>(0, 65535, 00000);

            public int MaxDigits => GetDigits(Range.Maximum);

            public int GetDigits(int value)
            {
                if(value < 16)
                {
                    return 1;
                }
                if(value < 256)
                {
                    return 2;
                }
                if(value < 4096)
                {
                    return 3;
                }
                if(value < 65536)
                {
                    return 4;
                }
                return 0;
            }

            public string NumberToString(int value, int length)
            {
                if(length <= 0)
                {
                    throw new ArgumentException("length");
                }
                if(!Range.Contains(value))
                {
                    throw new ArgumentException("value");
                }
                // Output is uppercase through "X". Example: 255 with length 4 gives "00FF". Input
                // of either case passes Uri.IsHexDigit and parses with Convert.ToInt32.
                return value.ToString("X").PadLeft(length, '0');
            }

            public bool IsValidFormat(string str)
            {
                return str.All(c => Uri.IsHexDigit(c));
            }

            public int StringToNumber(string str)
            {
                return Convert.ToInt32(str, 16);
            }

            public (string Start, string End) RangeToString()
            {
                // Upper-cased to match NumberToString's "X" output.
                string s = Convert.ToString(Range.Minimum, 16).ToUpper();
                string e = Convert.ToString(Range.Maximum, 16).ToUpper();
                return (s, e);
            }
        }

        /// <summary>
        /// Treats a single letter as its offset from BaseChar ('A' or 'a'), always one character
        /// wide. The case chosen at construction fixes both the output and the accepted input.
        /// </summary>
        private class AlphabetFormatHandler : IFormatHandler
        {
            public ParamRange<int> Range { get; } = new ParamRange<int>(0, 25, 0);
            public int MaxDigits => GetDigits(Range.Maximum);

            private bool IsUpper;
            private char BaseChar;

            public AlphabetFormatHandler(bool isUpper = false)
            {
                IsUpper = isUpper;
                BaseChar = isUpper ? 'A' : 'a';
            }

            public int GetDigits(int value)
            {
                return 1;
            }

            public string NumberToString(int value, int length)
            {
                if(length != 1)
                {
                    throw new ArgumentException("length");
                }
                if(!Range.Contains(value))
                {
                    throw new ArgumentException("value");
                }
                // Example: 2 gives "C" for upper case or "c" for lower. The length must be exactly
                // 1, which CharLength supplies when Digits is 0.
                return Convert.ToChar(value % 26 + BaseChar).ToString();
            }

            public bool IsValidFormat(string str)
            {
                if(IsUpper)
                {
                    return str.All(c => ('A' <= c) && (c <= 'Z'));
                }
                else
                {
                    return str.All(c => ('a' <= c) && (c <= 'z'));
                }
            }

            public int StringToNumber(string str)
            {
                // Longer text gives -1, the same failure value ParseValueString uses.
                // ParseValueString's MaxDigits check already stops such text.
                if(str.Length > 1)
                {
                    return -1;
                }
                return str[0] - BaseChar;
            }

            public (string Start, string End) RangeToString()
            {
                string s = Convert.ToChar((Range.Minimum % 26) + BaseChar).ToString();
                string e = Convert.ToChar((Range.Maximum % 26) + BaseChar).ToString();
                return (s, e);
            }
        }


        #endregion

        /// <summary>
        /// Writes Format, Output, Start and End as separate debug lines, each indented by depth
        /// spaces.
        /// </summary>
        public void Dump(int depth = 0)
        {
            string prefix = new string(' ', depth);
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"Format: {Format}");
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"Output: {Output}");
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"Start: {Start}");
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"End: {End}");
        }
    }
}
