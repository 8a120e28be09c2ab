/*
 * Lists, for each supported printer model, the models a setting made for it may be changed to, and
 * answers that question for a source and target pair. Each list is built by copying an earlier one
 * and adding models, so later lists extend earlier ones. GetFromTable maps a model to its list,
 * and CanChange checks membership, allowing any target when the source is Undef.
 */
using System;
using System.Collections.Generic;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
    public static class LimitPrinterModel
    {
        public static readonly List<PrinterModel> ChangeFromSDP = new List<PrinterModel>
        {
            PrinterModel.SDP
        };

        /// <summary>
        /// Static initializers run in textual order, so each list copied here must be declared
        /// above its copy; moving one below would pass null to the List constructor and fail type
        /// initialization. This list holds SDP, LM550X3 and LM500X3.
        /// </summary>
        public static readonly List<PrinterModel> ChangeFromLM550X3 = new List<PrinterModel>(ChangeFromSDP)
        {
            PrinterModel.LM550X3,
            PrinterModel.LM500X3
        };

        /// <summary>
        /// Refers to the same list object as ChangeFromLM550X3, not a copy.
        /// </summary>
        public static readonly List<PrinterModel> ChangeFromLM500X3 = ChangeFromLM550X3;

        public static readonly List<PrinterModel> ChangeFromLM550X2 = new List<PrinterModel>(ChangeFromLM550X3)
        {
            PrinterModel.LM550X2
        };

        public static readonly List<PrinterModel> ChangeFromLM500X2 = new List<PrinterModel>(ChangeFromLM550X2)
        {
            PrinterModel.LM500X2
        };

        public static readonly List<PrinterModel> ChangeFromLM550X1 = new List<PrinterModel>(ChangeFromLM550X2)
        {
            PrinterModel.LM550X1
        };

        /// <summary>
        /// Copies the LM550X1 list (SDP, LM550X3, LM500X3, LM550X2, LM550X1) and adds LM500X2 and
        /// LM500X1, giving seven entries.
        /// </summary>
        public static readonly List<PrinterModel> ChangeFromLM500X1 = new List<PrinterModel>(ChangeFromLM550X1)
        {
            PrinterModel.LM500X2,
            PrinterModel.LM500X1
        };

        /// <summary>
        /// Returns the shared static list rather than a copy, so a caller that changes it changes
        /// later results; Undef and any model not in the switch get a new empty list.
        /// </summary>
        public static List<PrinterModel> GetFromTable(PrinterModel printer)
        {
            switch (printer)
            {
                case PrinterModel.Undef:
                    // サポート対象外のプリンターはから配列
                    return new List<PrinterModel>();

                case PrinterModel.SDP:
                    return ChangeFromSDP;
                case PrinterModel.LM550X3:
                    return ChangeFromLM550X3;
                case PrinterModel.LM550X2:
                    return ChangeFromLM550X2;
                case PrinterModel.LM550X1:
                    return ChangeFromLM550X1;
                case PrinterModel.LM500X3:
                    return ChangeFromLM500X3;
                case PrinterModel.LM500X2:
                    return ChangeFromLM500X2;
                case PrinterModel.LM500X1:
                    return ChangeFromLM500X1;
            }

            return new List<PrinterModel>();
        }

        /// <summary>
        /// With Undef as the source every target is allowed; a listed model allows only targets in
        /// its table, e.g. (LM550X2, LM500X3) is true but (LM550X3, LM550X2) is false; any other
        /// enum value throws NotImplementedException.
        /// </summary>
        public static bool CanChange(PrinterModel srcPrinter, PrinterModel dstPrinter)
        {
            switch (srcPrinter)
            {
                case PrinterModel.Undef:
                    // サポート対象外のプリンター（または初期化前）
                    return true;

                case PrinterModel.SDP:
                case PrinterModel.LM550X3:
                case PrinterModel.LM550X2:
                case PrinterModel.LM550X1:
                case PrinterModel.LM500X3:
                case PrinterModel.LM500X2:
                case PrinterModel.LM500X1:
                    List<PrinterModel> list = GetFromTable(srcPrinter);
                    return list.Contains(dstPrinter);
            }

            throw new NotImplementedException($"srcPrinter={srcPrinter}, dstPrinter={dstPrinter}");
        }
    }
}
