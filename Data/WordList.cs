/*
 * Holds an ordered, mutable list of Word items that together make up a text, and converts it to
 * and from strings. Parsing always goes through a TextHelper's ProcessEachWord, either one passed
 * in or AppModel.CurrentTextHelper, which reports each word's type and code. Writing back
 * concatenates each word's Code. The public Words field and the list-like methods expose the same
 * list, so callers may edit it directly. Numbering words are found by IsNumbering or by Type, and
 * can be removed, replaced or indexed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data {

    /// <summary>
    /// 単語リストを表すクラスです。
    /// </summary>
    public class WordList {

        /// <summary>
        /// This field is public and reassignable; Clone replaces it on the copy, so the original
        /// and the clone do not share a list.
        /// </summary>
        public List<Word> Words;

        public WordList() {
            Words = new List<Word>();
        }

        public WordList(IEnumerable<Word> words) {
            // Copies the sequence into a new list, but the Word objects themselves are shared with
            // the source.
            Words = words.ToList();
        }

        public WordList(TextHelper helper, string codes, Action action) {
            if (helper == null) {
                throw new ArgumentNullException(nameof(helper), Constants.ArgumentNullExceptionMessage);
            }
            Words = new List<Word>();
            // Each reported word becomes a new Word built from its type and code. The callback
            // returns true every time, and action is passed straight to the helper.
            helper.ProcessEachWord(codes, (index, type, code) => {
                this.Words.Add(new Word(type, code));
                return true;
            }, action);
        }

        public WordList(string codes) {
            // Parses with the application's current helper rather than a supplied one.
            var helper = AppModel.CurrentTextHelper;
            Words = new List<Word>();
            helper.ProcessEachWord(codes, (index,type,code) => {
                this.Words.Add(new Word(type, code));
                return true;
            }, null);
        }

        public WordList Clone() {
            // MemberwiseClone copies only the field reference, so Words is replaced and each Word
            // is cloned individually to make the copy independent.
            var clone = (WordList)MemberwiseClone();
            clone.Words = new List<Word>();
            foreach (var word in this.Words) {
                clone.Words.Add(word.Clone());
            }
            return clone;
        }

        public Word this[int index] { get { return Words[index]; } }

        public IEnumerator<Word> GetEnumerator() {
            return Words.GetEnumerator();
        }

        public int Count { get { return Words.Count; } }

        public bool IsEmpty { get { return Words.Count == 0; } }

        public void Add(Word word) {
            Words.Add(word);
        }

        public void AddRange(WordList words) {
            if (words == null) {
                throw new ArgumentNullException(nameof(words), Constants.ArgumentNullExceptionMessage);
            }
            // ToList takes a snapshot first, so passing this same instance appends its words
            // exactly once.
            Words.AddRange(words.Words.ToList());
        }

        public void Clear() {
            Words.Clear();
        }

        /// <summary>
        /// Bad bounds throw from List.GetRange. The new list holds the same Word objects as this
        /// one.
        /// </summary>
        public WordList GetRange(int index, int count) {
            return new WordList(Words.GetRange(index, count));
        }

        public void Insert(int index, Word word) {
            Words.Insert(index, word);
        }

        public void InsertRange(int index, WordList words) {
            if (words == null) {
                throw new ArgumentNullException(nameof(words), Constants.ArgumentNullExceptionMessage);
            }
            Words.InsertRange(index, words.Words.ToList());
        }

        public void RemoveAt(int index) {
            Words.RemoveAt(index);
        }

        public void RemoveRange(int index, int count) {
            Words.RemoveRange(index, count);
        }

        public void RemoveAllNumberingCodes() {
            Words.RemoveAll(w => w.IsNumbering);
        }

        public void ReplaceAllNumberingCodes(Word word) {
            int index;
            // Searches from the start after each replacement and puts a fresh copy of word at each
            // numbering position, so every replaced slot gets its own instance.
            while ((index = Words.FindIndex(w => w.IsNumbering))>= 0) {
                Words[index] = new Word(word);
            }
        }

        /// <summary>
        /// UTF-16 String
        /// </summary>
        public string Utf16String {
            get {
                return ToString();
            }
            set {
                SetRawString(value);
            }
        }

        /// <summary>
        /// UTF-8 Byte Array
        /// </summary>
        public IEnumerable<byte> Utf8Array {
            get {
                return ToUtf8();
            }
            set {
                // Decodes the bytes as UTF-8 and reparses the text through Utf16String, so the
                // words are rebuilt by the current helper.
                Utf16String = Encoding.UTF8.GetString(value.ToArray());
            }
        }

        /// <summary>
        /// UTF-32 Data Array.
        /// </summary>
        public IEnumerable<int> Utf32Array {
            get {
                return ToUtf32();
            }
            set {
                if (value == null) {
                    throw new ArgumentNullException(nameof(value), Constants.ArgumentNullExceptionMessage);
                }
                var sb = new StringBuilder();
                foreach (var item in value) {
                    // Char.ConvertFromUtf32 turns code points above 0xFFFF into surrogate pairs,
                    // and throws ArgumentOutOfRangeException for surrogate or out-of-range values.
                    sb.Append(Char.ConvertFromUtf32(item));
                }
                Utf16String = sb.ToString();
            }
        }

        /// <summary>
        /// Numbering codes are not included in the current collection.
        /// </summary>
        public WordList WithoutNumberingMarks {
            get {
                // FindAll returns a new list, but the kept Word objects are shared with this one.
                return new WordList(Words.FindAll(w => !w.IsNumbering));
            }
        }

        /// <summary>
        /// Replace all current values with the specified raw string values.
        /// </summary>
        /// <param name="value">raw string values.</param>
        /// <param name="replaceControlMark">Replace the control character "\" with an empty string.</param>
        public void SetRawString(string value, bool replaceControlMark = false, Action action = null) {
            // The list is cleared before parsing, so if there is no current helper the result is
            // empty.
            Words.Clear();
            var helper = AppModel.CurrentTextHelper;
            if (helper != null) {
                helper.ProcessEachWord(value, replaceControlMark, (index, type, code) => {
                    Add(new Word(type,code));
                    return true;
                }, action);
            }
        }

        /// <summary>
        /// Get raw strings bound with control characters.
        /// </summary>
        /// <returns>String representation of values</returns>
        public override string ToString() {
            StringBuilder sb = new StringBuilder();
            // Concatenates each Code with no separator; Utf16String and ToUtf8 both rest on this
            // text.
            foreach (var word in this) {
                sb.Append(word.Code);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Get the UTF-8 Byte Array.
        /// </summary>
        /// <returns>Represents the values in bytes</returns>
        public IEnumerable<byte> ToUtf8() {
            return Encoding.UTF8.GetBytes(this.ToString());
        }

        /// <summary>
        /// Get the UTF-32 label sequential array.
        /// </summary>
        /// <returns>An array representation of integer values</returns>
        public IEnumerable<int> ToUtf32() {
            List<int> result = new List<int>();
            foreach (var word in this) {
                // Adds one int per word, so the result's length equals Count.
                result.Add(word.ToUtf32());
            }
            return result;
        }

        /// <summary>
        /// Get the number of numbering codes contained.
        /// </summary>
        public uint NumberingCount {
            // Built by scanning the whole list on every read.
            get { return (uint)NumberingIndecies.Count; }
        }

        /// <summary>
        /// 現在のコレクションが含んでいる連番コードのインデックスリストを取得します。
        /// </summary>
        public List<int> NumberingIndecies {
            get {
                List<int> result = new List<int>();
                for (int i=0;i<Words.Count;i++) {
                    if (Words[i].Type == WordType.Numbering) {
                        result.Add(i);
                    }
                }
                return result;
            }
        }

        public void Dump(int depth = 0) {
            // MaxDepth sits four below int.MaxValue, so the depth + 4 passed to each word cannot
            // overflow.
            if (Constants.MaxDepth < depth) {
                throw new OverflowException("Exceeds the maximum value of int.");
            }
            // The indent grows by four spaces per nesting level. Output goes through Logger.Debug,
            // which the logger's fixed settings suppress.
            var indent = new string(' ', depth);
            for (int i = 0;i< Words.Count; i++) {
                Logger.Instance.Debug(indent + $"- word[{i}]:");
                Words[i].Dump(depth + 4);
            }
        }
    }
}
