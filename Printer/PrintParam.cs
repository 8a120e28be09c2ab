/*
 * Holds the values chosen for a print job: a base class with copies, overall length correction and
 * print options, plus two subclasses that add settings for LMP and LMF jobs. Copies and length
 * correction change only through the TrySet methods, which accept a value only inside the ranges
 * in Constants. LmfPrintParam also sets a default block range and picks its default print pattern
 * from the printer model and media. CreateSendData later writes these values into the job header.
 */
using System;
using System.Collections.Generic;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
namespace Max.LetatwinPro.Printer
{
    /// <summary>
    /// プリント時に使用するパラメーターを扱うクラスです。
    /// </summary>
    public class PrintParam
    {
        /// <summary>
        /// <see cref="PrintParam"/> 初期化を行います。
        /// </summary>
        public PrintParam()
        {
            // Both start at the Default of their Constants ranges; PrintOption stays null until it
            // is set.
            this.Copies = Constants.CopiesRange.Default;
            this.OverallLengthCorrection = Constants.OverallLengthRange.Default;
        }
        /// <summary>
        /// 印刷枚数を取得します。
        /// </summary>
        public int Copies { get; protected set; }

        /// <summary>
        /// 全長補正を取得します。
        /// </summary>
        public decimal OverallLengthCorrection { get; protected set; }

        /// <summary>
        /// プリントオプションを取得または設定します。
        /// </summary>
        public PrintOption PrintOption { get; set; }

        /// <summary>
        /// 印刷枚数を設定します。
        /// </summary>
        public bool TrySetCopies(decimal inputValue)
        {
            // The cast drops the fraction before the range check, so 2.9 is checked and stored as
            // 2; a value beyond int range throws OverflowException, and a rejected value leaves
            // Copies unchanged.
            int copies = (int)inputValue;

            if (!Constants.CopiesRange.Contains(copies))
            {
                return false;
            }

            Copies = copies;
            return true;
        }
        /// <summary>
        /// 全長補正を設定します。
        /// </summary>
        public bool TrySetOverallLengthCorrection(decimal inputValue)
        {
            // Unlike copies, the fraction is kept; a rejected value leaves the previous correction
            // in place.
            decimal length = inputValue;

            if (!Constants.OverallLengthRange.Contains(length))
            {
                return false;
            }

            OverallLengthCorrection = length;
            return true;
        }
    }
    /// <summary>
    /// プリント時に使用するパラメーターを扱うLMPプリントパラメータクラスです。
    /// </summary>
    public class LmpPrintParam : PrintParam
    {
        /// <summary>
        /// 印刷ブロックを取得します。
        /// </summary>
        public IEnumerable<bool> PrintBlock { get; set; }

        /// <summary>
        /// PCで設定した全長補正/スペース長補正値で印刷するかどうか
        /// </summary>
        public bool UsePcParam { get; set; }
    }
    /// <summary>
    /// プリント時に使用するパラメーターを扱うプリントパラメータクラスです。
    /// </summary>
    public class LmfPrintParam : PrintParam
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public LmfPrintParam(PrinterModel printer, MediaOption media)
        {
            // CreateSendData pads these to three digits, so the defaults are sent as 001 and 000.
            this.BlockStart = 1;
            this.BlockEnd = 0;
            // Throws when media is null or the model has no pattern list, so this constructor
            // fails for models such as SDP.
            var patterns = GetPrintPatternItems(printer, media);
            this.PrintPattern = patterns.Default;
        }
        /// <summary>
        /// 印刷開始ブロックを取得または設定します。
        /// </summary>
        public int BlockStart { get; set; }

        /// <summary>
        /// 印刷終了ブロックを取得または設定します。
        /// </summary>
        public int BlockEnd { get; set; }

        /// <summary>
        /// 印刷パターンを取得または設定します。
        /// </summary>
        public PrintPattern PrintPattern { get; set; }

        /// <summary>
        /// Shared read-only lists handed out by GetPrintPatternItems; Full is built from null and
        /// Normal, and None from Normal alone.
        /// </summary>
        protected static readonly ParamItems<PrintPattern> s_PrintPatternItemsFull
            = new ParamItems<PrintPattern>(null, PrintPattern.Normal);
        protected static readonly ParamItems<PrintPattern> s_PrintPatternItemsNone
            = new ParamItems<PrintPattern>(PrintPattern.Normal);
        /// <summary>
        /// プリンターと媒体オプションに適した印刷パターンの <see cref="ParamItems{T}"/> を取得します。
        /// </summary>
        public static ParamItems<PrintPattern> GetPrintPatternItems(PrinterModel printer, MediaOption media)
        {
            if (media == null)
            {
                throw new ArgumentNullException(nameof(media), "Parameter cannot be null.");
            }

            switch (printer)
            {
                case PrinterModel.LM550X1:  // LM-550 / LM500
                case PrinterModel.LM500X1:
                    return s_PrintPatternItemsNone;


                case PrinterModel.LM550X3:
                case PrinterModel.LM550X2:
                case PrinterModel.LM500X3:
                case PrinterModel.LM500X2:  // LM-550-2 / LM-550-3 / LM500-2 / LM500-3
                    // These models offer the full list only for tube media; any other media type
                    // gets the Normal-only list.
                    return media.MediaType.IsTube()
                        ? s_PrintPatternItemsFull
                        : s_PrintPatternItemsNone;
                default:
                    // Every model not listed above, including SDP, is rejected.
                    throw new NotSupportedException($"{nameof(printer)}={printer}");
            }
        }
    }
}
