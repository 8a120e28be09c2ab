/*
 * Builds the supply table for a printer. It loads the printer's XML list; in test mode it falls
 * back to the matching CSV and saves it as XML; otherwise it returns an empty table. The
 * model-based overload also removes marker-plate items unless AppModel enables them.
 */
using System.IO;
using Max.LetatwinPro.Common;
using static Max.LetatwinPro.Common.FilePathHelper;

namespace Max.LetatwinPro.Data
{
	public static class SupplyTableFactory
	{
		public static SupplyTable GetSupplyTable(PrinterRegion region, PrinterModel printer)
		{
			string printerName = PrinterTableFactory.GetPrinterName(region, printer);
			SupplyTable table = GetSupplyTable(region, printerName);
			if (!AppModel.MarkerPlateEnabled)
			{ 
				// マーカープレートが無効なら、この機能を無くす。
				table = table.ExcludeItems(MediaType.MarkerPlate);
			}
			return table;
		}

		public static SupplyTable GetSupplyTable(PrinterRegion region, string printerName)
		{
			string supplyListFolder = SupplyListPath;
			string xmlPath = Path.Combine(supplyListFolder, GetSupplyXmlFile(printerName));

			// 格納されているXMLから供給品リストを取得
			if (SupplyTable.TryLoadXml(xmlPath, out SupplyTable xmlResult))
			{
				return xmlResult;
			}

			// テストモードのCSVからxmlを生成してlist取得
			if (AppModel.IsTestMode)
			{
				string csvPath = Path.Combine(supplyListFolder, GetSupplyCsvFile(region, printerName));
				if (SupplyTable.TryLoadCsv(csvPath, out SupplyTable csvResult))
				{
					// A failed save is logged inside TrySaveXml and ignored. A successful save
					// lets later calls load the XML directly.
					csvResult.TrySaveXml(xmlPath);
					return csvResult;
				}
			}

			// デフォルトで生成
			return (new SupplyTable());
		}
	}
}
