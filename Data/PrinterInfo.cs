/*
 * Lists the printer models offered per region and gives each model its display name.
 * PrinterTableFactory holds one fixed table for the JP region and one shared by the other listed
 * regions, and GetPrinterTable picks between them. GetPrinterName maps a model straight to a name
 * constant, using the region only to choose between the two naming sets of the LM550X models.
 * PrinterTable and PrinterInfo are built once in those static tables and expose only get-only
 * properties.
 */
using Max.LetatwinPro.Common;
using System;

namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// Stores the array reference it is given; the array is not copied.
    /// </summary>
    public class PrinterTable
    {
        public PrinterInfo[] SupportedPrinters { get; }

        public PrinterTable(PrinterInfo[] printers)
        {
            SupportedPrinters = printers;
        }
    }

    public class PrinterInfo
    {
        public PrinterModel PrinterModel { get; }
        public string DisplayName { get; }

        /// <summary>
        /// The parameters share the property names, so this. is needed to assign the properties
        /// rather than the parameters.
        /// </summary>
        public PrinterInfo(PrinterModel PrinterModel, string DisplayName)
        {
            this.PrinterModel = PrinterModel;
            this.DisplayName = DisplayName;
        }
    }

    public static class PrinterTableFactory
    {
        /// <summary>地域に応じたプリンタ一覧</summary>
        private static readonly PrinterTable PrinterTable_JP = new PrinterTable(new[]
        {
            new PrinterInfo(PrinterModel.SDP,    "LM-3000PRO"),
            new PrinterInfo(PrinterModel.LM550X3,   "LM-550W3"),
            new PrinterInfo(PrinterModel.LM500X3,   "LM-500W3"),
            new PrinterInfo(PrinterModel.LM550X2,   "LM-550W2"),
            new PrinterInfo(PrinterModel.LM500X2,   "LM-500W2"),
            new PrinterInfo(PrinterModel.LM550X1,     "LM-550W"),
            new PrinterInfo(PrinterModel.LM500X1,     "LM-500W"),
        });
        /// <summary>
        /// Table for every listed region except JP. It has four models, all also in the JP table,
        /// with different display names for the three LM550X models.
        /// </summary>
        private static readonly PrinterTable PrinterTable_XX = new PrinterTable(new[]
        {
            new PrinterInfo(PrinterModel.SDP,    "LM-3000PRO"),
            new PrinterInfo(PrinterModel.LM550X3,   "LM-550A3"),
            new PrinterInfo(PrinterModel.LM550X2,   "LM-550A2"),
            new PrinterInfo(PrinterModel.LM550X1,      "LM-550A"),
        });
        /// <summary>
        /// SDP, which is the first entry in both tables.
        /// </summary>
        public static readonly PrinterModel DefaultPrinterModel = PrinterModel.SDP;

        #region プリンタ機種一覧表示用

        /// <summary>
        /// These constants repeat the DisplayName strings of the tables, so GetPrinterName can name
        /// a model without a table lookup.
        /// </summary>
        private const string PrinterNameSDP = "LM-3000PRO";
        private const string PrinterNameLM550A3 = "LM-550A3";
        private const string PrinterNameLM550A2 = "LM-550A2";
        private const string PrinterNameLM550A1 = "LM-550A";
        private const string PrinterNameLM550W3 = "LM-550W3";
        private const string PrinterNameLM550W2 = "LM-550W2";
        private const string PrinterNameLM550W1 = "LM-550W";
        private const string PrinterNameLM500W3 = "LM-500W3";
        private const string PrinterNameLM500W2 = "LM-500W2";
        private const string PrinterNameLM500W1 = "LM-500W";

        #endregion

        public static PrinterTable GetPrinterTable(PrinterRegion region)
        {
            switch(region)
            {
                case PrinterRegion.JP:
                    return PrinterTable_JP;
                case PrinterRegion.KR:
                case PrinterRegion.EU:
                case PrinterRegion.US:
                case PrinterRegion.CN:
                case PrinterRegion.TW:
                case PrinterRegion.TH:
                case PrinterRegion.ML:
                    // 日本以外はLM-3000PRO,LM-550A3,LM-550A2,LM-550Aが対象となる。
                    return PrinterTable_XX;
                // Any region not listed above throws instead of falling back to a table.
                default:
                    throw new NotImplementedException($"Region={region}");
            }
        }


        public static string GetPrinterName(PrinterRegion region, PrinterModel printer)
        {
            // Only the LM550X cases read this flag. SDP and the LM500X models get one name in
            // every region, even though the non-JP table does not list the LM500X models.
            var handleRegionJP = (region == PrinterRegion.JP);
            switch(printer)
            {
                case PrinterModel.SDP:
                    return PrinterNameSDP;
                case PrinterModel.LM550X3:
                    return (handleRegionJP) ? PrinterNameLM550W3 : PrinterNameLM550A3;
                case PrinterModel.LM550X2:
                    return (handleRegionJP) ? PrinterNameLM550W2 : PrinterNameLM550A2;
                case PrinterModel.LM550X1:
                    return (handleRegionJP) ? PrinterNameLM550W1 : PrinterNameLM550A1;
                case PrinterModel.LM500X3:
                    return PrinterNameLM500W3;
                case PrinterModel.LM500X2:
                    return PrinterNameLM500W2;
                case PrinterModel.LM500X1:
                    return PrinterNameLM500W1;
                // Models without a case throw NotImplementedException.
                default:
                    throw new NotImplementedException($"Printer={printer}");
            }
        }
    }
}
