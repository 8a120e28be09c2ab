/*
 * Holds one editable document: the selected printer, the media, print-format and print-option
 * settings, and the list of blocks, plus file-name state and an undo/redo history. The printer
 * drives everything else, because ResetDocumentLocal loads the media table, config table, text
 * helper and user defaults for it, and the block template is then rebuilt from those values. Edits
 * are recorded by calling MakeUndo after each change, which serializes a DocumentFlagment
 * snapshot; Undo and Redo deserialize a snapshot back through DocumentFlagment.CopyTo.
 * DoFieldCheck runs every document-level and block-level check and gathers the results as
 * LayoutError flags on the block list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
    public class Document
    {
        /// <summary>
        /// Upper limit on total code count, used for the normal-mode total and for each of the
        /// three tabulation totals.
        /// </summary>
        public const int MaxCodeCount = 5000;

        #region プロパティ

        /// <summary>
        /// Get-only, so it is set once in the constructor and is neither changed by printer resets
        /// nor restored by undo.
        /// </summary>
        public PrinterRegion Region { get; } = default;

        // プリンタモデル
        public PrinterModel Printer { get; private set; } = default;

        // メディアテーブル
        public IMediaTable MediaTable { get; private set; } = null;

        // コンフィグテーブル
        public IConfigTable ConfigTable { get; private set; } = null;

        // コンフィグテーブルのサブ設定アイテム
        public IConfigSubItems ConfigSubItems => this.ConfigTable?.GetSubItems(this.PrintFormat, this.MediaOption);

        // テキストヘルパー
        public TextHelper TextHelper { get; private set; } = null;

        // ブロックのテンプレート
        public BlockTemplate Template { get; private set; } = null;

        // ブロックリスト
        public BlockList BlockList { get; private set; } = default;

        // メディア設定
        public MediaOption MediaOption { get; private set; } = default;

        // 印刷形式
        public PrintFormat PrintFormat { get; private set; } = default;

        // 印刷設定
        public PrintOption PrintOption { get; private set; } = default;

        // ユーザー指定の初期設定
        public UserDefaults UserDefaults { get; private set; } = default;

        // 現在編集中のファイル情報
        public string Comments { get; private set; } = default;

        // フルパス
        public string FilePath
        {
            // Returns an empty string while no file name is set; otherwise the extension comes
            // from the current printer, so the same name gets a different extension after a
            // printer change.
            get => string.IsNullOrEmpty(this.FileName) ? string.Empty : Path.Combine(this.FolderPath, this.FileNameWithExtension);
            set
            {
                // The setter splits the path into folder and bare name, and the extension in the
                // value is dropped because the getter rebuilds it from the printer.
                this.FolderPath = Path.GetDirectoryName(value);
                this.FileName = Path.GetFileNameWithoutExtension(value);
                // FileType is derived from Printer, so this setter needs a printer that
                // GetFileType supports, otherwise it throws.
                if (FileType == FileType.LMP)
                {
                    this.LocalFileName = this.FileName;
                }
            }
        }

        // フォルダ部分のフルパス
        public string FolderPath { get; set; } = default;

        // ファイル名
        public string FileName { get; set; } = default;

        // ファイル名 (拡張子付き)
        public string FileNameWithExtension => this.FileName + this.FileExtension;

        // ファイルタイプ
        public FileType FileType => Document.GetFileType(Printer);

        // 現在のファイル拡張子
        public string FileExtension => Document.GetFileExtension(Printer);

        // 現在段でのファイル名
        public string LocalFileName { get; set; } = default;

        // ファイルタブ上の名称
        public string FileTabName { get; set; } = default;

        // 編集中の場合に true を返す
        public bool Modified { get; set; } = false;

        // 最大ピッチ長さの取得
        public decimal MaxPitchLength => this.MediaOption.MediaSizeDetail.MaxPitchLength;

        // 最小ピッチ長さの取得
        public decimal MinPitchLength => this.MediaOption.MediaSizeDetail.MinPitchLength;

        // 最大ブロック数の取得
        public int MaxBlockCount => (int)this.MediaOption.MediaSizeDetail.MaxBlockCount;

        // 最大ピッチ数の取得
        public int MaxPitchCount => (int)this.MediaOption.MediaSizeDetail.MaxPitchCount;

        // 最大単一印刷長さの取得
        public decimal MaxSinglePrintLength => this.MediaOption.MediaSizeDetail.MaxSinglePrintLength;

        // 最大累積印刷長さの取得
        public decimal MaxMultiPrintLength => this.MediaOption.MediaSizeDetail.MaxMultiPrintLength;

        // CSV ファイルが何行処理中かを取得・設定する
        public int CsvRowCount { get; set; } = 0;

        // CSV ファイルを読み込み中か
        public bool ProcessingCsvOpen => 0 < this.CsvRowCount;

        // CSV ファイルを取り込み中か
        public bool ProcessingCsvImport { get; set; } = false;

        #endregion

        #region Undo/Redo関連

        /// <summary>
        /// The head of m_UndoList is always the snapshot of the current state, and older states
        /// follow it; the head of m_RedoList is the next state Redo restores.
        /// </summary>
        private LinkedList<UndoData> m_UndoList = new LinkedList<UndoData>();
        private LinkedList<UndoData> m_RedoList = new LinkedList<UndoData>();

        /// <summary>
        /// The list holds one entry more than the limit because its head is the current state
        /// rather than a step that can be undone.
        /// </summary>
        private static uint m_UndoLimit => Constants.MaxUndoCount;
        private static uint m_UndoListCapacity => m_UndoLimit + 1;

        /// <summary>
        /// Undo データを記録されているかを取得する
        /// </summary>
        public bool CanUndo => 1 < m_UndoList.Count;

        /// <summary>
        /// Redo データを記録されているかを取得する
        /// </summary>
        public bool CanRedo => 0 < m_RedoList.Count;

        /// <summary>
        /// Undo でその情報を識別するための UndoType を複数確認できるようにするために
        /// UndoType 用 Attribute を独自に定義するのは大げさに感じたので、ビットフラグを利用。
        /// </summary>
        [Flags]
        public enum UndoType
        {
            /// <summary>
            /// Each member is a distinct bit so values can be combined with |; All sets all eight
            /// low bits.
            /// </summary>
            None = 0,
            Printer = 0x01,
            Media = 0x02,
            Format = 0x04,
            Blocks = 0x08,
            Comment = 0x10,
            All = 0xff,
        }

        /// <summary>
        /// 直前操作を取り消す
        /// </summary>
        public void Undo()
        {
            // Because the head is the current state, CanUndo needs at least two entries: with a
            // single entry there is no earlier state to go back to.
            Logger.Instance.Debug($"Document.Undo.Run undo={this.m_UndoList.Count}/redo={this.m_RedoList.Count}");
            if (this.CanUndo == true)
            {
                // The second entry is the state before the last change, so it is applied first;
                // CanUndo has already guaranteed that it exists.
                var redoData = this.m_UndoList.First?.Next?.Value;
                this.ApplyUndoDataLocal(redoData);

                // The head, the state being undone, moves to the redo list so that Redo can bring
                // it back, and the applied entry becomes the new head.
                var undoData = this.m_UndoList.First.Value;
                this.m_UndoList.RemoveFirst();
                this.m_RedoList.AddFirst(undoData);

                this.Modified = true;
            }
            Logger.Instance.Debug($"Document.Undo.End undo={this.m_UndoList.Count}/redo={this.m_RedoList.Count}");
        }

        /// <summary>
        /// 取り消した操作を復旧する
        /// </summary>
        public void Redo()
        {
            Logger.Instance.Debug($"Document.Redo.Run undo={this.m_UndoList.Count}/redo={this.m_RedoList.Count}");
            if (this.CanRedo == true)
            {
                // The redo head becomes the undo head again, keeping the rule that the undo head
                // matches what is on screen, and then it is applied.
                var redoData = this.m_RedoList.First.Value;
                this.m_RedoList.RemoveFirst();
                this.m_UndoList.AddFirst(redoData);

                this.ApplyUndoDataLocal(redoData);

                this.Modified = true;
            }
            Logger.Instance.Debug($"Document.Redo.End undo={this.m_UndoList.Count}/redo={this.m_RedoList.Count}");
        }

        /// <summary>
        /// Undo 用データをおさめたスタックをクリアする
        /// </summary>
        public void ClearUndo()
        {
            Logger.Instance.Debug($"Document.ClearUndo.Run undo={this.m_UndoList.Count}/redo={this.m_RedoList.Count}");
            // Each snapshot owns a MemoryStream, so entries are disposed before the lists are
            // emptied.
            this.m_UndoList.ToList().ForEach(u => { u.Dispose(); });
            this.m_UndoList.Clear();
            this.m_RedoList.ToList().ForEach(u => { u.Dispose(); });
            this.m_RedoList.Clear();
            Logger.Instance.Debug($"Document.ClearUndo.End undo={this.m_UndoList.Count}/redo={this.m_RedoList.Count}");
        }

        /// <summary>
        /// Undo を生成する
        /// </summary>
        public void MakeUndo(bool makeModifled = true)
        {
            // Call this after a change has been applied, because it snapshots the document as it
            // is now and makes that the new undo head.
            Logger.Instance.Debug($"Document.MakeUndo.Run undo={this.m_UndoList.Count}/redo={this.m_RedoList.Count}");
            var undoData = this.CreateUndoDataLocal();
            this.m_UndoList.AddFirst(undoData);

            // 容量を超えた場合は最も古いものを削除する
            if (m_UndoListCapacity < this.m_UndoList.Count)
            {
                // The removed oldest entry is not disposed here; it is only dropped from the list.
                this.m_UndoList.RemoveLast();
            }

            // A new edit starts a new history branch, so any states that could have been redone
            // are discarded and disposed.
            this.m_RedoList.ToList().ForEach(u => { u.Dispose(); });
            this.m_RedoList.Clear();

            // Passing false lets a caller record the current state, for example a baseline,
            // without marking the document as changed.
            if (makeModifled == true)
            {
                this.Modified = true;
            }
            Logger.Instance.Debug($"Document.MakeUndo.End undo={this.m_UndoList.Count}/redo={this.m_RedoList.Count}");
        }

        private UndoData CreateUndoDataLocal()
        {
            UndoData data = new UndoData();
            // CopyFrom serializes immediately, so the snapshot is not affected by later edits to
            // the live objects.
            data.CopyFrom(this);
            return data;
        }

        private void ApplyUndoDataLocal(UndoData data)
        {
            data.CopyTo(this);
        }

        #endregion

        #region チェック系

        // フィールドの情報チェック
        public LayoutError DoFieldCheck()
        {
            // この項目は、必ず最初に初期化する必要がある。
            this.BlockList.LayoutError = LayoutError.None;

            // Earlier checks look only at the document's settings, while the block loop that
            // follows adds each block's own field errors.
            if (this.IsSupportedMedia() == false)
            {
                this.BlockList.LayoutError |= LayoutError.InvalidMediaError;
            }
            if (this.CheckBlockCount() == false)
            {
                this.BlockList.LayoutError |= LayoutError.BlockCountError;
            }
            // In tabulation mode every used block counts as a pitch, so the pitch-count check is
            // done here; normal mode counts pitches later while walking the blocks.
            if (this.PrintFormat.LayoutMode == LayoutMode.Tabulation)   // 表組みモードのとき
            {
                if (this.CheckTabulationPitchCount() == false)
                {
                    this.BlockList.LayoutError |= LayoutError.PitchCountError;
                }
            }
            if (this.CheckNumberingCount() == false)
            {
                this.BlockList.LayoutError |= LayoutError.TotalNumberingCountError;
            }
            if (this.BlockList.HasAnyData == false)
            {
                this.BlockList.LayoutError |= LayoutError.BlankDocumentError;
            }

            this.BlockList.LayoutError |= this.CheckPrintFormat();
            this.BlockList.LayoutError |= this.CheckPrintOption();

            // Each block checks its fields against the current format, config table and sub items,
            // and returns its own flags, which are merged into the list flags.
            foreach (var block in this.BlockList.UsedItems)
            {
                this.BlockList.LayoutError |= block.DoFieldCheck(this.PrintFormat, this.ConfigTable, this.ConfigSubItems);
            }

            // フィールドチェック後に行うコード数の確認
            if (this.PrintFormat.LayoutMode == LayoutMode.Normal)   // 通常レイアウトモードのとき
            {
                if (this.CheckNormalCodeCount() == false)
                {
                    this.BlockList.LayoutError |= LayoutError.CodeCountError;
                }
            }
            else
            {
                if (this.CheckTabulationCodeCount() == false)
                {
                    this.BlockList.LayoutError |= LayoutError.CodeCountError;
                }
            }

            // ブロック間隔が PC で決定した後に行う印刷サイズチェック処理
            if (this.PrintFormat.LayoutMode == LayoutMode.Tabulation)   // 表組みモード
            {
                this.BlockList.LayoutError |= Block.CheckTabulationPrintSize(this.BlockList.UsedItems, this.MediaOption, this.PrintFormat);
            }
            else
            {
                // The running total of print lengths is compared with the single-print limit after
                // each block, so the block where the sum first goes over is flagged, and so is
                // every later block while the total stays over.
                decimal usedTotal = 0;
                decimal prevLength = 0;
                int pitchCount = 0;
                foreach (Block block in this.BlockList.UsedItems)
                {
                    var value = block.CheckPitchPrintSize(this.Region, this.Printer, this.MediaOption, this.PrintFormat);
                    this.BlockList.LayoutError |= value.layoutError;
                    usedTotal += value.printLength;

                    if (this.MediaOption.IsMaxSinglePrintLengthOver(usedTotal) == true)
                    {
                        block.LayoutError |= LayoutError.PrintLengthError;
                        this.BlockList.LayoutError |= LayoutError.PrintLengthError;
                    }

                    // A new pitch begins whenever a block's length differs from the previous
                    // block's; lengths 30, 30, 45, 30 give three pitches.
                    if (prevLength != block.Length)
                    {
                        pitchCount += 1;
                        prevLength = block.Length;
                    }

                    // Once the pitch count is over the media maximum, the block that started the
                    // extra pitch and every later block get the error.
                    if (this.MediaOption.MaxPitchCount < pitchCount)
                    {
                        block.LayoutError |= LayoutError.PitchCountError;
                        this.BlockList.LayoutError |= LayoutError.PitchCountError;
                    }
                }
            }

            return this.BlockList.LayoutError;
        }

        // メディアが印刷可能なものかどうかを確認する
        public bool IsSupportedMedia()
        {
            // Looks up the exact type and size in the current printer's supply table; colour and
            // standard are passed as Undef.
            return Document.IsSupportedMedia(this.Printer, this.MediaOption.MediaType, this.MediaOption.MediaSize);
        }

        // メディアが印刷可能なものかどうかを確認する
        public static bool IsSupportedMedia(PrinterModel printerModel, MediaType mediaType, MediaSize mediaSize)
        {
            var supplyTable = AppModel.GetSupplyTable(printerModel);
            var item = supplyTable.FindItem(mediaType, mediaSize, MediaColor.Undef, MediaStandard.Undef);
            // A missing entry and an entry marked unsupported both count as not printable.
            return (item == null || item.IsSupported == false) ? false : true;
        }

        // 印刷形式の値が有効かどうかを確認を行う
        public LayoutError CheckPrintFormat()
        {
            // Each failed setting adds its own flag, so the result may carry several errors, and
            // None means every setting passed.
            LayoutError result = LayoutError.None;
            if (this.CheckAutoPitch() == false)
            {
                result |= LayoutError.AutoPitchError;
            }
            if (this.CheckAutoCharSize() == false)
            {
                result |= LayoutError.AutoCharSizeError;
            }
            // The base size for automatic width only matters when AutoCharSize is AutoWidth, so
            // for any other mode it is not checked.
            if (this.PrintFormat.AutoCharSize == AutoCharSize.AutoWidth &&
                this.CheckAutoCharWidthBaseSize() == false)
            {
                result |= LayoutError.AutoCharWidthBaseSizeError;
            }
            if (this.CheckPitchCut() == false)
            {
                result |= LayoutError.PitchCutError;
            }
            if (this.CheckTextDirection() == false)
            {
                result |= LayoutError.TextDirectionError;
            }
            if (this.CheckCharSpan() == false)
            {
                result |= LayoutError.CharSpanError;
            }
            if (this.CheckLineSpan() == false)
            {
                result |= LayoutError.LineSpanError;
            }
            if (this.CheckSelect69() == false)
            {
                result |= LayoutError.Select69Error;
            }
            if (this.CheckZeroSlash() == false)
            {
                result |= LayoutError.ZeroSlashError;
            }
            if (this.CheckBlockFrame() == false)
            {
                result |= LayoutError.BlockFrameError;
            }
            if (this.CheckNumberingOrder() == false)
            {
                result |= LayoutError.NumberingOrderError;
            }
            return result;
        }

        /// <summary>
        /// Unlike the other checks this uses the whole config table, because the sub items are
        /// themselves chosen by the print format.
        /// </summary>
        public bool CheckLayoutMode(IConfigTable configTable = null)
        {
            configTable = configTable ?? this.ConfigTable;
            return configTable.LayoutModeItems.Contains(this.PrintFormat.LayoutMode);
        }

        /// <summary>
        /// The Check methods below share one pattern: with no argument they use ConfigSubItems,
        /// which is recomputed from the current format and media on each access, and they pass only
        /// if the current value is one of the allowed items.
        /// </summary>
        public bool CheckAutoPitch(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.AutoPitchItems.Contains(this.PrintFormat.AutoPitch);
        }

        public bool CheckAutoCharSize(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.AutoCharSizeItems.Contains(this.PrintFormat.AutoCharSize);
        }

        public bool CheckAutoCharWidthBaseSize(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.CharSizeItems.Contains(this.PrintFormat.AutoCharWidthBaseSize);
        }

        public bool CheckPitchCut(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.PitchCutItems.Contains(this.PrintFormat.PitchCut);
        }

        public bool CheckTextDirection(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.TextDirectionItems.Contains(this.PrintFormat.TextDirection);
        }

        public bool CheckCharSpan(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.CharSpanItems.Contains(this.PrintFormat.CharSpan);
        }

        public bool CheckLineSpan(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.LineSpanItems.Contains(this.PrintFormat.LineSpan);
        }

        public bool CheckPrintFont(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.PrintFontItems.Contains(this.PrintFormat.PrintFont);
        }

        public bool CheckSelect69(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.Select69Items.Contains(this.PrintFormat.Select69);
        }

        public bool CheckZeroSlash(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.ZeroSlashItems.Contains(this.PrintFormat.ZeroSlash);
        }

        public bool CheckBlockFrame(IConfigSubItems configSubItems = null)
        {
            // A frame of None is always allowed, and the config lists are consulted only for an
            // actual frame.
            if (this.PrintFormat.BlockFrame != BlockFrame.None)
            {
                configSubItems = configSubItems ?? this.ConfigSubItems;
                return configSubItems.BlockFrameItems.Contains(this.PrintFormat.BlockFrame);
            }
            return true;
        }

        public bool CheckNumberingOrder(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.NumberingOrderItems.Contains(this.PrintFormat.NumberingOrder);
        }

        // 1行生成された場合の総コード数の確認を行う
        private bool CheckNormalCodeCount()
        {
            // The running pitch count is passed into each block, which returns it increased by
            // that block's codes, so the final value is pitches plus codes for the whole document.
            decimal prevLength = -1;
            int pitchCount = 0;
            foreach (var block in this.BlockList.UsedItems)
            {
                if (prevLength != block.Length)
                {
                    pitchCount += 1;
                    prevLength = block.Length;
                }
                pitchCount = block.CheckNormalCodeCount(pitchCount);
            }
            return (pitchCount <= Document.MaxCodeCount);
        }

        // 表組みモードの場合の総コード数の確認を行う
        private bool CheckTabulationCodeCount()
        {
            // Each block adds its counts in place into this three-element array, and all three
            // totals must stay within MaxCodeCount.
            var totalCount = new int[] { 0, 0, 0 };
            foreach (var block in this.BlockList.UsedItems)
            {
                block.CheckTabularCodeCount(totalCount);
            }
            return totalCount.All(c => c <= Document.MaxCodeCount);
        }

        // ブロック数が媒体最大ブロック数を超えていないかどうかを確認する
        public bool CheckBlockCount(MediaOption mediaOption = null)
        {
            mediaOption = mediaOption ?? this.MediaOption;
            return this.BlockList.UsedCount <= mediaOption.MaxBlockCount;
        }

        // 全てのブロックの長さが重複印刷の設定に合わせて正常な長さになっているかを確認する
        public bool CheckPitchLength(MediaOption mediaOption = null, PrintFormat printFormat = null)
        {
            // The minimum pitch length depends on whether duplex printing is set, while the
            // maximum does not. Both limits are inclusive, and an empty length list passes.
            var minLength = (mediaOption ?? this.MediaOption).GetMinPitchLength((printFormat ?? this.PrintFormat).DuplexPrinting);
            var maxLength = (mediaOption ?? this.MediaOption).MaxPitchLength;
            return this.BlockList.PitchLengthList.All(len => minLength <= len && len <= maxLength);
        }

        // ピッチ数が媒体最大ピッチ数を超えていないかどうかを確認する
        public bool CheckNormalPitchCount(MediaOption mediaOption = null)
        {
            // Seeding with -1 makes the first length always start a pitch; lengths 20, 20, 35 give
            // two pitches.
            decimal prevLength = -1;
            int totalPitchCount = 0;
            foreach (var length in this.BlockList.PitchLengthList)
            {
                if (prevLength != length)
                {
                    totalPitchCount += 1;
                    prevLength = length;
                }
            }
            return totalPitchCount <= (mediaOption ?? this.MediaOption).MaxPitchCount;
        }

        // 表組みモードの場合のピッチ数が媒体最大ピッチ数を超えていないかどうかを確認する
        public bool CheckTabulationPitchCount(MediaOption mediaOption = null)
        {
            // In tabulation mode each used block is its own pitch, so the block count is compared
            // with the pitch limit.
            return this.BlockList.UsedCount <= (mediaOption ?? this.MediaOption).MaxPitchCount;
        }


        public bool CheckNumberingCount(IConfigSubItems configSubItems = null)
        {
            // The document-wide numbering count is compared with the maximum allowed by the
            // current sub items.
            ulong count = this.BlockList.NumberingCount;
            return (long)count <= (configSubItems ?? this.ConfigSubItems).MaxDocumentNumberingCount;
        }

        // 印刷設定で各項目の値が有効かどうかを確認を行う
        public LayoutError CheckPrintOption()
        {
            // Works the same way as CheckPrintFormat: every print-option value is checked, and
            // each failure adds its own flag.
            LayoutError result = LayoutError.None;

            if (this.CheckCutPosition() == false)
            {
                result |= LayoutError.CutPositionError;
            }
            if (this.CheckOffsetY(this.Printer) == false)
            {
                result |= LayoutError.OffsetYError;
            }
            if (this.CheckOffsetX() == false)
            {
                result |= LayoutError.OffsetXError;
            }
            if (this.CheckPrintCopiesMargin() == false)
            {
                result |= LayoutError.PrintCopiesMarginError;
            }
            if (this.CheckPrintSpeed() == false)
            {
                result |= LayoutError.PrintSpeedError;
            }
            if (this.CheckPrintTearOff() == false)
            {
                result |= LayoutError.PrintTearOffError;
            }
            if (this.CheckPrintFirstFeed() == false)
            {
                result |= LayoutError.PrintFirstFeedError;
            }
            if (this.CheckDensity() == false)
            {
                result |= LayoutError.DensityError;
            }
            return result;
        }

        public bool CheckCutPosition(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.CutPositionRange.Contains(this.PrintOption.CutPosition);
        }

        public bool CheckOffsetY(PrinterModel printer, IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            // SDP printers check the stored offset directly; other printers first convert it with
            // LengthConverter.LocalToLmf, so the 5XX range is in converted units.
            if (printer.IsSDP() == true)
            {
                return configSubItems.OffsetYRangeSDP.Contains(this.PrintOption.OffsetY);
            }
            else
            {
                return configSubItems.OffsetYRange5XX.Contains(LengthConverter.LocalToLmf(this.PrintOption.OffsetY));
            }
        }

        public bool CheckOffsetX(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.OffsetXRange.Contains(this.PrintOption.OffsetX);
        }

        public bool CheckPrintCopiesMargin(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.PrintCopiesMarginItems.Contains(this.PrintOption.PrintCopiesMargin);
        }

        public bool CheckPrintSpeed(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.PrintSpeedItems.Contains(this.PrintOption.PrintSpeed);
        }

        public bool CheckPrintTearOff(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.PrintTearOffItems.Contains(this.PrintOption.PrintTearOff);
        }

        public bool CheckPrintFirstFeed(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.PrintFirstFeedItems.Contains(this.PrintOption.PrintFirstFeed);
        }

        public bool CheckDensity(IConfigSubItems configSubItems = null)
        {
            configSubItems = configSubItems ?? this.ConfigSubItems;
            return configSubItems.DensityRange.Contains(this.PrintOption.Density);
        }

        /// <summary>
        /// 指定されたブロックの総印刷長さ、ブロック数による補正値、長さに比例する補正値を返す
        /// </summary>
        protected (decimal, decimal, decimal) GetPrintLengthAndCorrection(IEnumerable<Block> blocks, MediaOption mediaOption)
        {
            // Each block returns its total length and a count, which is added to numOfBlocks, so
            // one block may count as more than one.
            if (blocks == null)
            {
                throw new ArgumentNullException("blocks", "Parameter cannot be null.");
            }

            decimal totalLenght = 0;
            int numOfBlocks = 0;
            foreach (var block in blocks)
            {
                var value = block.CalcTotalLength(this.Printer, mediaOption, this.PrintFormat);
                totalLenght += value.totalLength;
                numOfBlocks += value.count;
            }

            // Both corrections scale linearly: 4 counted blocks and 200 in total give -1.2 and
            // 10.0.
            decimal correctionNum = -0.3m * numOfBlocks;
            decimal correctionRatio = 0.05m * totalLenght;
            decimal pow10 = (decimal)Math.Pow(10, Constants.DecimalPlaces_Mm);
            // The ratio is truncated toward negative infinity at the display precision; with one
            // decimal place, 0.05 × 123.45 = 6.1725 becomes 6.1.
            correctionRatio = Math.Floor(correctionRatio*pow10) / pow10; // 表示桁数より下を切り捨て
            // The block correction is raised to the range minimum if it falls below it, and the
            // ratio correction is lowered to the range maximum if it exceeds it.
            return (totalLenght, correctionNum < Constants.OverallLengthRange.Minimum ? Constants.OverallLengthRange.Minimum : correctionNum, Constants.OverallLengthRange.Maximum < correctionRatio ? Constants.OverallLengthRange.Maximum : correctionRatio);
        }

        /// <summary>
        /// 現在のメディア設定で指定ブロックの印刷長さと補正値を返す
        /// </summary>
        public (decimal, decimal, decimal) GetPrintLengthAndCorrection(IEnumerable<Block> blocks)
        {
            return this.GetPrintLengthAndCorrection(blocks, this.MediaOption);
        }

        /// <summary>
        /// 単一印刷長さ上限を超えていないかを確認する
        /// </summary>
        public bool CheckSinglePrintLength(decimal length, MediaOption mediaOption = null)
        {
            return !(mediaOption ?? this.MediaOption).IsMaxSinglePrintLengthOver(length);
        }

        /// <summary>
        /// 累積印刷長さ上限を超えていないかを確認する
        /// </summary>
        public bool CheckMultiPrintLength(decimal length, int copies, MediaOption mediaOption = null)
        {
            // The limit is checked against length multiplied by copies, so 120 printed 5 times is
            // tested as 600.
            return !(mediaOption ?? this.MediaOption).IsMaxMultiPrintLengthOver(length * copies);
        }

        /// <summary>
        /// レイアウトモードを切り替えてよいかを確認する
        /// </summary>
        /// <param name="newMode">切り替え後のレイアウトモード</param>
        /// <returns>切り替えてよい場合は true</returns>
        public static bool IsSwitchTableMode(LayoutMode newMode)
        {
            // Works on the application's current document, not on an instance. Staying in the same
            // mode never prompts.
            if (AppModel.CurrentDoc.PrintFormat.LayoutMode == newMode)
            {
                return true;
            }

            if (newMode == LayoutMode.Tabulation)
            {
                // Each check asks for confirmation only when some block uses a feature that the
                // new mode affects, and the first declined prompt returns false without showing
                // the rest.
                if (BlockList.IsAllLine4Empty() == false && MessageId.TableOn_Line4.Confirm() == false)
                {
                    return false;
                }
                if (BlockList.IsAllRepeat1() == false && MessageId.TableOn_Repeat.Confirm() == false)
                {
                    return false;
                }
                if (BlockList.IsAllInvertOff() == false && MessageId.TableOn_Invert.Confirm() == false)
                {
                    return false;
                }
                if (BlockList.IsAllUnderlineOff() == false && MessageId.TableOn_Underline.Confirm() == false)
                {
                    return false;
                }
                if (BlockList.IsAllRotate180Off() == false && MessageId.TableOn_Rotation.Confirm() == false)
                {
                    return false;
                }
                if (BlockList.IsAllNumberingListOff() == false && MessageId.TableOn_Numbering.Confirm() == false)
                {
                    return false;
                }
            }
            else
            {
                // Leaving tabulation mode checks for merged cells and end plates in one pass and
                // asks once for each kind found.
                var (hasMerge, hasEndPlate) = BlockList.CheckAllMergeAndEndPlate();
                if (hasMerge == true && MessageId.TableOff_Merge.Confirm() == false)
                {
                    return false;
                }
                if (hasEndPlate == true && MessageId.TableOff_EndPlate.Confirm() == false)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region コンストラクタ

        // 通常使用時のコンストラクタ
        public Document(PrinterRegion region, PrinterModel printer, MediaOption media, UserDefaults defaults, PrintFormat format = null, PrintOption option = null, string comment = null, bool fillMaxBlocks = false)
        {
            this.Region = region;
            // Settings are reset first, because the template is built from the media, format,
            // defaults and text helper that this call sets. BlockList is still null here, which is
            // fine because no blocks are passed.
            this.ResetDocumentLocal(printer, media, defaults, format, option);

            this.Template = new BlockTemplate(this.MediaOption, this.PrintFormat, this.UserDefaults, this.TextHelper);

            // With fillMaxBlocks the list starts with as many blocks as the media allows;
            // otherwise it starts empty.
            int count = fillMaxBlocks ? this.MaxBlockCount : 0;
            this.BlockList = new BlockList(this.Template, count);

            this.Comments = comment ?? string.Empty;
            this.FolderPath = string.Empty;
            this.FileName = string.Empty;
            this.FileTabName = string.Empty;
            this.Modified = false;
            this.CsvRowCount = 0;
            this.ProcessingCsvImport = false;
        }

        #endregion

        #region 外部提供メソッド

        public Document Clone()
        {
            // MemberwiseClone is shallow, so the copy shares the settings objects, template and
            // undo lists with this document; only the block list gets its own copy.
            var doc = (Document)MemberwiseClone();
            doc.BlockList = this.BlockList.Clone();
            return doc;
        }

        public void Dump(int depth = 0)
        {
            // Stops at int.MaxValue - 2 so that depth + 2, passed to nested dumps, cannot
            // overflow.
            if (2147483645 < depth)    // int.MaxValue - 2
            {
                throw new OverflowException("Exceeds the maximum value of int.");
            }

            var indent = new string(' ', depth);

            Logger.Instance.Debug(indent + $"Region: {this.Region}");
            Logger.Instance.Debug(indent + $"Printer: {this.Printer}");
            Logger.Instance.Debug(indent + "MediaOption:");
            this.MediaOption.Dump(depth + 2);

            Logger.Instance.Debug(indent + "PrintFormat:");
            this.PrintFormat.Dump(depth + 2);

            Logger.Instance.Debug(indent + "PrintOption:");
            this.PrintFormat.Dump(depth + 2);

            Logger.Instance.Debug(indent + "Blocks:");
            this.BlockList.Dump(depth + 2);

            Logger.Instance.Debug(indent + "FolderPath: " + this.FolderPath);
            Logger.Instance.Debug(indent + "FileName: " + this.FileName);
            Logger.Instance.Debug(indent + $"Modifiled: {this.Modified}");
        }

        // プリンタモデルが変わったとき
        public void ResetPrinterModel(PrinterModel newPrinter, MediaOption media, PrintFormat format)
        {
            // A different printer needs new tables, defaults and print option, so the full reset
            // runs. When the printer is the same, only the media and format are replaced, and the
            // existing print option and defaults are kept.
            var before = this.Printer;
            if (before != newPrinter)
            {
                // プリンタに依存して影響を受ける部分の再リセット
                this.ResetDocumentLocal(newPrinter, media, null, format);
                this.ResetBlockTemplateLocal();

                // Runs after the reset so that Printer already holds the new model when it is
                // compared with the old one.
                this.OnPrinterSelectionChanged(before);
            }
            else
            {
                // プリンタが同じだった場合
                this.MediaOption = media;
                this.PrintFormat = format;
                this.ResetBlockTemplateLocal();
            }
        }

        // メディア情報を含むオブジェクトが変わったとき
        public void ResetMediaOption(MediaOption media, PrintFormat format)
        {
            this.MediaOption = media;
            this.PrintFormat = format;
            this.ResetBlockTemplateLocal();
        }

        // 印刷形式が変わったとき
        public void ResetPrintFormat(PrintFormat format)
        {
            this.PrintFormat = format;
            this.ResetBlockTemplateLocal();
        }

        /// <summary>
        /// コメントが入力されているファイル情報を設定する
        /// </summary>
        /// <param name="comment">設定するデータ</param>
        /// <returns>ファイル情報が変更された場合は true、それ以外は false</returns>
        public bool ResetFileComment(string comment)
        {
            // Comments starts out non-empty-safe from the constructor; a null argument counts as a
            // change and stores null.
            var changed = !this.Comments.Equals(comment);
            if (changed == true)
            {
                this.Comments = comment;
            }
            return changed;
        }
        #endregion

        #region 内部実装メソッド

        protected void OnPrinterSelectionChanged(PrinterModel oldPrinter)
        {
            // File-name fields are left alone while a CSV file is being opened, that is while
            // CsvRowCount is above zero.
            if (this.ProcessingCsvOpen == false)
            {
                // Going from 5XX to SDP drops the folder and keeps the bare name as the tab and
                // local names; a 5XX to 5XX change clears only the local name. Other transitions
                // leave the names as they are.
                if (Document.Change5XXToSDP(oldPrinter, this.Printer) == true)
                {
                    this.FolderPath = string.Empty;
                    this.FileTabName = this.FileName;
                    this.LocalFileName = this.FileTabName;
                }
                else if (Document.Change5XXTo5XX(oldPrinter, this.Printer) == true)
                {
                    this.LocalFileName = string.Empty;
                }
            }
        }

        protected void ResetDocumentLocal(PrinterModel printer, MediaOption media, UserDefaults defaults = null, PrintFormat format = null, PrintOption option = null, BlockSerializer[] blocks = null, string comment = null, FileNameSet filenames = null)
        {
            this.Printer = printer;
            // The tables and text helper are fetched for the printer first, because the defaults
            // and the print option below are built from them.
            this.MediaTable = AppModel.GetMediaTable(printer);
            this.ConfigTable = AppModel.GetConfigTable(printer);
            this.TextHelper = AppModel.GetTextHelper(printer);

            // A null defaults argument reloads the printer's own user defaults, so a printer
            // change picks up that printer's defaults.
            this.UserDefaults = defaults ?? AppModel.GetUserDefaults(printer);

            this.MediaOption = media;
            // Without an explicit format, the format is cloned from the defaults so that edits do
            // not change the stored defaults.
            this.PrintFormat = format ?? this.UserDefaults.PrintFormat.Clone();
            this.PrintOption = option ?? PrintOption.Create(this.ConfigTable, format, media);

            if (blocks != null)
            {
                // Blocks are imported only when given, and BlockList must already exist by then,
                // which is why the constructor never passes blocks.
                this.BlockList.Import(blocks);
            }
            if (comment != null)
            {
                this.Comments = comment;
            }
            if (filenames != null)
            {
                // FilePath is assigned before LocalFileName because its setter may overwrite
                // LocalFileName for LMP files; the explicit value assigned next is the one that
                // remains.
                this.FilePath = filenames.FilePath;
                this.FileTabName = filenames.FileTabName;
                this.LocalFileName = filenames.LocalFileName;
            }
        }

        protected void ResetBlockTemplateLocal()
        {
            // Must run after MediaOption, PrintFormat, UserDefaults or TextHelper change, so that
            // new blocks from the template reflect them.
            this.Template.Reset(this.MediaOption, this.PrintFormat, this.UserDefaults, this.TextHelper);
        }

        public bool IsTableMode => this.PrintFormat.IsTableMode;

        public void AdjustBlockCountToLimit()
        {
            // Makes the block count fit the current media's maximum block count.
            this.BlockList.AdjustCount(this.MaxBlockCount);
        }

        /// <summary>
        /// Suspend and Resume pass straight to the block list; callers pair them around bulk
        /// changes.
        /// </summary>
        public void SuspendDataBindingEvents()
        {
            this.BlockList.SuspendDataBindingEvents();
        }

        public void ResumeDataBindingEvents()
        {
            this.BlockList.ResumeDataBindingEvents();
        }

        public void RefreshBindingItems()
        {
            this.BlockList.RefreshBindingItems();
        }

        public void RefreshBindingItem(int itemIndex, int itemCount = 1)
        {
            this.BlockList.RefreshBindingItem(itemIndex, itemCount);
        }

        /// <summary>
        /// 現在の選択状態を記録する
        /// </summary>
        /// <param name="info">記録する選択状態</param>
        public void StoreSelectionRange(SelectionInfo info)
        {
            // The selection is stored on the block list, so a Clone, which copies the block list,
            // carries its own copy.
            this.BlockList.CurrentSelectionInfo = info;
        }

        /// <summary>
        /// 記録されている選択状態を返す
        /// </summary>
        /// <returns>記録されていた選択状態</returns>
        public SelectionInfo RestoreSelectionRange()
        {
            return this.BlockList.CurrentSelectionInfo;
        }

        public static FileType GetFileType(PrinterModel printer)
        {
            var fileType = FileType.Undef;
            // SDP printers use LMP files and 5XX printers use LMF files; any other model throws,
            // and so do FileType, FileExtension and GetFileExtension.
            if (printer.IsSDP() == true)
            {
                fileType = FileType.LMP;
            }
            else if (printer.Is5XX() == true)
            {
                fileType = FileType.LMF;
            }
            else
            {
                throw new NotImplementedException($"Printer={printer}");
            }
            return fileType;
        }

        public static string GetFileExtension(PrinterModel printer)
        {
            var fileType = Document.GetFileType(printer);
            return FileTypeExtension.GetFileExtension(fileType);
        }

        /// <summary>
        /// The Change helpers below check only the printer families before and after, and say
        /// nothing about particular models.
        /// </summary>
        public static bool ChangeSDPTo5XX(PrinterModel before, PrinterModel after)
        {
            return before.IsSDP() == true && after.Is5XX() == true;
        }

        public static bool Change5XXToSDP(PrinterModel before, PrinterModel after)
        {
            return before.Is5XX() == true && after.IsSDP() == true;
        }

        public static bool Change5XXTo5XX(PrinterModel before, PrinterModel after)
        {
            return before.Is5XX() == true && after.Is5XX() == true;
        }

        public static bool Change550To500(PrinterModel before, PrinterModel after)
        {
            return before.Is550Series() == true && after.Is500Series() == true;
        }

        public static bool Change500To550(PrinterModel before, PrinterModel after)
        {
            return before.Is500Series() == true && after.Is550Series() == true;
        }

        #endregion

        #region クラス定義

        /// <summary>
        /// Serializable so that it can be written inside a snapshot together with the rest of
        /// DocumentFlagment.
        /// </summary>
        [Serializable]
        public class FileNameSet
        {
            public string FilePath;
            public string FileTabName;
            public string LocalFileName;
        }

        /// <summary>
        /// A plain serializable snapshot of the parts of a document that undo restores; media and
        /// blocks are stored in their serializer forms.
        /// </summary>
        [Serializable]
        public class DocumentFlagment
        {
            public PrinterModel Printer;
            public MediaSerializer Media;
            public PrintFormat Format;
            public BlockSerializer[] Blocks;
            public string Comment;
            public FileNameSet FileNames;
            public LayoutError LayoutError;

            public void CopyFrom(Document doc)
            {
                if (doc == null)
                {
                    throw new ArgumentNullException("doc", "Parameter cannot be null.");
                }

                this.Printer = doc.Printer;
                this.Media = new MediaSerializer(doc.MediaOption);
                // The format is referenced rather than cloned here; UndoData serializes it right
                // away, which fixes its state in the snapshot.
                this.Format = doc.PrintFormat;
                this.Blocks = doc.BlockList.Export();
                this.Comment = doc.Comments;
                // File names are captured, but CopyTo does not apply them, so restoring a snapshot
                // leaves the document's path fields unchanged.
                this.FileNames = new FileNameSet()
                {
                    FilePath = doc.FilePath,
                    FileTabName = doc.FileTabName,
                    LocalFileName = doc.LocalFileName,
                };
                this.LayoutError = doc.BlockList.LayoutError;
            }

            public void CopyTo(Document doc)
            {
                if (doc == null)
                {
                    throw new ArgumentNullException("doc", "Parameter cannot be null.");
                }

                // Restores through the same reset path as a printer change: defaults are reloaded
                // for the printer and, with no option passed, the print option is rebuilt from the
                // config table rather than read from the snapshot.
                doc.ResetDocumentLocal(this.Printer, this.Media.Export(this.Printer), null, this.Format, null, null, this.Comment);

                // The template is rebuilt before the blocks are imported so that it matches the
                // restored media and format.
                doc.ResetBlockTemplateLocal();

                if (this.Blocks != null)
                {
                    // Import runs with binding off, and the stored layout errors are put back as
                    // captured rather than checked again.
                    doc.BlockList.Import(this.Blocks, doBinding: false);
                    doc.BlockList.LayoutError = this.LayoutError;
                }
            }
        }

        public class UndoData : IDisposable
        {
            /// <summary>
            /// Holds the binary-serialized DocumentFlagment; CopyFrom must be called before CopyTo,
            /// and it is released by Dispose.
            /// </summary>
            protected MemoryStream m_Archive;

            public void CopyFrom(Document doc)
            {
                var data = new DocumentFlagment();
                data.CopyFrom(doc);
                m_Archive = new MemoryStream();

                var formatter = new BinaryFormatter();
                formatter.Serialize(m_Archive, data);
            }

            public void CopyTo(Document doc)
            {
                // Rewinds to the start so the same snapshot can be read again, for example when a
                // state is applied by Undo and later by Redo; each read yields new objects.
                m_Archive.Position = 0;
                var bf = new BinaryFormatter();
                var data = (DocumentFlagment)bf.Deserialize(m_Archive);
                data.CopyTo(doc);
            }

            #region IDisposable パターン
            private bool _disposed = false;

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// A second call does nothing. The stream is released only on an explicit Dispose,
            /// never from a finalizer.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (this._disposed == false)
                {
                    if (disposing == true)
                    {
                        if (m_Archive != null)
                        {
                            m_Archive.Dispose();
                        }
                        m_Archive = null;
                    }
                    this._disposed = true;
                }
            }
            #endregion
        }

        #endregion
    }
}
