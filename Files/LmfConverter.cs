/*
 * Decides whether a Document can move to a given PrinterModel in the lmf format, and builds the
 * converted Document. CanConvert runs its checks in a fixed order and stops at the first failure,
 * which shows its own MessageId and returns false. Media support is resolved first through
 * CanConvertSupply, and every later check uses that resolved media. SubstituteMediaOption supplies
 * a replacement when the current supply is missing or unsupported. Convert repeats the media
 * lookup without messages, swaps an unsupported print font for the default and copies the used
 * blocks into a new document; it runs none of CanConvert's checks itself.
 */
using System;
using System.Linq;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Files
{
    /// <summary>
    /// ラベ研シリーズ形式用のコンバーター。
    /// </summary>
    public class LmfConverter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private LmfConverter()
        {
        }

        /// <summary>
        /// ラベ研シリーズ形式へ変換可能か判定する
        /// </summary>
        /// <param name="document">判定対象の印刷文書（変換元）</param>
        /// <param name="printer">機器</param>
        /// <returns>true; 変換可能<br/>false; 変換不可</returns>
        /// <remarks>
        /// 一部の設定は変換先の機器に合わせて代用される場合がある。<br/>
        /// ラベ研シリーズ形式への保存とは独立した処理なので、予め別処理で行っておくこと。
        /// </remarks>
        public static bool CanConvert(Document document, PrinterModel printer)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "Parameter cannot be null.");
            }

            // Duplex documents are refused before any media lookup.
            if (document.PrintFormat.DuplexPrinting == DuplexPrinting.On)
            {
                MessageId.LmfConvert_Duplex.Show();
                return false;
            }

            bool substituteSupply = false;

            MediaOption mediaOption = document.MediaOption;

            // A null media here means the supply is unusable and no wider substitute exists;
            // CanConvertSupply has already shown any message.
            var supply = CanConvertSupply(mediaOption, printer);
            if (supply.mediaOption == null)
            {
                return false;
            }
            substituteSupply = supply.substituteSupply;
            // From here on, block count, pitch and device limits are checked against the
            // substituted media, which is the same search Convert performs.
            mediaOption = supply.mediaOption;

            if (!document.CheckBlockCount(mediaOption))
            {
                MessageId.LmfConvert_BlockCount.Show();
                return false;
            }

            var textHelper = new TextHelper(document.Region, printer);
            // Scans every word of every line of the used blocks. The lambda returns true for an
            // unsupported word, so Any stops at the first one found.
            if (document.BlockList.UsedItems.SelectMany(b => b.Lines).SelectMany(l => l.WordList.Words)
                .Any(w =>
                {
                    bool support = false;
                    switch (w.Type)
                    {
                    case WordType.Letter:
                        support = textHelper.IsSupportedCode(w.Code, false);
                        break;
                    case WordType.Symbol:
                        support = textHelper.IsSupportedSymbol(w.Code);
                        break;
                    case WordType.Umlaut:
                        support = textHelper.IsSupportedUmlaut(w.Code);
                        break;
                    case WordType.Numbering:
                        // Numbering words are always accepted, while a WordType with no case
                        // leaves support false and fails the check.
                        support = true;
                        break;
                    default:
                        break;
                    }
                    return !support;
                }))
            {
                MessageId.LmfConvert_Words.Show();
                return false;
            }

            // ラベル紙長さチェック
            if (!document.CheckPitchLength(mediaOption))
            {
                MessageId.LmfConvert_PitchLength.Show();
                return false;
            }

#pragma warning disable CS0612
            // メディアオプション種別と印刷可能ブロック数チェック
            if (!document.CheckNormalPitchCount(mediaOption))
            {
                MessageId.LmfConvert_PitchCount.Show();
                return false;
            }
#pragma warning restore CS0612

            // Limits are taken for normal layout with duplex off, the same combination Convert
            // uses; duplex documents were already rejected above.
            var table = AppModel.GetConfigTable(printer);
            var configLimits = table.GetSubItems(LayoutMode.Normal, DuplexPrinting.Off, mediaOption);
            var repeatRange = table.GetRepeatCountRange(mediaOption);

            // Only the upper bound is checked: with a Maximum of 99, a block that repeats 100
            // times fails.
            if (document.BlockList.UsedItems.Any(b => b.Repeat > repeatRange.Maximum))
            {
                MessageId.LmfConvert_Repeat.Show();
                return false;
            }

            // Numbering is limited both per block and across the whole document, and exceeding
            // either maximum rejects the document.
            if (document.BlockList.UsedItems.Any(b => b.NumberingCount > configLimits.MaxBlockNumberingCount) ||
                document.BlockList.NumberingCount > configLimits.MaxDocumentNumberingCount)
            {
                MessageId.LmfConvert_Numbering.Show();
                return false;
            }

            // Every line of every used block is checked, so an unsupported size on any line
            // rejects the document.
            if (document.BlockList.UsedItems.SelectMany(b => b.Lines).Any(l => !configLimits.CharSizeItems.Contains(l.CharSize)))
            {
                MessageId.LmfConvert_CharSize.Show();
                return false;
            }

            if (document.BlockList.UsedItems.SelectMany(b => b.Lines).Any(l => !configLimits.CharWidthItems.Contains(l.CharWidth)))
            {
                MessageId.LmfConvert_CharWidth.Show();
                return false;
            }

            // CanConvertPrintFormat shows its own message, or asks about the font, before it
            // returns false.
            if (!CanConvertPrintFormat(document.PrintFormat, configLimits))
            {
                return false;
            }

            // Reached only after every check passes; when a supply was substituted, the user's
            // answer becomes the result.
            if (substituteSupply)
            {
                return MessageId.LmfConvert_MediaResize.Confirm();
            }

            return true;
        }

        /// <summary>
        /// 印刷文書（変換元）を別の機器用の印刷文書（変換先）に変換する。
        /// </summary>
        /// <param name="srcDoc">印刷文書（変換元）</param>
        /// <param name="printer">機器</param>
        /// <returns>変換した印刷文書（変換先）</returns>
        public static Document Convert(Document srcDoc, PrinterModel printer)
        {
            if (srcDoc == null)
            {
                throw new ArgumentNullException("srcDoc", "Parameter cannot be null.");
            }

            // メディアオプション
            var mediaOption = srcDoc.MediaOption.Clone();
            // This lookup runs the same search as CanConvertSupply but shows no messages.
            var suppliesTable = AppModel.GetSupplyTable(printer);
            var supply = suppliesTable.FindItem(mediaOption.MediaType, mediaOption.MediaSize);
            if (supply == null || !supply.IsSupported)
            {
                // 使用不可能な消耗品
                mediaOption = SubstituteMediaOption(mediaOption, printer, suppliesTable);
            }
            else
            {
                // A supported supply is rebuilt from the printer's media table instead of being
                // kept from the cloned option.
                mediaOption = new MediaOption(AppModel.GetMediaTable(printer), supply);
            }

            // 機器設定
            var configLimits = AppModel.GetConfigTable(printer).GetSubItems(LayoutMode.Normal, DuplexPrinting.Off, mediaOption);

            // 印刷形式
            var pf = (srcDoc.PrintFormat.Clone());
            // An unsupported font is replaced by the default without asking; CanConvertPrintFormat
            // is where the user confirms this.
            if (!configLimits.PrintFontItems.Contains(pf.PrintFont))
            {
                pf.PrintFont = configLimits.PrintFontItems.Default;
            }

            // ユーザー設定
            var userDefaults = AppModel.GetUserDefaults(printer);

            // 印刷対象文書
            var destDoc = AppModel.CreateDocument(printer, mediaOption, userDefaults, pf, null);
            // Only the used blocks are cloned and appended, in list order; unused entries are not
            // carried over.
            foreach (var block in srcDoc.BlockList.UsedItems)
            {
                destDoc.BlockList.AddBlock(block.Clone());
            }

            return destDoc;
        }

        /// <summary>
        /// 代用可能なメディア情報を取得する。
        /// </summary>
        /// <param name="mediaOption">メディア情報</param>
        /// <param name="printer">機器</param>
        /// <param name="supplies">消耗品一覧（指定しなければ標準の一覧を使用する）</param>
        /// <returns>代用メディア情報</returns>
        /// <remarks>
        /// <para>
        /// 消耗品一覧の最初から探して、最初に見つかった物を返す。<br/>
        /// このメソッドは印刷可能で最初に見つかったメディアを返すものではない。<br/>
        /// </para>
        /// <para>
        /// 変更するメディアより幅の広いメディアのみを代用とする。<br/>
        /// 変更した結果として印刷するメディアが狭くなって印刷可能なラベル数が減って、
        /// ブロック及びレイアウトに収まらなくなる事を避けるためである。
        /// </para>
        /// </remarks>
        protected static MediaOption SubstituteMediaOption(MediaOption mediaOption, PrinterModel printer, SupplyTable supplies = null)
        {
            if (supplies == null)
            {
                supplies = AppModel.GetSupplyTable(printer);
            }
            var table = AppModel.GetMediaTable(printer);

            MediaOption mediaSubstitute = null;

            // Searches only supplies of the same media type, in table order, and takes the first
            // supported one whose width is strictly greater; an equal width is skipped.
            if (supplies.ExtractItems(mediaOption.MediaType).Items.FirstOrDefault(
                i =>
                {
                    if (i.IsSupported)
                    {
                        // mediaSubstitute is overwritten for each supported candidate, including
                        // narrower ones that are then rejected. Success is therefore judged by
                        // FirstOrDefault's result, not by mediaSubstitute being non-null.
                        mediaSubstitute = new MediaOption(table, i);
                        // 代用メディアが狭い場合は使用できない
                        if (mediaOption.PhysicalWidth < mediaSubstitute.PhysicalWidth)
                        {
                            return true;
                        }
                    }
                    return false;
                }) == null)
            {
                // No candidate qualified, so null tells callers that no substitute exists.
                return null;
            }

            return mediaSubstitute;
        }

        /// <summary>
        /// 消耗品の変換可能を判定する
        /// </summary>
        /// <param name="mediaOption">判定するメディア情報</param>
        /// <param name="printer">機器</param>
        /// <returns>
        /// mediaOption; 代用メディア（null の場合は代用無し）<br/>
        /// substituteSupply: true; 代用あり
        /// </returns>
        protected static (MediaOption mediaOption, bool substituteSupply) CanConvertSupply(MediaOption mediaOption, PrinterModel printer)
        {
            if (mediaOption == null)
            {
                throw new ArgumentNullException("mediaOption", "Parameter cannot be null.");
            }

            bool substituteSupply = false;

            var supplies = AppModel.GetSupplyTable(printer);
            var supply = supplies.FindItem(mediaOption.MediaType, mediaOption.MediaSize);

            MediaOption mediaOptionSub = null;

            // A supply missing from the table and a supply flagged unsupported both trigger the
            // substitute search.
            if (supply == null || !supply.IsSupported)
            {
                // 使用不可能な消耗品のため、近いメディアに変更可能か試す
                mediaOptionSub = SubstituteMediaOption(mediaOption, printer, supplies);
                // True only when a substitute replaced the original; a supported supply returns
                // false together with a rebuilt MediaOption.
                substituteSupply = (mediaOptionSub != null);
                // Only the listed media types show a message. Other types, such as labels, fail
                // silently, and CanConvert then returns false with no message.
                if (!substituteSupply)
                {
                    // 見つからない場合は変換失敗
                    switch (mediaOption.MediaType)
                    {
                    case MediaType.MaxSleeve:
                        MessageId.LmfConvert_MaxSleeve.Show();
                        break;
                    case MediaType.MaxGripTube:
                        MessageId.LmfConvert_MaxGripTube.Show();
                        break;
                    case MediaType.HeatShrinkTube:
                        MessageId.LmfConvert_HeatShrinkTube.Show();
                        break;
                    case MediaType.GenericTube:
                        MessageId.LmfConvert_GenericTube.Show();
                        break;
                    case MediaType.MarkerPlate:
                        MessageId.LmfConvert_MarkerPlate.Show();
                        break;
                    case MediaType.IdPlate:
                        MessageId.LmfConvert_IdPlate.Show();
                        break;
                    case MediaType.MaxNamePlate:
                        MessageId.LmfConvert_MaxNamePlate.Show();
                        break;
                    case MediaType.GenericNamePlate:
                        MessageId.LmfConvert_GenericNamePlate.Show();
                        break;
                    case MediaType.BlockMarker:
                        MessageId.LmfConvert_BlockMarker.Show();
                        break;
                    default:
                        break;
                    }
                }
            }
            else
            {
                mediaOptionSub = new MediaOption(AppModel.GetMediaTable(printer), supply);
            }

            return (mediaOptionSub, substituteSupply);
        }

        /// <summary>
        /// 印刷形式の変換可能を判定する
        /// </summary>
        /// <param name="printFormat">判定する印刷形式</param>
        /// <param name="configLimits">最小単位の機器設定</param>
        /// <returns>変換可能な場合に true</returns>
        protected static bool CanConvertPrintFormat(PrintFormat printFormat, IConfigSubItems configLimits)
        {
            if (printFormat == null)
            {
                throw new ArgumentNullException("printFormat", "Parameter cannot be null.");
            }
            if (configLimits == null)
            {
                throw new ArgumentNullException("configLimits", "Parameter cannot be null.");
            }

            // Table layout is refused outright, before any auto-size check.
            if (printFormat.LayoutMode == LayoutMode.Tabulation)
            {
                MessageId.LmfConvert_TableMode.Show();
                return false;
            }

            // An unsupported Off or Normal auto size is tolerated and falls through, while
            // Extension and AutoWidth are refused.
            if (!configLimits.AutoCharSizeItems.Contains(printFormat.AutoCharSize))
            {
                switch (printFormat.AutoCharSize)
                {
                case AutoCharSize.Off:
                case AutoCharSize.Normal:
                    break;
                case AutoCharSize.Extension:
                    MessageId.LmfConvert_AutoCharSizeExtension.Show();
                    return false;
                case AutoCharSize.AutoWidth:
                    MessageId.LmfConvert_AutoCharSizeWidth.Show();
                    return false;
                default:
                    break;
                }
            }

            // Even when AutoWidth is supported, its base size must be one of the device's
            // character sizes.
            if (printFormat.AutoCharSize == AutoCharSize.AutoWidth &&
                !configLimits.CharSizeItems.Contains(printFormat.AutoCharWidthBaseSize))
            {
                MessageId.LmfConvert_AutoWidthCharSize.Show();
                return false;
            }

            // Pitch cut, Select69 and zero slash must each be supported as they are, with no
            // default fallback.
            if (!configLimits.PitchCutItems.Contains(printFormat.PitchCut))
            {
                MessageId.LmfConvert_PitchCut.Show();
                return false;
            }

            if (!configLimits.Select69Items.Contains(printFormat.Select69))
            {
                MessageId.LmfConvert_Select69.Show();
                return false;
            }

            if (!configLimits.ZeroSlashItems.Contains(printFormat.ZeroSlash))
            {
                MessageId.LmfConvert_ZeroSlash.Show();
                return false;
            }

            // An unsupported font is the only case left to the user. The message shown depends on
            // PrintFontItems.Supported, and accepting it lets Convert switch to the default font.
            if (!configLimits.PrintFontItems.Contains(printFormat.PrintFont))
            {
                // 使用不可能な印刷文字指定
                if (!(configLimits.PrintFontItems.Supported ? MessageId.LmfConvert_PrintFont_Lucid : MessageId.LmfConvert_PrintFont_Normal).Confirm())
                {
                    return false;
                }
            }

            return true;
        }
    }
}
