/*
 * Represents one printed line as a WordList of codes plus a parallel NumberingList, where the n-th
 * numbering word in the WordList pairs with NumberingList[n]. The constructor rejects lists whose
 * counts disagree. RemoveText, InsertNumberingCode, the EditingText setter and GetExpandedWords
 * each keep or rely on that pairing by counting the numbering words in front of a position.
 * Character size and width start from the BlockTemplate, and Clear restores them from it.
 * EditingText turns numbering words into editor codes that carry their index and back again, while
 * GetExpandedWords replaces each numbering word with its generated string.
 */
using Max.LetatwinPro.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace Max.LetatwinPro.Data {
    /// <summary>印刷１行分を表す</summary>
    public class Line {
        /// <summary>
        /// Null words or numberings become empty collections. The count check runs after every
        /// field is set, so it reads the final state: a WordList whose numbering words differ in
        /// number from the supplied settings throws ArgumentException.
        /// </summary>
        public Line(BlockTemplate template, WordList words = null, List<Numbering> numberings = null) {
            if(null == template) {
                // 引数が null
                throw new ArgumentNullException("template", "Parameter cannot be null.");
            }
            this.Template = template;
            this.WordList = words ?? new WordList();
            this.NumberingList = numberings ?? new List<Numbering>();
            this.CharSize = template.CharSize;
            this.CharWidth = template.CharWidth;
            if(this.IsNumberingCountMismatched) {
                // 連番の個数が WordList の連番の個数と合わない
                throw new ArgumentException("numberings");
            }
        }

        /// <summary>
        /// Resets formatting as well as content: size and width return to the template's values and
        /// merging goes back to None, whereas ClearText keeps all three.
        /// </summary>
        public void Clear() {
            this.WordList.Clear();
            this.NumberingList.Clear();
            this.CharSize = this.Template.CharSize;
            this.CharWidth = this.Template.CharWidth;
            this.CellMergeType = CellMergeType.None;
        }

        /// <summary>
        /// Both lists are emptied together so the numbering counts still agree; size, width and
        /// merge type are left as they are.
        /// </summary>
        public void ClearText() {
            this.WordList.Clear();
            this.NumberingList.Clear();
        }

        /// <summary>
        /// 連番情報を削除する。
        /// </summary>
        public void RemoveAllNumberingData() {
            // Numbering codes leave the WordList and all settings are dropped in the same call, so
            // both counts end at zero.
            this.WordList.RemoveAllNumberingCodes();
            this.NumberingList.Clear();
        }

        /// <summary>
        /// MemberwiseClone copies the template reference and the value properties. The WordList and
        /// each Numbering then get their own Clone calls, and the new List means adding or removing
        /// settings on the copy leaves this line's list unchanged.
        /// </summary>
        public Line Clone() {
            var newObj = (Line)this.MemberwiseClone();
            newObj.WordList = this.WordList.Clone();
            newObj.NumberingList = new List<Numbering>();
            foreach(var num in this.NumberingList) {
                newObj.NumberingList.Add(num.Clone());
            }
            return newObj;
        }

        /// <summary>
        /// Read by the constructor and by Clear, which uses it to restore the default size and
        /// width.
        /// </summary>
        protected BlockTemplate Template { get; }

        public WordList WordList { get; set; }
        public List<Numbering> NumberingList { get; set; }

        public CharSize CharSize { get; set; }
        public CharWidth CharWidth { get; set; }

        public CellMergeType CellMergeType { get; set; }

        /// <summary>
        /// The setter calls SetRawString with its defaults, so assigning text also drops every
        /// numbering setting.
        /// </summary>
        public string RawString {
            get { return this.WordList.Utf16String; }
            set { this.SetRawString(value); }
        }

        /// <summary>
        /// Settings are cleared after the words are replaced because the old ones no longer pair
        /// with the new words; replaceControlMark and action pass straight to
        /// WordList.SetRawString.
        /// </summary>
        public void SetRawString(string value, bool replaceControlMark = false, Action action = null) {
            this.WordList.SetRawString(value, replaceControlMark, action);
            this.NumberingList.Clear();
        }

        public uint NumberingCount { get { return (uint)(this.NumberingList?.Count); } }

        public bool IsNumberingCountMismatched {
            get {
                // A null WordList yields a null count that never equals NumberingCount, so it
                // reads as mismatched.
                return (this.WordList?.NumberingCount == this.NumberingCount) ? false : true;
            }
        }

        [Obsolete("連番桁数が可変(Numbering.Digits == 0)のとき返される値が正しくない", true)]
        public int ExpandedWordCount {
            // Each setting adds Digits - 1 words; for example, 5 words with one 3-digit numbering
            // give 7. The Obsolete error flag makes any use a compile error.
            get {
                var count = this.WordList.Count;
                foreach(var setting in this.NumberingList) {
                    count += setting.Digits - 1;
                }
                return count;
            }
        }

        /// <summary>
        /// 印刷デザイナーで編集しているときだけに使われるテキスト文字列
        /// </summary>   
        public string EditingText {
            // Each numbering word is shown as GetEditingNumberingCode(i), where i counts numbering
            // words from 0 in order, so the setter can map the code back to NumberingList[i].
            // Other words append their Code, and an empty list gives string.Empty.
            get {
                string text = string.Empty;
                if(false == this.WordList.IsEmpty) {
                    var sb = new StringBuilder();
                    int numberingIndex = 0;
                    foreach(var word in this.WordList) {
                        if(word.IsNumbering) {
                            string numCode = TextHelper.GetEditingNumberingCode(numberingIndex);
                            sb.Append(numCode);
                            numberingIndex++;
                        } else {
                            sb.Append(word.Code);
                        }
                    }
                    text = sb.ToString();
                }
                return text;
            }
            // Null or empty text clears both lists. Otherwise the old settings are copied first,
            // because NumberingList is emptied before parsing and each editor code then restores
            // the backup at its index. For example, after the first of two numberings is deleted,
            // the remaining code with index 1 brings back backupNumList[1]. Settings follow the
            // codes' new order. If CurrentTextHelper is null, both lists stay empty.
            set {
                string text = value;
                if(string.IsNullOrEmpty(text)) {
                    this.WordList.Clear();
                    this.NumberingList.Clear();
                    return;
                }

                // 連番情報のバックアップ
                var backupNumList = new Numbering[this.NumberingList.Count];
                for(int i = 0; i < this.NumberingList.Count; i++) {
                    backupNumList[i] = this.NumberingList[i];
                }

                this.WordList.Clear();
                this.NumberingList.Clear();

                AppModel.CurrentTextHelper?.ProcessEachWord(text, (wordIndex, type, code) => {
                    if(WordType.Numbering == type) {
                        int numberingIndex = TextHelper.GetEditingNumberingIndex(code);
                        // A negative index throws here; an index past the backup array throws
                        // IndexOutOfRangeException from the array access.
                        if(numberingIndex < 0) {
                            throw new ArgumentOutOfRangeException("code");
                        } else {
                            // 連番情報を戻す
                            this.NumberingList.Add(backupNumList[numberingIndex]);
                            // 連番を表すコードに戻しておく
                            code = char.ConvertFromUtf32(TextHelper.NumberingCodeVal);
                        }
                    }
                    // Numbering words are stored with the plain numbering code, so their index
                    // exists only as their position among numbering words.
                    this.WordList.Add(new Word(type, code));
                    return true;
                });
            }
        }

        /// <summary>
        /// IsEmpty プロパティは、この line オブジェクトに含まれる 
        /// wordList のワード数が 0 の場合に true を返します。
        /// ※注意※ VBの同じ変数名と異なる動作なので注意！
        /// VBでは const VAR1 = 0 のように特殊な値などで判断する。
        /// </summary>
        public bool IsEmpty { get { return (0 == this.WordList.Count); } }

        /// <summary>
        /// Tests the underlying value, so every non-zero merge type counts as merged.
        /// </summary>
        public bool IsMerged { get { return (0 != (uint)this.CellMergeType); } }

        /// <summary>
        /// 与えられたより引数がヌル参照または空の文字列 ("") であることを示します
        /// 参考資料：https://msdn.microsoft.com/ja-jp/library/system.string.isnullorempty.aspx
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty(Line line) {
            return (null == line) ? true : line.IsEmpty;
        }

        /// <summary>
        /// Returns false when the start lies outside the words or the count is zero. A range
        /// running past the end is cut at the last word; for example, 5 words with index 3 and
        /// count 10 remove only words 3 and 4.
        /// </summary>
        public bool RemoveText(int selectIndex, int selectCount) {
            int wordCount = this.WordList.Count;
            if(selectIndex < 0 || wordCount <= selectIndex) {
                return false;
            }
            if(0 == selectCount) {
                return false;
            }
            int selectLast = selectIndex + selectCount - 1;
            int first = selectIndex;
            int last = selectLast;
            if(selectIndex + selectCount > wordCount) {
                last = wordCount - 1;
            }
            // Walking backwards from the end, n starts at the setting of the last numbering word
            // within the range end, so each numbering word met pairs with setting n.
            int n = -1;
            for(int i = 0; i <= last; i++) {
                if(this.WordList[i].IsNumbering) {
                    n++;
                }
            }
            // Removal runs backwards so lower indexes stay valid. For example, with words [N, a,
            // N, b] and range 1..3, n starts at 1 and only NumberingList[1] is removed, leaving
            // the first numbering paired with setting 0.
            for(int i = last; first <= i; i--) {
                if(this.WordList[i].IsNumbering) {
                    this.NumberingList.RemoveAt(n);
                    n--;
                }
                this.WordList.RemoveAt(i);
            }
            return true;
        }

        /// <summary>
        /// Every numbering word becomes a BadLetterMark letter, and all settings are dropped.
        /// </summary>
        public void ReplaceNumberingWithBlank() {
            ReplaceNumbering(new Word(WordType.Letter, AppModel.CurrentTextHelper.BadLetterMark));
        }

        public void ReplaceNumbering(Word word) {
            this.WordList.ReplaceAllNumberingCodes(word);

            // 印刷データにはない連番情報が残っていると、印刷データ作成時に調整処理が
            // 実行され、不正な連番桁数の連番が作成されてしまう。これを回避している。
            // 本家アルバトロス(VB)ではこれを行わないため、同じ動作でないと整合テスト
            // で印刷コマンドイメージが一致しなくなるので実装している。
            RemoveAllNumberingData();
        }

        public bool InsertText(int wordIndex, string codes) {
            return InsertText(wordIndex, new WordList(codes));
        }

        public bool InsertText(TextHelper helper, int wordIndex, string codes, Action action = null) {
            return InsertText(wordIndex, new WordList(helper, codes, action));
        }

        /// <summary>
        /// An index equal to the count appends. The inserted words bring no settings with them, so
        /// NumberingList is not touched here.
        /// </summary>
        public bool InsertText(int wordIndex, WordList words) {
            int wordCount = this.WordList.Count;
            if(wordIndex < 0 || wordCount < wordIndex) {
                return false;
            }
            if(wordIndex < wordCount) {
                this.WordList.InsertRange(wordIndex, words);
            } else {
                this.WordList.AddRange(words);
            }
            return true;
        }

        /// <summary>
        /// wordIndex may range from 0 to the word count. The setting goes in at the number of
        /// numbering words before wordIndex; for example, inserting at 4 in [N, a, N, b] counts 2,
        /// so the new setting goes last and settings stay in word order.
        /// </summary>
        public bool InsertNumberingCode(int wordIndex, Numbering setting) {
            if(wordIndex < 0 || this.WordList.Count < wordIndex) {
                return false;
            }
            int numberingIndex = 0; // 連番情報の配列位置を計算する前処理
            for(int i = 0; i < this.WordList.Count && i < wordIndex; i++) {
                if(this.WordList[i].IsNumbering) {
                    numberingIndex++;   // 連番を数える
                }
            }

            var w = new Word(WordType.Numbering, TextHelper.NumberingCodeStr);
            if(wordIndex < this.WordList.Count) {
                this.WordList.Insert(wordIndex, w);
            } else {
                this.WordList.Add(w);
            }
            this.NumberingList.Insert(numberingIndex, setting);

            return true;
        }

        /// <summary>
        /// Every numbering word needs its setting, or indexing NumberingList throws; the expanded
        /// string may be longer than the single code it replaces. Without seqIndex, the first
        /// value of each numbering is used.
        /// </summary>
        public WordList GetExpandedWords(int seqIndex = 0) {
            var expanded = new WordList();
            int numberingIndex = 0;
            // Each numbering's expanded string is parsed into a new WordList and appended, while
            // other words are added as they are.
            foreach(var word in this.WordList) {
                if(word.IsNumbering) {
                    // 数パターンに応じて連番を置き換え
                    string numbering = this.NumberingList[numberingIndex].GetExpandedString(seqIndex);
                    expanded.AddRange(new WordList(numbering));
                    ++numberingIndex;
                } else {
                    expanded.Add(word);
                }
            }
            return expanded;
        }

        /// <summary>
        /// Logs at debug level, indented by depth spaces; numbering settings are nested four spaces
        /// deeper.
        /// </summary>
        public void Dump(int depth = 0) {
            var indent = new String(' ', depth);
            Logger.Instance.Debug(indent + string.Format("CharSpan: {0}", this.CharSize));
            Logger.Instance.Debug(indent + string.Format("CharWidth: {0}", this.CharWidth));
            Logger.Instance.Debug(indent + string.Format("CellMergeType: {0}", this.CellMergeType));
            Logger.Instance.Debug(indent + "Words:");
            this.WordList.Dump(depth);
            if(0 < this.NumberingList.Count) {
                if(Constants.MaxDepth < depth) {
                    throw new OverflowException("Exceeds the maximum value of int.");
                }
                Logger.Instance.Debug(indent + "NumberingList:");
                for(int i = 0; i < this.NumberingList.Count; i++) {
                    Logger.Instance.Debug(indent + string.Format("- numbering[{0}]:", i));
                    this.NumberingList[i].Dump(depth + 4);
                }
            }
        }
    }
}
