/*
 * Models edited text as a list of RichEditChar entries, each holding a real code string and a
 * display code string whose lengths may differ. Positions therefore exist in three systems: the
 * entry (code) index, the offset in the real string and the offset in the display string.
 * RichEditCharIndex and RichEditCharRange carry all three together and advance entry by entry, and
 * the conversion methods walk the list from its start to translate a position from one system into
 * the others. RichEditStringDiff pairs an old and a new run of entries at a position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Controls.RichTextBox
{
    public class RichEditString : List<RichEditChar>
    {
        public RichEditString()
        {
        }

        /// <summary>
        /// A null sequence gives an empty list instead of throwing.
        /// </summary>
        public RichEditString(IEnumerable<RichEditChar> charactors)
        {
            if (charactors != null)
                AddRange(charactors);
        }

        /// <summary>
        /// The helper splits realText into words, and each word becomes an entry with its display
        /// form. A maxLength of zero or less means 5000, and a null helper returns an empty list.
        /// </summary>
        public static RichEditString FromUtf16(TextHelper helper, string realText, int maxLength = 0, bool replaceControlMark = false)
        {
            if (maxLength <= 0)
                maxLength = 5000;

            var str = new RichEditString();
            helper?.ProcessEachWord(
                realText,
                replaceControlMark,
                (index, type, code) =>
                {
                    var disp = TextHelper.GetDisplayChar(type, code);
                    str.Add(new RichEditChar(type, code, disp));

                    // The entry that reaches the limit is still added before false is returned;
                    // with a limit of 5000, the 5000th entry is added and then false comes back.
                    return str.Count < maxLength;
                },
                () =>
                {
                    // Runs the count-over message check on a thread pool task, so this callback
                    // returns without waiting for it.
                    System.Threading.Tasks.Task.Run(() => Common.MessageId.Comment_CountOver.Check());
                });
            return str;
        }

        public string RealString
        {
            get
            {
                var str = new System.Text.StringBuilder();
                foreach (var chr in this)
                {
                    str.Append(chr.RealCode);
                }
                return str.ToString();
            }
        }

        public string DispString
        {
            get
            {
                var str = new System.Text.StringBuilder();
                foreach (var chr in this)
                {
                    str.Append(chr.DispCode);
                }
                return str.ToString();
            }
        }

        /// <summary>
        /// Each call sums over the whole list, so these cost time in proportion to Count.
        /// </summary>
        public int RealLength => this.Sum(x => x.RealCode.Length);
        public int DispLength => this.Sum(x => x.DispCode.Length);

        /// <summary>
        /// Sums the real and display lengths of every entry before start. Example: with real
        /// lengths 1, 2, 1 and display lengths 1, 1, 3, start 2 gives code 2, real 3, disp 2. start
        /// must name an existing entry, so the position just past the end cannot be asked for.
        /// </summary>
        public RichEditCharIndex CharIndexFromCodeIndex(int start)
        {
            if (start < 0)
                throw new ArgumentOutOfRangeException(nameof(start));
            if (start >= Count)
                throw new ArgumentOutOfRangeException(nameof(start));

            var index = new RichEditCharIndex();
            for (int i = 0; i < start; i++)
            {
                var chr = this[i];
                index.Increment(chr);
            }
            return index;
        }

        /// <summary>
        /// start must name an existing entry and start + count may not exceed Count; count 0 gives
        /// an empty range at start.
        /// </summary>
        public RichEditCharRange CharRangeFromCodeRange(int start, int count)
        {
            if (start < 0)
                throw new ArgumentOutOfRangeException(nameof(start));
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));
            if (start >= Count)
                throw new ArgumentOutOfRangeException(nameof(start));
            if (start + count > Count)
                throw new ArgumentOutOfRangeException(nameof(count));

            var range = new RichEditCharRange(CharIndexFromCodeIndex(start));
            for (int i = start; i < (start + count); i++)
            {
                var chr = this[i];
                range.IncrementLength(chr);
            }
            return range;
        }

        /// <summary>
        /// Stops at the entry that contains realIndex, so an offset inside a multi-unit entry snaps
        /// back to that entry's start, and an offset past the end gives the end of the string.
        /// Example: with real lengths 1, 2, 1, realIndex 2 falls inside the second entry and gives
        /// code 1, real 1.
        /// </summary>
        public RichEditCharIndex CharIndexFromRealIndex(int realIndex)
        {
            if (realIndex < 0)
                throw new ArgumentOutOfRangeException(nameof(realIndex));

            var index = new RichEditCharIndex();
            foreach (var chr in this)
            {
                if (index.RealIndex + chr.RealCode.Length > realIndex)
                    break;

                index.Increment(chr);
            }
            return index;
        }

        /// <summary>
        /// Only whole entries that fit within realLength are taken, and the length is counted from
        /// the snapped start. Example: with real lengths 1, 2, 1, realIndex 2 and realLength 2 snap
        /// the start to real 1; the second entry fits exactly, and the third would make 3, so the
        /// range has code start 1, length 1 and real start 1, length 2.
        /// </summary>
        public RichEditCharRange CharRangeFromRealRange(int realIndex, int realLength)
        {
            if (realIndex < 0)
                throw new ArgumentOutOfRangeException(nameof(realIndex));
            if (realLength < 0)
                throw new ArgumentOutOfRangeException(nameof(realLength));

            var index = CharIndexFromRealIndex(realIndex);
            var range = new RichEditCharRange(index);
            for (int i = index.CodeIndex; i < Count; i++)
            {
                var chr = this[i];
                if (range.RealRange.Length + chr.RealCode.Length > realLength)
                    break;

                range.IncrementLength(chr);
            }
            return range;
        }

        /// <summary>
        /// Same walk as CharIndexFromRealIndex, measured in display units.
        /// </summary>
        public RichEditCharIndex CharIndexFromDispIndex(int dispIndex)
        {
            if (dispIndex < 0)
                throw new ArgumentOutOfRangeException(nameof(dispIndex));

            var index = new RichEditCharIndex();
            foreach (var chr in this)
            {
                if (index.DispIndex + chr.DispCode.Length > dispIndex)
                    break;

                index.Increment(chr);
            }
            return index;
        }

        /// <summary>
        /// Same rules as CharRangeFromRealRange, measured in display units.
        /// </summary>
        public RichEditCharRange CharRangeFromDispRange(int dispIndex, int dispLength)
        {
            if (dispIndex < 0)
                throw new ArgumentOutOfRangeException(nameof(dispIndex));
            if (dispLength < 0)
                throw new ArgumentOutOfRangeException(nameof(dispLength));

            var index = CharIndexFromDispIndex(dispIndex);
            var range = new RichEditCharRange(index);
            for (int i = index.CodeIndex; i < Count; i++)
            {
                var chr = this[i];
                if (range.DispRange.Length + chr.DispCode.Length > dispLength)
                    break;

                range.IncrementLength(chr);
            }
            return range;
        }

        /// <summary>
        /// Indexes are running ordinals of the numbering entries (0, 1, 2 and so on), not their
        /// positions in the list, so n numbering entries give 0 to n - 1.
        /// </summary>
        public (bool IsExists, List<int> Indexes) ContainsNumberingCode()
        {
            var numberingIndexes = new List<int>();
            var numberingIndex = 0;
            foreach (var chr in this)
            {
                if (chr.Type == WordType.Numbering)
                {
                    numberingIndexes.Add(numberingIndex);
                    ++numberingIndex;
                }
            }
            return (numberingIndexes.Count > 0, numberingIndexes);
        }

        public (bool IsExists, List<int> Indexes) ContainsNumberingCode(RichEditCharRange range)
        {
            if (range is null)
                throw new ArgumentNullException(nameof(range), "Parameter cannot be null.");

            return ContainsNumberingCode(range.CodeRange.Start, range.CodeRange.Length);
        }

        /// <summary>
        /// Numbering entries before codeStart are counted first, so the ordinals match the
        /// whole-list version. Example: with numbering entries at positions 1, 4 and 6, codeStart 3
        /// and length 4 give [1, 2].
        /// </summary>
        public (bool IsExists, List<int> Indexes) ContainsNumberingCode(int codeStart, int codeLength)
        {
            if (codeStart < 0)
                throw new ArgumentOutOfRangeException(nameof(codeStart));
            if (codeLength < 0)
                throw new ArgumentOutOfRangeException(nameof(codeLength));

            var numberingRanges = new List<int>();
            // A start past the end or a length of zero returns an empty list with IsExists false
            // instead of throwing.
            if (codeStart >= 0 && codeStart < Count && codeLength > 0)
            {
                // calc numbering index to current position;
                int numberingIndex = 0;
                for (int index = 0; index < codeStart; index++)
                {
                    if (this[index].Type == WordType.Numbering)
                        ++numberingIndex;
                }

                // end is clamped, so a length that runs past the list stops at the last entry.
                int end = Math.Min(((codeStart + codeLength) - 1), Count - 1);
                for (int index = codeStart; index <= end; index++)
                {
                    if (this[index].Type == WordType.Numbering)
                    {
                        numberingRanges.Add(numberingIndex);
                        ++numberingIndex;
                    }
                }
            }
            return (numberingRanges.Count > 0, numberingRanges);
        }
    }

    /// <summary>
    /// A half-open span where End is one past the last unit; Start 2 with Length 3 gives End 5. The
    /// setters are internal, so only this assembly moves a range.
    /// </summary>
    public class CharRange
    {
        public CharRange(int start, int length)
        {
            Start = start;
            Length = length;
        }

        public int Start { get; internal set; }
        public int Length { get; internal set; }
        public int End => Start + Length;
    }

    /// <summary>
    /// One position expressed in all three systems at once: entry index, real offset and display
    /// offset.
    /// </summary>
    public class RichEditCharIndex
    {
        public RichEditCharIndex() : this(0, 0, 0) { }

        public RichEditCharIndex(int codeIndex, int realIndex, int dispIndex)
        {
            CodeIndex = codeIndex;
            RealIndex = realIndex;
            DispIndex = dispIndex;
        }

        public int CodeIndex { get; internal set; }
        public int RealIndex { get; internal set; }
        public int DispIndex { get; internal set; }

        /// <summary>
        /// Moves past one entry: the code index rises by one, and the real and display offsets rise
        /// by that entry's lengths.
        /// </summary>
        public void Increment(RichEditChar ch)
        {
            if (ch is null)
                throw new ArgumentNullException(nameof(ch), "Parameter cannot be null.");

            CodeIndex += 1;
            RealIndex += ch.RealCode.Length;
            DispIndex += ch.DispCode.Length;
        }

        public void Increment(IEnumerable<RichEditChar> str)
        {
            if (str is null)
                throw new ArgumentNullException(nameof(str), "Parameter cannot be null.");

            foreach (var chr in str)
            {
                Increment(chr);
            }
        }
    }

    public class RichEditCharRange
    {
        public RichEditCharRange(CharRange codeRange, CharRange realRange, CharRange dispRange)
        {
            CodeRange = codeRange;
            RealRange = realRange;
            DispRange = dispRange;
        }

        /// <summary>
        /// Starts as an empty range at index in all three systems; IncrementLength then grows it
        /// entry by entry.
        /// </summary>
        public RichEditCharRange(RichEditCharIndex index)
        {
            if (index is null)
                throw new ArgumentNullException(nameof(index), "Parameter cannot be null.");

            CodeRange = new CharRange(index.CodeIndex, 0);
            RealRange = new CharRange(index.RealIndex, 0);
            DispRange = new CharRange(index.DispIndex, 0);
        }

        public CharRange CodeRange { get; }
        public CharRange RealRange { get; }
        public CharRange DispRange { get; }

        /// <summary>
        /// Start and End build new index objects, so changing them does not move the range.
        /// </summary>
        public RichEditCharIndex Start => new RichEditCharIndex(CodeRange.Start, RealRange.Start, DispRange.Start);
        public RichEditCharIndex End => new RichEditCharIndex(CodeRange.End, RealRange.End, DispRange.End);

        /// <summary>
        /// Moves the start past ch without changing the lengths, so End moves forward by the same
        /// amounts.
        /// </summary>
        public void IncreamentStart(RichEditChar ch)
        {
            if (ch is null)
                throw new ArgumentNullException(nameof(ch), "Parameter cannot be null.");

            CodeRange.Start += 1;
            RealRange.Start += ch.RealCode.Length;
            DispRange.Start += ch.DispCode.Length;
        }

        public void IncreamentStart(IEnumerable<RichEditChar> str)
        {
            if (str is null)
                throw new ArgumentNullException(nameof(str), "Parameter cannot be null.");

            foreach (var chr in str)
            {
                IncreamentStart(chr);
            }
        }

        public void IncrementLength(RichEditChar ch)
        {
            if (ch is null)
                throw new ArgumentNullException(nameof(ch), "Parameter cannot be null.");

            CodeRange.Length += 1;
            RealRange.Length += ch.RealCode.Length;
            DispRange.Length += ch.DispCode.Length;
        }

        public void IncrementLength(IEnumerable<RichEditChar> str)
        {
            if (str is null)
                throw new ArgumentNullException(nameof(str), "Parameter cannot be null.");

            foreach (var chr in str)
            {
                IncrementLength(chr);
            }
        }
    }

    /// <summary>
    /// A replacement at BasePosition from an old run of entries to a new one. The fields are public
    /// and can be reassigned.
    /// </summary>
    public class RichEditStringDiff
    {
        public RichEditCharIndex BasePosition;
        public RichEditString OldTextValue;
        public RichEditString NewTextValue;

        public RichEditStringDiff(RichEditCharIndex basePosition, RichEditString oldTextValue, RichEditString newTextValue)
        {
            BasePosition = basePosition;
            OldTextValue = oldTextValue;
            NewTextValue = newTextValue;
        }

        public RichEditStringDiff(RichEditCharIndex basePosition, IEnumerable<RichEditChar> oldTextValue, IEnumerable<RichEditChar> newTextValue)
        {
            BasePosition = basePosition;
            // The sequences are copied into new RichEditString lists, and a null sequence becomes
            // an empty list; the other constructor keeps the given references.
            OldTextValue = new RichEditString(oldTextValue);
            NewTextValue = new RichEditString(newTextValue);
        }
    }
}
