/*
 * Maps a PrinterRegion to its legacy region code and to region-specific features: duplex printing
 * support and the web page to open. The legacy code comes from a lookup table. The other two use
 * switches whose default case throws for a region that is not listed.
 */
using System;
using System.Linq;

namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// 列挙型 <see cref="PrinterRegion"/> のための拡張メソッド和を定義します
    /// </summary>
    public static class PrinterRegionExtension
    {
        /// <summary>
        /// 仕向けと表示仕向けの対応表
        /// </summary>
        private static readonly (PrinterRegion, LegacyRegion)[] RegionTable =
        {
            (PrinterRegion.JP, LegacyRegion.JPN),
            (PrinterRegion.KR, LegacyRegion.KOR),
            (PrinterRegion.EU, LegacyRegion.ENG),
            (PrinterRegion.US, LegacyRegion.ENG),
            (PrinterRegion.CN, LegacyRegion.CHS),
            (PrinterRegion.TW, LegacyRegion.TWN),
            (PrinterRegion.TH, LegacyRegion.ENG),
            (PrinterRegion.ML, LegacyRegion.ENG)
        };

        public static LegacyRegion GetLegacyRegion(this PrinterRegion region)
        {
            // Single throws InvalidOperationException if the region has no row in RegionTable or
            // more than one, so each region must appear exactly once. Several regions may share a
            // legacy code: for example, EU and US both give ENG.
            return RegionTable.Single(r => (r.Item1 == region)).Item2;
        }

        public static bool IsENG(this PrinterRegion region)
        {
            // This is true for EU, US, TH and ML, the regions mapped to ENG in RegionTable.
            return (region.GetLegacyRegion() == LegacyRegion.ENG);
        }

        /// <summary>
        /// 両面印刷のサポートの有無
        /// </summary>
        /// <param name="region"></param>
        /// <returns></returns>
        public static bool IsDuplexPrintingSupport(this PrinterRegion region)
        {
            switch(region)
            {
                case PrinterRegion.JP:
                case PrinterRegion.KR:
                case PrinterRegion.EU:
                case PrinterRegion.US:
                case PrinterRegion.TH:
                case PrinterRegion.ML:
                    return true;
                // Only CN and TW lack duplex support.
                case PrinterRegion.CN:
                case PrinterRegion.TW:
                    return false;
                default:
                    throw new NotImplementedException($"Region={region}");
            }
        }

        /// <summary>
        /// 仕向けに対応したWebサイトをブラウザで開く場合の、リンク先のURLを返します。
        /// </summary>
        /// <param name="region"></param>
        /// <returns></returns>
        public static string GetWebLink(this PrinterRegion region)
        {
            switch (region)
            {
                // JP has its own page, and every other listed region shares one page.
                case PrinterRegion.JP:
                    return "https://www2.printer-maker.example/op/lm/sleevedirectprinter";
                case PrinterRegion.KR:
                case PrinterRegion.EU:
                case PrinterRegion.US:
                case PrinterRegion.CN:
                case PrinterRegion.TW:
                case PrinterRegion.TH:
                case PrinterRegion.ML:
                    return "https://www.printer-maker.example/int/letatwinfan-lm-3000pro/";
                default:
                    throw new NotImplementedException($"Region={region}");
            }
        }
    }
}
