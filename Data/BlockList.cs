/*
 * Keeps the Block list that the block data editing grid binds to. A leading run of usedCountLocal
 * blocks counts as in use, and the rest are blank placeholder blocks, normally padded up to
 * MaxCount. Structural edits go through ReplaceBlockLocal, which mutes ListChanged events, removes
 * and inserts blocks, pads the list again and then resets only the affected grid rows. Hand edits
 * from the grid arrive in OnBindingListChanged, which grows the used count and copies formats from
 * the block above. Static helpers read AppModel.CurrentDoc's list to find and apply vertical cell
 * merges (Top, Mid, End) in line columns, end plates and table-mode checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data {

    /// <summary>
    /// ブロックデータのリスト。
    /// ブロックデータ編集ダイアログのグリッドビューのデータソースになるクラス。
    /// </summary>
    public class BlockList
    {
        /// <summary>
        /// グリッドの行データ列の数 (ブロックの行数)。
        /// </summary>
        public const int LineColumnCount = (int)Block.LineCount;

        /// <summary>
        /// Number of leading entries of Items that are in use; entries at or past it are blank
        /// placeholders. UsedItems, the All* loops, Export and Dump all stop at this count, so it
        /// must not exceed Items.Count.
        /// </summary>
        public int usedCountLocal;

        /// <summary>
        /// Source of the media option, text helper, print format and user defaults exposed below;
        /// each of those yields null when Template is null.
        /// </summary>
        public BlockTemplate Template { get; }

        /// <summary>
        /// 既存ブロックの変更・上下ブロック挿入時のブロック罫線幅の縮小等による、表示の問題を返す。
        /// </summary>
        public LayoutError LayoutError { get; internal set; }

        /// <summary>
        /// ブロックデータ配列。
        /// </summary>
        protected BindingList<Block> Items { get; private set; }

        /// <summary>
        /// メディアのオプション。
        /// </summary>
        protected MediaOption media => Template?.MediaOption;

        /// <summary>
        /// テキスト処理のヘルパー。
        /// </summary>
        protected TextHelper helper => Template?.TextHelper;

        /// <summary>
        /// 印刷のフォーマットを表すクラス。
        /// </summary>
        protected PrintFormat format => Template?.PrintFormat;

        /// <summary>
        /// ユーザー既定値を表すクラス。
        /// </summary>
        public UserDefaults defaults => Template?.UserDefaults;

        /// <summary>
        /// ブロックデータリストを作成する。
        /// </summary>
        /// <param name="template">ブロックのテンプレート</param>
        /// <param name="count">確保するブロック数。使用中のブロック数は 0 で始まる。</param>
        public BlockList(BlockTemplate template, int count)
        {
            // Template is assigned first because AdjustCountLocal builds each placeholder with new
            // Block(Template).
            this.Template = template;
            this.Items = new BindingList<Block>();
            // Fills the list with count blank blocks; usedCountLocal keeps its default of 0, so
            // the list starts empty but already has rows to show.
            AdjustCountLocal(count);
            // Subscribed after the blocks are created, so filling the list raises no edits.
            this.Items.ListChanged += OnBindingListChanged;
        }

        // ブロックデータのコピーを返す。
        internal BlockList Clone()
        {
            // MemberwiseClone carries over the template, used count, current indices and layout
            // error; only the block list is rebuilt below.
            BlockList clone = (BlockList)this.MemberwiseClone();
            // The clone gets its own list, so edits to its blocks don't reach this instance; no
            // ListChanged handler is attached to this new list.
            clone.Items = new BindingList<Block>();
            // Only used blocks are cloned, so the clone's Items.Count equals usedCountLocal rather
            // than the padded length.
            for (var i = 0; i < usedCountLocal; i++)
            {
                clone.Items.Add(this.Items[i].Clone());
            }
            return clone;
        }

        /// <summary>
        /// 現在作業中と判断しているブロックの番号 0-99。
        /// </summary>
        public int CurrentBlockIndex { get; set; }

        /// <summary>
        /// 現在作業中と判断しているブロック以下の行番号 0-3。
        /// </summary>
        public int CurrentSubItemIndex { get; set; }

        /// <summary>
        /// 現在作業中のテキスト選択情報。
        /// </summary>
        public SelectionInfo CurrentSelectionInfo { get; set; }

        /// <summary>
        /// 現在作業中と判断しているブロック以下の行の番号 0-3。
        /// </summary>
        public int CurrentBlockLineIndex
        {
            get
            {
                // Maps the highlighted sub-item 0..3 onto the BlockDataId line numbers, so callers
                // can pass the result straight to SetLineData.
                switch (CurrentSubItemIndex) {
                case 0: return (int)BlockDataId.Line1;
                case 1: return (int)BlockDataId.Line2;
                case 2: return (int)BlockDataId.Line3;
                case 3: return (int)BlockDataId.Line4;
                }
                // Any sub-item outside 0..3 gives -1, which SetCurrentLineData treats as "no
                // current line".
                return -1;
            }
        }

        /// <summary>
        /// 現在作業中と判断しているブロックを作業中行オブジェクト付きで返す。
        /// </summary>
        public Block CurrentBlock
        {
            get
            {
                var i = CurrentBlockIndex;
                // Allows indices up to and including UsedCount, so the blank entry row just after
                // the last used block can be the current block; with UsedCount 3, indices 0..3
                // pass and 4 gives null.
                if (UsedCount + 1 <= i) {
                    return null;
                }
                // A negative index, e.g. when nothing is selected, also gives no block.
                if (i < 0) {
                    return null;
                };
                return Items?[i];
            }
        }

        /// <summary>
        /// 現在作業中と判断しているブロックの強調表示された行オブジェクトを返す。
        /// </summary>
        public Line CurrentBlockLine
        {
            get
            {
                // Returns null both when there is no current block and when CurrentSubItemIndex is
                // outside 0..3.
                var block = CurrentBlock;
                if (block != null) {
                    switch (CurrentSubItemIndex) {
                    case 0: return block.Line1;
                    case 1: return block.Line2;
                    case 2: return block.Line3;
                    case 3: return block.Line4;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// ブロック切り替え長さリストを返す。
        /// </summary>
        public List<decimal> PitchLengthList
            => UsedItems.Select(block => block.Length).ToList();

        /// <summary>
        /// ブロック切り替え長さと端版長さを合計したブロック切り替え属性の長さを返す。
        /// </summary>
        public decimal FixedTotalLength
            => UsedItems.Sum(block => block.FixedTotalLength);

        /// <summary>
        /// ブロック切り替え属性の連番算出用の数値を返す。
        /// </summary>
        public uint NumberingCount
            => (uint)UsedItems.Sum(block => (long)block.NumberingCount);

        /// <summary>
        /// ブロックのインデクサ。
        /// </summary>
        /// <param name="index">Indexer</param>
        /// <returns>Block</returns>
        public Block this[int index]
            => GetBlock(index);

        /// <summary>
        /// ブロックを取得する。
        /// </summary>
        /// <param name="index">Block index</param>
        /// <returns>Block</returns>
        public Block GetBlock(int index)
        {
            // The readable range is the used blocks plus one entry row, capped by the list length;
            // with 3 used of 100 allocated, n is 4, so index 3 returns the first blank block and
            // index 4 returns null.
            var n = Math.Min(usedCountLocal + 1, Items.Count);
            if (0 <= index && index < n) {
                return Items[index];
            }
            return null;
        }

        /// <summary>
        /// ブロック数が使用中の値を返す。
        /// </summary>
        public int UsedCount => usedCountLocal;

        /// <summary>
        /// ブロック数が空かどうか。
        /// </summary>
        public bool IsEmpty => usedCountLocal == 0;

        /// <summary>
        /// どこかの行にデータがあるかどうか。
        /// </summary>
        public bool HasAnyData
            => UsedItems.Any(b => b.HasAnyData);

        /// <summary>
        /// 使用中のブロックを返す。
        /// </summary>
        public IEnumerable<Block> UsedItems
            => Items.Take(UsedCount);

        /// <summary>
        /// ブロックデータのBindingSource（グリッド表示用）。
        /// </summary>
        public IBindingList BindingSource => Items;

        /// <summary>
        /// ブロック数が使用可能な最大値を返す。
        /// </summary>
        public int MaxCount => (int)media.MediaSizeDetail.MaxBlockCount;

        #region Basic

        /// <summary>
        /// 新しいブロックデータのインスタンスを作成する。
        /// </summary>
        /// <param name="lines">行の文字列</param>
        /// <returns>新しいブロック</returns>
        protected Block CreateNewBlock(string[] lines = null, Action action = null)
        {
            // A block has LineColumnCount lines, so more input strings than that give null instead
            // of a partly filled block.
            if (lines?.Length > LineColumnCount) {
                // 引数の文字列の個数が同じブロック行数を超える場合エラー。
                return null;
            }
            var block = new Block(Template);
            if (block != null && lines != null) {
                for (var i = 0; i < lines.Length; i++) {
                    // Null or empty strings are skipped, so those lines keep whatever a fresh
                    // Block holds.
                    if (!string.IsNullOrEmpty(lines[i])) {
                        // replaceControlMark is set, so control marks in the input text are
                        // converted when the line is stored.
                        block.SetLine(i, lines[i], replaceControlMark: true, action);
                    }
                }
            }
            return block;
        }

        /// <summary>
        /// ブロックデータ入れ替え。
        /// 入力文字列列をブロック行に変換して、既存のブロック行の置き換える機能。
        /// </summary>
        /// <returns>成功かどうか</returns>
        protected bool ReplaceBlockLocal(int baseIndex, int removeCount, IEnumerable<Block> insertBlocks, bool doBinding = true)
        {
            // baseIndex may equal usedCountLocal, which means append after the last used block;
            // anything larger or negative is logged and rejected without changing the list.
            if (baseIndex < 0 || usedCountLocal < baseIndex) {
                Logger.Instance.Error("BlockList.Replace failure #1 - invalid index");
                return false;
            }

            // Room left before the media's block limit; a net gain above it is rejected. With
            // MaxCount 100 and 98 used, inserting 3 and removing 0 gives 3 > 2, so the call fails.
            var numRest = MaxCount - UsedCount;
            // Count() is taken once here; the loop below fetches each block by position from the
            // same sequence.
            var numInserts = insertBlocks != null ? insertBlocks.Count() : 0;
            if (numInserts - removeCount > numRest) {
                Logger.Instance.Error("BlockList.Replace failure #2 - invalid count");
                return false;
            }

            // How many rows from baseIndex were shown before this call. After a removal these rows
            // may now be blank, so they are refreshed in the finally block even if the used count
            // shrank.
            var topIndex = removeCount <= 0 ? 0 : UsedCount - baseIndex;
            try {
                // データバインディングイベントループ停止。
                this.SuspendDataBindingEvents();

                // ブロックデータ消去。
                for (var i = 0; i < removeCount; i++) {
                    // Removes from the highest index down so earlier positions don't shift; base 2
                    // with 3 removals removes indices 4, 3 and 2.
                    Items.RemoveAt(baseIndex + removeCount - i - 1);
                }
                // Removing more blocks than are in use would make the count negative, so it is
                // clamped to zero.
                usedCountLocal -= removeCount;
                if (usedCountLocal < 0) {
                    usedCountLocal = 0;
                }

                // When a removal empties the list and nothing replaces it, one blank block is
                // inserted so the grid still has a first row.
                if (usedCountLocal < 1 && 0 < removeCount && insertBlocks == null) {
                    // 1個目も削除となる場合、一行目だけデータがないブロックを挿入する
                    numInserts = 1;
                    var newBlock = CreateNewBlock();
                    insertBlocks = new Block[] { newBlock };
                }

                // ブロックデータ挿入。
                for (var i = 0; i < numInserts; i++) {
                    // Blocks go in at baseIndex, baseIndex+1, ... so they keep their order; the
                    // same Block objects are stored, not copies.
                    var block = insertBlocks.ElementAt(i);
                    Items.Insert(baseIndex + i, block);
                }
                // Inserted blocks all count as used, including the blank one added when the list
                // was emptied.
                usedCountLocal += numInserts;

                Logger.Instance.Debug(string.Format("BlockList.Replace.End usedCount={0}", usedCountLocal));
                return true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
                return false;
            }
            finally
            {
                // Runs even after a failure: removals shorten Items and inserts lengthen it, so
                // the list is trimmed or padded with blank blocks back to MaxCount.
                AdjustCountLocal(MaxCount);

                // データバインディングイベントループ再開。
                this.ResumeDataBindingEvents();

                // データバインドされている表示を更新する。
                if (doBinding) {
                    // Rows from baseIndex through the new entry row, or the previously shown range
                    // if that was longer. Example: 5 used, remove 2 at index 1 gives topIndex 4
                    // and numRowsToRefresh 3+1-1 = 3, so 4 rows (1..4) are reset and the old rows
                    // 3 and 4 show blank.
                    int numRowsToRefresh = UsedCount + 1 - baseIndex;
                    this.RefreshBindingItem(baseIndex, Math.Max(numRowsToRefresh, topIndex));
                }
            }
        }

        /// <summary>
        /// ブロックを削除する。
        /// </summary>
        /// <param name="index">ブロックのインデックス</param>
        /// <param name="count">削除するブロック数</param>
        /// <returns>成功かどうか</returns>
        public bool RemoveBlock(int index, int count = 1) {
            // With a null insert list, removing the last used block leaves one blank block in its
            // place (see ReplaceBlockLocal).
            return ReplaceBlockLocal(index, count, null);
        }

        /// <summary>
        /// ブロックを挿入する。
        /// 一行目だけ、データがないブロックを挿入した場合、フォーマットは直前のブロックからコピーされる。
        /// </summary>
        /// <param name="index">ブロックのインデックス</param>
        /// <returns>true:成功</returns>
        public Block InsertNewBlock(int index, string[] lines = null, Action action = null) {
            // Built before insertion, so the line text goes through CreateNewBlock's length and
            // control mark handling.
            Block block = CreateNewBlock(lines, action);
            // The reference is the block now at index, which the insertion pushes down one place;
            // end plates are skipped as a source.
            var refBlock = GetReferenceBlock(index);
            if (refBlock != null) {
                block.CopyFormatsFrom(refBlock);
            }
            // 引数のindexに新しいブロックを挿入する
            if (!ReplaceBlockLocal(index, 0, new Block[] { block })) {
                // On failure the caller gets null, even though a Block object was built.
                block = null;
            }
            return block;
        }

        /// <summary>
        /// ブロックを挿入する。
        /// フォーマットは直前のブロックからコピーされる。
        /// </summary>
        /// <param name="index">ブロックのインデックス</param>
        /// <param name="count">挿入するブロック数</param>
        /// <returns>true:成功</returns>
        public bool InsertNewBlock(int index, int count) {
            // Builds all new blocks first so they go in with one ReplaceBlockLocal call and one
            // grid refresh.
            var blockArray = new Block[count];
            for (int i = 0; i < count; i++) {
                var newBlock = CreateNewBlock();
                // The reference for the i-th new block is the block now at index+i, read before
                // anything is inserted.
                var refBlock = GetReferenceBlock(index + i);
                if (refBlock != null) {
                    newBlock.CopyFormatsFrom(refBlock, true);
                }
                blockArray[i] = newBlock;
            }
            // 引数のindexに新しいブロックを挿入する
            return ReplaceBlockLocal(index, 0, blockArray);
        }

        /// <summary>
        /// ブロックを追加する。
        /// </summary>
        /// <returns>Block</returns>
        public Block AddNewBlock(string[] lines = null) {
            // Appends after the last used block; the format reference is then the first blank
            // entry row block, which GetBlock still returns.
            return InsertNewBlock(usedCountLocal, lines);
        }

        /// <summary>
        /// Blockを追加する。
        /// </summary>
        /// <param name="newBlock">Block</param>
        /// <returns>true:成功</returns>
        public bool AddBlock(Block newBlock) {
            // Adds the given Block object itself at the end; it fails like any insert once
            // MaxCount is reached.
            return ReplaceBlockLocal(usedCountLocal, 0, new Block[] { newBlock });
        }

        /// <summary>
        /// ブロックを挿入する。
        /// 一行目だけ、データがないブロックを挿入した場合、フォーマットは直前のブロックからコピーされる。
        /// </summary>
        /// <returns>Block</returns>
        public Block InsertNewBlock(string[] lines = null) {
            // Inserts at the highlighted position, shifting the current block and the blocks below
            // it down by one.
            return InsertNewBlock(CurrentBlockIndex, lines);
        }

        /// <summary>
        /// 現在作業中と判断しているブロックを削除する。
        /// </summary>
        /// <param name="count">削除するブロック数</param>
        /// <returns>true: 成功</returns>
        public bool RemoveCurrentBlock(int count = 1) {
            // Removes count blocks starting at the current one; if all used blocks go, one blank
            // block remains.
            return ReplaceBlockLocal(CurrentBlockIndex, count, null);
        }

        // ブロックデータを指定件数まで確保する。
        protected void AdjustCountLocal(int count)
        {
            // Negative counts are ignored; usedCountLocal is never changed here, so callers that
            // shrink the list must clamp it themselves.
            if (count < 0) { return; }
            if (count == Items.Count) { return; }
            if (count < Items.Count) {
                var rest = Items.Count - count;
                // Removing repeatedly at the same index drops the tail; with 100 items and count
                // 90, index 90 is removed 10 times.
                var index = count;
                for (var i = 0; i < rest; i++) {
                    Items.RemoveAt(index);
                }
            }
            else {
                var rest = count - Items.Count;
                for (var i = 0; i < rest; i++) {
                    // Growth appends new blank blocks made from the template.
                    Items.Add(CreateNewBlock());
                }
            }
        }

        /// <summary>
        /// 全ブロックデータを指定件数まで確保する。
        /// </summary>
        /// <param name="count">ブロック数</param>
        public void AdjustCount(int count)
        {
            try {
                // データバインディングイベントループ停止。
                this.SuspendDataBindingEvents();

                AdjustCountLocal(count);
                // Keeps the used count within the new length so UsedItems and the loops never
                // index past the list.
                if (usedCountLocal > count) {
                    usedCountLocal = count;
                }
            }
            finally {
                // データバインディングイベントループ再開。
                this.ResumeDataBindingEvents();
            }
        }

        /// <summary>
        /// ブロック数の使用数をセットする。
        /// </summary>
        /// <param name="count">ブロック数</param>
        public void SetUsedCount(int count)
        {
            // Stored as given, without any range check; the value must stay within Items.Count
            // because loops index Items up to it.
            this.usedCountLocal = count;
        }

        /// <summary>
        /// ブロックデータリストの内容を他のリストから置き換える。
        /// </summary>
        /// <param name="other">ブロックデータリスト</param>
        public void Replace(BlockList other)
        {
            // A null source would otherwise fail later inside ReplaceBlockLocal, after events were
            // suspended.
            if (other == null) {
                throw new ArgumentNullException("other", "Parameter cannot be null.");
            }
            // Replaces all used blocks with the other list's used Block objects themselves, not
            // copies; if the other list is empty, the result has no used blocks and no blank first
            // block is added, since the insert list is not null.
            ReplaceBlockLocal(0, usedCountLocal, other.UsedItems);
        }

        #endregion

        // 現在作業中の行を設定する。
        public bool SetCurrentLineData(WordList words, List<Numbering> numberings)
        {
            var n = CurrentBlockLineIndex;
            // -1 from CurrentBlockLineIndex means the highlighted sub-item is not a text line.
            if (n < 0) { return false; }
            return SetLineData(n, words, numberings);
        }

        // 指定した行にデータを設定する。
        public bool SetLineData(int lineIndex, WordList words, List<Numbering> numberings)
        {
            // Only the four line ids are accepted; the data always goes to the current block,
            // whatever block index the caller has in mind.
            if (lineIndex < (int)BlockDataId.Line1 || (int)BlockDataId.Line4 < lineIndex) { return false; }
            // CurrentBlock may be the blank entry row just after the used blocks.
            var block = CurrentBlock;
            if (block == null) { return false; }
            return block.SetLine(lineIndex, words, numberings);
        }

        #region Collection manipulation

        /// <summary>
        /// 全ブロックに対して何らかの処理を行う。
        /// </summary>
        /// <param name="action">実行する関数</param>
        public void AllBlock(Action<Block> action)
        {
            // Checked before events are suspended, so a null argument leaves event raising
            // untouched.
            if (action == null) { throw new ArgumentNullException("action", "Parameter cannot be null."); }
            try {
                this.SuspendDataBindingEvents();
                // Covers used blocks only; events are off during the loop and the used rows are
                // reset once at the end.
                for (var i = 0; i < usedCountLocal; i++)
                {
                    var block = Items[i];
                    action(block);
                }
            }
            finally
            {
                // データバインディングイベントループ再開。
                this.ResumeDataBindingEvents();

                // データバインドされている表示を更新する。
                this.RefreshBindingItem(0, usedCountLocal);
            }
        }

        /// <summary>
        /// 全ブロックに対して何らかの処理を行う。
        /// </summary>
        /// <param name="action">実行する関数</param>
        public void AllBlock(Action<Block, int> action)
        {
            if (action == null) { throw new ArgumentNullException("action", "Parameter cannot be null."); }
            try {
                this.SuspendDataBindingEvents();
                // Same as the single-argument form, but also passes each block's index, which some
                // callers use as the grid row.
                for (var i = 0; i < usedCountLocal; i++)
                {
                    var block = Items[i];
                    action(block, i);
                }
            }
            finally
            {
                // データバインディングイベントループ再開。
                this.ResumeDataBindingEvents();

                // データバインドされている表示を更新する。
                this.RefreshBindingItem(0, usedCountLocal);
            }
        }

        /// <summary>
        /// 使用済ブロックに対して何らかの処理を行う。
        /// </summary>
        /// <param name="action">実行する関数の引数は行オブジェクト、ブロックオブジェクトの順。</param>
        public void AllUsedLine(Action<Line, Block, int> action)
        {
            if (action == null) { throw new ArgumentNullException("action", "Parameter cannot be null."); }
            try {
                this.SuspendDataBindingEvents();
                for (var i = 0; i < usedCountLocal; i++)
                {
                    var block = Items[i];
                    for (var j = 0; j < block.UsedLineCount; j++)
                    {
                        var line = block.Lines[j];
                        // Unused line slots may be null and are skipped.
                        if (block.Lines[j] != null) {
                            action(line, block, j);
                        }
                    }
                }
            }
            finally
            {
                // データバインディングイベントループ再開。
                this.ResumeDataBindingEvents();

                // データバインドされている表示を更新する。
                this.RefreshBindingItem(0, usedCountLocal);
            }
        }

        /// <summary>
        /// 全ブロックに対して何らかの処理を行う。
        /// </summary>
        /// <param name="action">実行する関数の引数は行オブジェクト、ブロックオブジェクトの順。</param>
        public void AllLine(Action<Line, Block, int> action)
        {
            if (action == null) { throw new ArgumentNullException("action", "Parameter cannot be null."); }
            try {
                this.SuspendDataBindingEvents();
                // Unlike AllUsedLine, this visits every block up to MaxCount, blank placeholders
                // included, and every line slot up to BlockTemplate.MaxLines.
                for (var i = 0; i < MaxCount; i++) {
                    var block = Items[i];
                    for (var j = 0; j < BlockTemplate.MaxLines; j++) {
                        var line = block.Lines[j];
                        if (block.Lines[j] != null) {
                            action(line, block, j);
                        }
                    }
                }
            }
            finally {
                // データバインディングイベントループ再開。
                this.ResumeDataBindingEvents();

                // データバインドされている表示を更新する。
                this.RefreshBindingItem(0, MaxCount);
            }
        }

        /// <summary>
        /// 全ブロックの文字の高さを変更する。
        /// </summary>
        /// <param name="size">文字の高さ</param>
        public void ChangeAllTextSize(CharSize size)
        {
            // Goes through AllLine, so blank placeholder blocks also get the size and keep it once
            // they come into use.
            AllLine((line, block, i) => {
                line.CharSize = size;
            });
        }

        /// <summary>
        /// 全ブロックの文字の幅を変更する。
        /// </summary>
        /// <param name="width">文字の幅</param>
        public void ChangeAllTextWidth(CharWidth width)
        {
            // Applied to every line of every allocated block, blank placeholders included.
            AllLine((line, block, i) => {
                line.CharWidth = width;
            });
        }

        /// <summary>
        /// 全ブロックの印刷回数を変更する。
        /// </summary>
        /// <param name="repeat">印刷回数</param>
        public void ChangeAllRepeat(int repeat)
        {
            // Rotation is tied to repeat parity: going from one even count to another keeps the
            // current rotation, while any other change recomputes it with GetRotate180ForUI.
            AllBlock((block, row) => {
                if (block.Repeat != repeat) {
                    bool isEvenNumToEvenNum = false;
                    // Example: 2 to 4 keeps the current Rotate180; 2 to 3 or 3 to 4 recomputes it.
                    // The check uses the old Repeat, so it must run before Repeat is assigned.
                    if (block.Repeat % 2 == 0 && repeat % 2 == 0) {
                        isEvenNumToEvenNum = true;
                    }
                    block.Repeat = repeat;
                    var rotate = block.Rotate180;
                    var updateRotate = Block.GetRotate180ForUI(repeat, rotate);
                    if (isEvenNumToEvenNum) {
                        updateRotate = rotate;
                    }
                    block.Rotate180 = updateRotate;
                }
            });
            // A full reset follows the per-row refresh in AllBlock so every bound row shows the
            // new repeat and rotation.
            RefreshBindingItems();
        }

        /// <summary>
        /// 全ブロックのブロック切り替え長さを変更する。
        /// </summary>
        /// <param name="pitch">ブロック切り替え長さ</param>
        public void ChangeAllPitchLength(decimal pitch) {
            // Only used blocks are changed; blank placeholders keep their own length.
            AllBlock((block) => {
                block.Length = pitch;
            });
        }

        /// <summary>
        /// 全ブロックのアンダーラインを変更する。
        /// </summary>
        /// <param name="underline">アンダーライン</param>
        public void ChangeAllUnderline(Underline underline) {
            // Only used blocks get the new underline setting.
            AllBlock((block) => {
                block.Underline = underline;
            });
        }

        /// <summary>
        /// 全ブロックの白黒反転を変更する。
        /// </summary>
        /// <param name="inversion">白黒反転</param>
        public void ChangeAllInversion(InvertBW inversion) {
            // Only used blocks get the new black and white inversion setting.
            AllBlock((block) => {
                block.InvertBW = inversion;
            });
        }

        /// <summary>
        /// 全ブロックの180°回転を変更する。
        /// </summary>
        /// <param name="rotation">180°回転</param>
        public void ChangeAllRotation(Rotate180 rotation) {
            // With an even repeat count the requested rotation is stored as is; with an odd count
            // GetRotate180ForUI decides the value.
            AllBlock((block, row) => {
                var numRepeat = block.Repeat;
                var updateRotate = Block.GetRotate180ForUI(numRepeat, rotation);
                if (numRepeat % 2 == 0) {
                    updateRotate = rotation;
                }
                block.Rotate180 = updateRotate;
            });
            // Rotation can also change what other cells show, so the whole list is reset after the
            // per-row refresh.
            RefreshBindingItems();
        }

        /// <summary>
        /// 使用項目の全ブロックの行末にピリオドを入力する。
        /// </summary>
        public void AddPeriod() {
            // The period text comes from the application's current text helper, not from this
            // list's template.
            var periodStr = AppModel.CurrentTextHelper.PeriodCodeStr;
            AllUsedLine((line, block, i) => {
                var s = line.RawString;
                // Lines that already end with the period are left alone, so running this twice
                // adds only one.
                if (!IsLastPeriod(s)) {
                    var length = s.Length;
                    // Empty lines get no period.
                    if (0 < length) {
                        line.InsertText(length, periodStr);
                        // The line is changed in place, so the block is told which line changed
                        // for the grid to show it.
                        block.SetLinePropertyChanged(i);
                    }
                }
            });
        }

        /// <summary>
        /// 使用項目の全ブロックの行末のピリオドを削除する。
        /// </summary>
        public void DeletePeriod() {
            AllUsedLine((line, block, i) => {
                var s = line.RawString;
                // Only a line that ends with the period loses its last character.
                if (IsLastPeriod(s)) {
                    var length = s.Length;
                    line.RemoveText(length - 1, 1);
                    block.SetLinePropertyChanged(i);
                }
            });
        }

        /// <summary>
        /// 指定した項目の文字列で行末がピリオドだった場合trueを返す。
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>含むかどうか</returns>
        static bool IsLastPeriod(string str) {
            // Compares the tail of str, as long as the period text, with the period text; an empty
            // str returns false.
            var periodStr = AppModel.CurrentTextHelper.PeriodCodeStr;
            var strLength = str.Length;
            var periodLength = periodStr.Length;
            if (0 < strLength && str.Substring(str.Length - periodLength, periodLength) == periodStr) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 全ブロックの連番属性をクリアする。
        /// </summary>
        public void RemoveAllNumberingData()
        {
            // Goes through every allocated block, blank placeholders included, with events left on
            // and no refresh afterwards.
            foreach (var block in this.Items) {
                block.RemoveAllNumberingData();
            }
        }

        /// <summary>
        /// ブロック切り替え長さが共通のブロックごとに、
        /// ブロックデータ編集ダイアログに表示されるリストの表示と
        /// 印刷出力されるラベルの並び順が一致するように、
        /// ブロックデータを並び替える。
        /// </summary>
        public void Sort()
        {
            // The used blocks are copied out before Items is cleared, since UsedItems reads Items
            // lazily.
            var list = new List<Block>();
            foreach (var block in UsedItems) {
                list.Add(block);
            }
            // GroupBy keeps the order in which each length first appears and the original order
            // inside each group; lengths 10, 20, 10 become 10, 10, 20.
            var lengthGroups = list
                .GroupBy(block => block.Length)
                ;
            try {
                this.SuspendDataBindingEvents();
                // Clearing removes the blank placeholders too; the used count stays the same
                // because the same blocks go back in.
                this.Items.Clear();
                foreach (var group in lengthGroups) {
                    foreach (var block in group.Select(x => x).ToList()) {
                        this.Items.Add(block);
                    }
                }
            }
            finally {
                // Pads the list back to MaxCount with new blank blocks after the sorted used
                // blocks.
                AdjustCountLocal(MaxCount);
                this.ResumeDataBindingEvents();
                this.RefreshBindingItems();
            }
        }

        /// <summary>
        /// ブロックデータリストへのデータ入力イベントのリスナ。
        /// 既存データの変更だったらブロックデータリストをブロック数の表示範囲内で延長する。
        /// この時、直前のブロック（ブロック数昇順で最後）の情報で、罫線・縁罫線等を複写する。
        /// </summary>
        /// <param name="sender">eventの送信者</param>
        /// <param name="e">イベント引数</param>
        protected void OnBindingListChanged(object sender, ListChangedEventArgs e)
        {
            // Fires for the grid's list changes only while RaiseListChangedEvents is on, i.e.
            // outside the suspended sections of this class.
            if (e == null) { throw new ArgumentNullException("e", "Parameter cannot be null."); }
            var pname = e.PropertyDescriptor?.Name;
            switch (e.ListChangedType) {
            // Adds, removes and moves come from this class's own list operations, which handle the
            // used count themselves.
            case ListChangedType.ItemAdded:
            case ListChangedType.ItemDeleted:
            case ListChangedType.ItemMoved:
                // Items.AddNew や Items.RemoveAt で反応する
                return;
            case ListChangedType.ItemChanged:
                // The changed property's name tells which block field or line was edited.
                var id = Block.ParsePropertyName(pname);
                // NewIndex is the zero-based grid row that was edited; refresh is requested so the
                // merged rows and new entry row redraw.
                SetBindingItemChanged(e.NewIndex, id, true);
                break;
            }
        }

        /// <summary>
        /// ブロック情報編集管理ダイアログにデータを手入力した場合、
        /// 直前のブロックの情報で、使われていないブロック領域を初期化する機能。
        /// </summary>
        /// <param name="newIndex">newIndex is zero-based</param>
        public void SetBindingItemChanged(int newIndex, BlockDataId propertyId, bool dorefreshItems = false)
        {
            // Cell結合属性ー隣接しているテキスト同士【ボタン】
            List<int> mergeRows = new List<int>();
            // A text edit inside a vertical merge is copied to every other row of that merge so
            // all of them hold the same text.
            if (IsMergeCell(newIndex, (int)propertyId)) {
                // 結合している他の行にテキストをコピー
                var text = Items[newIndex].Lines[(int)propertyId].RawString;
                SetMergeText(newIndex, (int)propertyId, text);

                // 結合する行番号を取得
                var (rowTopOfMergeLine, rowEndOfMergeLine) = GetMergeCellsRowRange(newIndex, (int)propertyId);
                if (rowTopOfMergeLine < -1 || rowEndOfMergeLine < -1) {
                    for (int i = rowTopOfMergeLine; i <= rowEndOfMergeLine; i++) {
                        // 更新対象として追加
                        mergeRows.Add(i);
                    }
                }
            }

            // An edit on the entry row or beyond, for a known property, brings that row into use;
            // with 3 used and an edit on row 3, the used count becomes 4.
            if (usedCountLocal <= newIndex && propertyId != BlockDataId.Undef) {
                // 使用数をnewIndexで更新させる
                usedCountLocal = newIndex + 1;
                mergeRows.Add(newIndex);

                // The row may lie past the allocated blocks, in which case no format is copied.
                if (newIndex < MaxCount) {
                    // 行数が拡張されたのであれば、直前のblockからテンプレートをコピー
                    var block = GetBlock(newIndex);
                    // Row 0 has no block above it to copy from.
                    if (0 < newIndex) {
                        // フルコピーで取得するのでClone
                        var refBlock = GetReferenceBlock(newIndex - 1)?.Clone();
                        // An end plate above gives no reference block, and an end plate row itself
                        // never takes formats from above.
                        if (refBlock != null && !block.IsEndPlate) {
                            // In table mode the new row starts with repeat 1 and underline,
                            // inversion and rotation off, keeping the edited length only when the
                            // edit was to rows, row formats or length.
                            if (IsTableMode()) {
                                refBlock.Repeat = 1;
                                refBlock.Underline = Underline.Off;
                                refBlock.InvertBW = InvertBW.Off;
                                refBlock.Rotate180 = Rotate180.Off;
                                // For these edits the value the user just typed is put on the
                                // clone, so CopyFormatsFrom keeps it.
                                if (propertyId == BlockDataId.Rows || propertyId == BlockDataId.RowFormats
                                    || propertyId == BlockDataId.Length) {
                                    // 行or行単位かPitchName
                                    refBlock.Length = block.Length;
                                }
                            }
                            else {
                                // データが入れられたBlock以外一括の時
                                switch (propertyId) {
                                // Outside table mode the field the user just edited is put on the
                                // clone, so CopyFormatsFrom below keeps the user's value while the
                                // other formats come from the block above.
                                case BlockDataId.Repeat:
                                    // 偶数に変更しようとした時は180 ON、奇数に変更しようとした時はレ点選択
                                    refBlock.Repeat = block.Repeat;
                                    // With an even repeat, rotation is recomputed only when the
                                    // block above had it on; with an odd repeat it is always
                                    // recomputed.
                                    if (block.Repeat % 2 == 0)
                                    {
                                        if (refBlock.Rotate180 == Rotate180.On)
                                        {
                                            refBlock.Rotate180 = Block.GetRotate180ForUI(refBlock.Repeat, refBlock.Rotate180);
                                        }
                                    }
                                    else
                                    {
                                        refBlock.Rotate180 = Block.GetRotate180ForUI(refBlock.Repeat, refBlock.Rotate180);
                                    }
                                    break;
                                // The clone takes the edited row's length; all other fields stay
                                // as in the block above.
                                case BlockDataId.Length:
                                    // Block切り替え時間(長さ)
                                    refBlock.Length = block.Length;
                                    break;
                                case BlockDataId.Underline:
                                    // アンダーライン
                                    refBlock.Underline = block.Underline;
                                    break;
                                case BlockDataId.InvertBW:
                                    refBlock.InvertBW = block.InvertBW;
                                    break;
                                // An even repeat keeps an edited "off" as is and passes "on"
                                // through GetRotate180ForUI; an odd repeat always goes through
                                // GetRotate180ForUI.
                                case BlockDataId.Rotate180:
                                    // 180°回転
                                    if (refBlock.Repeat % 2 == 0)
                                    {
                                        // 偶数回
                                        if (block.Rotate180 == Rotate180.On)
                                        {
                                            refBlock.Rotate180 = Block.GetRotate180ForUI(refBlock.Repeat, block.Rotate180);
                                        }
                                        else
                                        {
                                            refBlock.Rotate180 = block.Rotate180;
                                        }
                                    }
                                    else
                                    {
                                        // 奇数回
                                        refBlock.Rotate180 = Block.GetRotate180ForUI(refBlock.Repeat, block.Rotate180);
                                    }
                                    break;

                                // A rows edit keeps the edited row's repeat and length.
                                case BlockDataId.Rows:
                                    refBlock.Repeat = block.Repeat;
                                    refBlock.Length = block.Length;
                                    break;

                                // A row formats edit keeps all of the edited row's block fields,
                                // and rotation follows the same even and odd rule as the Rotate180
                                // case.
                                case BlockDataId.RowFormats:
                                    // フォーマットごとの行取得
                                    refBlock.Repeat = block.Repeat;
                                    refBlock.Length = block.Length;
                                    refBlock.Underline = block.Underline;
                                    refBlock.InvertBW = block.InvertBW;
                                    if (refBlock.Repeat % 2 == 0) {
                                        // 偶数回
                                        if (block.Rotate180 == Rotate180.On)
                                        {
                                            refBlock.Rotate180 = Block.GetRotate180ForUI(refBlock.Repeat, block.Rotate180);
                                        }
                                        else
                                        {
                                            refBlock.Rotate180 = block.Rotate180;
                                        }
                                    }
                                    else {
                                        // 奇数回
                                        refBlock.Rotate180 = Block.GetRotate180ForUI(refBlock.Repeat, block.Rotate180);
                                    }
                                    break;
                                }
                            }
                            // Copies the adjusted formats onto the newly used block.
                            block.CopyFormatsFrom(refBlock);
                        }
                    }
                }

                // 更新対象の行を反映させる
                var nextIndex = usedCountLocal;
                // The row after the new last used block is the new entry row and is redrawn too,
                // unless it would be past MaxCount.
                if (nextIndex < MaxCount)
                {
                    mergeRows.Add(nextIndex);
                }
            }

            // refresh
            if (dorefreshItems) {
                // Only the collected rows are reset, not the whole list, to keep the grid's
                // current cell and scroll position.
                foreach (var i in mergeRows) {
                    RefreshBindingItem(i);
                }
            }
        }

        /// <summary>
        /// コピー元にするブロックオブジェクトを返す。
        /// </summary>
        protected Block GetReferenceBlock(int refIndex)
        {
            // GetBlock gives null outside the used range plus one entry row.
            Block refBlock = GetBlock(refIndex);
            // End plates are never used as a format source, so blocks next to them get no copied
            // formats.
            if (refBlock != null && refBlock.IsEndPlate) {
                // 端版ブロックの場合
                return null;
            }
            return refBlock;
        }

        /// <summary>
        /// ブロックデータリストへのデータ入力イベントのリスナーを停止する。
        /// </summary>
        public void SuspendDataBindingEvents()
        {
            // While this is false the list raises no ListChanged events, so neither the grid nor
            // OnBindingListChanged sees individual edits; each Suspend must be followed by
            // ResumeDataBindingEvents, which this class does in finally blocks.
            this.Items.RaiseListChangedEvents = false;
        }

        /// <summary>
        /// ブロックデータリストへのデータ入力イベントのリスナーを再開する。
        /// </summary>
        public void ResumeDataBindingEvents()
        {
            // Does not replay changes made while suspended; callers follow with
            // RefreshBindingItems or RefreshBindingItem.
            this.Items.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// バインディングリストをリフレッシュさせる。
        /// </summary>
        public void RefreshBindingItems()
        {
            // Raises one Reset event, so the grid rereads every row.
            this.Items.ResetBindings();
        }

        /// <summary>
        /// バインディングリストを、特定の項目でリフレッシュさせる。
        /// </summary>
        /// <param name="itemIndex"></param>
        public void RefreshBindingItem(int itemIndex, int itemCount = 1)
        {
            // Resets itemCount rows from itemIndex; indices at or past Items.Count are skipped, so
            // callers may pass a count that runs past the list.
            for (var i = 0; i < itemCount; i++)
            {
                var index = itemIndex + i;
                if (index < Items.Count)
                {
                    Items.ResetItem(index);
                }
            }
        }

        /// <summary>
        /// 引数で指定したエラーコード以外のエラーがある列のindexを返す
        /// </summary>
        public int SearchColumnLayoutError(LayoutError errExclude)
        {
            // A block matches when it has any LayoutError bit outside errExclude; excluding A from
            // A|B still matches because B is left.
            return UsedItems
                .Select((block, index) => new { block, index })
                .Where((u) => { return (u.block.LayoutError & ~errExclude) != 0; })
                .Select((u) => { return u.index; })
                .FirstOrDefault()
                ;
        }

        #endregion

        #region Archive

        // エクスポート可能な全ブロックデータを返す。
        public BlockSerializer[] Export() {
            // Only used blocks are exported, so blank placeholders are never saved.
            return UsedItems.Select(x => BlockSerializer.Create(x)).ToArray();
        }

        /// <summary>
        /// シリアライズオブジェクトから元へ復元する処理。
        /// </summary>
        /// <param name="archives">Blockの元が持つデータ</param>
        /// <param name="doAppendOrReplace">Replaceにしたい時にはfalse</param>
        /// <param name="doBinding">Blockの反映時にはtrue</param>
        public void Import(BlockSerializer[] archives, bool doAppendOrReplace = false, bool doBinding = true) {
            // Checked before any block is built.
            if (archives == null) {
                throw new ArgumentNullException("archives", "Parameter cannot be null.");
            }
            // Blocks are rebuilt from the template first and filled from the archives, so imported
            // data never shares objects with the serializers.
            List<Block> list = new List<Block>();
            foreach (BlockSerializer archive in archives) {
                Block block = CreateNewBlock();
                archive.CopyTo(block);
                list.Add(block);
            }

            // Append starts at the end of the used blocks and removes nothing; replace starts at 0
            // and removes every used block.
            int baseIndex  = doAppendOrReplace ? usedCountLocal : 0;
            int removeCout = doAppendOrReplace ? 0              : usedCountLocal;
            // Imports beyond MaxCount are rejected by ReplaceBlockLocal and the list is left as it
            // was.
            ReplaceBlockLocal(baseIndex, removeCout, list, doBinding);
        }

        #endregion

        #region Debugging and Diagnostics

        /// <summary>
        /// デバッグ用の、ブロックデータのダンプを出力する機能。
        /// </summary>
        /// <param name="depth">Log dump depth</param>
        public void Dump(int depth = 0) {
            // Guards against runaway depth before building the padding string.
            if (Constants.MaxDepth < depth) {
                throw new OverflowException("Exceeds the maximum value of int.");
            }
            var pad = new string(' ', depth);
            for (var i = 0; i < UsedCount; i++) {
                Logger.Instance.Debug(pad + String.Format("- block[{0}]:", i));
                // Each block's dump is indented 4 spaces more than its header line.
                Items[i].Dump(depth + 4);
            }
        }

        #endregion

        #region Table View

        /// <summary>
        /// 指定範囲の行を結合し、不足しているブロックを追加する処理
        /// </summary>
        static public bool TryMergeDataSourceLines(int lineIndex, int blockIndexTop, int blockIndexEnd)
        {
            // Works on the current document's list, not on any given instance.
            BlockList dataSourceLocal = AppModel.CurrentDoc.BlockList;
            // The top row must be a used block or the entry row just after them.
            if (dataSourceLocal[blockIndexTop] == null) { return false; }

            // The merged text is the first non-empty text met from top to bottom; if all rows are
            // empty, the text stays empty.
            string setRowText = string.Empty;
            CharSize setRowSize = dataSourceLocal[blockIndexTop].Lines[lineIndex].CharSize;
            CharWidth setRowWidth = dataSourceLocal[blockIndexTop].Lines[lineIndex].CharWidth;

            for (int i = blockIndexTop; i <= blockIndexEnd; i++) {
                // Rows at or past the used count add nothing, so text and sizes come only from
                // used rows; the missing rows are created below.
                if (dataSourceLocal.UsedCount <= i) {
                    // 使用中のデータIndexより大きい場合
                    // インデックスが使用件数を超えた場合、空の箇所は空で処理が入る必要があるため、breakさせる
                    break;
                }

                if (dataSourceLocal[i] != null) {
                    Line line = dataSourceLocal[i].Lines[lineIndex];
                    if ((!string.IsNullOrEmpty(line.RawString)) && string.IsNullOrEmpty(setRowText)) {
                        setRowText = line.RawString;
                    }
                    // The lowest CharSize and CharWidth values in the range win, starting from the
                    // top row's values.
                    if (line.CharSize < setRowSize)
                    {
                        setRowSize = line.CharSize;
                    }
                    if (line.CharWidth < setRowWidth)
                    {
                        setRowWidth = line.CharWidth;
                    }
                }
            }

            // 不足している分を加筆する処理
            if (blockIndexEnd >= dataSourceLocal.UsedCount) {
                // Adds every row still missing up to blockIndexEnd; with 5 used and end 7, three
                // blocks go in at index 5.
                int insertCountLocal = blockIndexEnd - dataSourceLocal.UsedCount + 1;
                if (!dataSourceLocal.InsertNewBlock(dataSourceLocal.UsedCount, insertCountLocal)) {
                    Logger.Instance.Debug(string.Format("BlockList.InsertNewBlock({0}, {1}) failed", dataSourceLocal.UsedCount, insertCountLocal));
                    return false;
                }
            }

            for (int i = blockIndexTop; i <= blockIndexEnd; i++) {
                Block block = dataSourceLocal[i];
                // The first row is Top, the last is End and the rows between are Mid; a range of
                // one row gets Top.
                block.Lines[lineIndex].CellMergeType = (i == blockIndexTop) ? CellMergeType.Top : (i == blockIndexEnd) ? CellMergeType.End : CellMergeType.Mid;
                block.Lines[lineIndex].RawString = setRowText;
                // All line slots from 0 through the Line3 index get the same size and width, not
                // only the merged line.
                for (int x = 0; x < (int)(BlockDataId.Line3) + 1; x++)
                {
                    // 文字列
                    block.Lines[x].CharSize = setRowSize;
                    block.Lines[x].CharWidth = setRowWidth;
                }
            }
            // Change notices are sent only after every row is updated, so the grid never shows a
            // half-updated merge.
            for (int i = blockIndexTop; i <= blockIndexEnd; i++)
            {
                Block block = dataSourceLocal[i];
                for (int x = 0; x < (int)(BlockDataId.Line3) + 1; x++)
                {
                    // 文字列更新
                    block.SetLinePropertyChanged(x);
                }
            }
            return true;
        }

        /// <summary>
        /// 行結合属性種別を返す。
        /// </summary>
        /// <param name="rowIndex">ブロックの番号ー0-99</param>
        /// <param name="colIndex">ブロックの行の番号0-3</param>
        /// <returns>CellMergeType</returns>
        public static CellMergeType GetTextCellMergeType(int rowIndex, int colIndex)
        {
            // Gives None when there is no document, the position is not a text cell, or there is
            // no block at that row.
            CellMergeType retType = CellMergeType.None;
            if (AppModel.CurrentDoc == null) { return retType; }
            if (IsValidTextCellPosition(rowIndex, colIndex))
            {
                // The indexer can give null for rows past the entry row, which the
                // null-conditional handles.
                Line line = AppModel.CurrentDoc.BlockList[rowIndex]?.Lines[colIndex];
                if (line != null) { retType = line.CellMergeType; }
            }
            return retType;
        }

        /// <summary>
        /// 印刷時に結合される内容の一番上の行番号を返す。
        /// </summary>
        /// <param name="rowIndex">ブロックの番号ー0-97</param>
        /// <param name="colIndex">ブロックの行の番号0-3</param>
        /// <returns>Index 行番号、結合されていない場合は-1</returns>
        public static int FindMergeTopRowNumber(int rowIndex, int colIndex)
        {
            // 範囲チェック
            if (!IsValidTextCellPosition(rowIndex, colIndex)) { return -1; }
            // 選択している行の結合属性種別取得
            var cellMergeType = GetTextCellMergeType(rowIndex, colIndex);
            // Cells that are not merged have no top.
            if (!cellMergeType.IsMarged()) { return -1; }

            int i = rowIndex;
            // Walks upward until a Top cell is found; at row -1 the type reads as None and the
            // loop stops, returning -1.
            while (i >= 0 && cellMergeType != CellMergeType.Top)
            {
                i--;
                cellMergeType = GetTextCellMergeType(i, colIndex);
            }
            if (cellMergeType != CellMergeType.Top) { return -1; }
            return i;
        }

        /// <summary>
        /// 印刷時に結合される内容の一番下の行番号を返す。
        /// </summary>
        /// <param name="rowIndex">ブロックの番号ー0-97</param>
        /// <param name="colIndex">ブロックの行の番号0-3</param>
        /// <returns>Index 行番号、結合されていない場合は-1</returns>
        public static int FindMergeEndRowNumber(int rowIndex, int colIndex)
        {
            // 範囲チェック
            if (AppModel.CurrentDoc == null) { return -1; }
            if (!IsValidTextCellPosition(rowIndex, colIndex)) { return -1; }
            // 選択している行の結合属性種別取得
            var cellMergeType = GetTextCellMergeType(rowIndex, colIndex);
            if (!cellMergeType.IsMarged()) { return -1; }

            // Walking down is bounded by the document's MaxBlockCount, not by the used count.
            var max = AppModel.CurrentDoc.MaxBlockCount - 1;    // maxはIndexで表示しているので-1
            int i = rowIndex;
            // Walks down until an End cell; one step past max the type reads as None and the loop
            // stops, returning -1.
            while (i <= max && cellMergeType != CellMergeType.End)
            {
                i++;
                cellMergeType = GetTextCellMergeType(i, colIndex);
            }

            if (cellMergeType != CellMergeType.End) { return -1; }
            return i;
        }

        /// <summary>
        /// 結合行かどうか
        /// </summary>
        /// <param name="rowIndex">index</param>
        /// <param name="colIndex">colIndex</param>
        /// <returns>true:結合行</returns>
        public static bool IsMergeCell(int rowIndex, int colIndex)
        {
            // True for any cell whose merge type IsMarged reports as merged, whether Top, Mid or
            // End.
            return GetTextCellMergeType(rowIndex, colIndex).IsMarged();
        }

        /// <summary>
        /// 選択した行以外を指定したテキストに変更する。
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <param name="colIndex">列番号</param>
        /// <param name="newText">新しいテキスト</param>
        /// <returns>Tureならば成功</returns>
        public static bool SetMergeText(int rowIndex, int colIndex, string newText)
        {
            Document doc = AppModel.CurrentDoc;
            if (doc == null) { return false; }
            // Cells outside a merge have nothing to copy to.
            if (!IsMergeCell(rowIndex, colIndex)) { return false; }

            // An unclosed merge with no Top or End found gives (-1, -1) and stops the copy.
            var (top, end) = GetMergeCellsRowRange(rowIndex, colIndex);
            if (top < 0 || end < 0) { return false; }

            BlockList dataSource = doc.BlockList;
            // The edited row is skipped; other rows change, and send a change notice, only when
            // their text differs.
            for (var rowTemp = top; rowTemp <= end; rowTemp++) {
                // 現在の列でなく、マージが現在の列のときは文字データを合わせる
                if (rowTemp != rowIndex) {
                    Block blockDataTemp = dataSource[rowTemp];
                    if (blockDataTemp.Lines[colIndex].RawString != newText) {
                        blockDataTemp.Lines[colIndex].RawString = newText;
                        blockDataTemp.SetLinePropertyChanged(colIndex);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 結合範囲を含む行に対して処理を行う。
        /// </summary>
        /// <param name="rowIndex">行目</param>
        ///<param name="action">Action(block, row)</param>
        /// <returns>Tureならば成功</returns>
        public static bool SetMergeDataMaxBlock(int rowIndex, Action<Block, int> action)
        {
            // Checked before the document is looked up, so a null action throws even when no
            // document is open.
            if (action == null) { throw new ArgumentNullException("action", "Parameter cannot be null."); }

            Document doc = AppModel.CurrentDoc;
            if (doc == null) { return false; }

            var startCol = 0;
            int topRow = rowIndex;
            int endRow = rowIndex;

            // Only column 0 decides the first range; SearchTopRow and SearchEndRow then widen it
            // across merges in columns 0 to 2.
            if (IsMergeCell(rowIndex, startCol)) {
                var (top, end) = GetMergeCellsRowRange(rowIndex, startCol);
                topRow = top;
                endRow = end;
            }
            var topIndex = doc.BlockList.SearchTopRow(startCol, topRow);
            var endIndex = doc.BlockList.SearchEndRow(startCol, endRow);
            // A negative result means no valid row range, and the action is not run.
            if (topIndex < 0 || endIndex < 0) { return false; }

            BlockList dataSource = doc.BlockList;
            // The action gets each row's block and index; rows past the entry row give a null
            // block.
            for (var rowTemp = topIndex; rowTemp <= endIndex; rowTemp++)
            {
                action(dataSource[rowTemp], rowTemp);
            }

            return true;
        }

        /// <summary>
        /// 結合サイズを確認する
        /// </summary>
        /// <param name="blockIndexTop">上</param>
        /// <param name="blockIndexEnd">下</param>
        /// <returns>使用件数が128以内ならtrue</returns>
        static public bool CheckMergeSize(int blockIndexTop, int blockIndexEnd)
        {
            // Counts rows inclusively in either order; 5 to 2 and 2 to 5 both give 4.
            int count = blockIndexEnd - blockIndexTop + 1;
            if (blockIndexEnd < blockIndexTop) {
                count = blockIndexTop - blockIndexEnd + 1;
            }
            // Ranges longer than Constants.MaxMergeBlock rows are refused.
            if (Constants.MaxMergeBlock < count) {
                // 128<COUNT
                return false;
            }
            return true;
        }

        /// <summary>
        /// 端版設定を確認する
        /// </summary>
        static public bool IsEndPlateBlock(int rowIndex)
        {
            // Rows outside the used range plus one entry row never count as end plates.
            if (AppModel.CurrentDoc == null) { return false; }
            Block block = AppModel.CurrentDoc?.BlockList.GetBlock(rowIndex);
            if (block == null) { return false; }
            return block.IsEndPlate;
        }

        /// <summary>
        /// 端版を設定できるかどうかを判断する
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <returns>端版を設定できるかどうか</returns>
        static public bool CanEndPlate(int rowIndex)
        {
            // A row that is already an end plate can always be toggled, even if it could not be
            // turned on now.
            if (IsEndPlateBlock(rowIndex)) { return true; }
            return CanEndPlateOn(rowIndex);
        }

        /// <summary>
        /// 端版を設定できる行かどうかを判断する
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <returns>端版を設定できる行</returns>
        public static bool CanEndPlateOn(int rowIndex)
        {
            // The row must be below the document's MaxBlockCount; rows holding any merged cell in
            // the line columns can't become end plates.
            if (!IsValidTextRow(rowIndex)) { return false; }

            //行結合設定されていないか
            int colMax = (int)(BlockDataId.Line4);
            for (int colIndex = 0; colIndex <= colMax; colIndex++)
            {
                if (IsMergeCell(rowIndex, colIndex)) { return false; }
            }
            return true;
        }

        /// <summary>
        /// 行結合の結合範囲を返す。
        ///
        /// 入力行番号は入力行の１つのみであること。結合していない場合は(-1, -1)をかえす
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <param name="colIndex">列番号</param>
        /// <returns>Index</returns>
        static public (int Start, int End) GetMergeCellsRowRange(int rowIndex, int colIndex)
        {
            // (-1, -1) means no merge, for every failed check below.
            var none = (-1, -1);
            if (AppModel.CurrentDoc == null) { return none; }
            // Only line columns can be merged; other grid columns give no range.
            if (!BlockDataIdExtension.IsLine((BlockDataId)colIndex)) { return none; }
            var block = AppModel.CurrentDoc.BlockList[rowIndex];
            if (block == null) { return none; }
            if (!block.Lines[colIndex].CellMergeType.IsMarged()) { return none; }

            // Both ends must be found; a merge missing its Top or End counts as no merge.
            var top = FindMergeTopRowNumber(rowIndex, colIndex);
            if (top < 0) { return none; }

            var end = FindMergeEndRowNumber(rowIndex, colIndex);
            if (end < 0) { return none; }

            return (top, end);
        }

        /// <summary>
        /// 全てのBlockに行結合設定と端版設定が入っているか確認する
        /// 入っていたらTrue
        /// </summary>
        static public (bool Cell, bool EndBoard) CheckAllMergeAndEndPlate()
        {
            // The two flags are checked separately; a merge only stops the column loop for that
            // row, and end plates are still checked on every used row.
            bool checkCell = false;
            bool checkEndBoard = false;
            // Reads the current document's list, not this instance, and expects a document to be
            // open.
            for (int rowIndex = 0; rowIndex < AppModel.CurrentDoc.BlockList.UsedCount; rowIndex++)
            {
                for (int colIndex = 0; colIndex <= (int)(BlockDataId.Line4); colIndex++)
                {
                    if (BlockList.IsMergeCell(rowIndex, colIndex))
                    {
                        checkCell = true;
                        break;
                    }
                }
                // 端版が１つでも設定されていたら全てOFFにするチェック処理
                if (BlockList.IsEndPlateBlock(rowIndex) == true) { checkEndBoard = true; }
            }
            return (checkCell, checkEndBoard);
        }

        /// <summary>
        /// 表モードに変更する
        /// ブロック情報編集管理ダイアログでの変更を保存する側の表設定に変更する
        /// </summary>
        public void TableModeSetup()
        {
            try {
                this.SuspendDataBindingEvents();

                // Each used block is corrected to default table-mode fields and kept aside before
                // the list is rebuilt.
                List<Block> list = new List<Block>();
                foreach (Block block in this.UsedItems) { 
                    block.CorrectFields(Block.CorrectTypes.Default);
                    list.Add(block);
                }

                // Clearing drops the blank placeholders; they come back as new blank blocks in the
                // finally block.
                Items.Clear();
                foreach (var block in list) {
                    Items.Add(block);
                }

            }
            finally
            {
                AdjustCountLocal(MaxCount);
                ResumeDataBindingEvents();
                // Only the used rows are reset; the new placeholders are shown by the padding's
                // own refresh on later updates.
                RefreshBindingItem(0, usedCountLocal);
            }            
        }

        /// <summary>
        /// 結合して印刷される行処理
        /// </summary>
        /// <param name="startRow">開始行番号</param>
        /// <param name="endRow">終了行番号</param>
        /// <returns>検知</returns>
        static public bool IsWithinMergeBlock(int startRow, int endRow = -1) {
            bool isOverlapped = false;

            // Checks line slots from 0 through the Line3 index. A start row that is Mid or End
            // sits inside a merge that began above; an end row that is Mid or Top is part of a
            // merge that goes on below.
            for (int i = 0; i <= (int)BlockDataId.Line3; i++)
            {
                CellMergeType cellMergeType = GetTextCellMergeType(startRow, i);
                if (cellMergeType == CellMergeType.Mid || cellMergeType == CellMergeType.End)
                {
                    isOverlapped = true;
                    break;
                }
                // A negative endRow, the default, checks only the start row.
                if (0 <= endRow) {
                    cellMergeType = GetTextCellMergeType(endRow, i);
                    if (cellMergeType == CellMergeType.Mid || cellMergeType == CellMergeType.Top)
                    {
                        isOverlapped = true;
                        break;
                    }
                }
            }
            return isOverlapped;
        }

        /// <summary>
        /// True when any row from startRow to endRow inclusive is an end plate; an empty range
        /// (start after end) gives false.
        /// </summary>
        static public bool IsExistEndPlate(int startRow, int endRow)
        {
            bool exist = false;
            for (int i = startRow; i <= endRow; i++) { 
                if(IsEndPlateBlock(i)) { exist = true; } 
            }
            return exist;
        }

        /// <summary>
        /// 結合する列、端版、行結合属性が無い行の数
        /// </summary>
        /// <param name="colStart">結合開始列</param>
        /// <param name="colEnd">結合終了列</param>
        /// <param name="rowStart">開始行</param>
        /// <param name="rowEnd">終了行</param>
        /// <returns></returns>
        static public TableModeCount GetTableModeCount(int colStart, int colEnd, int rowStart, int rowEnd) {
            // MergeCellCount counts closed merges across the columns; -1 marks a range that cuts
            // through a merge or holds a broken one, and stops all further column scans.
            TableModeCount count = new TableModeCount();
            
            // Example with one column whose rows read None, Top, Mid, End, None and no end plates:
            // one merge and two normal cells.
            for (int iCol = colStart; iCol <= colEnd; iCol++)
            {
                bool isMerge = false;
                for (int iRow = rowStart; iRow <= rowEnd; iRow++)
                {
                    switch (BlockList.GetTextCellMergeType(iRow, iCol))
                    {
                        // A second Top before the open merge closes is treated as invalid.
                        case CellMergeType.Top:
                            if (!isMerge)
                            {
                                count.MergeCellCount++;
                                isMerge = true;
                            }
                            else{
                                count.MergeCellCount = -1;
                            }
                            break;
                        // A Mid with no open merge means the range starts inside a merge.
                        case CellMergeType.Mid:
                            if (!isMerge)
                            {
                                count.MergeCellCount = -1;
                            }
                            break;
                        // An End closes the open merge; with none open, the range starts inside a
                        // merge.
                        case CellMergeType.End:
                            if (!isMerge)
                            {
                                count.MergeCellCount = -1;
                            }
                            else
                            {
                                isMerge = false;
                            }
                            break;
                        // Outside a merge, a None cell counts as normal unless its row is an end
                        // plate; inside one it breaks the merge.
                        case CellMergeType.None:
                            if (!isMerge)
                            {
                                if (!BlockList.IsEndPlateBlock(iRow)) { count.NormalCellCount++; }
                            }
                            else
                            {
                                count.MergeCellCount = -1;
                            }
                            break;
                    }
                    // Stops this column at the first invalid cell.
                    if (count.MergeCellCount == -1) { break; }
                }
                // 選択した範囲内で結合が閉じていない場合、-1を設定して処理を抜ける
                if (isMerge)
                {
                    // A merge still open at the range's last row runs past the selection.
                    count.MergeCellCount = -1;
                    break;
                }
                if (count.MergeCellCount == -1) { break; }
            }
            // 端版
            for (int iRow = rowStart; iRow <= rowEnd; iRow++)
            {
                // End plates are counted per row, once, no matter how many columns were scanned or
                // whether the merge count is -1.
                if (BlockList.IsEndPlateBlock(iRow)) { count.EndPlateCount++; }
            }
            return count;
        }

        /// <summary>
        /// BlockList.SearchTopRow(int startCol, int startRow)
        /// </summary>
        /// <param name="startCol">コピーを開始した時の列</param>
        /// <param name="startRow">処理を開始する行</param>
        /// <returns>開始した行の結合処理もある場合、より上を検知して検知した行を開始にする</returns>
        public int SearchTopRow(int startCol, int startRow)
        {
            // Finds the first row of the block of rows that merges in columns 0 to 2 tie together
            // with startRow, so copying or changing them never splits a merge.
            int iRow = startRow;
            int iCol = startCol;
            // If startRow is inside a merge in startCol, start from that merge's top.
            int topRow = GetMergeCellsRowRange(iRow, iCol).Item1;
            if (-1 < topRow && topRow < iRow)
            {
                iRow = topRow;
            }
            var topResult = -1;
            switch (startCol)
            {
                // For each start column, the other two columns among 0 to 2 are checked in turn;
                // any merge there reaching higher moves iRow up and remembers that column.
                case 0:
                    topResult = BlockList.FindMergeTopRowNumber(iRow, 1);
                    if (topResult != -1 && topResult < iRow) { iRow = topResult; iCol = 1; }
                    topResult = BlockList.FindMergeTopRowNumber(iRow, 2);
                    if (topResult != -1 && topResult < iRow) { iRow = topResult; iCol = 2; }
                    // If the start moved up, the search runs again from the new row and column to
                    // follow merges that chain across columns; each call starts on a higher row,
                    // so the recursion ends. Example: column 0 merged 4 to 6 and column 1 merged 2
                    // to 4, started at (0, 5), gives 2.
                    if (iRow < startRow) { iRow = SearchTopRow(iCol, iRow); }
                    break;
                case 1:
                    topResult = BlockList.FindMergeTopRowNumber(iRow, 2);
                    if (topResult != -1 && topResult < iRow) { iRow = topResult; iCol = 2; }
                    topResult = BlockList.FindMergeTopRowNumber(iRow, 0);
                    if (topResult != -1 && topResult < iRow) { iRow = topResult; iCol = 0; }
                    if (iRow < startRow) { iRow = SearchTopRow(iCol, iRow); }
                    break;
                case 2:
                    topResult = BlockList.FindMergeTopRowNumber(iRow, 0);
                    if (topResult != -1 && topResult < iRow) { iRow = topResult; iCol = 0; }
                    topResult = BlockList.FindMergeTopRowNumber(iRow, 1);
                    if (topResult != -1 && topResult < iRow) { iRow = topResult; iCol = 1; }
                    if (iRow < startRow) { iRow = SearchTopRow(iCol, iRow); }
                    break;
            }
            return iRow;
        }
        /// <summary>
        /// SearchTopRowの関数の処理が無い場合、正しく検知ができない為、SearchTopRow、SearchEndRowは一つのまとまり
        /// </summary>
        /// <param name="endCol"></param>
        /// <param name="endRow"></param>
        /// <returns></returns>
        public int SearchEndRow(int endCol, int endRow)
        {
            // Mirror of SearchTopRow: finds the last row that merges in columns 0 to 2 tie to
            // endRow.
            int iRow = endRow;
            int iCol = endCol;
            // If endRow is inside a merge in endCol, start from that merge's end.
            int endRowResult = GetMergeCellsRowRange(iRow, iCol).Item2;
            if (-1 < endRowResult && iRow < endRowResult)
            {
                iRow = endRowResult;
            }
            var endResult = -1;
            // Start columns other than 0, 1 and 2 only get the first step above.
            switch (endCol)
            {
                case 0:
                    endResult = BlockList.FindMergeEndRowNumber(iRow, 1);
                    if (endResult != -1 && iRow < endResult) { iRow = endResult; iCol = 1; }
                    endResult = BlockList.FindMergeEndRowNumber(iRow, 2);
                    if (endResult != -1 && iRow < endResult) { iRow = endResult; iCol = 2; }
                    // The search runs again from a lower row while the end keeps moving down; each
                    // call starts lower, so the recursion ends.
                    if (endRow < iRow) { iRow = SearchEndRow(iCol, iRow); }
                    break;
                case 1:
                    endResult = BlockList.FindMergeEndRowNumber(iRow, 2);
                    if (endResult != -1 && iRow < endResult) { iRow = endResult; iCol = 2; }
                    endResult = BlockList.FindMergeEndRowNumber(iRow, 0);
                    if (endResult != -1 && iRow < endResult) { iRow = endResult; iCol = 0; }
                    if (endRow < iRow) { iRow = SearchEndRow(iCol, iRow); }
                    break;
                case 2:
                    endResult = BlockList.FindMergeEndRowNumber(iRow, 0);
                    if (endResult != -1 && iRow < endResult) { iRow = endResult; iCol = 0; }
                    endResult = BlockList.FindMergeEndRowNumber(iRow, 1);
                    if (endResult != -1 && iRow < endResult) { iRow = endResult; iCol = 1; }
                    if (endRow < iRow) { iRow = SearchEndRow(iCol, iRow); }
                    break;
            }
            return iRow;
        }

        /// <summary>
        /// 同じ行を一つにまとめるのサイズが違う場合正常に動作できるように、一番大きい文字のサイズに揃える
        /// </summary>
        /// <param name="rowStart">開始行</param>
        /// <param name="rowEnd">終了行</param>
        /// <param name="doNotifyChanged">余分な処理が走らないように</param>
        public void EqualizeCharFormats(int rowStart, int rowEnd, bool doNotifyChanged = true)
        {
            // Starts from the Largest values and keeps the lowest CharSize and CharWidth found in
            // the used lines of the range.
            CharSize minSize  = CharSizeExtension.Largest;
            CharWidth minWidth = CharWidthExtension.Largest;
            // Rows past the entry row give no block and are skipped in both passes.
            for (int rowIndex = rowStart; rowIndex <= rowEnd; rowIndex++)
            {
                Block block = GetBlock(rowIndex);
                if (block != null) {
                    for (var li = 0; li < block.UsedLineCount; li++) {
                        Line line = block.Lines[li];
                        // 一番大きい文字の大きさ・幅を取得
                        if (line.CharSize < minSize)
                        {
                            minSize = line.CharSize;
                        }
                        if (line.CharWidth < minWidth)
                        {
                            minWidth = line.CharWidth;
                        }
                    }
                }
            }

            // 文字の大きさ、文字の幅ともに一番大きい文字のサイズに揃える
            int colLimit = (int)(IsTableMode() ? Constants.MaxLinesInTableMode : Constants.MaxLines);
            // Writes the chosen size and width to the first colLimit line slots, more than
            // UsedLineCount when fewer lines are in use, so every line in the range matches.
            for (int rowIndex = rowStart; rowIndex <= rowEnd; rowIndex++) {
                Block block = GetBlock(rowIndex);
                if (block != null) {
                    for (var li = 0; li < colLimit; li++) {
                        Line line = block.Lines[li];
                        line.CharSize = minSize;
                        line.CharWidth = minWidth;
                        // doNotifyChanged lets a caller doing many rows skip per-line notices and
                        // refresh once afterwards.
                        if (doNotifyChanged) { block.SetLinePropertyChanged(li); }
                    }
                }
            }
        }

        /// <summary>
        /// 行番号が全ブロックデータの範囲内かどうか
        /// </summary>
        public static bool IsValidTextRow(int rowIndex)
        {
            var doc = AppModel.CurrentDoc;
            if (doc == null) { return false; }
            // The bound is the document's MaxBlockCount, not the used count, so blank rows count
            // as valid.
            var rowMax = doc.MaxBlockCount;
            return 0 <= rowIndex && rowIndex < rowMax;
        }

        /// <summary>
        /// 印刷対象のブロック情報の文字行列テキストか？
        /// </summary>
        public static bool IsValidTextRowRange(int rowIndexTop, int rowIndexEnd) {
            // Both ends must be valid rows and the range must not be reversed; a single row (top
            // equals end) passes.
            return IsValidTextRow(rowIndexTop) && IsValidTextRow(rowIndexEnd) &&
                !(rowIndexTop > rowIndexEnd);
        }

        /// <summary>
        /// マスの位置が全ブロックデータの範囲内かどうか
        /// </summary>
        public static bool IsValidCellPosition(int rowIndex, int colIndex)
        {
            if (AppModel.CurrentDoc == null) { return false; }
            var maxBlockCount = AppModel.CurrentDoc.MaxBlockCount;
            // Only the row has an upper bound here; any column from 0 up passes.
            return rowIndex >= 0 && colIndex >= 0 && rowIndex < maxBlockCount;
        }

        /// <summary>
        /// 印刷対象のブロック情報の文字行列テキストか？
        /// </summary>
        public static bool IsValidTextCellPosition(int rowIndex, int colIndex) {
            // The row must be below the document's MaxBlockCount and the column must be one of the
            // line columns.
            return IsValidTextRow(rowIndex) && IsLineColumnIndex(colIndex);
        }

        /// <summary>
        /// 行結合を入れるテキストか？
        /// </summary>
        public static bool IsValidTextCellRange(int colIndex, int rowIndexTop, int rowIndexEnd) {
            // Stricter than IsValidTextRowRange: both rows must be used blocks, so the entry row
            // and blank rows are excluded.
            if (AppModel.CurrentDoc == null) { return false; }
            return IsLineColumnIndex(colIndex) &&
                0 <= rowIndexTop && rowIndexTop < AppModel.CurrentDoc.BlockList.UsedCount &&
                0 <= rowIndexEnd && rowIndexEnd < AppModel.CurrentDoc.BlockList.UsedCount &&
                !(rowIndexTop > rowIndexEnd);
        }

        #region 端版チェックボックスフラグ処理

        /// <summary>
        /// 全ブロックの4行目が空か確認
        /// </summary>
        /// <returns>結果</returns>
        public static bool IsAllLine4Empty()
        {
            // A null fourth line counts as empty.
            return BlockList.IsAllBlock((block) => {
                int line4 = (int)BlockDataId.Line4;
                var line = block.Lines[line4];
                if (line != null && !string.IsNullOrEmpty(line.RawString)) {
                    return false;
                }
                return true;
            });
        }

        // 全ブロック行回数設定
        public static bool IsAllRepeat1()
        {
            // Like the other IsAll checks, true when no document is open or no block is used.
            return BlockList.IsAllBlock((block) => {
                return block.Repeat == 1;
            });
        }

        // 全ブロック行白黒反転設定
        public static bool IsAllInvertOff()
        {
            // True only if every used block of the current document has inversion off.
            return BlockList.IsAllBlock((block) => {
                return block.InvertBW == InvertBW.Off;
            });
        }

        // 全ブロック行下線・点線設定
        public static bool IsAllUnderlineOff()
        {
            // True only if every used block of the current document has underline off.
            return BlockList.IsAllBlock((block) => {
                return block.Underline == Underline.Off;
            });
        }

        // 全ブロック行180°回転設定
        public static bool IsAllRotate180Off()
        {
            // True only if every used block of the current document has rotation off.
            return BlockList.IsAllBlock((block) => {
                return block.Rotate180 == Rotate180.Off;
            });
        }

        // 全ブロックの連番をOFFにするチェック処理
        public static bool IsAllNumberingListOff()
        {
            // True only if every used block of the current document has a numbering count of 0.
            return BlockList.IsAllBlock((block) => {
                return block.NumberingCount == 0;
            });
        }
        #endregion

        /// <summary>
        /// 全ブロック行を判定した結果を返す。
        /// </summary>
        /// <param name="func">判定関数</param>
        /// <returns>判定結果</returns>
        public static bool IsAllBlock(Func<Block, bool> func)
        {
            // Checked before the document is looked up, so a null predicate throws even when no
            // document is open.
            if (func == null) {
                throw new ArgumentNullException("func", "Parameter cannot be null.");
            }
            var doc = AppModel.CurrentDoc;
            // With no document there is nothing to reject, so the result is true.
            if (doc == null) { return true; }
            var blockList = doc.BlockList;
            // Stops at the first used block that fails; an empty list gives true.
            for (var i = 0; i < blockList.UsedCount; i++) {
                var block = blockList[i];
                if (!func.Invoke(block)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Table mode means the current document's print format uses the Tabulation layout; no
        /// document means not table mode.
        /// </summary>
        public static bool IsTableMode() {
            if (AppModel.CurrentDoc == null) { return false; }
            var mode = AppModel.CurrentDoc.PrintFormat.LayoutMode;
            return (mode == LayoutMode.Tabulation);
        }

        /// <summary>
        /// Accepts the line columns from Line1 up to, but not including, LineColumnCount.
        /// </summary>
        public static bool IsLineColumnIndex(int columnIndex) {
            return (int)BlockDataId.Line1 <= columnIndex && columnIndex < LineColumnCount;
        }

        #endregion

        /// <summary>
        /// テーブルモードでのテキスト領域の結合データ種別数
        /// </summary>
        public class TableModeCount
        {
            /// <summary>
            /// Number of closed vertical merges found, or -1 when the scanned range cuts through or
            /// breaks a merge.
            /// </summary>
            public int MergeCellCount;
            /// <summary>
            /// Number of end plate rows in the range, counted once per row.
            /// </summary>
            public int EndPlateCount;
            /// <summary>
            /// Number of unmerged cells on rows that are not end plates, counted per column
            /// scanned.
            /// </summary>
            public int NormalCellCount;

            /// <summary>
            /// All counters default to 0, the starting point GetTableModeCount counts up from.
            /// </summary>
            public TableModeCount(int mergeCellCount = 0, int endPlateCount = 0, int normalCellCount = 0)
            {
                this.MergeCellCount = mergeCellCount;
                this.EndPlateCount = endPlateCount;
                this.NormalCellCount = normalCellCount;
            }
        }
    }
}
