/*
 * Answers model-dependent questions about a PrinterModel value: its USB vendor and product IDs,
 * and which printer family it belongs to. Each classifier is an explicit switch over the known
 * members, so an unlisted model throws NotImplementedException instead of quietly returning false.
 * Adding a PrinterModel member therefore requires a case in every switch here. The USB ID methods
 * rely on IsSDP and return IDs only for the SDP model.
 */
using System;

namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// 列挙型 <see cref="PrinterModel"/> のための拡張メソッド和を定義します
    /// </summary>
    public static class PrinterModelExtension
    {
        /// <summary>
        /// 指定した <see cref="PrinterModel"/> の Usb ベンダー ID を返します
        /// </summary>
        /// <param name="printer"></param>
        /// <returns>Usb ベンダー ID</returns>
        public static int GetUsbVendorId(this PrinterModel printer)
        {
            // Only SDP has a vendor ID here. Every other listed model, Undef included, reaches the
            // throw below, and an unlisted model already throws inside IsSDP.
            if (printer.IsSDP())
            {
                return 0x0AEE;
            }

            throw new NotImplementedException($"Printer={printer}");
        }

        /// <summary>
        /// 指定した <see cref="PrinterModel"/> の Usb プロダクト ID を返します
        /// </summary>
        /// <param name="printer"></param>
        /// <returns>Usb プロダクト ID</returns>
        public static int GetUsbProductId(this PrinterModel printer)
        {
            // The same rule as GetUsbVendorId applies: only SDP yields a product ID.
            if (printer.IsSDP())
            {
                return 0x400C;
            }

            throw new NotImplementedException($"Printer={printer}");
        }

        /// <summary>
        /// SD-Plusかどうかを返します
        /// </summary>
        /// <param name="printer"></param>
        /// <returns></returns>
        public static bool IsSDP(this PrinterModel printer)
        {
            switch (printer)
            {
                // Undef is listed explicitly so that it returns false rather than falling through
                // to the default throw.
                case PrinterModel.Undef: return false;
                case PrinterModel.SDP: return true;

                case PrinterModel.LM550X3: return false;
                case PrinterModel.LM550X2: return false;
                case PrinterModel.LM550X1: return false;
                case PrinterModel.LM500X3: return false;
                case PrinterModel.LM500X2: return false;
                case PrinterModel.LM500X1: return false;
                default:
                    throw new NotImplementedException($"Printer={printer}");
            }
        }
        /// <summary>
        /// 昇華型であるかどうかを返します
        /// </summary>
        public static bool Is5XX(this PrinterModel printer)
        {
            switch (printer)
            {
                // Undef and SDP are the only listed members outside this group; the six LM5xx
                // models all return true.
                case PrinterModel.Undef:
                case PrinterModel.SDP:
                    return false;

                case PrinterModel.LM550X3:
                case PrinterModel.LM550X2:
                case PrinterModel.LM550X1:
                case PrinterModel.LM500X3:
                case PrinterModel.LM500X2:
                case PrinterModel.LM500X1:
                    return true;
                default:
                    throw new NotImplementedException($"Printer={printer}");
            }
        }

        /// <summary>
        /// 昇華型 TX17 ファームバージョン 1000番であるかどうかを返します
        /// </summary>
        public static bool Is5XXX2(this PrinterModel printer)
        {
            switch (printer)
            {
                // Among the six LM5xx models, only the two whose names end in X2 return true; X1
                // and X3 return false.
                case PrinterModel.Undef:
                case PrinterModel.SDP:
                case PrinterModel.LM550X3:
                case PrinterModel.LM500X3:
                    return false;

                case PrinterModel.LM550X2:
                case PrinterModel.LM500X2:
                    return true;

                case PrinterModel.LM550X1:
                case PrinterModel.LM500X1:
                    return false;
                default:
                    throw new NotImplementedException($"Printer={printer}");
            }
        }
        /// <summary>
        /// 550シリーズであるかどうかを返します
        /// </summary>
        public static bool Is550Series(this PrinterModel printer)
        {
            switch (printer)
            {
                // The 550 and 500 groups do not overlap: a model that is true here is false in
                // Is500Series, and Undef and SDP are false in both.
                case PrinterModel.Undef:
                case PrinterModel.SDP:
                    return false;
                case PrinterModel.LM550X3:
                case PrinterModel.LM550X2:
                case PrinterModel.LM550X1:
                    return true;
                case PrinterModel.LM500X3:
                case PrinterModel.LM500X2:
                case PrinterModel.LM500X1:
                    return false;
                default:
                    throw new NotImplementedException($"Printer={printer}");
            }
        }

        /// <summary>
        /// 500シリーズであるかどうかを返します
        /// </summary>
        public static bool Is500Series(this PrinterModel printer)
        {
            switch (printer)
            {
                // This mirrors Is550Series: it is true only for LM500X1, LM500X2 and LM500X3.
                case PrinterModel.Undef:
                case PrinterModel.SDP:
                case PrinterModel.LM550X3:
                case PrinterModel.LM550X2:
                case PrinterModel.LM550X1:
                    return false;
                case PrinterModel.LM500X3:
                case PrinterModel.LM500X2:
                case PrinterModel.LM500X1:
                    return true;
                default:
                    throw new NotImplementedException($"Printer={printer}");
            }
        }
    }
}
