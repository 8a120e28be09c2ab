/*
 * Describes the print medium for a job: type, size, color, standard, background image key and, for
 * generic labels, a width, length and margin. The constructors fetch size details from a media
 * table and normalize the generic label values into its ranges. The printer-based constructor also
 * fills in color, standard and image key from a fuzzy supply-table match when no key is given. The
 * derived properties choose between table values and generic label values by type, adjust label
 * values, and throw NotImplementedException when a required value comes out zero, so callers never
 * receive a zero limit.
 */
using Max.LetatwinPro.Common;
using System;

namespace Max.LetatwinPro.Data {
    public class MediaOption {
        public MediaType MediaType { get; }
        public MediaSize MediaSize { get; }
        public MediaStandard MediaStandard { get; }
        public MediaColor MediaColor { get; }
        public IMediaSizeDetail MediaSizeDetail { get; }
        public decimal GenericLabelWidth { get; set; } = AppModel.UserSettings.Supply.LabelWidth;
        public decimal GenericLabelLength { get; set; } = AppModel.UserSettings.Supply.LabelLength;
        public decimal GenericLabelMargin { get; set; } = AppModel.UserSettings.Supply.LabelPitch;
        public string BackImageKey { get; } = string.Empty;

        // "ジェネリックラベル" の印刷サイズとマージンは、プリンタードライバー設定で変更できるので、これを上記の初期値で
        // 上書きするコンストラクター
        protected MediaOption(
            IMediaTable mediaTable,
            MediaType mediaType,
            MediaSize mediaSize,
            MediaColor mediaColor = MediaColor.Undef,
            MediaStandard mediaStandard = MediaStandard.Undef,
            string backImageKey = null,
            decimal genericLabelWidth = 0M,
            decimal genericLabelLength = 0M,
            decimal genericLabelMargin = 0M) {
            // Size details are looked up once here. NormalizeValue maps each generic label
            // argument into its table range, with 0M passed as its second argument, which
            // overwrites the user-setting initializers on every constructor path.
            if(null == mediaTable) {
                // 引数が null
                throw new ArgumentNullException("mediaTable", "Parameter cannot be null.");
            }
            this.MediaType = mediaType;
            this.MediaSize = mediaSize;
            this.MediaSizeDetail = mediaTable.GetMediaSizeDetail(mediaType, mediaSize);
            this.MediaStandard = mediaStandard;
            this.MediaColor = mediaColor;
            // A null key becomes empty, so the later IsNullOrEmpty check treats null and empty the
            // same.
            this.BackImageKey = backImageKey ?? string.Empty;
            this.GenericLabelWidth = mediaTable.GenericLabelWidthRange.NormalizeValue(genericLabelWidth, 0M);
            this.GenericLabelLength = mediaTable.GenericLabelLengthRange.NormalizeValue(genericLabelLength, 0M);
            this.GenericLabelMargin = mediaTable.GenericLabelMarginRange.NormalizeValue(genericLabelMargin, 0M);
        }

        /// <summary>
        /// Parameter order differs from the protected constructor: backImageKey comes last here and
        /// is passed on in its own slot.
        /// </summary>
        public MediaOption(
            PrinterModel printer,
            MediaType mediaType,
            MediaSize mediaSize,
            MediaColor mediaColor = MediaColor.Undef,
            MediaStandard mediaStandard = MediaStandard.Undef,
            decimal genericLabelWidth = 0M,
            decimal genericLabelLength = 0M,
            decimal genericLabelMargin = 0M,
            string backImageKey = null)
            : this(
                    AppModel.GetMediaTable(printer),
                    mediaType, mediaSize, mediaColor, mediaStandard,
                    backImageKey, genericLabelWidth, genericLabelLength, genericLabelMargin) {
            // With no key given, the fuzzy supply match supplies color, standard and key,
            // replacing the passed color and standard. No match throws NotImplementedException
            // naming all four values.
            if(string.IsNullOrEmpty(this.BackImageKey)) {
                var supplyTable = AppModel.GetSupplyTable(printer);
                var supplyItem = supplyTable.FindItemFuzzy(mediaType, mediaSize, mediaColor, mediaStandard);
                if(null == supplyItem) {
                    throw new NotImplementedException(
                        string.Format("Unknown-Media type={0} size={1} color={2} std={3}", mediaType, mediaSize, mediaColor, mediaStandard));
                }
                this.MediaColor = supplyItem.MediaColor;
                this.MediaStandard = supplyItem.MediaStandard;
                this.BackImageKey = supplyItem.BackImageKey;
            }
        }

        /// <summary>
        /// The generic label values are not passed, so they go through normalization as 0M.
        /// </summary>
        public MediaOption(IMediaTable mediaTable, ISupplyItem supplyItem)
            : this(mediaTable, supplyItem.MediaType, supplyItem.MediaSize, supplyItem.MediaColor, supplyItem.MediaStandard, supplyItem.BackImageKey) {
        }

        public MediaOption Clone() {
            // The copy shares reference members such as MediaSizeDetail with this instance.
            return (MediaOption)this.MemberwiseClone();
        }

        public decimal PhysicalWidth {
            get {
                // Generic labels use their own width; every other type uses the table width, and
                // zero throws.
                decimal width = (MediaType.GenericLabel != this.MediaType) ? this.MediaSizeDetail.PhysicalWidth : this.GenericLabelWidth;
                if(width == 0M) {
                    throw new NotImplementedException("PhysicalWidth");
                }
                return width;
            }
        }

        public uint PrintableStep {
            get {
                uint step;
                if(this.MediaType.IsLabel()) {
                    // Labels compute step = (LocalToLmf(width) × 1343.2 − 31671) / 1000, truncated
                    // and capped at 88. For example, 50 gives 35.489, which becomes 35. A result
                    // that would be negative makes the decimal-to-uint cast throw
                    // OverflowException.
                    step = (uint)(((decimal)LengthConverter.LocalToLmf(this.PhysicalWidth) * 1343.2M - 31671M) / 1000M);
                    step = Math.Min(step, 88);
                } else {
                    step = this.MediaSizeDetail.PrintableStep;
                }
                if(step == 0) {
                    throw new NotImplementedException("PrintableStep");
                }
                return step;
            }
        }

        public uint PreviewWidth {
            get {
                uint width = this.MediaSizeDetail.PreviewWidth;
                if(this.MediaType == MediaType.GenericLabel) {
                    // mm -> inch -> px 余白＝2mm（両脇で4mm）
                    width = (uint)decimal.Multiply(LengthConverter.MmToInch(this.GenericLabelWidth + 4), Constants.HardwareDpi);
                }
                return width;
            }
        }

        protected decimal PhysicalMargin {
            get {
                // For labels the margin is halved and 3 is added; for example, 4 becomes 5. Every
                // other type returns its margin unchanged.
                var margin = (MediaType.GenericLabel != this.MediaType) ? this.MediaSizeDetail.Margin : this.GenericLabelMargin;
                if(this.MediaType.IsLabel()) {
                    // 保護フィルムが外に出る位置まで印刷するためのマージン調整。
                    // つまり、フィルムに余白がなく印刷される。
                    // アルバトロスVBプログラムは補正値３mm
                    margin = margin / 2 + 3;
                }
                return margin;
            }
        }

        protected decimal PhysicalMarginDuplex {
            get {
                // Only sleeves pass this check, so any other type throws here.
                if(false == this.MediaType.IsDuplexPrintingSupport()) {
                    throw new NotImplementedException("PhysicalMarginDuplex");
                }
                return this.MediaSizeDetail.MarginDuplex;
            }
        }

        public decimal MaxPitchLength {
            get {
                // Labels add their margin to the length without halving it; for example, length 30
                // with margin 4 gives 34. A total of zero throws.
                decimal length = (MediaType.GenericLabel != this.MediaType) ? this.MediaSizeDetail.MaxPitchLength : this.GenericLabelLength;
                if(this.MediaType.IsLabel()) {
                    var genericLabelMargin = (MediaType.GenericLabel != this.MediaType) ? this.MediaSizeDetail.Margin : this.GenericLabelMargin;
                    length += genericLabelMargin;
                }
                if(length == 0M) {
                    throw new NotImplementedException("MaxPitchLength");
                }
                return length;
            }
        }

        protected decimal MinPitchLength {
            get {
                // Follows the same rules as MaxPitchLength but uses the minimum table length.
                decimal length = (MediaType.GenericLabel != this.MediaType) ? this.MediaSizeDetail.MinPitchLength : this.GenericLabelLength;
                if(this.MediaType.IsLabel()) {
                    var genericLabelMargin = (MediaType.GenericLabel != this.MediaType) ? this.MediaSizeDetail.Margin : this.GenericLabelMargin;
                    length += genericLabelMargin;
                }
                if(length == 0M) {
                    throw new NotImplementedException("MinPitchLength");
                }
                return length;
            }
        }

        protected decimal MinPitchLengthDuplex {
            get {
                if(false == this.MediaType.IsDuplexPrintingSupport()) {
                    throw new NotImplementedException("MinPitchLengthDuplex");
                }
                return this.MediaSizeDetail.MinPitchLengthDuplex;
            }
        }

        public uint MaxBlockCount {
            get {
                // The table value is returned unless it is zero, which throws; MaxPitchCount
                // follows the same rule.
                uint count = this.MediaSizeDetail.MaxBlockCount;
                if(count == 0) {
                    throw new NotImplementedException("MaxBlockCount");
                }
                return count;
            }
        }

        public uint MaxPitchCount {
            get {
                uint count = this.MediaSizeDetail.MaxPitchCount;
                if(count == 0) {
                    throw new NotImplementedException("MaxPitchCount");
                }
                return count;
            }
        }

        public decimal MaxSinglePrintLength {
            get {
                // Block markers multiply MaxPitchLength by MaxBlockCount, and both throw on zero.
                // Other types pass the table value through, even when it is 0.
                if(this.MediaType.IsBlockMarker()) {
                    // ブロックマーカー：ブロック数 × ピッチ長
                    return this.MaxPitchLength * this.MaxBlockCount;
                }
                return this.MediaSizeDetail.MaxSinglePrintLength;
            }
        }

        public bool IsMaxSinglePrintLengthOver(decimal length) {
            decimal lengthLimit = this.MaxSinglePrintLength;
            // A limit of 0 disables the check, so no length counts as over; the multi-print check
            // behaves the same way.
            if(lengthLimit == 0) {
                return false;
            } else {
                return (lengthLimit < length);
            }
        }

        private decimal MaxMultiPrintLength {
            get {
                if(this.MediaType.IsBlockMarker()) {
                    // ブロックマーカー：ブロック数 × ピッチ長
                    return this.MaxPitchLength * this.MaxBlockCount;
                } else {
                    return this.MediaSizeDetail.MaxMultiPrintLength;
                }
            }
        }

        public bool IsMaxMultiPrintLengthOver(decimal length) {
            decimal lengthLimit = this.MaxMultiPrintLength;
            if(lengthLimit == 0) {
                return false;
            } else {
                return (lengthLimit < length);
            }
        }

        public decimal GetMinPitchLength(DuplexPrinting duplexPrinting) {
            // Every duplex mode other than Off chooses the duplex value, which throws for
            // non-sleeve types.
            if(DuplexPrinting.Off != duplexPrinting) {
                return this.MinPitchLengthDuplex;
            } else {
                return this.MinPitchLength;
            }
        }

        public decimal GetPhysicalMargin(DuplexPrinting duplexPrinting) {
            if(DuplexPrinting.Off != duplexPrinting) {
                return this.PhysicalMarginDuplex;
            } else {
                return this.PhysicalMargin;
            }
        }

        public void Dump(int depth = 0) {
            var indent = new String(' ', depth);
            Logger.Instance.Debug(indent + string.Format("MediaType: {0}", this.MediaType));
            Logger.Instance.Debug(indent + string.Format("MediaSize: {0}", this.MediaSize));
            // The three generic label values are logged only for generic labels, the only type
            // that reads them.
            if(MediaType.GenericLabel == this.MediaType) {
                Logger.Instance.Debug(indent + string.Format("LabelWidth: {0}", this.GenericLabelWidth));
                Logger.Instance.Debug(indent + string.Format("LabelLength: {0}", this.GenericLabelLength));
                Logger.Instance.Debug(indent + string.Format("LabelMargin: {0}", this.GenericLabelMargin));
            }
        }
    }
}
