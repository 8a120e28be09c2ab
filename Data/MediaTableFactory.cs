/*
 * Maps a printer model and destination region to one of a fixed set of prebuilt media tables. Each
 * table says which media types and sizes that printer offers and what width, pitch, count, length
 * and margin limits apply. GetMediaTable dispatches on the model, and a per-model helper then
 * dispatches on the region and returns a static MediaTableBase instance. Each table combines an
 * ordered type list, a type-to-size dictionary of MediaWidthInfo entries and a
 * type-to-MediaLimitInfo dictionary, and many of these pieces are shared between tables. Queries
 * on a table build a fresh MediaSizeDetail that merges the width entry with the limit row,
 * replacing pitch lengths for label and marker types with fixed per-size values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// All state is static and built by field initializers, which C# runs in the order the fields
    /// are written. Every TableObject field is declared below the lists and dictionaries it takes,
    /// so it receives filled references. Moving a TableObject field, or an alias such as
    /// TypeList_550W2, above a field it reads would pass that field's default null into
    /// MediaTableBase. The tables are never rebuilt, so every caller asking for the same model and
    /// region gets the same instance.
    /// </summary>
    public static class MediaTableFactory
    {
        //
        // PitchNum
        //

        /// <summary> ブロック数、ピッチ数の上限値: 2000 </summary>
        private const uint BlockNum2K = 2000U;

        /// <summary> ブロック数の上限値: 1000 </summary>
        private const uint BlockNum1K = 1000U;

        /// <summary> ブロック数の上限値: 999 (550X以降) </summary>
        private const uint BlockNum550X2 = 999U;

        /// <summary> ブロック数の上限値: 300 (550X-1)) </summary>
        private const uint BlockNum550X1 = 300U;

        /// <summary> ピッチ数の上限値: 2000 </summary>
        private const uint PitchNum2K = 2000U;

        /// <summary> ピッチ数の上限値: 999 (550X以降) </summary>
        private const uint PitchNum550X2 = 999U;

        /// <summary> ピッチ数の上限値: 5 (550X-1)) </summary>
        private const uint PitchNum550X1 = 5U;

        /// <summary>
        /// プリンタの仕向け地と機種に対応するメディアテーブルを取得する
        /// </summary>
        public static IMediaTable GetMediaTable(PrinterRegion region, PrinterModel printer)
        {
            // Selects by model first. Each model has its own helper because the regions it accepts
            // and the tables it returns differ. A PrinterModel value with no case here falls to
            // the default and throws NotImplementedException rather than returning null, so a
            // caller always gets either a table or an exception.
            switch (printer)
            {
                // SDP is the only model whose tables differ by more than a JP-versus-other split.
                // CN and TW get their own type lists, and the remaining regions share
                // TableObject_SDP_XX. All three SDP tables read the same size dictionary,
                // TypeDict_SDP_XX, and the same limit dictionary, MediaLimitsSDP.
                case PrinterModel.SDP:
                    // Every SDP limit row allows 2000 pitches, and every row except BlockMarker
                    // also allows 2000 blocks. BlockMarker is capped at 1000 blocks.
                    return GetMediaTableSDP(region, printer);
                // LM550X3 and LM550X2 resolve to tables that share their type lists (through the
                // array aliases) and their limit dictionaries. Their size dictionaries differ only
                // for MaxGripTube: the X3 tables add MaxGripTube046 with step 50 and preview 85,
                // while the X2 tables stop at MaxGripTube037.
                case PrinterModel.LM550X3:
                    // MediaLimitsLM550W2 and MediaLimitsLM550A2 both set 999 blocks and 999
                    // pitches for every type, so block and pitch caps are the same for X2 and X3
                    // in every region.
                    return GetMediaTable550X3(region, printer);
                // For example, region US with LM550X2 goes to GetMediaTable550X2 and returns
                // TableObject_550A2. That table's type list is the same array as TypeList_550A3,
                // its sizes come from TypeDict_550A2 and its limits come from MediaLimitsLM550A2.
                case PrinterModel.LM550X2:
                    return GetMediaTable550X2(region, printer);
                // The LM550X1 tables use MediaLimitsLM550W1 or MediaLimitsLM550A1. These cap every
                // type at 300 blocks and 5 pitches, against 999 of each for the X2 and X3 tables.
                case PrinterModel.LM550X1:
                    // In both LM550X1 limit dictionaries the tube types cap single print length at
                    // 20 and multi print length at 100 times PrintTotalLengthUnit. The X2 and X3
                    // limit rows for tubes use 100 for both.
                    return GetMediaTable550X1(region, printer);
                // The three LM500 models accept only JP. Each reuses the type dictionary and limit
                // dictionary of the matching JP 550 table and narrows it with a shorter type list.
                case PrinterModel.LM500X3:
                    return GetMediaTable500X3(region, printer);
                // LM500X2 pairs TypeList_500W2 with TypeDict_550W2, so its MaxGripTube sizes are
                // the two-entry X2 set.
                case PrinterModel.LM500X2:
                    return GetMediaTable500X2(region, printer);
                // LM500X1 is the only LM500 model without MaxGripTube. Its table lists MaxTube,
                // HeatShrinkTube, GenericTube and MaxTape over TypeDict_550W.
                case PrinterModel.LM500X1:
                    return GetMediaTable500X1(region, printer);
                // The exception text carries both enum values, so the unsupported combination can
                // be read from the message.
                default:
                    throw new NotImplementedException($"Region={region},Printer={printer}");
            }
        }

        /// <summary>
        /// LM550X1のメディアテーブルを取得する
        /// </summary>
        private static IMediaTable GetMediaTable550X1(PrinterRegion region, PrinterModel printer)
        {
            // Splits on region only. JP gets the W table, and the seven other listed regions share
            // one A table.
            switch (region)
            {
                // JP yields TableObject_550W, whose eight types include DeviceLabel, GenericLabel,
                // MaxNamePlate and GenericNamePlate; the A table offers none of these four.
                case PrinterRegion.JP:
                    // In this table MaxTube runs from 3.2 to 8.0 physical width, with printable
                    // steps from 36 to 55 and preview widths from 59 to 148.
                    return TableObject_550W;
                // These case labels fall through to one return, so all seven regions receive the
                // same shared instance. Adding a region to this group needs only another label,
                // not a new table.
                case PrinterRegion.KR:
                case PrinterRegion.EU:
                case PrinterRegion.US:
                case PrinterRegion.CN:
                case PrinterRegion.TW:
                case PrinterRegion.TH:
                case PrinterRegion.ML:
                    // TableObject_550A offers OvalTube and IdPlate instead. Its HeatShrinkTube
                    // dictionary has ten sizes, while the W table's has five, and the two share
                    // only the 2.0 and 2.5 entries.
                    return TableObject_550A;
                // Any PrinterRegion value without a label throws NotImplementedException naming
                // the region and the model.
                default:
                    throw new NotImplementedException($"Region={region}, Printer={printer}");
            }
        }

        /// <summary>
        /// LM500X1のメディアテーブルを取得する
        /// </summary>
        private static IMediaTable GetMediaTable500X1(PrinterRegion region, PrinterModel printer)
        {
            // Only JP is handled here. Every other region, including the seven that the LM550X1
            // helper maps to an A table, throws.
            if (region == PrinterRegion.JP)
            {
                // TableObject_500W shares TypeDict_550W and MediaLimitsLM550W1 with the LM550X1 JP
                // table. A MaxTube size looked up here therefore gives the same width and limit
                // data as on that model, while IsSupportedType still limits the type menu to four
                // entries.
                return TableObject_500W;
            }
            // Reached for any region other than JP; there is no fallback table.
            throw new NotImplementedException($"Region={region}, Printer={printer}");
        }

        /// <summary>
        /// LM550X3のメディアテーブルを取得する
        /// </summary>
        private static IMediaTable GetMediaTable550X3(PrinterRegion region, PrinterModel printer)
        {
            // Uses the same region split as the LM550X1 helper but returns the X3 tables, whose
            // type lists begin with MaxGripTube.
            switch (region)
            {
                // JP yields TableObject_550W3: nine types with MaxGripTube first, sizes from
                // TypeDict_550W3 and limits from MediaLimitsLM550W2.
                case PrinterRegion.JP:
                    return TableObject_550W3;
                case PrinterRegion.KR:
                case PrinterRegion.EU:
                case PrinterRegion.US:
                case PrinterRegion.CN:
                case PrinterRegion.TW:
                case PrinterRegion.TH:
                case PrinterRegion.ML:
                    // TableObject_550A3 lists seven types and uses MediaLimitsLM550A2. There the
                    // five tube types allow a maximum pitch length of 150, against 60 in the W2
                    // limits, while IdPlate and MaxTape stay at 60.
                    return TableObject_550A3;
                default:
                    // Unlisted regions throw the same way as in the other helpers.
                    throw new NotImplementedException($"Region={region}, Printer={printer}");
            }
        }

        /// <summary>
        /// LM550X2のメディアテーブルを取得する
        /// </summary>
        private static IMediaTable GetMediaTable550X2(PrinterRegion region, PrinterModel printer)
        {
            // Mirrors the LM550X3 helper. The tables returned here differ from the X3 ones only in
            // their MaxGripTube size dictionary.
            switch (region)
            {
                // JP yields TableObject_550W2, built from TypeList_550W2, which is the same array
                // object as TypeList_550W3.
                case PrinterRegion.JP:
                    return TableObject_550W2;
                case PrinterRegion.KR:
                case PrinterRegion.EU:
                case PrinterRegion.US:
                case PrinterRegion.CN:
                case PrinterRegion.TW:
                case PrinterRegion.TH:
                case PrinterRegion.ML:
                    // TableObject_550A2 combines the aliased A3 type list with TypeDict_550A2,
                    // whose MaxGripTube entry holds two sizes instead of three.
                    return TableObject_550A2;
                default:
                    throw new NotImplementedException($"Region={region}, Printer={printer}");
            }
        }

        /// <summary>
        /// LM500X3のメディアテーブルを取得する
        /// </summary>
        private static IMediaTable GetMediaTable500X3(PrinterRegion region, PrinterModel printer)
        {
            // JP only, like the other LM500 helpers.
            if (region == PrinterRegion.JP)
            {
                // TableObject_500W3 reads TypeDict_550W3, so it also offers MaxGripTube046. It
                // lists the five types of TypeList_500W3 and uses the limits of
                // MediaLimitsLM550W2.
                return TableObject_500W3;
            }
            // Any region other than JP ends here.
            throw new NotImplementedException($"Region={region}, Printer={printer}");
        }

        /// <summary>
        /// LM500X2のメディアテーブルを取得する
        /// </summary>
        private static IMediaTable GetMediaTable500X2(PrinterRegion region, PrinterModel printer)
        {
            // JP only.
            if (region == PrinterRegion.JP)
            {
                // TableObject_500W2 differs from TableObject_500W3 only in using TypeDict_550W2,
                // so MaxGripTube046 is absent here.
                return TableObject_500W2;
            }
            // Any region other than JP ends here.
            throw new NotImplementedException($"Region={region}, Printer={printer}");
        }

        /// <summary>
        /// LM-SDPxのメディアテーブルを取得する
        /// </summary>
        private static IMediaTable GetMediaTableSDP(PrinterRegion region, PrinterModel printer)
        {
            // Unlike the 550 helpers, regions are grouped by which SDP type list applies. The size
            // and limit data are identical across the three results, so only type visibility and
            // menu order vary by region.
            switch (region)
            {
                // JP, KR, EU and US fall through to the eleven-type XX table. It is the only SDP
                // list that contains MaxSleeve, which it puts first.
                case PrinterRegion.JP:
                case PrinterRegion.KR:
                case PrinterRegion.EU:
                case PrinterRegion.US:
                    return TableObject_SDP_XX;
                // CN gets a nine-type list without MaxSleeve and BlockMarker. The shared size
                // dictionary still holds both types, so it is IsSupportedType that hides them.
                // GetSupportedSizes for them throws ArgumentException, and GetMediaSizeDetail
                // returns null.
                case PrinterRegion.CN:
                    return TableObject_SDP_CN;
                // TW gets ten types: the CN list plus BlockMarker, still without MaxSleeve.
                case PrinterRegion.TW:
                    return TableObject_SDP_TW;
                // TH and ML sit apart from the first group in the switch but return the same XX
                // instance.
                case PrinterRegion.TH:
                case PrinterRegion.ML:
                    return TableObject_SDP_XX;
                // Any other region throws NotImplementedException.
                default:
                    throw new NotImplementedException($"Region={region}, Printer={printer}");
            }
        }

        //
        // PitchLen
        //

        /// <summary> ブロック間長の上限値: 無し </summary>
        private static readonly decimal PitchLenAny = 0m * Constants.MediaLengthUnit;

        /// <summary> ブロック間長の上限値: 60.0mm </summary>
        private static readonly decimal PitchLen060mm = (0060.0m * Constants.MediaLengthUnit);

        /// <summary> ブロック間長の上限値: 150.0mm </summary>
        private static readonly decimal PitchLen150mm = (0150.0m * Constants.MediaLengthUnit);

        /// <summary> ブロック間長の上限値: 500.0mm </summary>
        private static readonly decimal PitchLen500mm = (0500.0m * Constants.MediaLengthUnit);

        /// <summary> ブロック間長の上限値: 35.0mm </summary>
        private static readonly decimal PitchLen035mm = (35.0m * Constants.MediaLengthUnit);

        /// <summary> ブロック間長の上限値: 10.0mm </summary>
        private static readonly decimal PitchLen010mm = (10.0m * Constants.MediaLengthUnit);

        /// <summary> ブロック間長の上限値: 5.0mm </summary>
        private static readonly decimal PitchLen005mm = (05.0m * Constants.MediaLengthUnit);

        /// <summary> ブロック間長の上限値: 4.0mm </summary>
        private static readonly decimal PitchLen004mm = (04.0m * Constants.MediaLengthUnit);

        /// <summary> ブロック間長の上限値: 3.5mm </summary>
        private static readonly decimal PitchLen003_5mm = (3.5m * Constants.MediaLengthUnit);

        /// <summary> ブロック間長の上限値: 2.5mm </summary>
        private static readonly decimal PitchLen002_5mm = (2.5m * Constants.MediaLengthUnit);

        /// <summary> ブロック間長の上限値: 20.0mm </summary>
        private static readonly decimal PitchLen020mm = (20.0m * Constants.MediaLengthUnit);

        //
        // TotalLength
        //

        /// <summary> 印刷総長の上限値: 無し </summary>
        private static readonly decimal TotalLengthUndef = 0m * Constants.MediaLengthUnit;

        /// <summary> 印刷総長の上限値: 100.00m </summary>
        private static readonly decimal TotalLength100M = (100m * Constants.PrintTotalLengthUnit);

        /// <summary> 印刷総長の上限値: 20.00m </summary>
        private static readonly decimal TotalLength020M = (20.0m * Constants.PrintTotalLengthUnit);

        /// <summary> 印刷総長の上限値: 10.00m </summary>
        private static readonly decimal TotalLength010M = (10.0m * Constants.PrintTotalLengthUnit);

        /// <summary> 印刷総長の上限値: 7.00m </summary>
        private static readonly decimal TotalLength007M = (7.0m * Constants.PrintTotalLengthUnit);

        /// <summary> 印刷総長の上限値: 5.00m </summary>
        private static readonly decimal TotalLength005M = (5.0m * Constants.PrintTotalLengthUnit);

        /// <summary> 印刷総長の上限値: 1.00m </summary>
        private static readonly decimal TotalLength001M = (1.0m * Constants.PrintTotalLengthUnit);

        //
        // WidthBlock
        //

        /// <summary> パラメーターの基となるメディアの物理幅: 4.9mm </summary>
        private static readonly decimal PhysicalWidthMaxSleeve049 = (04.9m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 5.4mm </summary>
        private static readonly decimal PhysicalWidthMaxSleeve054 = (05.4m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 2.9mm </summary>
        private static readonly decimal PhysicalWidthMaxGripTube029 = (02.9m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 3.7mm </summary>
        private static readonly decimal PhysicalWidthMaxGripTube037 = (03.7m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 4.6mm </summary>
        private static readonly decimal PhysicalWidthMaxGripTube046 = (04.6m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 2.5mm </summary>
        private static readonly decimal PhysicalWidthMaxTube025 = (02.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 2.7mm </summary>
        private static readonly decimal PhysicalWidthMaxTube027 = (02.7m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 3.2mm </summary>
        private static readonly decimal PhysicalWidthMaxTube032 = (03.2m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 3.4mm </summary>
        private static readonly decimal PhysicalWidthMaxTube034 = (03.4m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 3.6mm </summary>
        private static readonly decimal PhysicalWidthMaxTube036 = (03.6m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 4.2mm </summary>
        private static readonly decimal PhysicalWidthMaxTube042 = (04.2m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 5.2mm </summary>
        private static readonly decimal PhysicalWidthMaxTube052 = (05.2m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 6.4mm </summary>
        private static readonly decimal PhysicalWidthMaxTube064 = (06.4m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 8.0mm </summary>
        private static readonly decimal PhysicalWidthMaxTube080 = (08.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 2.0mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube020 = (02.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 2.5mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube025 = (02.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 3.0mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube030 = (03.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 3.2mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube032 = (03.2m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 3.5mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube035 = (03.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 3.6mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube036 = (03.6m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 4.0mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube040 = (04.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 4.2mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube042 = (04.2m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 4.5mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube045 = (04.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 5.0mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube050 = (05.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 5.2mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube052 = (05.2m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 5.4mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube054 = (05.4m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 5.5mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube055 = (05.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 6.0mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube060 = (06.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 6.4mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube064 = (06.4m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 6.5mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube065 = (06.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 6.8mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube068 = (06.8m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 7.0mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube070 = (07.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 7.5mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube075 = (07.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 8.5mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube085 = (08.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 9.5mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube095 = (09.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 10.5mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube105 = (10.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 11.5mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube115 = (11.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 12.5mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube125 = (12.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 13.5mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube135 = (13.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 14.5mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube145 = (14.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 15.5mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube155 = (15.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 16.5mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube165 = (16.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 17.5mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube175 = (17.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 19.0mm </summary>
        private static readonly decimal PhysicalWidthHeatShrinkTube190 = (19.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 1.5mm </summary>
        private static readonly decimal PhysicalWidthGenericTube015 = (01.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 2.0mm </summary>
        private static readonly decimal PhysicalWidthGenericTube020 = (02.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 2.5mm </summary>
        private static readonly decimal PhysicalWidthGenericTube025 = (02.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 3.2mm </summary>
        private static readonly decimal PhysicalWidthGenericTube032 = (03.2m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 3.6mm </summary>
        private static readonly decimal PhysicalWidthGenericTube036 = (03.6m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 4.2mm </summary>
        private static readonly decimal PhysicalWidthGenericTube042 = (04.2m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 5.2mm </summary>
        private static readonly decimal PhysicalWidthGenericTube052 = (05.2m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 5.5mm </summary>
        private static readonly decimal PhysicalWidthGenericTube055 = (05.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 6.0mm </summary>
        private static readonly decimal PhysicalWidthGenericTube060 = (06.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 6.5mm </summary>
        private static readonly decimal PhysicalWidthGenericTube065 = (06.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 8.0mm </summary>
        private static readonly decimal PhysicalWidthGenericTube080 = (08.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 10.0mm </summary>
        private static readonly decimal PhysicalWidthGenericTube100 = (10.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 2.5mm </summary>
        private static readonly decimal PhysicalWidthOvalTube025 = (02.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 3.2mm </summary>
        private static readonly decimal PhysicalWidthOvalTube032 = (03.2m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 3.6mm </summary>
        private static readonly decimal PhysicalWidthOvalTube036 = (03.6m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 4.2mm </summary>
        private static readonly decimal PhysicalWidthOvalTube042 = (04.2m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 5.2mm </summary>
        private static readonly decimal PhysicalWidthOvalTube052 = (05.2m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 5.5mm </summary>
        private static readonly decimal PhysicalWidthOvalTube055 = (05.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 6.5mm </summary>
        private static readonly decimal PhysicalWidthOvalTube065 = (06.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 11.5mm </summary>
        private static readonly decimal PhysicalWidthMarkerPlate115 = (11.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 2.5mm </summary>
        private static readonly decimal PhysicalWidthIdPlate025 = (02.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 4.1mm </summary>
        private static readonly decimal PhysicalWidthIdPlate041 = (04.1m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 4.6mm </summary>
        private static readonly decimal PhysicalWidthIdPlate046 = (04.6m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 6.3mm </summary>
        private static readonly decimal PhysicalWidthIdPlate063 = (06.3m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 9.0mm </summary>
        private static readonly decimal PhysicalWidthIdPlate090 = (09.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 5.0mm </summary>
        private static readonly decimal PhysicalWidthMaxTape050 = (05.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 9.0mm </summary>
        private static readonly decimal PhysicalWidthMaxTape090 = (09.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 12.0mm </summary>
        private static readonly decimal PhysicalWidthMaxTape120 = (12.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 6.0mm </summary>
        private static readonly decimal PhysicalWidthDeviceLabel617 = (6m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 6.0mm </summary>
        private static readonly decimal PhysicalWidthDeviceLabel620 = (6m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 6.0mm </summary>
        private static readonly decimal PhysicalWidthDeviceLabel623 = (6m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 制限無し </summary>
        private static readonly decimal PhysicalWidthGenericLabelAny = 0m * Constants.MediaLengthUnit;

        /// <summary> パラメーターの基となるメディアの物理幅: 8.5mm </summary>
        private static readonly decimal PhysicalWidthMaxNamePlate085 = (8.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 9.5mm </summary>
        private static readonly decimal PhysicalWidthMaxNamePlate095 = (9.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 10.0mm </summary>
        private static readonly decimal PhysicalWidthMaxNamePlate100 = (10.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 10.7mm </summary>
        private static readonly decimal PhysicalWidthMaxNamePlate107 = (10.7m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 5.5mm </summary>
        private static readonly decimal PhysicalWidthGenericNamePlate055 = (5.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 6.2mm </summary>
        private static readonly decimal PhysicalWidthGenericNamePlate062 = (6.2m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 6.5mm </summary>
        private static readonly decimal PhysicalWidthGenericNamePlate065 = (6.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 7.5mm </summary>
        private static readonly decimal PhysicalWidthGenericNamePlate075 = (7.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 8.0mm </summary>
        private static readonly decimal PhysicalWidthGenericNamePlate080 = (8.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 8.5mm </summary>
        private static readonly decimal PhysicalWidthGenericNamePlate085 = (8.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 9.5mm </summary>
        private static readonly decimal PhysicalWidthGenericNamePlate095 = (9.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 10.0mm </summary>
        private static readonly decimal PhysicalWidthGenericNamePlate100 = (10.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 10.7mm </summary>
        private static readonly decimal PhysicalWidthGenericNamePlate107 = (10.7m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 11.0mm </summary>
        private static readonly decimal PhysicalWidthGenericNamePlate110 = (11.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 12.0mm </summary>
        private static readonly decimal PhysicalWidthGenericNamePlate120 = (12.0m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 11.3mm </summary>
        private static readonly decimal PhysicalWidthBlockMarker113 = (11.3m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 11.4mm </summary>
        private static readonly decimal PhysicalWidthBlockMarker114 = (11.4m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 11.5mm </summary>
        private static readonly decimal PhysicalWidthBlockMarker115 = (11.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 14.5mm </summary>
        private static readonly decimal PhysicalWidthBlockMarker145 = (14.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 51.5mm </summary>
        private static readonly decimal PhysicalWidthBlockMarker515 = (51.5m * Constants.MediaLengthUnit);

        /// <summary> パラメーターの基となるメディアの物理幅: 61.5mm </summary>
        private static readonly decimal PhysicalWidthBlockMarker615 = (61.5m * Constants.MediaLengthUnit);

        //
        // Margin
        //

        /// <summary> マージン: 0.0mm </summary>
        private static readonly decimal Margin000mm = (00.0m * Constants.MediaLengthUnit);

        /// <summary> マージン: 0.5mm </summary>
        private static readonly decimal Margin005mm = (00.5m * Constants.MediaLengthUnit);

        /// <summary> マージン: 1.0mm </summary>
        private static readonly decimal Margin010mm = (01.0m * Constants.MediaLengthUnit);

        /// <summary> マージン: 2.0mm </summary>
        private static readonly decimal Margin020mm = (02.0m * Constants.MediaLengthUnit);

        /// <summary> マージン: 8.6mm </summary>
        private static readonly decimal Margin086mm = (08.6m * Constants.MediaLengthUnit);

        /// <summary> マージン: 12.5mm </summary>
        private static readonly decimal Margin125mm = (12.5m * Constants.MediaLengthUnit);

        //
        // MediaType
        //

        /// <summary>
        /// プリンタがサポートするタイプ一覧
        /// </summary>
        /// <remarks>
        /// MediaTypeメニューで表示順序を示しているので順序が重要
        /// </remarks>
        private static readonly MediaType[] TypeList_550W =
        {
            MediaType.MaxTube,
            MediaType.HeatShrinkTube,
            MediaType.GenericTube,
            MediaType.MaxTape,
            MediaType.DeviceLabel,
            MediaType.GenericLabel,
            MediaType.MaxNamePlate,
            MediaType.GenericNamePlate,
        };

        /// <summary>
        /// プリンタがサポートするタイプ一覧
        /// </summary>
        /// <remarks>
        /// MediaTypeメニューで表示順序を示しているので順序が重要
        /// </remarks>
        private static readonly MediaType[] TypeList_500W =
        {
            MediaType.MaxTube,
            MediaType.HeatShrinkTube,
            MediaType.GenericTube,
            MediaType.MaxTape,
        };

        /// <summary>
        /// プリンタがサポートするタイプ一覧
        /// </summary>
        /// <remarks>
        /// MediaTypeメニューで表示順序を示しているので順序が重要
        /// </remarks>
        private static readonly MediaType[] TypeList_550A =
        {
            MediaType.MaxTube,
            MediaType.HeatShrinkTube,
            MediaType.GenericTube,
            MediaType.OvalTube,
            MediaType.IdPlate,
            MediaType.MaxTape,
        };

        //
        // MediaSize
        //

        /// <summary>
        /// MaxTubeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550X1_MaxTube = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅               印刷可能幅     プレビュー画像幅
            { MediaSize.MaxTube032  , new MediaWidthInfo(PhysicalWidthMaxTube032  , 36U , 59U ) },
            { MediaSize.MaxTube036  , new MediaWidthInfo(PhysicalWidthMaxTube036  , 36U , 66U ) },
            { MediaSize.MaxTube042  , new MediaWidthInfo(PhysicalWidthMaxTube042  , 47U , 77U ) },
            { MediaSize.MaxTube052  , new MediaWidthInfo(PhysicalWidthMaxTube052  , 55U , 96U ) },
            { MediaSize.MaxTube064  , new MediaWidthInfo(PhysicalWidthMaxTube064  , 55U , 118U) },
            { MediaSize.MaxTube080  , new MediaWidthInfo(PhysicalWidthMaxTube080  , 55U , 148U) },
        };

        /// <summary>
        /// HeatShrinkTubeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550W_HeatShrinkTube = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                     印刷可能幅     プレビュー画像幅
            { MediaSize.HeatShrinkTube020, new MediaWidthInfo(PhysicalWidthHeatShrinkTube020, 16U , 37U ) },
            { MediaSize.HeatShrinkTube025, new MediaWidthInfo(PhysicalWidthHeatShrinkTube025, 23U , 46U ) },
            { MediaSize.HeatShrinkTube035, new MediaWidthInfo(PhysicalWidthHeatShrinkTube035, 36U , 64U ) },
            { MediaSize.HeatShrinkTube054, new MediaWidthInfo(PhysicalWidthHeatShrinkTube054, 78U , 100U) },
            { MediaSize.HeatShrinkTube064, new MediaWidthInfo(PhysicalWidthHeatShrinkTube064, 78U , 118U) },
        };

        /// <summary>
        /// HeatShrinkTubeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550A_HeatShrinkTube = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                     印刷可能幅     プレビュー画像幅
            { MediaSize.HeatShrinkTube020, new MediaWidthInfo(PhysicalWidthHeatShrinkTube020, 16U , 37U ) },
            { MediaSize.HeatShrinkTube025, new MediaWidthInfo(PhysicalWidthHeatShrinkTube025, 23U , 46U ) },
            { MediaSize.HeatShrinkTube032, new MediaWidthInfo(PhysicalWidthHeatShrinkTube032, 36U , 59U ) },
            { MediaSize.HeatShrinkTube036, new MediaWidthInfo(PhysicalWidthHeatShrinkTube036, 36U , 66U ) },
            { MediaSize.HeatShrinkTube042, new MediaWidthInfo(PhysicalWidthHeatShrinkTube042, 47U , 77U ) },
            { MediaSize.HeatShrinkTube052, new MediaWidthInfo(PhysicalWidthHeatShrinkTube052, 55U , 96U ) },
            { MediaSize.HeatShrinkTube055, new MediaWidthInfo(PhysicalWidthHeatShrinkTube055, 55U , 102U) },
            { MediaSize.HeatShrinkTube060, new MediaWidthInfo(PhysicalWidthHeatShrinkTube060, 55U , 111U) },
            { MediaSize.HeatShrinkTube065, new MediaWidthInfo(PhysicalWidthHeatShrinkTube065, 55U , 120U) },
            { MediaSize.HeatShrinkTube068, new MediaWidthInfo(PhysicalWidthHeatShrinkTube068, 55U , 126U) },
        };

        /// <summary>
        /// GenericTubeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550X1_GenericTube = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅               印刷可能幅     プレビュー画像幅
            { MediaSize.GenericTube015, new MediaWidthInfo(PhysicalWidthGenericTube015, 16U , 27U ) },
            { MediaSize.GenericTube020, new MediaWidthInfo(PhysicalWidthGenericTube020, 16U , 37U ) },
            { MediaSize.GenericTube025, new MediaWidthInfo(PhysicalWidthGenericTube025, 23U , 46U ) },
            { MediaSize.GenericTube032, new MediaWidthInfo(PhysicalWidthGenericTube032, 36U , 59U ) },
            { MediaSize.GenericTube036, new MediaWidthInfo(PhysicalWidthGenericTube036, 36U , 66U ) },
            { MediaSize.GenericTube042, new MediaWidthInfo(PhysicalWidthGenericTube042, 47U , 77U ) },
            { MediaSize.GenericTube052, new MediaWidthInfo(PhysicalWidthGenericTube052, 55U , 96U ) },
            { MediaSize.GenericTube055, new MediaWidthInfo(PhysicalWidthGenericTube055, 55U , 102U) },
            { MediaSize.GenericTube060, new MediaWidthInfo(PhysicalWidthGenericTube060, 55U , 111U) },
            { MediaSize.GenericTube065, new MediaWidthInfo(PhysicalWidthGenericTube065, 55U , 120U) },
            { MediaSize.GenericTube080, new MediaWidthInfo(PhysicalWidthGenericTube080, 55U , 148U) },
        };

        /// <summary>
        /// OvalTubeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550A_OvalTube = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅               印刷可能幅     プレビュー画像幅
            { MediaSize.OvalTube025 , new MediaWidthInfo(PhysicalWidthOvalTube025 , 23U , 46U ) },
            { MediaSize.OvalTube032 , new MediaWidthInfo(PhysicalWidthOvalTube032 , 36U , 59U ) },
            { MediaSize.OvalTube036 , new MediaWidthInfo(PhysicalWidthOvalTube036 , 36U , 66U ) },
            { MediaSize.OvalTube042 , new MediaWidthInfo(PhysicalWidthOvalTube042 , 47U , 77U ) },
            { MediaSize.OvalTube052 , new MediaWidthInfo(PhysicalWidthOvalTube052 , 55U , 96U ) },
            { MediaSize.OvalTube055 , new MediaWidthInfo(PhysicalWidthOvalTube055 , 55U , 102U) },
            { MediaSize.OvalTube065 , new MediaWidthInfo(PhysicalWidthOvalTube065 , 55U , 120U) },
        };

        /// <summary>
        /// IdPlateの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550A_IdPlate = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                  印刷可能幅     プレビュー画像幅
            { MediaSize.IdPlate041   , new MediaWidthInfo(PhysicalWidthIdPlate041  , 24U , 48U ) },
        };

        /// <summary>
        /// MaxTapeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550X1_MaxTape = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅               印刷可能幅     プレビュー画像幅
            { MediaSize.MaxTape050, new MediaWidthInfo(PhysicalWidthMaxTape050, 35U , 59U  ) },
            { MediaSize.MaxTape090, new MediaWidthInfo(PhysicalWidthMaxTape090, 88U , 106U ) },
            { MediaSize.MaxTape120, new MediaWidthInfo(PhysicalWidthMaxTape120, 88U , 141U ) },
        };

        /// <summary>
        /// DeviceLabelの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550W_DeviceLabel = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                    印刷可能幅     プレビュー画像幅
            { MediaSize.DeviceLabel617 , new MediaWidthInfo(PhysicalWidthDeviceLabel617  , 48U , 118U) },
            { MediaSize.DeviceLabel620 , new MediaWidthInfo(PhysicalWidthDeviceLabel620  , 48U , 118U) },
            { MediaSize.DeviceLabel623 , new MediaWidthInfo(PhysicalWidthDeviceLabel623  , 48U , 118U) },
        };

        /// <summary>
        /// GenericLabelの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550W_GenericLabel = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                      印刷可能幅     プレビュー画像幅
            { MediaSize.GenericLabelAny , new MediaWidthInfo(PhysicalWidthGenericLabelAny   , 48U , 0U ) },
        };

        /// <summary>
        /// MaxNamePlateの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550W_MaxNamePlate = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                物理幅               印刷可能幅  プレビュー画像幅
            { MediaSize.MaxNamePlate085, new MediaWidthInfo(PhysicalWidthMaxNamePlate085  , 82U , 100U) },
            { MediaSize.MaxNamePlate095, new MediaWidthInfo(PhysicalWidthMaxNamePlate095  , 88U , 112U) },
            { MediaSize.MaxNamePlate100, new MediaWidthInfo(PhysicalWidthMaxNamePlate100  , 88U , 118U) },
        };

        /// <summary>
        /// GenericNamePlateプレートの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550W_GenericNamePlate = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅               物理幅                印刷可能幅  プレビュー画像幅
            { MediaSize.GenericNamePlate080 , new MediaWidthInfo(PhysicalWidthGenericNamePlate080 , 78U , 94U ) },
            { MediaSize.GenericNamePlate085 , new MediaWidthInfo(PhysicalWidthGenericNamePlate085 , 82U , 100U) },
            { MediaSize.GenericNamePlate095 , new MediaWidthInfo(PhysicalWidthGenericNamePlate095 , 88U , 112U) },
            { MediaSize.GenericNamePlate100 , new MediaWidthInfo(PhysicalWidthGenericNamePlate100 , 88U , 118U) },
        };

        /// <summary>
        /// サポートするメディアタイプ、メディアサイズ毎のパラメーター一覧
        /// </summary>
        private static readonly Dictionary<MediaType, Dictionary<MediaSize, IMediaWidthInfo>> TypeDict_550W = new Dictionary<MediaType, Dictionary<MediaSize, IMediaWidthInfo>>()
        {
            { MediaType.MaxTube          , SizeDict_550X1_MaxTube },
            { MediaType.HeatShrinkTube   , SizeDict_550W_HeatShrinkTube },
            { MediaType.GenericTube      , SizeDict_550X1_GenericTube },
            { MediaType.MaxTape          , SizeDict_550X1_MaxTape },
            { MediaType.DeviceLabel      , SizeDict_550W_DeviceLabel },
            { MediaType.GenericLabel     , SizeDict_550W_GenericLabel },
            { MediaType.MaxNamePlate     , SizeDict_550W_MaxNamePlate },
            { MediaType.GenericNamePlate , SizeDict_550W_GenericNamePlate },
        };

        /// <summary>
        /// サポートするメディアタイプ、メディアサイズ毎のパラメーター一覧
        /// </summary>
        private static readonly Dictionary<MediaType, Dictionary<MediaSize, IMediaWidthInfo>> TypeDict_550A = new Dictionary<MediaType, Dictionary<MediaSize, IMediaWidthInfo>>()
        {
            { MediaType.MaxTube          , SizeDict_550X1_MaxTube },
            { MediaType.HeatShrinkTube   , SizeDict_550A_HeatShrinkTube },
            { MediaType.GenericTube      , SizeDict_550X1_GenericTube },
            { MediaType.OvalTube         , SizeDict_550A_OvalTube },
            { MediaType.IdPlate          , SizeDict_550A_IdPlate },
            { MediaType.MaxTape          , SizeDict_550X1_MaxTape },
        };

        /// <summary>
        /// LM550W-1xのメディアの各上限値のデーター
        /// </summary>
        private static Dictionary<MediaType, IMediaLimitInfo> MediaLimitsLM550W1 = new Dictionary<MediaType, IMediaLimitInfo>()
        {
            //                           MaxPitchLength    MinPitchLength    MinPL*Dup   MaxBlockCount  MaxPitchCount  MaxSingleLength TotalLength100M Margin   MarginDuplex
            { MediaType.MaxTube         , new MediaLimitInfo(PitchLen060mm   , PitchLen010mm   , PitchLenAny   , BlockNum550X1 , PitchNum550X1, TotalLength020M  , TotalLength100M , Margin020mm, Margin000mm) },
            { MediaType.HeatShrinkTube  , new MediaLimitInfo(PitchLen060mm   , PitchLen010mm   , PitchLenAny   , BlockNum550X1 , PitchNum550X1, TotalLength020M  , TotalLength100M , Margin020mm, Margin000mm) },
            { MediaType.GenericTube     , new MediaLimitInfo(PitchLen060mm   , PitchLen010mm   , PitchLenAny   , BlockNum550X1 , PitchNum550X1, TotalLength020M  , TotalLength100M , Margin020mm, Margin000mm) },
            { MediaType.MaxTape         , new MediaLimitInfo(PitchLen060mm   , PitchLen004mm   , PitchLenAny   , BlockNum550X1 , PitchNum550X1, TotalLength005M  , TotalLength007M , Margin010mm, Margin000mm) },
            { MediaType.DeviceLabel     , new MediaLimitInfo(PitchLenAny     , 999m           , PitchLenAny   , BlockNum550X1 , PitchNum550X1, TotalLength001M  , TotalLengthUndef, Margin020mm, Margin000mm) },
            { MediaType.GenericLabel    , new MediaLimitInfo(PitchLenAny     , PitchLenAny     , PitchLenAny   , BlockNum550X1 , PitchNum550X1, TotalLength001M  , TotalLengthUndef, Margin000mm, Margin000mm) },
            { MediaType.MaxNamePlate    , new MediaLimitInfo(PitchLen060mm   , PitchLen002_5mm , PitchLenAny   , BlockNum550X1 , PitchNum550X1, TotalLength005M  , TotalLength007M , Margin005mm, Margin000mm) },
            { MediaType.GenericNamePlate, new MediaLimitInfo(PitchLen060mm   , PitchLen002_5mm , PitchLenAny   , BlockNum550X1 , PitchNum550X1, TotalLength005M  , TotalLength007M , Margin005mm, Margin000mm) },
        };

        /// <summary>
        /// LM550A-1xのメディアの各上限値のデーター
        /// </summary>
        private static Dictionary<MediaType, IMediaLimitInfo> MediaLimitsLM550A1 = new Dictionary<MediaType, IMediaLimitInfo>()
        {
            //                           MaxPitchLength    MinPitchLength    MinPL*Dup   MaxBlockCount   MaxPitchCount    MaxSingleLength  TotalLength100M  Margin   MarginDuplex
            { MediaType.MaxTube         , new MediaLimitInfo(PitchLen060mm   , PitchLen010mm   , PitchLenAny   , BlockNum550X1  , PitchNum550X1 , TotalLength020M ,  TotalLength100M,  Margin020mm,  Margin000mm) },
            { MediaType.HeatShrinkTube  , new MediaLimitInfo(PitchLen060mm   , PitchLen010mm   , PitchLenAny   , BlockNum550X1  , PitchNum550X1 , TotalLength020M ,  TotalLength100M,  Margin020mm,  Margin000mm) },
            { MediaType.GenericTube     , new MediaLimitInfo(PitchLen060mm   , PitchLen010mm   , PitchLenAny   , BlockNum550X1  , PitchNum550X1 , TotalLength020M ,  TotalLength100M,  Margin020mm,  Margin000mm) },
            { MediaType.OvalTube        , new MediaLimitInfo(PitchLen060mm   , PitchLen010mm   , PitchLenAny   , BlockNum550X1  , PitchNum550X1 , TotalLength020M ,  TotalLength100M,  Margin020mm,  Margin000mm) },
            { MediaType.IdPlate         , new MediaLimitInfo(PitchLen060mm   , PitchLen004mm   , PitchLenAny   , BlockNum550X1  , PitchNum550X1 , TotalLength005M ,  TotalLength007M,  Margin005mm,  Margin000mm) },
            { MediaType.MaxTape         , new MediaLimitInfo(PitchLen060mm   , PitchLen004mm   , PitchLenAny   , BlockNum550X1  , PitchNum550X1 , TotalLength005M ,  TotalLength007M,  Margin010mm,  Margin000mm) },
        };

        /// <summary>
        /// LM550WのMediaSizeDescriptorsテーブル
        /// </summary>
        private static readonly MediaTableBase TableObject_550W = new MediaTableBase(TypeList_550W, TypeDict_550W, MediaLimitsLM550W1);

        /// <summary>
        /// LM500WのMediaSizeDescriptorsテーブル
        /// </summary>
        private static readonly MediaTableBase TableObject_500W = new MediaTableBase(TypeList_500W, TypeDict_550W, MediaLimitsLM550W1);

        /// <summary>
        /// LM550AのMediaSizeDescriptorsテーブル
        /// </summary>
        private static readonly MediaTableBase TableObject_550A = new MediaTableBase(TypeList_550A, TypeDict_550A, MediaLimitsLM550A1);

        //
        // LM550X3,LM550X2,LM500X3,LM500X2の情報テーブル
        //

        /// <summary>
        /// プリンタがサポートするタイプ一覧
        /// </summary>
        /// <remarks>
        /// MediaTypeメニューで表示順序を示しているので順序が重要
        /// </remarks>
        private static readonly MediaType[] TypeList_550W3 =
        {
            MediaType.MaxGripTube,
            MediaType.MaxTube,
            MediaType.HeatShrinkTube,
            MediaType.GenericTube,
            MediaType.MaxTape,
            MediaType.DeviceLabel,
            MediaType.GenericLabel,
            MediaType.MaxNamePlate,
            MediaType.GenericNamePlate,
        };
        /// <summary>
        /// An alias, not a copy: TableObject_550W3 and TableObject_550W2 end up holding one array,
        /// so changing an element through either name changes both tables' menus. Because static
        /// initializers run in written order, this line must stay below TypeList_550W3, or it would
        /// capture null.
        /// </summary>
        private static readonly MediaType[] TypeList_550W2 = TypeList_550W3;

        /// <summary>
        /// プリンタがサポートするタイプ一覧
        /// </summary>
        /// <remarks>
        /// MediaTypeメニューで表示順序を示しているので順序が重要
        /// </remarks>
        private static readonly MediaType[] TypeList_500W3 =
        {
            MediaType.MaxGripTube,
            MediaType.MaxTube,
            MediaType.HeatShrinkTube,
            MediaType.GenericTube,
            MediaType.MaxTape,
        };
        /// <summary>
        /// The same alias arrangement for the LM500 lists. TableObject_500W3 and TableObject_500W2
        /// share one five-element array, and this line must stay below TypeList_500W3 to read a
        /// non-null value.
        /// </summary>
        private static readonly MediaType[] TypeList_500W2 = TypeList_500W3;


        /// <summary>
        /// プリンタがサポートするタイプ一覧
        /// </summary>
        /// <remarks>
        /// MediaTypeメニューで表示順序を示しているので順序が重要
        /// </remarks>
        private static readonly MediaType[] TypeList_550A3 =
        {
            MediaType.MaxGripTube,
            MediaType.MaxTube,
            MediaType.HeatShrinkTube,
            MediaType.GenericTube,
            MediaType.OvalTube,
            MediaType.IdPlate,
            MediaType.MaxTape,
        };
        /// <summary>
        /// The third alias. TableObject_550A3 and TableObject_550A2 share one seven-element array,
        /// and this line has the same ordering requirement relative to TypeList_550A3.
        /// </summary>
        private static readonly MediaType[] TypeList_550A2 = TypeList_550A3;

        //
        // LM550X3,LM550X2用メディアパラメータテーブル
        //

        /// <summary>
        /// MaxGripTubeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550X3_MaxGripTube = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                      印刷可能幅     プレビュー画像幅
            { MediaSize.MaxGripTube029, new MediaWidthInfo(PhysicalWidthMaxGripTube029  , 35U , 53U ) },
            { MediaSize.MaxGripTube037, new MediaWidthInfo(PhysicalWidthMaxGripTube037  , 46U , 68U ) },
            { MediaSize.MaxGripTube046, new MediaWidthInfo(PhysicalWidthMaxGripTube046  , 50U , 85U ) },
        };

        /// <summary>
        /// MaxGripTubeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550X2_MaxGripTube = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                      印刷可能幅     プレビュー画像幅
            { MediaSize.MaxGripTube029, new MediaWidthInfo(PhysicalWidthMaxGripTube029  , 35U , 53U ) },
            { MediaSize.MaxGripTube037, new MediaWidthInfo(PhysicalWidthMaxGripTube037  , 46U , 68U ) },
        };

        /// <summary>
        /// MaxTubeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550X2_MaxTube = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅               印刷可能幅     プレビュー画像幅
            { MediaSize.MaxTube025, new MediaWidthInfo(PhysicalWidthMaxTube025, 35U , 46U) },
            { MediaSize.MaxTube027, new MediaWidthInfo(PhysicalWidthMaxTube027, 35U , 50U) },
            { MediaSize.MaxTube032, new MediaWidthInfo(PhysicalWidthMaxTube032, 46U , 59U) },
            { MediaSize.MaxTube034, new MediaWidthInfo(PhysicalWidthMaxTube034, 46U , 63U) },
            { MediaSize.MaxTube036, new MediaWidthInfo(PhysicalWidthMaxTube036, 46U , 66U) },
            { MediaSize.MaxTube042, new MediaWidthInfo(PhysicalWidthMaxTube042, 47U , 77U) },
            { MediaSize.MaxTube052, new MediaWidthInfo(PhysicalWidthMaxTube052, 55U , 96U ) },
            { MediaSize.MaxTube064, new MediaWidthInfo(PhysicalWidthMaxTube064, 55U , 118U) },
            { MediaSize.MaxTube080, new MediaWidthInfo(PhysicalWidthMaxTube080, 55U , 148U) },
        };

        /// <summary>
        /// HeatShrinkTubeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550W2_HeatShrinkTube = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                     印刷可能幅     プレビュー画像幅
            { MediaSize.HeatShrinkTube020, new MediaWidthInfo(PhysicalWidthHeatShrinkTube020, 16U , 37U ) },
            { MediaSize.HeatShrinkTube025, new MediaWidthInfo(PhysicalWidthHeatShrinkTube025, 35U , 46U ) },
            { MediaSize.HeatShrinkTube035, new MediaWidthInfo(PhysicalWidthHeatShrinkTube035, 46U , 64U ) },
            { MediaSize.HeatShrinkTube054, new MediaWidthInfo(PhysicalWidthHeatShrinkTube054, 78U , 100U) },
            { MediaSize.HeatShrinkTube064, new MediaWidthInfo(PhysicalWidthHeatShrinkTube064, 78U , 118U) },
        };

        /// <summary>
        /// HeatShrinkTubeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550A2_HeatShrinkTube = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                     印刷可能幅     プレビュー画像幅
            { MediaSize.HeatShrinkTube020, new MediaWidthInfo(PhysicalWidthHeatShrinkTube020, 16U , 37U ) },
            { MediaSize.HeatShrinkTube025, new MediaWidthInfo(PhysicalWidthHeatShrinkTube025, 35U , 46U ) },
            { MediaSize.HeatShrinkTube032, new MediaWidthInfo(PhysicalWidthHeatShrinkTube032, 46U , 59U ) },
            { MediaSize.HeatShrinkTube036, new MediaWidthInfo(PhysicalWidthHeatShrinkTube036, 46U , 66U ) },
            { MediaSize.HeatShrinkTube042, new MediaWidthInfo(PhysicalWidthHeatShrinkTube042, 47U , 77U ) },
            { MediaSize.HeatShrinkTube052, new MediaWidthInfo(PhysicalWidthHeatShrinkTube052, 55U , 96U ) },
            { MediaSize.HeatShrinkTube055, new MediaWidthInfo(PhysicalWidthHeatShrinkTube055, 55U , 102U) },
            { MediaSize.HeatShrinkTube060, new MediaWidthInfo(PhysicalWidthHeatShrinkTube060, 55U , 111U) },
            { MediaSize.HeatShrinkTube065, new MediaWidthInfo(PhysicalWidthHeatShrinkTube065, 55U , 120U) },
            { MediaSize.HeatShrinkTube068, new MediaWidthInfo(PhysicalWidthHeatShrinkTube068, 55U , 126U) },
        };

        /// <summary>
        /// GenericTubeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550X2_GenericTube = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅               印刷可能幅     プレビュー画像幅
            { MediaSize.GenericTube015, new MediaWidthInfo(PhysicalWidthGenericTube015, 16U , 27U ) },
            { MediaSize.GenericTube020, new MediaWidthInfo(PhysicalWidthGenericTube020, 16U , 37U ) },
            { MediaSize.GenericTube025, new MediaWidthInfo(PhysicalWidthGenericTube025, 35U , 46U ) },
            { MediaSize.GenericTube032, new MediaWidthInfo(PhysicalWidthGenericTube032, 46U , 59U ) },
            { MediaSize.GenericTube036, new MediaWidthInfo(PhysicalWidthGenericTube036, 46U , 66U ) },
            { MediaSize.GenericTube042, new MediaWidthInfo(PhysicalWidthGenericTube042, 47U , 77U ) },
            { MediaSize.GenericTube052, new MediaWidthInfo(PhysicalWidthGenericTube052, 55U , 96U ) },
            { MediaSize.GenericTube055, new MediaWidthInfo(PhysicalWidthGenericTube055, 55U , 102U) },
            { MediaSize.GenericTube060, new MediaWidthInfo(PhysicalWidthGenericTube060, 55U , 111U) },
            { MediaSize.GenericTube065, new MediaWidthInfo(PhysicalWidthGenericTube065, 55U , 120U) },
            { MediaSize.GenericTube080, new MediaWidthInfo(PhysicalWidthGenericTube080, 55U , 148U) },
        };

        /// <summary>
        /// OvalTubeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550A2_OvalTube = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅               印刷可能幅     プレビュー画像幅
            { MediaSize.OvalTube025, new MediaWidthInfo(PhysicalWidthOvalTube025 , 35U , 46U ) },
            { MediaSize.OvalTube032, new MediaWidthInfo(PhysicalWidthOvalTube032 , 46U , 59U ) },
            { MediaSize.OvalTube036, new MediaWidthInfo(PhysicalWidthOvalTube036 , 46U , 66U ) },
            { MediaSize.OvalTube042, new MediaWidthInfo(PhysicalWidthOvalTube042 , 47U , 77U ) },
            { MediaSize.OvalTube052, new MediaWidthInfo(PhysicalWidthOvalTube052 , 55U , 96U ) },
            { MediaSize.OvalTube055, new MediaWidthInfo(PhysicalWidthOvalTube055 , 55U , 102U) },
            { MediaSize.OvalTube065, new MediaWidthInfo(PhysicalWidthOvalTube065 , 55U , 120U) },
        };

        /// <summary>
        /// IdPlateの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550A2_IdPlate = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                  印刷可能幅     プレビュー画像幅
            { MediaSize.IdPlate041   , new MediaWidthInfo(PhysicalWidthIdPlate041  , 24U , 48U ) },
        };

        /// <summary>
        /// MaxTapeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550X2_MaxTape = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅               印刷可能幅     プレビュー画像幅
            { MediaSize.MaxTape050, new MediaWidthInfo(PhysicalWidthMaxTape050, 35U , 59U  ) },
            { MediaSize.MaxTape090, new MediaWidthInfo(PhysicalWidthMaxTape090, 88U , 106U ) },
            { MediaSize.MaxTape120, new MediaWidthInfo(PhysicalWidthMaxTape120, 88U , 141U ) },
        };

        /// <summary>
        /// DeviceLabelの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550W2_DeviceLabel = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                    印刷可能幅     プレビュー画像幅
            { MediaSize.DeviceLabel617 , new MediaWidthInfo(PhysicalWidthDeviceLabel617  , 48U , 118U) },
            { MediaSize.DeviceLabel620 , new MediaWidthInfo(PhysicalWidthDeviceLabel620  , 48U , 118U) },
            { MediaSize.DeviceLabel623 , new MediaWidthInfo(PhysicalWidthDeviceLabel623  , 48U , 118U) },
        };

        /// <summary>
        /// GenericLabelの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550W2_GenericLabel = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                      印刷可能幅     プレビュー画像幅
            { MediaSize.GenericLabelAny , new MediaWidthInfo(PhysicalWidthGenericLabelAny   , 48U , 0U ) },
        };

        /// <summary>
        /// MaxNamePlateの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550W2_MaxNamePlate = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                物理幅               印刷可能幅  プレビュー画像幅
            { MediaSize.MaxNamePlate085, new MediaWidthInfo(PhysicalWidthMaxNamePlate085  , 82U , 100U) },
            { MediaSize.MaxNamePlate095, new MediaWidthInfo(PhysicalWidthMaxNamePlate095  , 88U , 112U) },
            { MediaSize.MaxNamePlate100, new MediaWidthInfo(PhysicalWidthMaxNamePlate100  , 94U , 118U) },
            { MediaSize.MaxNamePlate107, new MediaWidthInfo(PhysicalWidthMaxNamePlate107  , 102U , 126U) },
        };

        /// <summary>
        /// GenericNamePlateプレートの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_550W2_GenericNamePlate = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅               物理幅                印刷可能幅  プレビュー画像幅
            { MediaSize.GenericNamePlate080 , new MediaWidthInfo(PhysicalWidthGenericNamePlate080 , 78U , 94U ) },
            { MediaSize.GenericNamePlate085 , new MediaWidthInfo(PhysicalWidthGenericNamePlate085 , 82U , 100U) },
            { MediaSize.GenericNamePlate095 , new MediaWidthInfo(PhysicalWidthGenericNamePlate095 , 88U , 112U) },
            { MediaSize.GenericNamePlate100 , new MediaWidthInfo(PhysicalWidthGenericNamePlate100 , 88U , 118U) },
            { MediaSize.GenericNamePlate107 , new MediaWidthInfo(PhysicalWidthGenericNamePlate107 , 88U , 126U) },
            { MediaSize.GenericNamePlate120 , new MediaWidthInfo(PhysicalWidthGenericNamePlate120 , 88U , 141U) },
        };

        /// <summary>
        /// サポートしているタイプ、サイズ毎のパラメータ一覧
        /// </summary>
        private static readonly Dictionary<MediaType, Dictionary<MediaSize, IMediaWidthInfo>> TypeDict_550W3 = new Dictionary<MediaType, Dictionary<MediaSize, IMediaWidthInfo>>()
        {
            { MediaType.MaxGripTube      , SizeDict_550X3_MaxGripTube },
            { MediaType.MaxTube          , SizeDict_550X2_MaxTube },
            { MediaType.HeatShrinkTube   , SizeDict_550W2_HeatShrinkTube },
            { MediaType.GenericTube      , SizeDict_550X2_GenericTube },
            { MediaType.MaxTape          , SizeDict_550X2_MaxTape },
            { MediaType.DeviceLabel      , SizeDict_550W2_DeviceLabel },
            { MediaType.GenericLabel     , SizeDict_550W2_GenericLabel },
            { MediaType.MaxNamePlate     , SizeDict_550W2_MaxNamePlate },
            { MediaType.GenericNamePlate , SizeDict_550W2_GenericNamePlate },
        };

        /// <summary>
        /// サポートしているタイプ、サイズ毎のパラメータ一覧
        /// </summary>
        private static readonly Dictionary<MediaType, Dictionary<MediaSize, IMediaWidthInfo>> TypeDict_550W2 = new Dictionary<MediaType, Dictionary<MediaSize, IMediaWidthInfo>>()
        {
            { MediaType.MaxGripTube      , SizeDict_550X2_MaxGripTube },
            { MediaType.MaxTube          , SizeDict_550X2_MaxTube },
            { MediaType.HeatShrinkTube   , SizeDict_550W2_HeatShrinkTube },
            { MediaType.GenericTube      , SizeDict_550X2_GenericTube },
            { MediaType.MaxTape          , SizeDict_550X2_MaxTape },
            { MediaType.DeviceLabel      , SizeDict_550W2_DeviceLabel },
            { MediaType.GenericLabel     , SizeDict_550W2_GenericLabel },
            { MediaType.MaxNamePlate     , SizeDict_550W2_MaxNamePlate },
            { MediaType.GenericNamePlate , SizeDict_550W2_GenericNamePlate },
        };

        /// <summary>
        /// サポートしているタイプ、サイズ毎のパラメータ一覧
        /// </summary>
        private static readonly Dictionary<MediaType, Dictionary<MediaSize, IMediaWidthInfo>> TypeDict_550A3 = new Dictionary<MediaType, Dictionary<MediaSize, IMediaWidthInfo>>()
        {
            { MediaType.MaxGripTube      , SizeDict_550X3_MaxGripTube },
            { MediaType.MaxTube          , SizeDict_550X2_MaxTube },
            { MediaType.HeatShrinkTube   , SizeDict_550A2_HeatShrinkTube },
            { MediaType.GenericTube      , SizeDict_550X2_GenericTube },
            { MediaType.OvalTube         , SizeDict_550A2_OvalTube },
            { MediaType.IdPlate          , SizeDict_550A2_IdPlate },
            { MediaType.MaxTape          , SizeDict_550X2_MaxTape },
        };

        /// <summary>
        /// サポートしているタイプ、サイズ毎のパラメータ一覧
        /// </summary>
        private static readonly Dictionary<MediaType, Dictionary<MediaSize, IMediaWidthInfo>> TypeDict_550A2 = new Dictionary<MediaType, Dictionary<MediaSize, IMediaWidthInfo>>()
        {
            { MediaType.MaxGripTube      , SizeDict_550X2_MaxGripTube },
            { MediaType.MaxTube          , SizeDict_550X2_MaxTube },
            { MediaType.HeatShrinkTube   , SizeDict_550A2_HeatShrinkTube },
            { MediaType.GenericTube      , SizeDict_550X2_GenericTube },
            { MediaType.OvalTube         , SizeDict_550A2_OvalTube },
            { MediaType.IdPlate          , SizeDict_550A2_IdPlate },
            { MediaType.MaxTape          , SizeDict_550X2_MaxTape },
        };

        /// <summary>
        /// LM550W2-1xのメディアの各上限値のデーター
        /// </summary>
        private static Dictionary<MediaType, IMediaLimitInfo> MediaLimitsLM550W2 = new Dictionary<MediaType, IMediaLimitInfo>()
        {
            //                           MaxPitchLength    MinPitchLength  MinPL*Dup     MaxBlockCount  MaxPitchCount  MaxSingleLength   TotalLength100M  Margin Marign*Dup
            { MediaType.MaxGripTube     , new MediaLimitInfo(PitchLen060mm   , PitchLen010mm   , PitchLenAny   , BlockNum550X2 , PitchNum550X2, TotalLength100M , TotalLength100M, Margin020mm, Margin000mm) },
            { MediaType.MaxTube         , new MediaLimitInfo(PitchLen060mm   , PitchLen010mm   , PitchLenAny   , BlockNum550X2 , PitchNum550X2, TotalLength100M , TotalLength100M, Margin020mm, Margin000mm) },
            { MediaType.HeatShrinkTube  , new MediaLimitInfo(PitchLen060mm   , PitchLen010mm   , PitchLenAny   , BlockNum550X2 , PitchNum550X2, TotalLength100M , TotalLength100M, Margin020mm, Margin000mm) },
            { MediaType.GenericTube     , new MediaLimitInfo(PitchLen060mm   , PitchLen010mm   , PitchLenAny   , BlockNum550X2 , PitchNum550X2, TotalLength100M , TotalLength100M, Margin020mm, Margin000mm) },
            { MediaType.MaxTape         , new MediaLimitInfo(PitchLen060mm   , PitchLen003_5mm , PitchLenAny   , BlockNum550X2 , PitchNum550X2, TotalLength005M , TotalLength007M, Margin010mm, Margin000mm) },
            { MediaType.DeviceLabel     , new MediaLimitInfo(PitchLenAny     , PitchLenAny     , PitchLenAny   , BlockNum550X2 , PitchNum550X2, TotalLength001M , TotalLength001M, Margin020mm, Margin000mm) },
            { MediaType.GenericLabel    , new MediaLimitInfo(PitchLenAny     , PitchLenAny     , PitchLenAny   , BlockNum550X2 , PitchNum550X2, TotalLength001M , TotalLength001M, Margin000mm, Margin000mm) },
            { MediaType.MaxNamePlate    , new MediaLimitInfo(PitchLen060mm   , PitchLen002_5mm , PitchLenAny   , BlockNum550X2 , PitchNum550X2, TotalLength005M , TotalLength007M, Margin005mm, Margin000mm) },
            { MediaType.GenericNamePlate, new MediaLimitInfo(PitchLen060mm   , PitchLen002_5mm , PitchLenAny   , BlockNum550X2 , PitchNum550X2, TotalLength005M , TotalLength007M, Margin005mm, Margin000mm) },
        };

        /// <summary>
        /// LM550A2-1xのメディアの各上限値のデーター
        /// </summary>
        private static Dictionary<MediaType, IMediaLimitInfo> MediaLimitsLM550A2 = new Dictionary<MediaType, IMediaLimitInfo>()
        {
            //                           MaxPitchLength    MinPitchLength  MinPL*Dup     MaxBlockCount  MaxPitchCount   MaxSingleLength   TotalLength100M  Margin  MargineDuplex
            { MediaType.MaxGripTube     , new MediaLimitInfo(PitchLen150mm   , PitchLen010mm   , PitchLenAny   , BlockNum550X2 , PitchNum550X2, TotalLength100M , TotalLength100M, Margin020mm, Margin000mm) },
            { MediaType.MaxTube         , new MediaLimitInfo(PitchLen150mm   , PitchLen010mm   , PitchLenAny   , BlockNum550X2 , PitchNum550X2, TotalLength100M , TotalLength100M, Margin020mm, Margin000mm) },
            { MediaType.HeatShrinkTube  , new MediaLimitInfo(PitchLen150mm   , PitchLen010mm   , PitchLenAny   , BlockNum550X2 , PitchNum550X2, TotalLength100M , TotalLength100M, Margin020mm, Margin000mm) },
            { MediaType.GenericTube     , new MediaLimitInfo(PitchLen150mm   , PitchLen010mm   , PitchLenAny   , BlockNum550X2 , PitchNum550X2, TotalLength100M , TotalLength100M, Margin020mm, Margin000mm) },
            { MediaType.OvalTube        , new MediaLimitInfo(PitchLen150mm   , PitchLen010mm   , PitchLenAny   , BlockNum550X2 , PitchNum550X2, TotalLength100M , TotalLength100M, Margin020mm, Margin000mm) },
            { MediaType.IdPlate         , new MediaLimitInfo(PitchLen060mm   , PitchLen004mm   , PitchLenAny   , BlockNum550X2 , PitchNum550X2, TotalLength005M , TotalLength007M, Margin005mm, Margin000mm) },
            { MediaType.MaxTape         , new MediaLimitInfo(PitchLen060mm   , PitchLen003_5mm , PitchLenAny   , BlockNum550X2 , PitchNum550X2, TotalLength005M , TotalLength007M, Margin010mm, Margin000mm) },
        };

        /// <summary>
        /// LM550W3xのMediaSizeDescriptorsテーブル
        /// </summary>
        private static readonly MediaTableBase TableObject_550W3 = new MediaTableBase(TypeList_550W3, TypeDict_550W3, MediaLimitsLM550W2);

        /// <summary>
        /// LM500W3のMediaSizeDescriptorsテーブル
        /// </summary>
        private static readonly MediaTableBase TableObject_500W3 = new MediaTableBase(TypeList_500W3, TypeDict_550W3, MediaLimitsLM550W2);

        /// <summary>
        /// LM550A3のMediaSizeDescriptorsテーブル
        /// </summary>
        private static readonly MediaTableBase TableObject_550A3 = new MediaTableBase(TypeList_550A3, TypeDict_550A3, MediaLimitsLM550A2);


        /// <summary>
        /// LM550W2のMediaSizeDescriptorsテーブル
        /// </summary>
        private static readonly MediaTableBase TableObject_550W2 = new MediaTableBase(TypeList_550W2, TypeDict_550W2, MediaLimitsLM550W2);

        /// <summary>
        /// LM500W2のMediaSizeDescriptorsテーブル
        /// </summary>
        private static readonly MediaTableBase TableObject_500W2 = new MediaTableBase(TypeList_500W2, TypeDict_550W2, MediaLimitsLM550W2);

        /// <summary>
        /// LM550A2のMediaSizeDescriptorsテーブル
        /// </summary>
        private static readonly MediaTableBase TableObject_550A2 = new MediaTableBase(TypeList_550A2, TypeDict_550A2, MediaLimitsLM550A2);

        //
        // LM-SDPxの情報テーブル
        //

        /// <summary>
        /// プリンタがサポートしているタイプ一覧（LM-SDPA専用）
        /// </summary>
        /// <remarks>
        /// MediaTypeメニューで表示順序を示しているので順序が重要
        /// </remarks>
        private static readonly MediaType[] TypeList_SDP_XX =
        {
            MediaType.MaxSleeve,
            MediaType.MaxGripTube,
            MediaType.MaxTube,
            MediaType.HeatShrinkTube,
            MediaType.GenericTube,
            MediaType.MarkerPlate,
            MediaType.IdPlate,
            MediaType.MaxTape,
            MediaType.MaxNamePlate,
            MediaType.GenericNamePlate,
            MediaType.BlockMarker,
        };
        /// <summary>
        /// プリンタがサポートしているタイプ一覧（LM-SDPC専用）
        /// </summary>
        /// <remarks>
        /// MediaTypeメニューで表示順序を示しているので順序が重要
        /// </remarks>
        private static readonly MediaType[] TypeList_SDP_CN =
        {
            MediaType.MaxGripTube,
            MediaType.MaxTube,
            MediaType.HeatShrinkTube,
            MediaType.GenericTube,
            MediaType.MarkerPlate,
            MediaType.IdPlate,
            MediaType.MaxTape,
            MediaType.MaxNamePlate,
            MediaType.GenericNamePlate,
        };
        /// <summary>
        /// プリンタがサポートしているタイプ一覧（LM-SDPT専用）
        /// </summary>
        /// <remarks>
        /// MediaTypeメニューで表示順序を示しているので順序が重要
        /// </remarks>
        private static readonly MediaType[] TypeList_SDP_TW =
        {
            MediaType.MaxGripTube,
            MediaType.MaxTube,
            MediaType.HeatShrinkTube,
            MediaType.GenericTube,
            MediaType.MarkerPlate,
            MediaType.IdPlate,
            MediaType.MaxTape,
            MediaType.MaxNamePlate,
            MediaType.GenericNamePlate,
            MediaType.BlockMarker,
        };

        //
        // LM-SDPx用メディアパラメータテーブル
        //

        /// <summary>
        /// MaxSleeveの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_SDP_MaxSleeve = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                   印刷可能幅     プレビュー画像幅
            { MediaSize.MaxSleeve049, new MediaWidthInfo(PhysicalWidthMaxSleeve049  , 36U , 57U ) },
            { MediaSize.MaxSleeve054, new MediaWidthInfo(PhysicalWidthMaxSleeve054  , 41U , 63U ) },
        };

        /// <summary>
        /// MaxGripTubeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_SDP_MaxGripTube = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                      印刷可能幅     プレビュー画像幅
            { MediaSize.MaxGripTube029, new MediaWidthInfo(PhysicalWidthMaxGripTube029  , 35U , 53U ) },
            { MediaSize.MaxGripTube037, new MediaWidthInfo(PhysicalWidthMaxGripTube037  , 46U , 68U ) },
            { MediaSize.MaxGripTube046, new MediaWidthInfo(PhysicalWidthMaxGripTube046  , 50U , 85U ) },
        };

        /// <summary>
        /// MaxTubeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_SDP_MaxTube = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅               印刷可能幅     プレビュー画像幅
            { MediaSize.MaxTube025  , new MediaWidthInfo(PhysicalWidthMaxTube025  , 35U , 46U  ) },
            { MediaSize.MaxTube027  , new MediaWidthInfo(PhysicalWidthMaxTube027  , 35U , 50U  ) },
            { MediaSize.MaxTube032  , new MediaWidthInfo(PhysicalWidthMaxTube032  , 46U , 59U  ) },
            { MediaSize.MaxTube034  , new MediaWidthInfo(PhysicalWidthMaxTube034  , 46U , 63U  ) },
            { MediaSize.MaxTube036  , new MediaWidthInfo(PhysicalWidthMaxTube036  , 46U , 66U  ) },
            { MediaSize.MaxTube042  , new MediaWidthInfo(PhysicalWidthMaxTube042  , 47U , 77U  ) },
            { MediaSize.MaxTube052  , new MediaWidthInfo(PhysicalWidthMaxTube052  , 55U , 96U  ) },
            { MediaSize.MaxTube064  , new MediaWidthInfo(PhysicalWidthMaxTube064  , 55U , 118U ) },
            { MediaSize.MaxTube080  , new MediaWidthInfo(PhysicalWidthMaxTube080  , 78U , 148U ) },
        };

        /// <summary>
        /// HeatShrinkTubeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_SDP_HeatShrinkTube = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                     印刷可能幅     プレビュー画像幅
            { MediaSize.HeatShrinkTube020, new MediaWidthInfo(PhysicalWidthHeatShrinkTube020, 16U  , 37U ) },
            { MediaSize.HeatShrinkTube025, new MediaWidthInfo(PhysicalWidthHeatShrinkTube025, 35U  , 46U ) },
            { MediaSize.HeatShrinkTube030, new MediaWidthInfo(PhysicalWidthHeatShrinkTube030, 35U  , 55U ) },
            { MediaSize.HeatShrinkTube035, new MediaWidthInfo(PhysicalWidthHeatShrinkTube035, 46U  , 64U ) },
            { MediaSize.HeatShrinkTube040, new MediaWidthInfo(PhysicalWidthHeatShrinkTube040, 46U  , 74U ) },
            { MediaSize.HeatShrinkTube045, new MediaWidthInfo(PhysicalWidthHeatShrinkTube045, 47U  , 83U ) },
            { MediaSize.HeatShrinkTube050, new MediaWidthInfo(PhysicalWidthHeatShrinkTube050, 55U  , 92U ) },
            { MediaSize.HeatShrinkTube055, new MediaWidthInfo(PhysicalWidthHeatShrinkTube055, 78U  , 102U) },
            { MediaSize.HeatShrinkTube060, new MediaWidthInfo(PhysicalWidthHeatShrinkTube060, 78U  , 111U) },
            { MediaSize.HeatShrinkTube065, new MediaWidthInfo(PhysicalWidthHeatShrinkTube065, 78U  , 120U) },
            { MediaSize.HeatShrinkTube070, new MediaWidthInfo(PhysicalWidthHeatShrinkTube070, 78U  , 129U) },
            { MediaSize.HeatShrinkTube075, new MediaWidthInfo(PhysicalWidthHeatShrinkTube075, 78U  , 137U) },
            { MediaSize.HeatShrinkTube085, new MediaWidthInfo(PhysicalWidthHeatShrinkTube085, 78U  , 150U) },
            { MediaSize.HeatShrinkTube095, new MediaWidthInfo(PhysicalWidthHeatShrinkTube095, 78U  , 162U) },
            { MediaSize.HeatShrinkTube105, new MediaWidthInfo(PhysicalWidthHeatShrinkTube105, 78U  , 173U) },
            { MediaSize.HeatShrinkTube115, new MediaWidthInfo(PhysicalWidthHeatShrinkTube115, 78U  , 183U) },
            { MediaSize.HeatShrinkTube125, new MediaWidthInfo(PhysicalWidthHeatShrinkTube125, 78U  , 191U) },
            { MediaSize.HeatShrinkTube135, new MediaWidthInfo(PhysicalWidthHeatShrinkTube135, 78U  , 199U) },
            { MediaSize.HeatShrinkTube145, new MediaWidthInfo(PhysicalWidthHeatShrinkTube145, 78U  , 205U) },
            { MediaSize.HeatShrinkTube155, new MediaWidthInfo(PhysicalWidthHeatShrinkTube155, 78U  , 210U) },
            { MediaSize.HeatShrinkTube165, new MediaWidthInfo(PhysicalWidthHeatShrinkTube165, 78U  , 214U) },
            { MediaSize.HeatShrinkTube175, new MediaWidthInfo(PhysicalWidthHeatShrinkTube175, 78U  , 217U) },
            { MediaSize.HeatShrinkTube190, new MediaWidthInfo(PhysicalWidthHeatShrinkTube190, 78U  , 224U) },
        };

        /// <summary>
        /// GenericTubeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_SDP_GenericTube = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅               印刷可能幅     プレビュー画像幅
            { MediaSize.GenericTube015 , new MediaWidthInfo(PhysicalWidthGenericTube015 , 16U , 27U  ) },
            { MediaSize.GenericTube020 , new MediaWidthInfo(PhysicalWidthGenericTube020 , 16U , 37U  ) },
            { MediaSize.GenericTube025 , new MediaWidthInfo(PhysicalWidthGenericTube025 , 35U , 46U  ) },
            { MediaSize.GenericTube032 , new MediaWidthInfo(PhysicalWidthGenericTube032 , 46U , 59U  ) },
            { MediaSize.GenericTube036 , new MediaWidthInfo(PhysicalWidthGenericTube036 , 46U , 66U  ) },
            { MediaSize.GenericTube042 , new MediaWidthInfo(PhysicalWidthGenericTube042 , 47U , 77U  ) },
            { MediaSize.GenericTube052 , new MediaWidthInfo(PhysicalWidthGenericTube052 , 55U , 96U  ) },
            { MediaSize.GenericTube055 , new MediaWidthInfo(PhysicalWidthGenericTube055 , 55U , 102U ) },
            { MediaSize.GenericTube060 , new MediaWidthInfo(PhysicalWidthGenericTube060 , 55U , 111U ) },
            { MediaSize.GenericTube065 , new MediaWidthInfo(PhysicalWidthGenericTube065 , 55U , 120U ) },
            { MediaSize.GenericTube080 , new MediaWidthInfo(PhysicalWidthGenericTube080 , 78U , 148U ) },
            { MediaSize.GenericTube100 , new MediaWidthInfo(PhysicalWidthGenericTube100 , 78U , 185U ) },
        };
        /// <summary>
        /// MarkerPlateの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_SDP_MarkerPlate = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                 印刷可能幅      プレビュー画像幅
            { MediaSize.MarkerPlate115, new MediaWidthInfo(PhysicalWidthMarkerPlate115 , 109U , 135U) },
        };

        /// <summary>
        /// IdPlateの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_SDP_IdPlate = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                 印刷可能幅      プレビュー画像幅
            { MediaSize.IdPlate041, new MediaWidthInfo(PhysicalWidthIdPlate041  , 24U , 48U) },
        };

        /// <summary>
        /// MaxTapeの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_SDP_MaxTape = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅               印刷可能幅     プレビュー画像幅
            { MediaSize.MaxTape050, new MediaWidthInfo(PhysicalWidthMaxTape050, 35U , 59U   ) },
            { MediaSize.MaxTape090, new MediaWidthInfo(PhysicalWidthMaxTape090, 88U , 106U  ) },
            { MediaSize.MaxTape120, new MediaWidthInfo(PhysicalWidthMaxTape120, 116U, 141U  ) },
        };


        /// <summary>
        /// MaxNamePlateの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_SDP_MaxNamePlate = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                物理幅               印刷可能幅  プレビュー画像幅
            { MediaSize.MaxNamePlate085, new MediaWidthInfo(PhysicalWidthMaxNamePlate085  , 82U , 100U) },
            { MediaSize.MaxNamePlate095, new MediaWidthInfo(PhysicalWidthMaxNamePlate095  , 88U , 112U) },
            { MediaSize.MaxNamePlate100, new MediaWidthInfo(PhysicalWidthMaxNamePlate100  , 94U , 118U) },
            { MediaSize.MaxNamePlate107, new MediaWidthInfo(PhysicalWidthMaxNamePlate107  , 102U , 126U) },
        };

        /// <summary>
        /// GenericNamePlateプレートの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_SDP_GenericNamePlate = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅               物理幅                印刷可能幅  プレビュー画像幅
            { MediaSize.GenericNamePlate055 , new MediaWidthInfo(PhysicalWidthGenericNamePlate055 , 37U , 64U ) },
            { MediaSize.GenericNamePlate062 , new MediaWidthInfo(PhysicalWidthGenericNamePlate062 , 48U , 73U ) },
            { MediaSize.GenericNamePlate065 , new MediaWidthInfo(PhysicalWidthGenericNamePlate065 , 52U , 76U ) },
            { MediaSize.GenericNamePlate075 , new MediaWidthInfo(PhysicalWidthGenericNamePlate075 , 66U , 88U ) },
            { MediaSize.GenericNamePlate080 , new MediaWidthInfo(PhysicalWidthGenericNamePlate080 , 78U , 94U ) },
            { MediaSize.GenericNamePlate085 , new MediaWidthInfo(PhysicalWidthGenericNamePlate085 , 82U , 100U) },
            { MediaSize.GenericNamePlate095 , new MediaWidthInfo(PhysicalWidthGenericNamePlate095 , 88U , 112U) },
            { MediaSize.GenericNamePlate100 , new MediaWidthInfo(PhysicalWidthGenericNamePlate100 , 94U , 118U) },
            { MediaSize.GenericNamePlate107 , new MediaWidthInfo(PhysicalWidthGenericNamePlate107 , 102U , 126U) },
            { MediaSize.GenericNamePlate110 , new MediaWidthInfo(PhysicalWidthGenericNamePlate110 , 102U , 129U) },
            { MediaSize.GenericNamePlate120 , new MediaWidthInfo(PhysicalWidthGenericNamePlate120 , 116U , 141U) },
        };

        /// <summary>
        /// BlockMarkerの全メディアサイズのパラメーター
        /// </summary>
        /// <remarks>
        /// MediaSizeの列挙型の定義順と一致させるて記述すること
        /// </remarks>
        private static readonly Dictionary<MediaSize, IMediaWidthInfo> SizeDict_SDP_BlockMarker = new Dictionary<MediaSize, IMediaWidthInfo>()
        {
            //                                    物理幅                   印刷可能幅     プレビュー画像幅
            { MediaSize.BlockMarker113 , new MediaWidthInfo(PhysicalWidthBlockMarker113  , 81U , 118U ) },
            { MediaSize.BlockMarker114 , new MediaWidthInfo(PhysicalWidthBlockMarker114  , 81U , 118U ) },
            { MediaSize.BlockMarker115 , new MediaWidthInfo(PhysicalWidthBlockMarker115  , 81U , 118U ) },
            { MediaSize.BlockMarker145 , new MediaWidthInfo(PhysicalWidthBlockMarker145  , 35U , 59U  ) },
            { MediaSize.BlockMarker515 , new MediaWidthInfo(PhysicalWidthBlockMarker515  , 100U , 118U) },
            { MediaSize.BlockMarker615 , new MediaWidthInfo(PhysicalWidthBlockMarker615  , 94U  , 118U) },
        };

        /// <summary>
        /// サポートしているタイプ、サイズ毎のパラメータ一覧
        /// </summary>
        private static readonly Dictionary<MediaType, Dictionary<MediaSize, IMediaWidthInfo>> TypeDict_SDP_XX = new Dictionary<MediaType, Dictionary<MediaSize, IMediaWidthInfo>>()
        {
            { MediaType.MaxSleeve        , SizeDict_SDP_MaxSleeve },
            { MediaType.MaxGripTube      , SizeDict_SDP_MaxGripTube },
            { MediaType.MaxTube          , SizeDict_SDP_MaxTube },
            { MediaType.HeatShrinkTube   , SizeDict_SDP_HeatShrinkTube },
            { MediaType.GenericTube      , SizeDict_SDP_GenericTube },
            { MediaType.MarkerPlate      , SizeDict_SDP_MarkerPlate },
            { MediaType.IdPlate          , SizeDict_SDP_IdPlate },
            { MediaType.MaxTape          , SizeDict_SDP_MaxTape },
            { MediaType.MaxNamePlate     , SizeDict_SDP_MaxNamePlate },
            { MediaType.GenericNamePlate , SizeDict_SDP_GenericNamePlate },
            { MediaType.BlockMarker      , SizeDict_SDP_BlockMarker },
        };

        /// <summary>
        /// LM-SDPのメディアの各上限値のデーター
        /// </summary>
        private static Dictionary<MediaType, IMediaLimitInfo> MediaLimitsSDP = new Dictionary<MediaType, IMediaLimitInfo>()
        {
            //                           MaxPitchLength     MinPitchLength   MinPL*Dup    MaxBlockCount  MaxPitchCount  MaxSingleLength    MaxMultiLength     Margin    MarginDuplex
            { MediaType.MaxSleeve       , new MediaLimitInfo(PitchLen150mm   , PitchLen010mm  , PitchLen020mm, BlockNum2K   , PitchNum2K   , TotalLength100M  , TotalLength100M   , Margin020mm  , Margin086mm)  },
            { MediaType.MaxGripTube     , new MediaLimitInfo(PitchLen150mm   , PitchLen010mm  , PitchLenAny  , BlockNum2K   , PitchNum2K   , TotalLength100M  , TotalLength100M   , Margin020mm  , Margin000mm)  },
            { MediaType.MaxTube         , new MediaLimitInfo(PitchLen150mm   , PitchLen010mm  , PitchLenAny  , BlockNum2K   , PitchNum2K   , TotalLength100M  , TotalLength100M   , Margin020mm  , Margin000mm)  },
            { MediaType.HeatShrinkTube  , new MediaLimitInfo(PitchLen500mm   , PitchLen005mm  , PitchLenAny  , BlockNum2K   , PitchNum2K   , TotalLength100M  , TotalLength100M   , Margin020mm  , Margin000mm)  },
            { MediaType.GenericTube     , new MediaLimitInfo(PitchLen150mm   , PitchLen010mm  , PitchLenAny  , BlockNum2K   , PitchNum2K   , TotalLength100M  , TotalLength100M   , Margin020mm  , Margin000mm)  },
            { MediaType.MarkerPlate     , new MediaLimitInfo(PitchLen150mm   , PitchLen035mm  , PitchLenAny  , BlockNum2K   , PitchNum2K   , TotalLength005M  , TotalLength005M   , Margin125mm  , Margin000mm)  },
            { MediaType.IdPlate         , new MediaLimitInfo(PitchLen060mm   , PitchLen004mm  , PitchLenAny  , BlockNum2K   , PitchNum2K   , TotalLength020M  , TotalLength020M   , Margin005mm  , Margin000mm)  },
            { MediaType.MaxTape         , new MediaLimitInfo(PitchLen060mm   , PitchLen003_5mm, PitchLenAny  , BlockNum2K   , PitchNum2K   , TotalLength005M  , TotalLength010M   , Margin010mm  , Margin000mm)  },
            { MediaType.MaxNamePlate    , new MediaLimitInfo(PitchLen060mm   , PitchLen002_5mm, PitchLenAny  , BlockNum2K   , PitchNum2K   , TotalLength005M  , TotalLength010M   , Margin005mm  , Margin000mm)  },
            { MediaType.GenericNamePlate, new MediaLimitInfo(PitchLen060mm   , PitchLen002_5mm, PitchLenAny  , BlockNum2K   , PitchNum2K   , TotalLength005M  , TotalLength010M   , Margin005mm  , Margin000mm)  },
            { MediaType.BlockMarker     , new MediaLimitInfo(PitchLenAny     , PitchLenAny    , PitchLenAny  , BlockNum1K   , PitchNum2K   , TotalLengthUndef , TotalLengthUndef  , Margin005mm  , Margin000mm)  },
        };

        /// <summary>
        /// LM-SDPCのMediaSizeDescriptorsテーブル
        /// </summary>
        private static readonly MediaTableBase TableObject_SDP_CN = new MediaTableBase(TypeList_SDP_CN, TypeDict_SDP_XX, MediaLimitsSDP);

        /// <summary>
        /// LM-SDPTのMediaSizeDescriptorsテーブル
        /// </summary>
        private static readonly MediaTableBase TableObject_SDP_TW = new MediaTableBase(TypeList_SDP_TW, TypeDict_SDP_XX, MediaLimitsSDP);

        /// <summary>
        /// LM-SDPXのMediaSizeDescriptorsテーブル
        /// </summary>
        private static readonly MediaTableBase TableObject_SDP_XX = new MediaTableBase(TypeList_SDP_XX, TypeDict_SDP_XX, MediaLimitsSDP);

        /// <summary>
        /// メディアテーブルベースオブジェクトクラス
        /// </summary>
        protected class MediaTableBase : IMediaTable
        {
            /// <summary>
            /// Defines the menu order that GetSupportedTypes returns. Membership here is the first
            /// gate that every other query checks, whatever the dictionaries hold.
            /// </summary>
            protected MediaType[] mediaTypeList { get; }
            /// <summary>
            /// May hold more types than the list, as when TableObject_500W reuses the eight-type
            /// TypeDict_550W under a four-type list. Types present here but absent from the list
            /// stay unreachable through this class.
            /// </summary>
            protected Dictionary<MediaType, Dictionary<MediaSize, IMediaWidthInfo>> mediaTypeDict { get; }
            /// <summary>
            /// Keyed by type alone, so all sizes of one type share a single limit row. A type
            /// missing here would make GetMediaSizeDetail return null even if its sizes are listed.
            /// </summary>
            protected Dictionary<MediaType, IMediaLimitInfo> mediaLimits { get; }

            /// <summary>
            /// Stores the three references as given, without copying or checking them. If any
            /// argument is null, the first query that reads it throws, since every query
            /// dereferences the list or a dictionary.
            /// </summary>
            public MediaTableBase(
                MediaType[] mediaTypeList,
                Dictionary<MediaType, Dictionary<MediaSize, IMediaWidthInfo>> mediaTypeDict,
                Dictionary<MediaType, IMediaLimitInfo> mediaLimits
            )
            {
                // The same arrays and dictionaries are passed to several tables, so they are
                // shared rather than owned. No member of this class modifies them.
                this.mediaTypeList = mediaTypeList;
                this.mediaTypeDict = mediaTypeDict;
                this.mediaLimits = mediaLimits;
            }

            /// <summary>
            /// A linear LINQ Contains over the type list, which has at most eleven entries in the
            /// tables built here. It is virtual, and the other queries call it through this, so an
            /// override changes what all of them accept.
            /// </summary>
            public virtual bool IsSupportedType(MediaType mediaType)
            {
                return this.mediaTypeList.Contains(mediaType);
            }

            /// <summary>
            /// Requires both list membership and a size entry. For example, on TableObject_500W the
            /// pair DeviceLabel and DeviceLabel617 returns false because TypeList_500W omits
            /// DeviceLabel, even though TypeDict_550W contains that pair. The &amp;&amp;
            /// short-circuits, so the dictionary is not read for unlisted types.
            /// </summary>
            public virtual bool IsSupportedSize(MediaType mediaType, MediaSize mediaSize)
            {
                return this.IsSupportedType(mediaType)
                    && (this.mediaTypeDict.TryGetValue(mediaType, out var sizeDict) && sizeDict.ContainsKey(mediaSize));
            }

            /// <summary>
            /// Returns the stored array itself, not a copy, in menu order. Callers must not write
            /// to it: the same array serves every caller of this shared table and, through the
            /// aliases, up to two tables.
            /// </summary>
            public virtual MediaType[] GetSupportedTypes()
            {
                return this.mediaTypeList;
            }

            /// <summary>
            /// Unlike GetSupportedTypes, this builds a new array on every call, so the caller may
            /// keep or modify the result without affecting the table.
            /// </summary>
            public virtual MediaSize[] GetSupportedSizes(MediaType mediaType)
            {
                // Starts as null so that one check below covers an unlisted type, a type with no
                // size dictionary and an empty one.
                MediaSize[] list = null;

                if (this.IsSupportedType(mediaType) && this.mediaTypeDict.TryGetValue(mediaType, out var sizeDict))
                {
                    // ToArray snapshots the keys in the dictionary's enumeration order. The
                    // remarks on the size dictionaries require the entries to be written in
                    // MediaSize enum order.
                    list = sizeDict.Keys.ToArray();
                }

                // An empty size dictionary is treated the same as a missing one. For example,
                // asking TableObject_SDP_CN for MaxSleeve sizes fails the list check, leaves list
                // null and throws ArgumentException naming the type, whereas GetMediaSizeDetail
                // reports the same miss as null.
                if (list == null || list.Length == 0)
                {
                    throw new System.ArgumentException($"Type={mediaType}");
                }

                return list;
            }

            /// <summary>
            /// Returns null rather than throwing for any of four misses, checked in order: type not
            /// listed, no size dictionary, size not in that dictionary, no limit row. Only when all
            /// four lookups succeed does it delegate to the protected overload.
            /// </summary>
            public IMediaSizeDetail GetMediaSizeDetail(MediaType mediaType, MediaSize mediaSize)
            {
                // Checked first so that a type hidden by the list, such as MaxSleeve on the CN SDP
                // table, yields null even though its size and limit data exist.
                if (this.IsSupportedType(mediaType) == false)
                {
                    return null;
                }

                // For every table built in this class, each listed type has a size dictionary and
                // a limit row. In practice, therefore, null comes from the list check above or the
                // size check below.
                if (this.mediaTypeDict.TryGetValue(mediaType, out var sizeDict) == false)
                {
                    return null;
                }

                // Sizes from another model's range miss here. For example, MaxTube025 on
                // TableObject_550W is absent from SizeDict_550X1_MaxTube, which starts at
                // MaxTube032, so the result is null.
                if (!sizeDict.TryGetValue(mediaSize, out var widthInfo))
                {
                    return null;
                }

                // The limit row is looked up by type only. Two different MaxTube sizes on the same
                // table therefore get identical pitch, count, length and margin limits and differ
                // only in width data.
                if (this.mediaLimits.TryGetValue(mediaType, out var limitInfo) == false)
                {
                    return null;
                }

                // Delegates to the protected overload, which a subclass can override to return a
                // different IMediaSizeDetail without repeating the lookups above.
                return this.GetMediaSizeDetail(mediaType, mediaSize, widthInfo, limitInfo);
            }

            /// <summary>
            /// Allocates a new MediaSizeDetail on every call and caches nothing per size. Two calls
            /// with the same arguments give distinct objects with equal values.
            /// </summary>
            protected virtual IMediaSizeDetail GetMediaSizeDetail(
                MediaType mediaType, MediaSize mediaSize, IMediaWidthInfo widthInfo, IMediaLimitInfo limitInfo
            )
            {
                return new MediaSizeDetail(mediaType, mediaSize, widthInfo, limitInfo);
            }

            /// <summary>
            /// Each table instance builds its own ParamRange when constructed. The three arguments
            /// are 5, 10 and 6 times MediaLengthUnit, the scaling the field constants use for
            /// millimetre values, in the order ParamRange's constructor takes them. The values are
            /// the same for every model, since no table overrides them here.
            /// </summary>
            public virtual LetatwinPro.Common.ParamRange<decimal> GenericLabelWidthRange { get; } =
                new Common.ParamRange<decimal>(5m * Constants.MediaLengthUnit, 10m * Constants.MediaLengthUnit, 6m * Constants.MediaLengthUnit);
            /// <summary>
            /// Takes 7.3, 40 and 20 times MediaLengthUnit. These ranges come from the table, not
            /// from a size entry: GenericLabelAny has a physical width and preview width of zero,
            /// and its detail object leaves all pitch lengths at zero.
            /// </summary>
            public virtual LetatwinPro.Common.ParamRange<decimal> GenericLabelLengthRange { get; } =
                new Common.ParamRange<decimal>(7.3m * Constants.MediaLengthUnit, 40m * Constants.MediaLengthUnit, 20m * Constants.MediaLengthUnit);
            /// <summary>
            /// Takes 0, 10 and 2 times MediaLengthUnit. Like the two ranges above, the property is
            /// virtual, so a subclass of MediaTableBase can supply model-specific ranges.
            /// </summary>
            public virtual LetatwinPro.Common.ParamRange<decimal> GenericLabelMarginRange { get; } =
                new Common.ParamRange<decimal>(0m * Constants.MediaLengthUnit, 10m * Constants.MediaLengthUnit, 2m * Constants.MediaLengthUnit);
        }

        /// <summary>
        /// メディアのサイズ情報オブジェクトの基本クラス
        /// </summary>
        protected class MediaSizeDetail : IMediaSizeDetail
        {
            /// <summary>
            /// These hold the constructor inputs. WidthInfo and LimitInfo are the shared entries
            /// from the table dictionaries and back the pass-through properties below.
            /// </summary>
            protected MediaType MediaType { get; }
            protected MediaSize MediaSize { get; }
            protected IMediaWidthInfo WidthInfo { get; }
            protected IMediaLimitInfo LimitInfo { get; }

            /// <summary>
            /// Pitch and margin values resolved once in the constructor. For DeviceLabel and
            /// BlockMarker the pitch values come from the size rather than from LimitInfo, which is
            /// why they are stored instead of read through on each access.
            /// </summary>
            protected decimal MaxPitchLengthCached;
            protected decimal MinPitchLengthCached;
            protected decimal MinPitchLengthDuplexCached;
            protected decimal MarginCached;
            protected decimal MarginDuplexCached;

            /// <summary>
            /// Resolves the pitch values according to the type, then copies both margins for every
            /// type. Nothing is validated: an unknown DeviceLabel or BlockMarker size throws from
            /// the length helpers below.
            /// </summary>
            public MediaSizeDetail(MediaType mediaType, MediaSize mediaSize, IMediaWidthInfo widthInfo, IMediaLimitInfo limitInfo)
            {
                this.MediaType = mediaType;
                this.MediaSize = mediaSize;
                this.WidthInfo = widthInfo;
                this.LimitInfo = limitInfo;

                // Chooses where the three pitch values come from: a fixed per-size length, nothing
                // at all, or the type's limit row.
                switch (this.MediaType)
                {
                    // Device labels have a fixed length per size, so maximum, minimum and duplex
                    // minimum pitch all equal it. DeviceLabel620 gives 20 times MediaLengthUnit
                    // for each. The DeviceLabel pitch columns in the limit rows, such as the 999
                    // minimum in MediaLimitsLM550W1, are not read.
                    case MediaType.DeviceLabel:
                        var pl = MediaSizeDetail.GetDeviceLabelLength(this.MediaSize);
                        this.MaxPitchLengthCached = pl;
                        this.MinPitchLengthCached = pl;
                        this.MinPitchLengthDuplexCached = pl;
                        break;

                    // Block markers likewise take a fixed length per size. BlockMarker114 gives
                    // 3.5 times MediaLengthUnit for all three pitch values, whereas the
                    // BlockMarker row in MediaLimitsSDP lists PitchLenAny.
                    case MediaType.BlockMarker:
                        var bl = MediaSizeDetail.GetBlockMarkerLength(this.MediaSize);
                        this.MaxPitchLengthCached = bl;
                        this.MinPitchLengthCached = bl;
                        this.MinPitchLengthDuplexCached = bl;
                        break;

                    // No pitch value is assigned, so all three stay at the decimal default of
                    // zero, the same value as PitchLenAny. The margins below still come from the
                    // limit row.
                    case MediaType.GenericLabel:
                        break;

                    // All other types copy the three pitch limits unchanged. For SDP
                    // HeatShrinkTube that is 500, 5 and 0 times MediaLengthUnit; for LM550X1
                    // MaxTape it is 60, 4 and 0.
                    default:
                        this.MaxPitchLengthCached = this.LimitInfo.MaxPitchLength;
                        this.MinPitchLengthCached = this.LimitInfo.MinPitchLength;
                        this.MinPitchLengthDuplexCached = limitInfo.MinPitchLengthDuplex;
                        break;
                }

                // Margins come from the limit row for every type, including the three special
                // cases above. For example, SDP MaxSleeve gives 2.0 and 8.6 times MediaLengthUnit,
                // the only duplex margin above zero in these tables.
                this.MarginCached = limitInfo.Margin;
                this.MarginDuplexCached = limitInfo.MarginDuplex;
            }

            /// <summary>
            /// The three width properties read straight from the shared width entry on each access.
            /// </summary>
            public virtual decimal PhysicalWidth { get { return this.WidthInfo.PhysicalWidth; } }
            public virtual uint PrintableStep { get { return this.WidthInfo.PrintableStep; } }
            public virtual uint PreviewWidth { get { return this.WidthInfo.PreviewWidth; } }
            /// <summary>
            /// These return the values fixed in the constructor. For DeviceLabel and BlockMarker
            /// they report the size's own length rather than the type's limit row, and for
            /// GenericLabel they report zero.
            /// </summary>
            public virtual decimal MaxPitchLength { get { return this.MaxPitchLengthCached; } }
            public virtual decimal MinPitchLength { get { return this.MinPitchLengthCached; } }
            public virtual decimal MinPitchLengthDuplex { get { return this.MinPitchLengthDuplexCached; } }
            /// <summary>
            /// Count limits are passed through from the type's limit row. Any LM550X1 table reports
            /// 300 blocks and 5 pitches, and SDP BlockMarker reports 1000 blocks and 2000 pitches.
            /// </summary>
            public virtual uint MaxBlockCount { get { return this.LimitInfo.MaxBlockCount; } }
            public virtual uint MaxPitchCount { get { return this.LimitInfo.MaxPitchCount; } }
            /// <summary>
            /// Length limits are passed through as well. TotalLengthUndef is zero, so DeviceLabel
            /// and GenericLabel under MediaLimitsLM550W1 report zero for the multi print length,
            /// and SDP BlockMarker reports zero for both lengths.
            /// </summary>
            public virtual decimal MaxSinglePrintLength { get { return this.LimitInfo.MaxSinglePrintLength; } }
            public virtual decimal MaxMultiPrintLength { get { return this.LimitInfo.MaxMultiPrintLength; } }
            /// <summary>
            /// Returns the cached copies of the limit row's margins, which the constructor sets the
            /// same way for every type.
            /// </summary>
            public virtual decimal Margin { get { return this.MarginCached; } }
            public virtual decimal MarginDuplex { get { return this.MarginDuplexCached; } }

            /// <summary>
            /// Maps each of the three device label sizes to its length: 17, 20 or 23 times
            /// MediaLengthUnit, while all three share a physical width of 6.0. Any other size
            /// throws NotSupportedException. The constructor calls this only for DeviceLabel, and
            /// every DeviceLabel size dictionary here holds exactly these three keys.
            /// </summary>
            protected static decimal GetDeviceLabelLength(MediaSize mediaSize)
            {
                switch (mediaSize)
                {
                    case MediaSize.DeviceLabel617: return 17m * Constants.MediaLengthUnit;
                    case MediaSize.DeviceLabel620: return 20m * Constants.MediaLengthUnit;
                    case MediaSize.DeviceLabel623: return 23m * Constants.MediaLengthUnit;
                    default:
                        throw new NotSupportedException($"MediaSize={mediaSize}");
                }
            }
            /// <summary>
            /// Maps the six block marker sizes to 3.0, 3.5, 4.5, 4.5, 4.7 and 4.7 times
            /// MediaLengthUnit. BlockMarker115 and BlockMarker145 share a length even though their
            /// physical widths are 11.5 and 14.5. These six keys are exactly those of
            /// SizeDict_SDP_BlockMarker; a size added there without a case here would throw
            /// NotSupportedException when its detail is built.
            /// </summary>
            protected static decimal GetBlockMarkerLength(MediaSize mediaSize)
            {
                switch (mediaSize)
                {
                    case MediaSize.BlockMarker113: return 3.0m * Constants.MediaLengthUnit;
                    case MediaSize.BlockMarker114: return 3.5m * Constants.MediaLengthUnit;
                    case MediaSize.BlockMarker115: return 4.5m * Constants.MediaLengthUnit;
                    case MediaSize.BlockMarker145: return 4.5m * Constants.MediaLengthUnit;
                    case MediaSize.BlockMarker515: return 4.7m * Constants.MediaLengthUnit;
                    case MediaSize.BlockMarker615: return 4.7m * Constants.MediaLengthUnit;

                    default:
                        throw new NotSupportedException($"MediaSize={mediaSize}");
                }
            }
        }

        /// <summary>
        /// パラメーターの基となるサイズ情報の構造体
        /// </summary>
        protected struct MediaWidthInfo : IMediaWidthInfo
        {
            /// <summary>
            /// PhysicalWidth is scaled by MediaLengthUnit like the other lengths. PrintableStep and
            /// PreviewWidth are unsigned integers taken as written, with no unit conversion.
            /// </summary>
            public decimal PhysicalWidth { get; }
            public uint PrintableStep { get; }
            public uint PreviewWidth { get; }

            /// <summary>
            /// Arguments are positional. The row (PhysicalWidthMaxTube032, 46U, 59U) sets a
            /// physical width of 3.2 times MediaLengthUnit, printable step 46 and preview width 59.
            /// The two uint arguments share a type, so swapping them still compiles.
            /// </summary>
            public MediaWidthInfo(decimal PhysicalWidth, uint PrintableStep, uint PreviewWidth)
            {
                this.PhysicalWidth = PhysicalWidth;
                this.PrintableStep = PrintableStep;
                this.PreviewWidth = PreviewWidth;
            }
        }

        /// <summary>
        /// メディア関係の上限値データ
        /// </summary>
        protected struct MediaLimitInfo : IMediaLimitInfo
        {
            /// <summary>
            /// Getter-only properties set once by the constructor, so each row keeps its values
            /// while being shared by every detail object built for that type.
            /// </summary>
            public decimal MaxPitchLength { get; }
            public decimal MinPitchLength { get; }
            public decimal MinPitchLengthDuplex { get; }
            public uint MaxBlockCount { get; }
            public uint MaxPitchCount { get; }
            public decimal MaxSinglePrintLength { get; }
            public decimal MaxMultiPrintLength { get; }
            public decimal Margin { get; }
            public decimal MarginDuplex { get; }

            /// <summary>
            /// Nine positional arguments in the order the column headers above each limit table
            /// follow: maximum pitch, minimum pitch, duplex minimum pitch, block count, pitch
            /// count, single and multi print length, margin and duplex margin. Three leading and
            /// four trailing arguments are decimal, so misplacing a column within either group
            /// still compiles.
            /// </summary>
            public MediaLimitInfo
            (
                decimal MaxPitchLength,
                decimal MinPitchLength,
                decimal minPitchLengthDuplex,
                uint MaxBlockCount,
                uint MaxPitchCount,
                decimal MaxSinglePrintLength,
                decimal MaxMultiPrintLength,
                decimal margin,
                decimal marginDuplex
            )
            {
                this.MaxPitchLength = MaxPitchLength;
                this.MinPitchLength = MinPitchLength;
                // Only the SDP MaxSleeve row sets this above zero, at 20 times MediaLengthUnit;
                // every other row passes PitchLenAny.
                this.MinPitchLengthDuplex = minPitchLengthDuplex;
                // The two counts are plain uint values taken from the BlockNum and PitchNum
                // constants, with no unit scaling.
                this.MaxBlockCount = MaxBlockCount;
                this.MaxPitchCount = MaxPitchCount;
                this.MaxSinglePrintLength = MaxSinglePrintLength;
                this.MaxMultiPrintLength = MaxMultiPrintLength;
                // Margin and duplex margin are stored as given; MediaSizeDetail copies both for
                // every media type.
                this.Margin = margin;
                this.MarginDuplex = marginDuplex;
            }
        }
    }
}
