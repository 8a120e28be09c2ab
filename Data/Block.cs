/*
 * Holds one block of label data: four text lines plus repeat count, pitch length, underline,
 * black/white inversion, 180-degree rotation, partition and spacing, with defaults taken from a
 * BlockTemplate. The text-typed properties turn user input into these fields and raise
 * PropertyChanged through a fixed map from ids to names, while Clear, CorrectFields and
 * CorrectLineText reset or repair values without calling SetPropertyChanged. Size work runs on
 * Clone copies. SolveCharSize picks size and spacing from ordered candidate tables,
 * GetPitchPrintSize measures text in printer steps, and GetPrintableSize gives the area a pitch
 * allows. DoFieldCheck resets LayoutError, and the later size and code-count checks only OR flags
 * into it, so within one validation pass it has to run before them.
 */
using Max.LetatwinPro.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;

namespace Max.LetatwinPro.Data
{
    /// <summary>ブロックデータを表すクラス</summary>
    public class Block : INotifyPropertyChanged
    {
        /// <summary>
        /// Source of the block's defaults: Clear, EditClear and CorrectFields read its Repeat and
        /// Length, Clear also reads its CharSpan and LineSpan, and LengthText and CorrectFields use
        /// its min and max lengths. It is set once in SetupLocal, and because Clone uses
        /// MemberwiseClone the copy shares the same template object.
        /// </summary>
        protected BlockTemplate Template;
        /// <summary>
        /// Indexable view over Line1 to Line4 that holds no lines of its own. Reads and writes go
        /// straight to those properties of the block it was built for, which is why Clone has to
        /// rebuild it for the copy.
        /// </summary>
        [Browsable(false)] protected PseudoLineList LinesLocal;

        /// <summary>ブロックの行数 (Line1 から Line4)</summary>
        public const uint LineCount = 4;

        private const int MinVertMargin = 2;
        private const int HorzLineHeight = 2;

        /// <summary>デフォルトコンストラクタ</summary>
        public Block()
        {
            // Reads the application-wide current template; SetupLocal throws ArgumentNullException
            // if none is set.
            var template = AppModel.CurrentBlockTemplate;
            SetupLocal(template);
        }

        /// <summary>コンストラクタ</summary>
        public Block(BlockTemplate template)
        {
            SetupLocal(template);
        }

        /// <summary>
        /// インスタンス初期化
        /// </summary>
        protected void SetupLocal(BlockTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException(nameof(template));
            }

            Template = template;
            LinesLocal = new PseudoLineList(this);
            Line1 = new Line(template);
            Line2 = new Line(template);
            Line3 = new Line(template);
            Line4 = new Line(template);

            // Clear runs last because it calls Clear on all four Line objects and reads defaults
            // from Template, and both are assigned just above.
            Clear();
        }

        /// <summary>
        /// フィールドの値を消去して初期化
        /// </summary>
        public void Clear()
        {
            // Resets every field, including Partition, CharSpan, LineSpan and LayoutError, which
            // EditClear leaves alone, and calls Line.Clear rather than ClearText. No
            // PropertyChanged event is raised, so a bound view needs SetPropertyChangedAll
            // afterwards.
            LayoutError = LayoutError.None;
            Line1.Clear();
            Line2.Clear();
            Line3.Clear();
            Line4.Clear();
            Repeat = Template.Repeat;
            Length = Template.Length;
            Underline = Underline.Off;
            InvertBW = InvertBW.Off;
            Rotate180 = Rotate180.Off;
            Partition = Partition.Off;
            CharSpan = Template.CharSpan;
            LineSpan = Template.LineSpan;
        }

        /// <summary>
        /// 印字文字データのみ消去
        /// </summary>
        public void ClearText()
        {
            // Only the line texts are touched; Repeat, Length and the other block settings keep
            // their values, and no event is raised.
            Line1.ClearText();
            Line2.ClearText();
            Line3.ClearText();
            Line4.ClearText();
        }

        /// <summary>
        /// 行データ数字設定のデータを削除
        /// </summary>
        /// <remarks>
        /// 行データプロパティに単語や数字設定を含む文字列を直接設定した場合、単語リストと数字設定リストは削除されない。
        /// この機能は行データプロパティの文字列から単語リストと数字設定リストを削除し、
        /// 数字設定部と単語部を空白に置き換える。
        /// const=14を考慮して行データプロパティが1000文字を越える場合、空白1000文字で置き換えられる。
        /// </remarks>
        public void RemoveAllNumberingData()
        {
            Line1.RemoveAllNumberingData();
            Line2.RemoveAllNumberingData();
            Line3.RemoveAllNumberingData();
            Line4.RemoveAllNumberingData();
        }

        /// <summary>
        /// 行データ数字設定のデータを空白に置き換え
        /// </summary>
        public void ReplaceAllNumberingWithBlank()
        {
            Line1.ReplaceNumberingWithBlank();
            Line2.ReplaceNumberingWithBlank();
            Line3.ReplaceNumberingWithBlank();
            Line4.ReplaceNumberingWithBlank();
        }

        /// <summary>
        /// 指定したブロック上の書式設定を現在のブロックにコピー
        /// </summary>
        /// <param name="fromTarget">コピー元ブロック</param>
        /// <param name="copyLineSettings">行の文字サイズ・文字間隔設定もコピーするかどうか</param>
        public void CopyFormatsFrom(Block fromTarget, bool copyLineSettings = false)
        {
            if (fromTarget == null)
            {
                throw new ArgumentNullException(nameof(fromTarget), "Parameter cannot be null.");
            }

            // Only Repeat, Length, Underline, InvertBW and Rotate180 are copied. Partition,
            // CharSpan, LineSpan and the line text stay as they were, and no PropertyChanged event
            // is raised.
            Repeat = fromTarget.Repeat;
            Length = fromTarget.Length;
            Underline = fromTarget.Underline;
            InvertBW = fromTarget.InvertBW;
            Rotate180 = fromTarget.Rotate180;

            if (copyLineSettings)
            {
                // Copies size and width slot by slot for all four lines, including empty trailing
                // ones, so both blocks end up with the same per-line formatting.
                for (var i = 0; i < fromTarget.LinesLocal.Count(); i++)
                {
                    LinesLocal[i].CharSize = fromTarget.LinesLocal[i].CharSize;
                    LinesLocal[i].CharWidth = fromTarget.LinesLocal[i].CharWidth;
                }
            }
        }

        /// <summary>
        /// 現在のブロック情報のコピー
        /// </summary>
        public Block Clone()
        {
            // MemberwiseClone copies every field. At this point the copy therefore shares the Line
            // objects and the PropertyChanged subscribers, and its LinesLocal view is still bound
            // to this block.
            var result = (Block)MemberwiseClone();

            // A view bound to the copy is needed first, because writing through the copied view
            // would replace this block's lines instead of the copy's.
            result.LinesLocal = new PseudoLineList(result);
            for (var i = 0; i < LinesLocal.Count(); i++)
            {
                // Each line is cloned into the copy's Line1 to Line4 through the new view, so
                // edits on the copy, such as those made by SolveAutoCharSize and
                // CheckPitchPrintSize, leave this block's lines untouched; a null line stays null.
                result.LinesLocal[i] = LinesLocal[i]?.Clone();
            }

            return result;
        }


        #region IDataPropertyAccesser

        /// <summary>レイアウトエラー</summary>
        [Browsable(false)]
        public LayoutError LayoutError { get; internal set; }

        /// <summary>行データ読み取り専用リスト取得</summary>
        [Browsable(false)]
        public IReadOnlyList<Line> Lines => LinesLocal;

        /// <summary>行 1 データ取得</summary>
        [Browsable(false)]
        public Line Line1 { get; protected set; }

        /// <summary>行 2 データ取得</summary>
        [Browsable(false)]
        public Line Line2 { get; protected set; }

        /// <summary>行 3 データ取得</summary>
        [Browsable(false)]
        public Line Line3 { get; protected set; }

        /// <summary>行 4 データ取得</summary>
        [Browsable(false)]
        public Line Line4 { get; protected set; }

        /// <summary>使用行数</summary>
        public int Repeat { get; set; }

        /// <summary>任意比部の長さ</summary>
        public decimal Length { get; set; }

        /// <summary>アンダーライン</summary>
        public Underline Underline { get; set; }

        /// <summary>白黒反転</summary>
        public InvertBW InvertBW { get; set; }

        /// <summary>180 度回転有無設定</summary>
        public Rotate180 Rotate180 { get; set; }

        /// <summary>
        /// 180 度回転有無設定を UI 用に変換して取得
        /// </summary>
        public Rotate180 GetRotate180ForUI()
        {
            return GetRotate180ForUI(Repeat, Rotate180);
        }

        /// <summary>
        /// 180 度回転有無設定を UI 用に変換して取得
        /// </summary>
        public static Rotate180 GetRotate180ForUI(int repeat, Rotate180 oldParam)
        {
            // Parse maps the repeat count to a RepeatMode. Only Single and Even keep a rotation;
            // every other mode returns Off.
            var mode = repeat.Parse();
            switch (mode)
            {
                // Example: Single with Back gives On, and Single with Off gives Off.
                case RepeatMode.Single:
                    // On: 看板単位, Back: 1 個だけ -> On: 看板単位
                    return oldParam == Rotate180.Off ? Rotate180.Off : Rotate180.On;
                // Example: Even with On gives Back, while Even with Back or Off returns the input
                // unchanged.
                case RepeatMode.Even:
                    // On: 看板単位 -> Back: 1 個だけ
                    return oldParam == Rotate180.On ? Rotate180.Back : oldParam;
                default:
                    return Rotate180.Off;
            }
        }

        /// <summary>
        /// 180 度回転有無設定をコマンド送信用形式に変換して取得
        /// </summary>
        public Rotate180 GetRotate180ForCommand()
        {
            // Only On changes form, becoming All; Off, Back and any other value are sent as they
            // are.
            return (Rotate180 == Rotate180.On) ? Rotate180.All : Rotate180;
        }

        /// <summary>
        /// 180 度回転有無設定を現在の繰り返し個数に合わせて設定
        /// </summary>
        public void SetRotate180(int repeat, Rotate180 rotate)
        {
            // 繰り返し個数が偶数なら設定値変更なし。
            if (repeat % 2 == 0)
            {
                Rotate180 = rotate;
            }

            // 繰り返し個数が奇数なら UI 用の値に変換して設定。
            else
            {
                // Example: with repeat 3 and On, the stored value is On if Parse yields Single,
                // and Off for any mode other than Single or Even.
                Rotate180 = GetRotate180ForUI(repeat, rotate);
            }
        }

        /// <summary>ブロック分割</summary>
        [Browsable(false)]
        public Partition Partition { get; set; }

        /// <summary>文字間隔</summary>
        [Browsable(false)]
        public CharSpan CharSpan { get; set; }

        /// <summary>行間隔</summary>
        [Browsable(false)]
        public LineSpan LineSpan { get; set; }

        #endregion IDataPropertyAccesser


        #region Text Getter/Setter

        /// <summary>
        /// Line1Text to Line4Text are the bindable text forms of the four lines. Each one forwards
        /// to GetEditingLineText or SetEditingLineText with its LineIndex value, and the setter
        /// raises the line's change event only when it actually writes.
        /// </summary>
        public string Line1Text
        {
            get
            {
                return GetEditingLineText((int)LineIndex.Line1);
            }
            set
            {
                SetEditingLineText((int)LineIndex.Line1, value);
            }
        }

        public string Line2Text
        {
            get
            {
                return GetEditingLineText((int)LineIndex.Line2);
            }
            set
            {
                SetEditingLineText((int)LineIndex.Line2, value);
            }
        }

        public string Line3Text
        {
            get
            {
                return GetEditingLineText((int)LineIndex.Line3);
            }
            set
            {
                SetEditingLineText((int)LineIndex.Line3, value);
            }
        }

        public string Line4Text
        {
            get
            {
                return GetEditingLineText((int)LineIndex.Line4);
            }
            set
            {
                SetEditingLineText((int)LineIndex.Line4, value);
            }
        }

        /// <summary>
        /// Text form of Repeat. The setter raises PropertyChanged for RepeatText even when the
        /// parsed value equals the old one.
        /// </summary>
        public string RepeatText
        {
            get => Repeat.ToString();
            set
            {
                // Example: "3.9" becomes 3 and "-0.5" becomes -1, because Math.Floor rounds down.
                // Text that decimal.Parse rejects throws FormatException before Repeat changes. No
                // range check happens here; CorrectFields and CheckRepeatRange do that.
                Repeat = string.IsNullOrEmpty(value)
                    // 省略時は 0 として扱う
                    ? 0
                    // 整数部を抜き出す
                    :(int)Math.Floor(decimal.Parse(value));
                SetPropertyChanged(BlockDataId.Repeat);
            }
        }

        public string LengthText
        {
            get
            {
                var length = Length;
                // オートピッチの時は 1 個分の値を返す
                if (Template?.PrintFormat?.AutoPitch == AutoPitch.On)
                {
                    // With AutoPitch on, the stored Length is ignored for display and the
                    // template's single-pitch Length is shown instead.
                    length = Template.Length;
                }

                var roundingMode = LengthRoundingMode.Auto;
                // inch 単位の時は四捨五入の動きを間違えて見えないように Min/Max の場合で切り捨て・切り上げにしておく
                if (AppModel.IsLengthUnitInch)
                {
                    // Only exact equality with a template limit switches the rounding mode; any
                    // value strictly between the limits keeps Auto.
                    if (length == Template.MaxLength)
                    {
                        roundingMode = LengthRoundingMode.Truncate;
                    }
                    else if (length == Template.MinLength)
                    {
                        roundingMode = LengthRoundingMode.Ceiling;
                    }
                }
                return LengthConverter.MakeDisplayText(length, roundingMode);
            }
            set
            {
                // The parsed value is stored without a range check and the event is raised at
                // once; any failure inside ParseDisplayText happens before Length is assigned.
                Length = LengthConverter.ParseDisplayText(value);
                SetPropertyChanged(BlockDataId.Length);
            }
        }

        /// <summary>
        /// Text forms of the three switch settings: the getter shows the resource display name and
        /// the setter accepts matching display text. Text that TryParseWithResourceString cannot
        /// match is ignored, with no change and no event.
        /// </summary>
        public string UnderlineText
        {
            get => Underline.GetDisplayName();
            set
            {
                if (EnumExtension.TryParseWithResourceString(typeof(Underline), value, out object result))
                {
                    Underline = (Underline)(result);
                    SetPropertyChanged(BlockDataId.Underline);
                }
            }
        }

        public string InvertBWText
        {
            get => InvertBW.GetDisplayName();
            set
            {
                if (EnumExtension.TryParseWithResourceString(typeof(InvertBW), value, out object result))
                {
                    InvertBW = (InvertBW)(result);
                    SetPropertyChanged(BlockDataId.InvertBW);
                }
            }
        }

        public string Rotate180Text
        {
            get => Rotate180.GetDisplayName();
            set
            {
                if (EnumExtension.TryParseWithResourceString(typeof(Rotate180), value, out object result))
                {
                    // The parsed value is stored directly, without the repeat-based conversion
                    // that SetRotate180 applies.
                    Rotate180 = (Rotate180)(result);
                    SetPropertyChanged(BlockDataId.Rotate180);
                }
            }
        }

        #endregion Text Getter/Setter


        #region INotifyPropertyChanged

        /// <summary>
        /// Maps each notifiable BlockDataId to the name of its text property. SetPropertyChanged
        /// accepts only these nine ids, EditClear() resets exactly these, and ParsePropertyName
        /// searches it backwards to turn event names into ids.
        /// </summary>
        private static readonly Dictionary<BlockDataId, string> PropertyNamesMap =
            new Dictionary<BlockDataId, string>
            {
                { BlockDataId.Line1, nameof(Line1Text) },
                { BlockDataId.Line2, nameof(Line2Text) },
                { BlockDataId.Line3, nameof(Line3Text) },
                { BlockDataId.Line4, nameof(Line4Text) },
                { BlockDataId.Repeat, nameof(RepeatText) },
                { BlockDataId.Length, nameof(LengthText) },
                { BlockDataId.Underline, nameof(UnderlineText) },
                { BlockDataId.InvertBW, nameof(InvertBWText) },
                { BlockDataId.Rotate180, nameof(Rotate180Text) },
            };

        /// <summary>プロパティが変更された時に発生するイベント</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // Invoked synchronously on the calling thread; with no subscribers nothing happens.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>ブロック行のプロパティ変更通知イベント発生</summary>
        public void SetLinePropertyChanged(int index)
        {
            // Index values follow LineIndex, from 0 for Line1 to 3 for Line4, which is the same
            // order as the Lines view; any other index throws ArgumentOutOfRangeException.
            switch (index)
            {
                case (int)LineIndex.Line1:
                    SetPropertyChanged(BlockDataId.Line1);
                    break;

                case (int)LineIndex.Line2:
                    SetPropertyChanged(BlockDataId.Line2);
                    break;

                case (int)LineIndex.Line3:
                    SetPropertyChanged(BlockDataId.Line3);
                    break;

                case (int)LineIndex.Line4:
                    SetPropertyChanged(BlockDataId.Line4);
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(index));
            }
        }

        /// <summary>プロパティ変更通知イベント発生</summary>
        public void SetPropertyChanged(BlockDataId dataType)
        {
            // Ids outside the map, such as Undef, throw instead of being ignored, so callers may
            // pass only the ids listed in PropertyNamesMap.
            if (PropertyNamesMap.TryGetValue(dataType, out string name))
            {
                OnPropertyChanged(name);
            }
            else
            {
                throw new ArgumentOutOfRangeException(nameof(dataType));
            }
        }

        /// <summary>プロパティ変更通知イベントをまとめて発生</summary>
        public void SetPropertyChanged(IEnumerable<BlockDataId> dataTypes)
        {
            if (dataTypes == null)
            {
                throw new ArgumentNullException(nameof(dataTypes), "Parameter cannot be null.");
            }

            // Events are raised one at a time in the given order. An unmapped id throws part-way,
            // after the earlier ids have already raised theirs.
            foreach(var dataType in dataTypes)
            {
                SetPropertyChanged(dataType);
            }
        }

        /// <summary>プロパティ変更通知イベント全て発生</summary>
        public void SetPropertyChangedAll()
        {
            // Raises all nine mapped events, in the dictionary's enumeration order.
            SetPropertyChanged(PropertyNamesMap.Keys);
        }

        /// <summary>
        /// プロパティ名から識別子を取得
        /// </summary>
        /// <remarks>
        /// イベント引数から識別子を取得するための関数
        /// </remarks>
        public static BlockDataId ParsePropertyName(string propertyName)
        {
            // Linear, case-sensitive search over the nine names. Null, empty or unknown names give
            // BlockDataId.Undef, including property names outside the map such as Repeat itself.
            if (!string.IsNullOrEmpty(propertyName))
            {
                foreach (var item in PropertyNamesMap)
                {
                    if (item.Value == propertyName)
                    {
                        return item.Key;
                    }
                }
            }

            return BlockDataId.Undef;
        }

        #endregion INotifyPropertyChanged


        #region public Getter Property

        /// <summary>内容のあるブロックか</summary>
        public bool HasAnyData => (UsedLineCount != 0);

        /// <summary>空白ブロックか</summary>
        public bool IsEmpty => !HasAnyData;

        /// <summary>エンドプレートか</summary>
        public bool IsEndPlate => Partition != Partition.Off;

        /// <summary>最終使用行</summary>
        public int UsedLineCount
        {
            get
            {
                // Counts down from the last line and stops at the first non-empty one, so only
                // trailing empty lines are dropped. Lines A, empty, C, empty give 3, and four
                // empty lines give 0. PitchMarkCount is one less, which makes it -1 for an empty
                // block.
                var count = Lines.Count();
                foreach (var line in Lines.Reverse())
                {
                    if (!Line.IsNullOrEmpty(line))
                    {
                        break;
                    }
                    count--;
                }

                return count;
            }
        }

        /// <summary>結合行を含むか</summary>
        public bool HasMergedLine => Lines.Any(line => line.IsMerged);

        /// <summary>改行記号数</summary>
        public int PitchMarkCount => UsedLineCount - 1;

        /// <summary>数字設定付きのポジション数を取得</summary>
        public uint NumberingCount
        {
            // Sum of each line's NumberingCount, skipping null lines.
            get
            {
                uint count = 0;

                foreach (var line in Lines)
                {
                    if (line != null)
                    {
                        count += line.NumberingCount;
                    }
                }

                return count;
            }
        }

        /// <summary>数字設定の展開数を取得</summary>
        /// <remarks>数字設定がなければ 1 を返す</remarks>
        public int NumberingExpandedCount
        {
            get
            {
                // NumberingCount is unsigned, so this test is true only at zero.
                if (NumberingCount <= 0)
                {
                    return 1;
                }
                else
                {
                    // The block's expanded count is the smallest ExpandedCount over every
                    // numbering on every line. For example, numberings that expand to 5 and 3 give
                    // 3.
                    return Lines.SelectMany((l) => l.NumberingList).Min((n) => n.ExpandedCount);
                }
            }
        }

        /// <summary>数字設定のリスト</summary>
        public List<Numbering> NumberingList
        {
            get
            {
                // Builds a new list on every read, in line order from Line1. Adding or removing
                // entries in the result does not change the lines' own lists.
                var result = new List<Numbering>();

                foreach (var line in Lines)
                {
                    if (line != null)
                    {
                        result.AddRange(line.NumberingList);
                    }
                }

                return result;
            }
        }

        /// <summary>固定ピッチ時の合計印字長</summary>
        public decimal FixedTotalLength => Length * NumberingExpandedCount * Repeat;

        /// <summary>
        /// 指定した印刷・寸法条件で、合計印字長を計算した値を取得
        /// </summary>
        /// <param name="printer">印刷相手機器</param>
        /// <param name="media">テープ情報</param>
        /// <param name="format">共通印刷書式</param>
        /// <returns>合計印字長 (mm 単位) と展開後の行数</returns>
        public (decimal totalLength, int count) CalcTotalLength(PrinterModel printer, MediaOption media, PrintFormat format)
        {
            if (format == null)
            {
                throw new ArgumentNullException(nameof(format), "Parameter cannot be null.");
            }

            var totalLength = 0.0m;
            var lineCount = NumberingExpandedCount;
            var repeatCount = Repeat;
            // The count returned is expanded steps times repeats; for example, 3 numbering steps
            // with Repeat 2 give 6.
            var totalCount = lineCount * repeatCount;

            if (format.AutoPitch == AutoPitch.On)
            {
                // With AutoPitch each expanded step is measured on its own, because
                // GetExpandedWords(seqIndex) can give different text per step, and each step's
                // length is multiplied by the repeat count.
                for (var i = 0; i < lineCount; i++)
                {
                    totalLength += (SolveAutoPitchLength(printer, media, format, i) * repeatCount);
                }
            }
            else
            {
                // Fixed pitch needs no measuring: Length × expanded count × Repeat, so 30 × 3 × 2
                // = 180.
                totalLength += FixedTotalLength;
            }

            return (totalLength, totalCount);
        }

        /// <summary>
        /// 現在の印刷・寸法条件で、合計印字長を計算した値を取得
        /// </summary>
        /// <returns>合計印字長 (mm 単位)</returns>
        public (decimal totalLength, int count) CalcTotalLength()
        {
            // Uses the application's current printer model, together with the template's media and
            // print format.
            return CalcTotalLength(AppModel.CurrentPrinterModel, Template.MediaOption, Template.PrintFormat);
        }

        /// <summary>
        /// 指定した印刷・寸法条件で、1 ピッチの印字長を計算した値を取得
        /// </summary>
        /// <returns>印字長</returns>
        public decimal CalcPitchLength(PrinterModel printer, MediaOption media, PrintFormat format, int seqIndex)
        {
            if (format == null)
            {
                throw new ArgumentNullException(nameof(format), "Parameter cannot be null.");
            }

            // seqIndex matters only with AutoPitch; fixed pitch returns Length for every step.
            if (format.AutoPitch == AutoPitch.On)
            {
                return SolveAutoPitchLength(printer, media, format, seqIndex);
            }
            else
            {
                return Length;
            }
        }

        /// <summary>
        /// 現在の印刷・寸法条件で、1 ピッチの印字長を計算した値を取得
        /// </summary>
        /// <returns>印字長 (mm 単位)</returns>
        public decimal CalcPitchLength(int seqIndex)
        {
            return CalcPitchLength(AppModel.CurrentPrinterModel, Template.MediaOption, Template.PrintFormat, seqIndex);
        }

        #endregion public Getter Property


        #region Line List Operation

        /// <summary>ブロック行生成</summary>
        public bool SetLine(int index, Line baseLine = null)
        {
            if (!IsValidIndex(index))
            {
                return false;
            }

            // Stores baseLine itself, not a copy, so the caller and this block then share that
            // Line object. Without a baseLine, a blank Line from the template replaces the old
            // one. An invalid index returns false and raises no event.
            var newLine = baseLine ?? new Line(Template);
            LinesLocal[index] = newLine;

            // The event fires after the slot is replaced, so handlers see the new Line.
            SetLinePropertyChanged(index);

            return true;
        }

        /// <summary>ブロック行生成</summary>
        public bool SetLine(int index, WordList words = null, List<Numbering> numberings = null)
        {
            if (!IsValidIndex(index))
            {
                return false;
            }

            // Keeps the existing Line object and swaps only its word and numbering lists. Passing
            // null for either one assigns null instead of keeping the old list.
            var targetLine = LinesLocal[index];

            // 置き換え
            targetLine.WordList = words;
            targetLine.NumberingList = numberings;

            SetLinePropertyChanged(index);

            return true;
        }

        /// <summary>ブロック行生成</summary>
        public bool SetLine(int index, string str, bool replaceControlMark = false, Action action = null)
        {
            // Delegates with numberings set to null, which leaves whatever numbering list the line
            // holds after SetRawString.
            return SetLine(index, str, null, replaceControlMark, action);
        }

        /// <summary>ブロック行生成</summary>
        public bool SetLine(int index, string str, List<Numbering> numberings, bool replaceControlMark = false, Action action = null)
        {
            if (!IsValidIndex(index))
            {
                return false;
            }

            var targetLine = LinesLocal[index];

            // The raw text is applied first and the numbering list afterwards, so a non-null
            // numberings argument overrides the list the line holds after SetRawString.
            targetLine.SetRawString(str, replaceControlMark, action);

            if (numberings != null)
            {
                targetLine.NumberingList = numberings;
            }

            SetLinePropertyChanged(index);

            return true;
        }

        #endregion Line List Operation


        #region public Setter Function

        /// <summary>指定したプロパティの値をデフォルトに戻す</summary>
        public void EditClear(BlockDataId dataType)
        {
            // Each id resets one field to its default: line ids clear only the text through
            // ClearText, Repeat and Length take the template values, and the switches go Off. The
            // event is raised after the reset, and an unknown id throws before anything changes.
            switch (dataType)
            {
                case BlockDataId.Line1:
                    Line1.ClearText();
                    break;

                case BlockDataId.Line2:
                    Line2.ClearText();
                    break;

                case BlockDataId.Line3:
                    Line3.ClearText();
                    break;

                case BlockDataId.Line4:
                    Line4.ClearText();
                    break;

                case BlockDataId.Repeat:
                    Repeat = Template.Repeat;
                    break;

                case BlockDataId.Length:
                    Length = Template.Length;
                    break;

                case BlockDataId.Underline:
                    Underline = Underline.Off;
                    break;

                case BlockDataId.InvertBW:
                    InvertBW = InvertBW.Off;
                    break;

                case BlockDataId.Rotate180:
                    Rotate180 = Rotate180.Off;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(dataType));
            }

            SetPropertyChanged(dataType);
        }

        /// <summary>複数のプロパティの値をデフォルトに戻す</summary>
        public void EditClear(IEnumerable<BlockDataId> dataTypes)
        {
            if (dataTypes == null)
            {
                throw new ArgumentNullException(nameof(dataTypes), "Parameter cannot be null.");
            }

            // Ids are reset and notified one at a time, so an unknown id throws after the earlier
            // ones have already been reset.
            foreach (var dataType in dataTypes)
            {
                EditClear(dataType);
            }
        }

        /// <summary>ブロックの値をデフォルトに戻す</summary>
        public void EditClear()
        {
            // Resets the nine mapped ids. Unlike Clear, this leaves Partition, CharSpan, LineSpan
            // and LayoutError at their current values.
            EditClear(PropertyNamesMap.Keys);
        }

        /// <summary>
        /// フィールドの値チェックと補正処理
        /// </summary>
        /// <param name="type">補正処理方法</param>
        public bool CorrectFields(CorrectTypes type)
        {
            var bCorrected = false;

            // Table mode and configuration come from the application-wide current state, not from
            // arguments, so the result depends on what AppModel holds at the time of the call.
            var isTableMode = AppModel.CurrentIsTableMode;
            var configTable = AppModel.CurrentConfigTable;
            var configSubItems = AppModel.CurrentConfigSubItems;

            if (isTableMode)
            {
                // 第 4 行は表作成モードでは無効にする。
                if (!Line4.IsEmpty)
                {
                    Line4.ClearText();
                    bCorrected = true;
                }

                var lines = new[] { Line1, Line2, Line3 };
                foreach (var line in lines)
                {
                    // 連番設定は表作成モードでは無効にする。
                    if (line.NumberingCount > 0)
                    {
                        line.ReplaceNumberingWithBlank();
                        bCorrected = true;
                    }
                }
            }

            // In table mode the range is built from 1 alone. Otherwise the limits come from the
            // sub-item configuration and the default from the template.
            var repeatRange = isTableMode
                ? new ParamRange<int>(1)
                : new ParamRange<int>(configSubItems.MinRepeatCount, configSubItems.MaxRepeatCount, Template.Repeat);
            // Force skips the range test; without Force only out-of-range values are touched.
            // Default or Round then decides the change, Default winning when both are set, so
            // Normal or Force alone changes nothing. Example: Repeat 0 with range 1 to 10 becomes
            // Round(0) under Round, but stays 0 under Normal with bCorrected still false.
            if ((type.HasFlag(CorrectTypes.Force)) || (repeatRange.Contains(Repeat) == false))
            {
                if (type.HasFlag(CorrectTypes.Default))
                {
                    Repeat = repeatRange.Default;
                    // Under Force this reports a correction even when the value already equalled
                    // the default.
                    bCorrected = true;
                }
                else if (type.HasFlag(CorrectTypes.Round))
                {
                    Repeat = repeatRange.Round(Repeat);
                    bCorrected = true;
                }
            }

            // ブロック長
            var lengthRange = IsEndPlate
                ? configTable.GetEndPlatePitchLengthRange()
                : new ParamRange<decimal>(Template.MinLength, Template.MaxLength, Template.Length);
            // Follows the same Force, Default and Round rules as Repeat. End-plate blocks take
            // their range from the config table instead of the template.
            if ((type.HasFlag(CorrectTypes.Force)) || (lengthRange.Contains(Length) == false))
            {
                if (type.HasFlag(CorrectTypes.Default))
                {
                    Length = lengthRange.Default;
                    bCorrected = true;
                }
                else if (type.HasFlag(CorrectTypes.Round))
                {
                    Length = lengthRange.Round(Length);
                    bCorrected = true;
                }
            }

            // アンダーライン
            var underline = configSubItems.UnderlineItems;
            // Underline and InvertBW are corrected whenever their value is not among the
            // configured items, regardless of the CorrectTypes flags, and always to the configured
            // default.
            if (!underline.Contains(Underline))
            {
                Underline = underline.Default;
                bCorrected = true;
            }

            // 白文字・黒文字反転
            var invertBW = configSubItems.InvertBWItems;
            if (!invertBW.Contains(InvertBW))
            {
                InvertBW = invertBW.Default;
                bCorrected = true;
            }

            // 180 度回転
            var expectedRotate180 = Rotate180.Off;
            // The expected rotation is Off when the configuration disallows rotation. Otherwise it
            // is the current value converted for Repeat, which has already been corrected above.
            // This step also ignores the flags.
            if (configSubItems.CanUseRotate180)
            {
                expectedRotate180 = GetRotate180ForUI();
            }
            if (Rotate180 != expectedRotate180)
            {
                Rotate180 = expectedRotate180;
                bCorrected = true;
            }

            // True when any step assigned a value; raising PropertyChanged is left to the caller.
            return bCorrected;
        }

        /// <summary>
        /// 各行のデータを製本化
        /// </summary>
        public bool CorrectLineText()
        {
            var bCorrected = false;
            var useCommandCode = true;

            foreach (var line in LinesLocal)
            {
                if (!line.IsEmpty)
                {
                    // Each non-empty line is re-applied through SetRawString with
                    // replaceControlMark set to true. The line counts as corrected only if its
                    // RawString changed, and empty lines are skipped.
                    var before = line.RawString;
                    // 製本変換
                    line.SetRawString(before, useCommandCode);
                    // SetRawString runs before this test, so every non-empty line is still
                    // rewritten after an earlier line has set bCorrected.
                    bCorrected = bCorrected || (before != line.RawString);
                }
            }

            return bCorrected;
        }

        /// <summary>デバッグ用ダンプ出力</summary>
        public void Dump(int depth = 0)
        {
            // A depth above Constants.MaxDepth throws before anything is logged. Each nested Line
            // dump is indented four spaces more than the block's own fields.
            if (Constants.MaxDepth < depth)
            {
                throw new OverflowException("Exceeds the maximum value of int.");
            }

            var indent = new string(' ', depth);
            Logger.Instance.Debug(indent + $"Repeat: {Repeat}");
            Logger.Instance.Debug(indent + $"Length: {Length}");
            Logger.Instance.Debug(indent + $"Underline: {Underline}");
            Logger.Instance.Debug(indent + $"InvertBW: {InvertBW}");
            Logger.Instance.Debug(indent + $"Rotate180: {Rotate180}");
            Logger.Instance.Debug(indent + $"Partition: {Partition}");
            Logger.Instance.Debug(indent + $"CharSpan: {CharSpan}");
            Logger.Instance.Debug(indent + $"LineSpan: {LineSpan}");
            for (var i = 0; i < LinesLocal.Count(); i++)
            {
                Logger.Instance.Debug(indent + $"Line[{i + 1}]:");
                LinesLocal[i]?.Dump(depth + 4);
            }
        }

        #endregion public Setter Function


        #region protected Internal Method

        /// <summary>
        /// Values 0 to 3 match the order of the Lines view; the text properties cast them to int
        /// for the index-based helpers.
        /// </summary>
        private enum LineIndex
        {
            Line1,
            Line2,
            Line3,
            Line4,
        }

        protected static bool IsValidIndex(int index)
        {
            // Accepts 0 through BlockTemplate.MaxLines inclusive and rejects negative indexes; the
            // lookup itself goes through the PseudoLineList indexer.
            return (0 <= index) && (index <= BlockTemplate.MaxLines);
        }

        /// <summary>行データ取得</summary>
        protected string GetEditingLineText(int index)
        {
            if (!IsValidIndex(index))
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Index is out of range.");
            }

            // 行データ取得
            var targetLine = LinesLocal[index];
            if (targetLine == null)
            {
                throw new ArgumentNullException(nameof(targetLine), $"{nameof(Lines)}[{index}]");
            }

            return targetLine?.EditingText ?? string.Empty;
        }

        /// <summary>行データを設定</summary>
        protected void SetEditingLineText(int index, string text)
        {
            if (!IsValidIndex(index))
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Index is out of range.");
            }

            // 行データ取得
            var targetLine = LinesLocal[index];
            if (targetLine == null)
            {
                throw new ArgumentNullException(nameof(targetLine), $"{nameof(Lines)}[{index}]");
            }

            // 設定値が空でないか、行が空でない場合のみ値を置き換え
            if ((!string.IsNullOrEmpty(text)) || (!targetLine.IsEmpty))
            {
                targetLine.EditingText = text;
                SetLinePropertyChanged(index);
            }
        }

        #endregion protected Internal Method


        #region Accessor of AutoSizeInfo

        /// <summary>
        /// 禁止パターン（記号を含む文字列）
        /// </summary>
        private static readonly Regex[] ForbiddenPatterns =
        {
            new Regex(@"[^0-9A-Za-z０-９Ａ-Ｚａ-ｚ]"),
            new Regex(@"[^ !#()*+,-./0-9=?A-Za-z~　！♯（）＊＋，－．／０-９Ａ-Ｚａ-ｚ～]")
        };

        /// <summary>
        /// 自動最大化制御テーブル
        /// </summary>
        private static readonly AutoSizeInfo[] AutoSizeTbl =
        {
            // 通常の最大化テーブル
            new AutoSizeInfo(CharSize.Huge, CharWidth.Normal, CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Huge, CharWidth.ThreeQuarters, CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Large, CharWidth.Normal, CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Large, CharWidth.ThreeQuarters, CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Medium, CharWidth.Normal, CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Medium, CharWidth.ThreeQuarters, CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.MediumSmall, CharWidth.Normal, CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.MediumSmall, CharWidth.ThreeQuarters, CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Small, CharWidth.Normal, CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Small, CharWidth.ThreeQuarters, CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Small, CharWidth.Half, CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Tiny, CharWidth.Normal, CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Tiny, CharWidth.ThreeQuarters, CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Tiny, CharWidth.Half, CharSpan.Narrow, LineSpan.Narrow),
        };

        /// <summary>
        /// 拡張自動最大化制御テーブル
        /// </summary>
        private static readonly AutoSizeInfo[] AutoSizeExTbl =
        {
            // 拡張自動最大化テーブル
            new AutoSizeInfo(CharSize.Huge,        CharWidth.Normal,          CharSpan.Normal, LineSpan.Normal),
            new AutoSizeInfo(CharSize.Huge,        CharWidth.Normal,          CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Huge,        CharWidth.Normal,          CharSpan.None,   LineSpan.None),
            new AutoSizeInfo(CharSize.Huge,        CharWidth.ThreeQuarters,   CharSpan.Normal, LineSpan.Normal),
            new AutoSizeInfo(CharSize.Huge,        CharWidth.ThreeQuarters,   CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Huge,        CharWidth.ThreeQuarters,   CharSpan.None,   LineSpan.None),
            new AutoSizeInfo(CharSize.Large,       CharWidth.Normal,          CharSpan.Normal, LineSpan.Normal),
            new AutoSizeInfo(CharSize.Large,       CharWidth.Normal,          CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Large,       CharWidth.Normal,          CharSpan.None,   LineSpan.None),
            new AutoSizeInfo(CharSize.Large,       CharWidth.ThreeQuarters,   CharSpan.Normal, LineSpan.Normal),
            new AutoSizeInfo(CharSize.Large,       CharWidth.ThreeQuarters,   CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Large,       CharWidth.ThreeQuarters,   CharSpan.None,   LineSpan.None),
            new AutoSizeInfo(CharSize.Medium,      CharWidth.Normal,          CharSpan.Normal, LineSpan.Normal),
            new AutoSizeInfo(CharSize.Medium,      CharWidth.Normal,          CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Medium,      CharWidth.Normal,          CharSpan.None,   LineSpan.None),
            new AutoSizeInfo(CharSize.Medium,      CharWidth.ThreeQuarters,   CharSpan.Normal, LineSpan.Normal),
            new AutoSizeInfo(CharSize.Medium,      CharWidth.ThreeQuarters,   CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Medium,      CharWidth.ThreeQuarters,   CharSpan.None,   LineSpan.None),
            new AutoSizeInfo(CharSize.MediumSmall, CharWidth.Normal,          CharSpan.Normal, LineSpan.Normal),
            new AutoSizeInfo(CharSize.MediumSmall, CharWidth.Normal,          CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.MediumSmall, CharWidth.Normal,          CharSpan.None,   LineSpan.None),
            new AutoSizeInfo(CharSize.MediumSmall, CharWidth.ThreeQuarters,   CharSpan.Normal, LineSpan.Normal),
            new AutoSizeInfo(CharSize.MediumSmall, CharWidth.ThreeQuarters,   CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.MediumSmall, CharWidth.ThreeQuarters,   CharSpan.None,   LineSpan.None),
            new AutoSizeInfo(CharSize.Small,       CharWidth.Normal,          CharSpan.Normal, LineSpan.Normal),
            new AutoSizeInfo(CharSize.Small,       CharWidth.Normal,          CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Small,       CharWidth.Normal,          CharSpan.None,   LineSpan.None),
            new AutoSizeInfo(CharSize.Small,       CharWidth.ThreeQuarters,   CharSpan.Normal, LineSpan.Normal),
            new AutoSizeInfo(CharSize.Small,       CharWidth.ThreeQuarters,   CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Small,       CharWidth.ThreeQuarters,   CharSpan.None,   LineSpan.None),
            new AutoSizeInfo(CharSize.Small,       CharWidth.Half,            CharSpan.Normal, LineSpan.Normal),
            new AutoSizeInfo(CharSize.Small,       CharWidth.Half,            CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Small,       CharWidth.Half,            CharSpan.None,   LineSpan.None),
            new AutoSizeInfo(CharSize.Tiny,        CharWidth.Normal,          CharSpan.Normal, LineSpan.Normal),
            new AutoSizeInfo(CharSize.Tiny,        CharWidth.Normal,          CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Tiny,        CharWidth.Normal,          CharSpan.None,   LineSpan.None),
            new AutoSizeInfo(CharSize.Tiny,        CharWidth.ThreeQuarters,   CharSpan.Normal, LineSpan.Normal),
            new AutoSizeInfo(CharSize.Tiny,        CharWidth.ThreeQuarters,   CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Tiny,        CharWidth.ThreeQuarters,   CharSpan.None,   LineSpan.None),
            new AutoSizeInfo(CharSize.Tiny,        CharWidth.Half,            CharSpan.Normal, LineSpan.Normal),
            new AutoSizeInfo(CharSize.Tiny,        CharWidth.Half,            CharSpan.Narrow, LineSpan.Narrow),
            new AutoSizeInfo(CharSize.Tiny,        CharWidth.Half,            CharSpan.None,   LineSpan.None),
        };

        /// <summary>
        /// 文字幅自動最大化用 制御テーブル
        /// </summary>
        private static readonly AutoSizeInfo[] AutoSizeWdTbl =
        {
            new AutoSizeInfo() { CharWidth = CharWidth.Normal, CharSpan = CharSpan.Normal, LineSpan = LineSpan.Normal },
            new AutoSizeInfo() { CharWidth = CharWidth.Normal, CharSpan = CharSpan.Narrow, LineSpan = LineSpan.Narrow },
            new AutoSizeInfo() { CharWidth = CharWidth.Normal, CharSpan = CharSpan.None, LineSpan = LineSpan.None },
            new AutoSizeInfo() { CharWidth = CharWidth.ThreeQuarters, CharSpan = CharSpan.Normal, LineSpan = LineSpan.Normal },
            new AutoSizeInfo() { CharWidth = CharWidth.ThreeQuarters, CharSpan = CharSpan.Narrow, LineSpan = LineSpan.Narrow },
            new AutoSizeInfo() { CharWidth = CharWidth.ThreeQuarters, CharSpan = CharSpan.None, LineSpan = LineSpan.None },
            new AutoSizeInfo() { CharWidth = CharWidth.Half, CharSpan = CharSpan.Normal, LineSpan = LineSpan.Normal },
            new AutoSizeInfo() { CharWidth = CharWidth.Half, CharSpan = CharSpan.Narrow, LineSpan = LineSpan.Narrow },
            new AutoSizeInfo() { CharWidth = CharWidth.Half, CharSpan = CharSpan.None, LineSpan = LineSpan.None },
        };

        /// <summary>
        /// 文字サイズ MediumSmall の使用可否
        /// </summary>
        /// <param name="printerRegion">プリンタ地域</param>
        /// <param name="printerModel">プリンタ機種</param>
        /// <param name="lineIndex">行インデックス。負数の場合は全体を確認する。</param>
        /// <returns>True-可、False-不可</returns>
        private bool CanUseCharSizeMediumSmall(PrinterRegion printerRegion, PrinterModel printerModel, int lineIndex = -1)
        {
            // 5xx 系でデフォルト以外の地域は使用不可
            if ((printerModel.Is5XX()) && (printerRegion != PrinterRegion.JP))
            {
                return false;
            }

            // LM550X1 / LM500X1 の場合は英数字以外を禁止文字とする
            var regex = ForbiddenPatterns[1];
            // Each pattern is a negated character class, so one character outside the allowed set
            // makes IsMatch true. The first pattern allows only half- and full-width letters and
            // digits; the second also allows spaces and a set of symbols.
            if ((printerModel == PrinterModel.LM550X1) || (printerModel == PrinterModel.LM500X1))
            {
                regex = ForbiddenPatterns[0];
            }

            // 対象行の走査
            IReadOnlyList<Line> targets;
            // A negative index checks every line, empty ones included; otherwise only the line at
            // lineIndex is checked.
            if (lineIndex < 0)
            {
                targets = this.Lines;
            }
            else
            {
                targets = new List<Line> { Lines[lineIndex] };
            }
            foreach (var line in targets)
            {
                // Tests the string form of GetExpandedWords, and one failing line is enough to
                // return false.
                if (regex.IsMatch(line.GetExpandedWords().ToString()))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 文字幅 3/4 指定の可否判断
        /// </summary>
        /// <param name="printerModel">プリンタ機種</param>
        /// <returns>True-使用可、False-不可</returns>
        private static bool CanUseCharWidthThreeQuarter(PrinterModel printerModel)
        {
            // Only models for which IsSDP is true may use the three-quarter width.
            return printerModel.IsSDP();
        }

        /// <summary>
        /// 文字サイズ自動最大化
        /// </summary>
        public void SolveCharSize(PrinterRegion printerRegion, PrinterModel printerModel, MediaOption mediaOption, PrintFormat printFormat)
        {
            if (printFormat == null)
            {
                throw new ArgumentNullException(nameof(printFormat), "Parameter cannot be null.");
            }

            // Any AutoCharSize other than Off selects a table entry and applies it. Lines beyond
            // UsedLineCount keep their own size and width.
            if (printFormat.AutoCharSize != AutoCharSize.Off)
            {
                // 文字サイズ自動最大化が有効な場合 → 自動最大化テーブルの値に置き換えて文字サイズを最大化
                var sizeInfo = SolveAutoCharSize(printerRegion, printerModel, mediaOption, printFormat);
                CharSpan = sizeInfo.CharSpan;
                LineSpan = sizeInfo.LineSpan;
                for (var i = 0; i < UsedLineCount; i++)
                {
                    Lines[i].CharSize = sizeInfo.CharSize;
                    Lines[i].CharWidth = sizeInfo.CharWidth;
                }
            }
            else
            {
                // With auto sizing off, spacing comes from the print format and each used line
                // keeps its size. The one exception is MediumSmall, which drops to Small when that
                // line's text or the printer rules it out; other sizes are never changed here.
                CharSpan = printFormat.CharSpan;
                LineSpan = printFormat.LineSpan;

                for (var i = 0; i < UsedLineCount; i++)
                {
                    var usable = CanUseCharSizeMediumSmall(printerRegion, printerModel, i);
                    if ((Lines[i].CharSize == CharSize.MediumSmall) && (!usable))
                    {
                        // MediumSmall -> Small へフォールバック
                        Lines[i].CharSize = CharSize.Small;
                    }
                }
            }
        }

        /// <summary>
        /// 文字サイズ自動最大化情報を取得
        /// </summary>
        protected AutoSizeInfo SolveAutoCharSize(PrinterRegion printerRegion, PrinterModel printerModel, MediaOption mediaOption, PrintFormat printFormat)
        {
            // 本体を変更しないよう、クローン上で演算する。
            var work = Clone();

            // Both usability checks run once over the whole block, so one line with a disallowed
            // character rules out MediumSmall for every candidate.
            var canUseCharSizeMediumSmall = CanUseCharSizeMediumSmall(printerRegion, printerModel);
            var canUseCharWidthThreeQuarter = CanUseCharWidthThreeQuarter(printerModel);

            AutoSizeInfo[] tbl = null;
            // Table order is search order, largest size first. Normal has 14 entries, all with
            // narrow spacing. Extension has 42, trying normal, narrow and no spacing for each size
            // and width. AutoWidth has 9 entries built on the configured base size.
            switch (printFormat.AutoCharSize)
            {
                case AutoCharSize.Normal:
                    // 通常
                    tbl = AutoSizeTbl;
                    break;

                case AutoCharSize.Extension:
                    // 拡張
                    tbl = AutoSizeExTbl;
                    break;

                case AutoCharSize.AutoWidth:
                    // 自動最大化（文字幅以外固定）
                    CharSize charSize = printFormat.AutoCharWidthBaseSize;
                    // The base size gets the same MediumSmall fallback as the non-auto path;
                    // without it, the exclude filter below would reject every entry of this table.
                    if (charSize == CharSize.MediumSmall && !canUseCharSizeMediumSmall)
                    {
                        charSize = CharSize.Small;
                    }
                    tbl = CreateAutoSizeWdTbl(charSize);
                    break;
            }

            // 個別設定不能な組合せの除外
            Func<AutoSizeInfo, bool> exclude = (x) =>
            {
                // 字幅 3/4 不可の機種で 3/4 が含まれる
                if ((x.CharWidth == CharWidth.ThreeQuarters) && (!canUseCharWidthThreeQuarter))
                {
                    // Returning false means the candidate is skipped; true keeps it for the size
                    // check.
                    return false;
                }

                // MediumSmall が使用不可なら、その設定の組合せを除外
                if (x.CharSize == CharSize.MediumSmall && !canUseCharSizeMediumSmall)
                {
                    return false;
                }
                return true;
            };

            // 最大長さの判定
            var sizePrintable = GetPrintableSize(printerModel, work.Length, mediaOption, printFormat);
            // The printable area is computed once from the clone's Length, which candidates never
            // change. Each check only rewrites spacing and per-line size and width on the clone,
            // then measures again.
            Func<AutoSizeInfo, bool> check = (x) =>
            {
                // 候補の文字サイズ・間隔・行間隔をブロックに設定
                work.CharSpan = x.CharSpan;
                work.LineSpan = x.LineSpan;
                for (var i = 0; i < work.UsedLineCount; i++)
                {
                    // ブロック行に設定
                    work.Lines[i].CharSize = x.CharSize;
                    work.Lines[i].CharWidth = x.CharWidth;
                }

                // 数字設定がなければ 0 行目、アリなら先頭と末尾
                var sizePitch = work.GetPitchPrintSize(printerModel, mediaOption, printFormat, 0);
                // Only the first and last expanded steps are measured, for example steps 0 and 4
                // when numbering expands to 5, and both width and height must fit the printable
                // area.
                if (work.NumberingCount > 0)
                {
                    var index = work.NumberingExpandedCount;
                    var sizePitchLast = work.GetPitchPrintSize(printerModel, mediaOption, printFormat, index - 1);
                    return (Math.Max(sizePitch.Width, sizePitchLast.Width) <= sizePrintable.Width) &&
                           (Math.Max(sizePitch.Height, sizePitchLast.Height) <= sizePrintable.Height);
                }
                else
                {
                    return (sizePitch.Width <= sizePrintable.Width) && (sizePitch.Height <= sizePrintable.Height);
                }
            };

            // This is the result when nothing fits: the last and smallest entry, returned without
            // passing through exclude or check.
            var result = tbl.Last();
            try
            {
                // The first candidate that passes both tests wins, so the table order decides
                // which one is preferred.
                foreach (var candidate in tbl)
                {
                    // 文字サイズ、文字幅の組み合わせが使用不可の場合はチェックしない
                    if (!exclude(candidate))
                    {
                        continue;
                    }

                    // 最大文字サイズが収まるまで試す
                    if (check(candidate))
                    {
                        result = candidate;
                        break;
                    }
                }
            }
            catch (InvalidOperationException e)
            {
                // An InvalidOperationException during the search is logged and not rethrown, and
                // the result then stays at the last table entry.
                Logger.Instance.Exception(e);
            }

            result.Dump(printFormat.AutoCharSize);
            return result;
        }

        /// <summary>
        /// 自動最大化制御テーブルを文字サイズのみ指定の形式で作成
        /// </summary>
        private static AutoSizeInfo[] CreateAutoSizeWdTbl(CharSize charSize)
        {
            // Example: with Large, the nine returned entries pair Large with each width and
            // spacing of AutoSizeWdTbl, in the same order.
            return AutoSizeWdTbl.Select(x =>
                new AutoSizeInfo(charSize, x.CharWidth, x.CharSpan, x.LineSpan)).ToArray();
        }

        #endregion Accessor of AutoSizeInfo


        #region Error Check

        /// <summary>
        /// 値チェック
        /// </summary>
        public LayoutError DoFieldCheck(PrintFormat format, IConfigTable configTable, IConfigSubItems configSubItems)
        {
            if (format == null)
            {
                throw new ArgumentNullException(nameof(format), "Parameter cannot be null.");
            }

            // Clears flags left by earlier checks. CheckPitchPrintSize and
            // CheckTabulationPrintSize only OR flags into LayoutError, so they have to run after
            // this call in the same pass.
            LayoutError = LayoutError.None;

            // -- SubItems --

            // 使用行数
            if (!CheckRepeatRange(configSubItems))
            {
                LayoutError |= LayoutError.RepeatRangeError;
            }

            // ブロック長
            if (!CheckPitchRange(configTable, configSubItems))
            {
                LayoutError |= LayoutError.PitchRangeError;
            }

            // アンダーライン
            if (!CheckUnderline(configSubItems))
            {
                LayoutError |= LayoutError.UnderlineError;
            }

            // 白文字・黒文字反転
            if (!CheckInvertBW(configSubItems))
            {
                LayoutError |= LayoutError.InvertBWError;
            }

            // 180 度回転
            if (!CheckRotate180(configSubItems))
            {
                LayoutError |= LayoutError.Rotate180Error;
            }

            // 数字設定オートインクリメントの数
            if (!CheckNumberingCount(configSubItems))
            {
                LayoutError |= LayoutError.BlockNumberingCountError;
            }

            // -- Table --

            // 文字サイズ
            if ((format.AutoCharSize == AutoCharSize.Off) && !CheckCharSize(configTable))
            {
                // Per-line size and width are checked only when AutoCharSize is Off, because
                // otherwise SolveCharSize replaces them from its tables.
                LayoutError |= LayoutError.CharSizeError;
            }

            // 文字幅
            if ((format.AutoCharSize == AutoCharSize.Off) && !CheckCharWidth(configTable))
            {
                LayoutError |= LayoutError.CharWidthError;
            }

            return LayoutError;
        }

        /// <summary>使用行数</summary>
        public bool CheckRepeatRange(IConfigSubItems configSubItems)
        {
            if (configSubItems == null)
            {
                throw new ArgumentNullException(nameof(configSubItems), "Parameter cannot be null.");
            }

            return configSubItems.RepeatCountRange.Contains(Repeat);
        }

        /// <summary>ブロック長</summary>
        public bool CheckPitchRange(IConfigTable configTable, IConfigSubItems configSubItems)
        {
            // Only the argument the branch needs is checked for null: end plates use the config
            // table, and other blocks use the sub-item pitch range.
            if (IsEndPlate)
            {
                if (configTable == null)
                {
                    throw new ArgumentNullException(nameof(configTable), "Parameter cannot be null.");
                }

                return configTable.GetEndPlatePitchLengthRange().Contains(Length);
            }
            else
            {
                if (configSubItems == null)
                {
                    throw new ArgumentNullException(nameof(configSubItems), "Parameter cannot be null.");
                }

                return configSubItems.PitchLengthRange.Contains(Length);
            }
        }

        /// <summary>アンダーライン</summary>
        public bool CheckUnderline(IConfigSubItems configSubItems)
        {
            if (configSubItems == null)
            {
                throw new ArgumentNullException(nameof(configSubItems), "Parameter cannot be null.");
            }

            return configSubItems.UnderlineItems.Contains(Underline);
        }

        /// <summary>白文字・黒文字反転</summary>
        public bool CheckInvertBW(IConfigSubItems configSubItems)
        {
            if (configSubItems == null)
            {
                throw new ArgumentNullException(nameof(configSubItems), "Parameter cannot be null.");
            }

            return configSubItems.InvertBWItems.Contains(InvertBW);
        }

        /// <summary>180 度回転</summary>
        public bool CheckRotate180(IConfigSubItems configSubItems)
        {
            if (configSubItems == null)
            {
                throw new ArgumentNullException(nameof(configSubItems), "Parameter cannot be null.");
            }

            return configSubItems.Rotate180Items.Contains(Rotate180);
        }

        /// <summary>数字設定オートインクリメントの数</summary>
        public bool CheckNumberingCount(IConfigSubItems configSubItems)
        {
            if (configSubItems == null)
            {
                throw new ArgumentNullException(nameof(configSubItems), "Parameter cannot be null.");
            }

            // Counts numbered positions, not expanded steps; for example, two numberings on a
            // block whose maximum is 1 fail.
            return NumberingCount <= configSubItems.MaxBlockNumberingCount;
        }

        /// <summary>文字サイズデフォルト値チェック</summary>
        public bool CheckCharSize(IConfigTable configTable)
        {
            // Only used lines are checked, so trailing empty lines pass with any setting, and an
            // empty block always passes because All is true on an empty sequence.
            return Lines.Take(UsedLineCount).Select(l => l.CharSize).All(s => configTable.CharSizeItems.Contains(s));
        }

        /// <summary>文字幅デフォルト値チェック</summary>
        public bool CheckCharWidth(IConfigTable configTable)
        {
            return Lines.Take(UsedLineCount).Select(l => l.CharWidth).All(w => configTable.CharWidthItems.Contains(w));
        }

        /// <summary>
        /// ブロック長チェック
        /// </summary>
        public (LayoutError layoutError, decimal printLength) CheckPitchPrintSize(PrinterRegion region, PrinterModel model, MediaOption media, PrintFormat format)
        {
            if (media == null)
            {
                throw new ArgumentNullException(nameof(media), "Parameter cannot be null.");
            }

            if (format == null)
            {
                throw new ArgumentNullException(nameof(format), "Parameter cannot be null.");
            }

            // 数字設定オートインクリメント展開後の数
            var numbering = NumberingExpandedCount;

            // All measuring happens on a clone, so the spacing and sizes chosen here leave this
            // block unchanged. Flags still go into this block's LayoutError, which is not cleared
            // here.
            var work = Clone();
            work.LineSpan = format.LineSpan;
            work.CharSpan = format.CharSpan;

            // 文字サイズ、文字幅から印字幅を計算する
            work.SolveCharSize(region, model, media, format);

            // オートピッチの時
            var isAutoPitch = format.AutoPitch == AutoPitch.On;
            if (isAutoPitch)
            {
                // 最大値に変更
                decimal maxTapePrintLength = media.MaxSinglePrintLength;
                // With AutoPitch the pitch is set to its largest value, so size errors appear only
                // when the text cannot fit even in the longest single print.
                work.Length = maxTapePrintLength;
            }

            // 印刷可能長さ
            var sizePrintable = GetPrintableSize(model, work.Length, media, format);

            var totalLength = 0.0m;

            // 数字設定オートインクリメントの数だけループ
            for (var i = 0; i < numbering; i++)
            {
                // Each expanded numbering step is measured separately, because its expanded text
                // can differ from the other steps.
                var size = work.GetPitchPrintSize(model, media, format, i);

                // Height is compared with the media's printable height and width with the pitch
                // minus both margins; each step can only add flags.
                if (sizePrintable.Height < size.Height)
                {
                    LayoutError |= LayoutError.PrintHeightError;
                }

                if (sizePrintable.Width < size.Width)
                {
                    LayoutError |= LayoutError.PitchLengthError;
                }

                if (!isAutoPitch)
                {
                    // Fixed pitch adds Length × Repeat per step; for example, 30 mm with Repeat 2
                    // over 3 steps gives 180 mm.
                    totalLength += (work.Length * work.Repeat);
                }
                else
                {
                    // With AutoPitch, the measured width plus margins, clamped to the tape's
                    // minimum and maximum, becomes this step's pitch length.
                    decimal pitchLength = work.ConvertAutoPitchLengthStepToMm(model, media, format, size.Width);
                    // mm 単位の合計を求める
                    totalLength += (pitchLength * work.Repeat);
                }
            }

            // テープの長さを超えないか
            if (media.IsMaxSinglePrintLengthOver(totalLength))
            {
                LayoutError |= LayoutError.PrintBlockLengthError;
            }

            // Returns the accumulated flags, including any set before this call, together with the
            // summed length in mm.
            return (LayoutError, totalLength);
        }

        /// <summary>表作成モード用の印字想定長を算出</summary>
        /// <param name="blocks">テーブルに登録するブロックの列挙</param>
        /// <param name="mediaOption">テープカートリッジ情報</param>
        /// <param name="format">共通の印刷書式</param>
        /// <returns>発生したエラー情報</returns>
        public static LayoutError CheckTabulationPrintSize(IEnumerable<Block> blocks, MediaOption mediaOption, PrintFormat format)
        {
            if (blocks == null)
            {
                throw new ArgumentNullException(nameof(blocks), "Parameter cannot be null.");
            }

            if (mediaOption == null)
            {
                throw new ArgumentNullException(nameof(mediaOption), "Parameter cannot be null.");
            }

            if (format == null)
            {
                throw new ArgumentNullException(nameof(format), "Parameter cannot be null.");
            }

            var errors = LayoutError.None;

            // 結合単位でまとめて保持
            var groupedBlocks = new List<List<Block>>();
            List<Block> blockGroup = null;

            // 距離の合計
            var totalLength = 0.0m;

            // The first pass groups blocks into merge units by CellMergeType. A block whose lines
            // are all None or Top opens a group and one whose lines are all None or End closes it,
            // so a fully unmerged block forms a group of its own.
            foreach (var block in blocks)
            {
                // 先頭
                if (block.Lines.All((l) => (l.CellMergeType == CellMergeType.None) || (l.CellMergeType == CellMergeType.Top)))
                {
                    blockGroup = new List<Block>();
                }

                // 追加
                blockGroup.Add(block);

                // 距離の合計に追加
                totalLength += block.Length;

                // 末尾
                if (block.Lines.All((l) => (l.CellMergeType == CellMergeType.None) || (l.CellMergeType == CellMergeType.End)))
                {
                    groupedBlocks.Add(blockGroup);

                    // End-plate groups skip the reference-block and empty-cell checks. For other
                    // groups the field count is the largest UsedLineCount in the group; for
                    // example, blocks using 2 and 3 lines give 3.
                    if (block.IsEndPlate == false)
                    {
                        // フィールドの数
                        var fieldCount = blockGroup.Max((b) => b.UsedLineCount);

                        // 基準となるブロックにセルを結合していないフィールドが含まれているか
                        blockGroup.ForEach((b) =>
                        {
                            if (b.CheckReferenceBlock(fieldCount) == false)
                            {
                                b.LayoutError |= LayoutError.MergedCellReferenceBlockError;
                            }
                        });

                        // 空白のセルがあるかチェック
                        blockGroup.ForEach((b) =>
                        {
                            if (b.CheckTableCellFilled(fieldCount) == false)
                            {
                                b.LayoutError |= LayoutError.EmptyTableCellError;
                            }
                        });
                    }

                    blockGroup = null;
                }

                // 1 ブロックあたりのチェック
                if (mediaOption.IsMaxSinglePrintLengthOver(totalLength))
                {
                    // totalLength keeps growing across all blocks and is never reset per group, so
                    // once the sum passes the single print limit, this block and every later block
                    // get PrintLengthError.
                    block.LayoutError |= LayoutError.PrintLengthError;
                }

                // Collects each block's flags, including flags set before this call, since
                // LayoutError is not cleared here.
                errors |= block.LayoutError;
            }

            // グループ毎のエラーチェック
            foreach (var item in groupedBlocks)
            {
                // 連結内のブロック数
                foreach (var overCountBlock in item.Skip((int)Constants.MaxMergeBlock))
                {
                    // Blocks after the first Constants.MaxMergeBlock in a group are flagged; the
                    // earlier ones are not.
                    overCountBlock.LayoutError |= LayoutError.MergeBlockCountError;
                }

                // セル幅の基準値のブロック特定
                var widthTmp = 0.0m;
                var fieldCount = item.Max((b) => b.UsedLineCount);
                if (fieldCount != 0)
                {
                    var widths = new int[Constants.MaxLinesInTableMode];
                    // The printable height is split among the fields with integer division, and
                    // with three fields the remainder goes to the middle one. PrintableStep 100
                    // gives 100 for one field, 50 and 50 for two, and 33, 34 and 33 for three.
                    widths[0] = (int)mediaOption.PrintableStep / fieldCount;
                    switch (fieldCount)
                    {
                        case 2:
                            widths[1] = (int)mediaOption.PrintableStep - widths[0];
                            break;

                        case 3:
                            widths[1] = (int)mediaOption.PrintableStep - (widths[0] * 2);
                            widths[2] = widths[0];
                            break;
                    }

                    for (var i = 0; i < item.Count; i++)
                    {
                        // widthTmp sums block lengths within this group only, unlike the running
                        // total of the first pass.
                        widthTmp += item[i].Length;

                        // 1 ブロックあたりのチェック
                        if (mediaOption.IsMaxSinglePrintLengthOver(widthTmp))
                        {
                            item[i].LayoutError |= LayoutError.PrintBlockLengthError;
                        }

                        for (var j = 0; j < item[i].UsedLineCount; j++)
                        {
                            // Only cells that start a field (None or Top) are measured; Mid and
                            // End cells are covered by the block that starts them.
                            if ((item[i].Lines[j].CellMergeType != CellMergeType.Mid) && (item[i].Lines[j].CellMergeType != CellMergeType.End))
                            {
                                // 文字サイズによる実幅・高さの計算
                                var size = item[i].Lines[j].CharSize.GetStepSize();
                                // Spacing added to a field's height: the first line adds 5 only
                                // when more fields follow, the last line adds 5 and a middle line
                                // adds 6. With three fields that gives 5, 6 and 5, and a single
                                // field adds 0.
                                var addHeight = 0;
                                if (j == 0)
                                {
                                    if (j + 1 < item[i].UsedLineCount)
                                    {
                                        addHeight = 5;
                                    }
                                }
                                else if (j + 1 == item[i].UsedLineCount)
                                {
                                    addHeight = 5;
                                }
                                else
                                {
                                    addHeight = 6;
                                }

                                // Printable Height + フィールド間の空間
                                if (widths[j] < size.Height + addHeight)
                                {
                                    item[i].LayoutError |= LayoutError.PrintHeightError;
                                }

                                // Width scaling matches GetPitchPrintSize, except that Half always
                                // rounds down here.
                                var charWidth = item[i].Lines[j].CharWidth;
                                switch (charWidth)
                                {
                                    case CharWidth.Half:
                                        size.Width /= 2;
                                        break;

                                    case CharWidth.ThreeQuarters:
                                        size.Width *= 3;
                                        size.Width /= 4;
                                        break;

                                    case CharWidth.Double:
                                        size.Width *= 2;
                                        break;

                                    default: // CharWidth.Normal
                                        break;
                                }

                                var wordCount = item[i].Lines[j].GetExpandedWords().Count;
                                // Characters times scaled width, plus the spacing between them: 4
                                // characters of width 20 with spacing 2 give 4 × 22 − 2 = 86, and
                                // no characters give 0.
                                var wordSize = (wordCount > 0) ? ((wordCount * (size.Width + format.CharSpan.GetStepSize())) - format.CharSpan.GetStepSize()) : 0;

                                // 連結セルの幅の合計
                                var nextBlockCount = item.Skip(i + 1).TakeWhile((b) => (b.Lines[j].CellMergeType == CellMergeType.Mid) || (b.Lines[j].CellMergeType == CellMergeType.End)).Count();
                                var widthRef = 0;
                                // The available width is the printable width of this block plus
                                // that of each directly following Mid or End block on the same
                                // line, always measured with the SDP model.
                                for (var k = i; k <= i + nextBlockCount; k++)
                                {
                                    widthRef += GetPrintableSize(PrinterModel.SDP, item[k].Length, mediaOption, format).Width;
                                }

                                if (widthRef < wordSize)
                                {
                                    item[i].LayoutError |= LayoutError.PitchLengthError;
                                }
                            }
                        }

                        errors |= item[i].LayoutError;
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// 基準ブロックチェック
        /// </summary>
        /// <param name="lineCount">対象行数</param>
        /// <returns>true:結合していない行あり</returns>
        private bool CheckReferenceBlock(int lineCount)
        {
            var takes = Lines.Take(lineCount);
            if (takes == null)
            {
                return true;
            }

            // True when any of the first lineCount lines is not merged. With lineCount zero, Take
            // yields nothing and Any returns false.
            return takes.Any(l => l.IsMerged == false);
        }

        /// <summary>
        /// フィールド空白チェック
        /// </summary>
        /// <param name="lineCount">対象行数</param>
        /// <returns>true:空白以外, false:空白あり</returns>
        private bool CheckTableCellFilled(int lineCount)
        {
            var result = false;
            // A lineCount of zero or less gives false. Otherwise only the lines among the first
            // lineCount that start a cell (None or Top) must be non-empty, so Mid and End lines
            // never fail, and a block whose lines are all Mid or End passes.
            if (lineCount > 0)
            {
                var linePass = Lines.Take(lineCount).Where((l) => (l.CellMergeType == CellMergeType.None) || (l.CellMergeType == CellMergeType.Top));
                result = (linePass == null) ? true : linePass.All((l) => l.IsEmpty == false);
            }

            return result;
        }

        /// <summary>
        /// 数字設定オートインクリメント内で最大ブロック長を返す(mm)
        /// </summary>
        /// <param name="printerModel">指定の印刷機器</param>
        /// <param name="media">指定のテープ情報</param>
        /// <param name="format">指定の印刷書式情報</param>
        /// <param name="seqIndex">改行記号で行分割された配列のインデックス</param>
        /// <returns>オートピッチ指定で必要なブロック長(mm)</returns>
        public decimal SolveAutoPitchLength(PrinterModel printerModel, MediaOption media, PrintFormat format, int seqIndex)
        {
            if (media == null)
            {
                throw new ArgumentNullException(nameof(media), "Parameter cannot be null.");
            }

            if (format == null)
            {
                throw new ArgumentNullException(nameof(format), "Parameter cannot be null.");
            }

            // Measures the expanded text for seqIndex with the block's current size and spacing,
            // then converts that width into a clamped pitch length in mm.
            var printSize = GetPitchPrintSize(printerModel, media, format, seqIndex);

            return ConvertAutoPitchLengthStepToMm(printerModel, media, format, printSize.Width);
        }

        /// <summary>
        /// オートピッチ処理のブロック長をステップから mm に変換
        /// </summary>
        private decimal ConvertAutoPitchLengthStepToMm(PrinterModel printerModel, MediaOption media, PrintFormat format, int pitchLenStep)
        {
            // 片側の印刷不可領域
            var physicalMarginStep = GetPhysicalMarginStep(printerModel, media, format);

            // 印刷に必要なステップ幅
            var value = pitchLenStep + physicalMarginStep;

            // 最小ブロック長
            var tapeMinPitch = media.GetMinPitchLength(format.DuplexPrinting);
            // 最大ブロック長
            var tapeMaxPitch = media.MaxSinglePrintLength;

            // ユーザー設定のテープ別ブロック長
            var userPitch = Template.UserDefaults.BasicOption.GetMediaPitchLength(media.MediaType);
            // A positive user pitch for this media type raises the minimum; zero or less leaves
            // the tape minimum as it is.
            if (userPitch > 0)
            {
                tapeMinPitch = Math.Max(tapeMinPitch, userPitch);
            }

            // Clamping happens in steps. For example, text of 300 steps plus a 40-step margin
            // gives 340; this is raised to the minimum if shorter, cut to the maximum if longer,
            // then converted back to mm.
            value = Math.Max(value, LengthConverter.MmToStep(printerModel, tapeMinPitch, true));
            value = Math.Min(value, LengthConverter.MmToStep(printerModel, tapeMaxPitch, true));
            var pitchLength = LengthConverter.StepToMm(printerModel, value, true);

            return pitchLength;
        }

        /// <summary>
        /// 指定した行の数字設定オートインクリメント展開後印刷サイズ取得
        /// </summary>
        /// <param name="printerModel">指定の印刷機器</param>
        /// <param name="mediaOption">指定のテープ情報</param>
        /// <param name="format">指定の印刷書式情報</param>
        /// <param name="seqIndex">改行記号で行分割された配列のインデックス</param>
        /// <returns>インデックスに対応した数字設定展開後の印刷サイズ(幅・高さ)ステップ数</returns>
        private Size GetPitchPrintSize(PrinterModel printerModel, MediaOption mediaOption, PrintFormat format, int seqIndex)
        {
            var size = new Size();

            // Tube, sleeve and marker-plate media count as vertical. Vertical text on such media
            // swaps each character's width and height, while on other media the whole result is
            // swapped at the end.
            var isVertical = mediaOption.MediaType.IsTubeOrSleeve() || mediaOption.MediaType.IsMarkerPlate();

            // Only used lines are measured, so trailing empty lines add no width or height, but an
            // empty line between used lines adds its full character height.
            foreach (var line in Lines.Take(UsedLineCount))
            {
                var textSize = line.CharSize.GetStepSize();

                // 文字列(A)の印刷方向が垂直 && テープの印刷方向が垂直
                if (format.TextDirection == TextDirection.Vertical && isVertical)
                {
                    // 幅・高さを入れ替える
                    textSize = new Size(textSize.Height, textSize.Width);
                }

                // 文字幅
                switch (line.CharWidth)
                {
                    case CharWidth.Half:
                        // SDP 機種以外は切り上げ
                        textSize.Width = (printerModel.IsSDP() ? textSize.Width : (textSize.Width + 1)) / 2;
                        break;

                    case CharWidth.ThreeQuarters:
                        textSize.Width *= 3;
                        textSize.Width /= 4;
                        break;

                    case CharWidth.Double:
                        textSize.Width *= 2;
                        break;

                    default: // CharWidth.Normal
                        break;
                }

                var wordCount = line.GetExpandedWords(seqIndex).Count;

                // Line width is characters times width plus one CharSpan per gap; for example, 5
                // characters of width 24 with spacing 3 give 120 + 12 = 132. The block's own
                // CharSpan is used, not the print format's.
                var wordSize = wordCount * textSize.Width;
                if (wordCount > 0)
                {
                    // 文字間隔の数(単語の字数 - 1)
                    wordSize += CharSpan.GetStepSize() * (wordCount - 1);
                }

                // 印刷長は最大のものを採用
                size.Width = (size.Width < wordSize) ? wordSize : size.Width;

                // 印刷高さは加算する
                size.Height += textSize.Height;
            }

            // Height is the sum of the line heights plus one LineSpan between each pair of used
            // lines; for example, three lines of 40 with spacing 4 give 120 + 8 = 128.
            if (UsedLineCount > 0)
            {
                // 行間隔の数(行数 - 1)
                size.Height += LineSpan.GetStepSize() * (UsedLineCount - 1);
            }

            // 文字の印刷方向が垂直 × テープの印刷方向が水平
            if ((format.TextDirection == TextDirection.Vertical) && (!isVertical))
            {
                // 幅・高さを入れ替える
                size = new Size(size.Height, size.Width);
            }

            // 外枠あり
            if (format.BlockFrame != BlockFrame.None)
            {
                // 上下左右に外枠線幅 + 内枠・外枠の余白 2 短くなる
                size.Height += (((int)format.BlockFrame * 2) + 2) * 2;
                // Example: a BlockFrame whose value is 1 adds (1 × 2 + 2) × 2 = 8 steps to both
                // height and width.
                size.Width += (((int)format.BlockFrame * 2) + 2) * 2;
            }
            else
            {
                // 白黒反転なら枠線 2 のスペースが必要
                if (InvertBW == InvertBW.On)
                {
                    // Inversion takes precedence: with InvertBW on, Underline adds nothing more.
                    size.Height += 4;
                    size.Width += 4;
                }

                // 高さが枠線 2 + 回り込み防止余白 2 が必要
                else if (Underline == Underline.On)
                {
                    if (format.TextDirection == TextDirection.Vertical && (!isVertical))
                    {
                        // 文字印刷方向が垂直 × テープ印刷方向が水平 の場合、幅に加算する
                        size.Width += 4;
                    }
                    else
                    {
                        // それ以外は、高さに加算する
                        size.Height += 4;
                    }
                }
            }

            return size;
        }

        internal int CheckNormalCodeCount(int count)
        {
            for (var i = 0; i < Math.Max(1, UsedLineCount); ++i)
            {
                count += Lines[i].WordList.Count + 1;
            }

            if (Document.MaxCodeCount < count)
            {
                LayoutError |= LayoutError.CodeCountError;
            }

            return count;
        }

        internal int[] CheckTabularCodeCount(int[] counts)
        {
            // Updates the per-field counts array in place and returns the same array. An end plate
            // adds 2 to every table field; other blocks add 2 plus the word count for each used
            // line that starts a cell, so 4 words add 6.
            if (IsEndPlate)
            {
                for (var i = 0; i < Constants.MaxLinesInTableMode; ++i)
                {
                    counts[i] += (1 + 1);
                }
            }
            else
            {
                for (var i = 0; i < UsedLineCount; ++i)
                {
                    var type = Lines[i].CellMergeType;
                    if ((type == CellMergeType.None) || (type == CellMergeType.Top))
                    {
                        counts[i] += (1 + 1) + Lines[i].WordList.Count;
                    }
                }
            }

            // One field over Document.MaxCodeCount is enough to set CodeCountError.
            if (counts.Any(c => (Document.MaxCodeCount < c)))
            {
                LayoutError |= LayoutError.CodeCountError;
            }

            return counts;
        }

        /// <summary>
        /// 両側の印刷不可領域を計算
        /// </summary>
        private static int GetPhysicalMarginStep(PrinterModel printerModel, MediaOption media, PrintFormat format)
        {
            // GetPhysicalMargin gives the margin for one side in mm; the result covers both sides.
            var value = media.GetPhysicalMargin(format.DuplexPrinting);
            var isAutoPitch = (format.AutoPitch == AutoPitch.On);

            if (printerModel.IsSDP())
            {
                return LengthConverter.MmToStepSDP(value * 2, isAutoPitch);
            }

            // For non-SDP models without AutoPitch, one side is converted and the step count
            // doubled; with AutoPitch, the doubled mm value is converted once.
            return isAutoPitch ? LengthConverter.MmToStep5XX(value * 2) : (LengthConverter.MmToStep5XX(value) * 2);
        }

        /// <summary>
        /// 印刷書式の文字印刷領域取得
        /// </summary>
        private static Size GetPrintableSize(PrinterModel printerModel, decimal pitchLength, MediaOption mediaOption, PrintFormat format)
        {
            // Width is the pitch length minus both side margins, in steps; height is the media's
            // PrintableStep for both kinds of printer.
            if (!printerModel.IsSDP())
            {
                return GetPrintableSize5xx(pitchLength, mediaOption, format);
            }
            else
            {
                return GetPrintableSizeSDP(pitchLength, mediaOption, format);
            }
        }

        /// <summary>
        /// SDP機器の場合の、印刷領域取得
        /// </summary>
        private static Size GetPrintableSizeSDP(decimal pitchLength, MediaOption mediaOption, PrintFormat format)
        {
            // 左右それぞれの余白をマージンとして算出
            var physical = mediaOption.GetPhysicalMargin(format.DuplexPrinting);

            // The pitch and the doubled margin both go through the same conversion with the
            // AutoPitch flag and are then subtracted in steps.
            var isAutoPitch = (format.AutoPitch == AutoPitch.On);

            var physicalMarginStep = LengthConverter.MmToStepSDP(physical * 2, isAutoPitch);
            var lengthStep = LengthConverter.MmToStepSDP(pitchLength, isAutoPitch);

            return new Size(lengthStep - physicalMarginStep, (int)mediaOption.PrintableStep);
        }

        /// <summary>
        /// 5xx系機器の場合の、印刷領域取得
        /// </summary>
        private static Size GetPrintableSize5xx(decimal pitchLength, MediaOption mediaOption, PrintFormat format)
        {
            // 左右それぞれの余白をマージンとして算出
            var physical = mediaOption.GetPhysicalMargin(DuplexPrinting.Off);

            // Margins are taken with duplex off and subtracted in mm before a single conversion;
            // for example, pitch 30 with margin 2 gives 26 mm, which is then converted to steps.
            var physicalMarginStep = physical * 2;

            var pitch = pitchLength - physicalMarginStep;
            return new Size(LengthConverter.MmToStep5XX(pitch), (int)mediaOption.PrintableStep);
        }

        #endregion Error Check


        #region Using

        /// <summary>ブロック修正内容種別</summary>
        [Flags]
        public enum CorrectTypes
        {
            /// <summary>通常</summary>
            Normal = 0,
            /// <summary>強制（判定無視）</summary>
            Force = 1,
            /// <summary>既定値補正</summary>
            Default = 2,
            /// <summary>丸め込み</summary>
            Round = 4,
            /// <summary>強制 + 既定値補正</summary>
            ForceDefault = Force | Default,
            /// <summary>強制 + 丸め込み</summary>
            ForceRound = Force | Round,
        };

        /// <summary>ブロック行のコレクションクラス</summary>
        protected class PseudoLineList : IReadOnlyList<Line>
        {
            /// <summary>
            /// The owning block; every read and write goes to its Line1 to Line4 properties.
            /// </summary>
            private readonly Block _parent;

            public PseudoLineList(Block parent)
            {
                _parent = parent;
            }

            /// <summary>指定したインデックスの要素を取得</summary>
            public Line this[int index]
            {
                get
                {
                    // Index 0 to 3 maps to Line1 to Line4; any other index throws, both here and
                    // in the setter.
                    switch (index)
                    {
                        case 0: return _parent.Line1;
                        case 1: return _parent.Line2;
                        case 2: return _parent.Line3;
                        case 3: return _parent.Line4;
                        default: throw new ArgumentOutOfRangeException(nameof(index), "Index is out of range.");
                    }
                }

                set
                {
                    switch (index)
                    {
                        case 0: _parent.Line1 = value; break;
                        case 1: _parent.Line2 = value; break;
                        case 2: _parent.Line3 = value; break;
                        case 3: _parent.Line4 = value; break;
                        default: throw new ArgumentOutOfRangeException(nameof(index), "Index is out of range.");
                    }
                }
            }

            /// <summary>
            /// Always four, matching LineCount, whether the lines are empty or null.
            /// </summary>
            public int Count => (int)LineCount;

            public IEnumerator<Line> GetEnumerator()
            {
                // Lazy iterator: each line is read only when reached, so replacing a line during
                // enumeration shows the new line for slots not yet visited.
                yield return _parent.Line1;
                yield return _parent.Line2;
                yield return _parent.Line3;
                yield return _parent.Line4;
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        #endregion Using
    }
}
