using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;
using System;
using System.Linq;

namespace Max.LetatwinPro.Common {
    /// <summary>
    /// 長さの値を、用途に応じた単位系に変換するためのメソッドを提供します。
    /// </summary>
    public static class LengthConverter {

        //------------------------------------------------------------------
        // Implements
        //------------------------------------------------------------------

        /// <summary>
        /// 指定された値を、指定された単位系に変換します。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="unit">単位系</param>
        /// <param name="methodForMM">変換元がmmの場合の処理メソッド</param>
        /// <param name="methodForIN">変換元がinchの場合の処理メソッド</param>
        /// <returns>変換結果</returns>
        private static decimal DoConvert(decimal value, LengthUnit unit, Func<decimal, decimal> methodForMM, Func<decimal, decimal> methodForIN) {
            // Every public conversion goes through here; a LengthUnit value other than the two
            // handled throws instead of returning a wrong number.
            switch (unit) {
                case LengthUnit.Millimeter:
                    return methodForMM(value);
                case LengthUnit.Inch:
                    return methodForIN(value);
                default:
                    // ここには来ない
                    throw new NotImplementedException("unit");
            }
        }

        /// <summary>
        /// 変換メソッドのうち、パススルーの場合。
        /// </summary>
        private static decimal NonConvert(decimal value) {
            // Used when source and target are the same unit.
            return value;
        }

        /// <summary>
        /// Get Display Text from value by Local Unit.
        /// Used by apps.
        /// </summary>
        /// <param name="localVal">Value by Local Unit</param>
        /// <param name="mode">Rounding mode</param>
        /// <returns>Display Text for apps.</returns>
        public static string MakeDisplayText(decimal localVal, LengthRoundingMode mode = LengthRoundingMode.Auto) {
            return MakeDisplayText(localVal, AppModel.LengthUnit, mode);
        }

        /// <summary>
        /// Get Display Text from value by Local Unit.
        /// Used by apps.
        /// </summary>
        /// <param name="localVal">Value by Local Unit</param>
        /// <param name="unit">Unit Type</param>
        /// <param name="mode">Rounding mode</param>
        /// <returns>Display Text for apps.</returns>
        public static string MakeDisplayText(decimal localVal, LengthUnit unit, LengthRoundingMode mode = LengthRoundingMode.Auto) {
            return MakeDisplayText(null, localVal, unit, mode);
        }

        /// <summary>
        /// Get Display Text from value by Local Unit and forced round by range.
        /// </summary>
        /// <param name="localRange">Display value range</param>
        /// <param name="localVal">Value by Local Unit</param>
        /// <param name="mode">Rounding mode</param>
        /// <returns>Display Text for apps.</returns>
        public static string MakeDisplayText(ParamRange<decimal> localRange, decimal localVal, LengthRoundingMode mode) {
            return MakeDisplayText(localRange, localVal, AppModel.LengthUnit, mode);
        }

        /// <summary>
        /// Get Display Text from value by Local Unit and forced round by range.
        /// </summary>
        /// <param name="localRange">Display value range</param>
        /// <param name="localVal">Value by Local Unit</param>
        /// <param name="unit">Unit Type</param>
        /// <param name="mode">Rounding mode</param>
        /// <returns>Display Text for apps.</returns>
        public static string MakeDisplayText(ParamRange<decimal> localRange, decimal localVal, LengthUnit unit, LengthRoundingMode mode = LengthRoundingMode.Auto) 
        {
            // Get Dispaly Value.
            var visualVal = GetDisplayValue(localVal, unit, mode);

            // Adjust visual value.
            if (localRange != null) {
                // The range limits are converted into the display unit and pulled inward, so a
                // clamped value never shows outside the range after rounding.
                var visualMin = LocalToAny(localRange.Minimum, unit);
                var visualMax = LocalToAny(localRange.Maximum, unit);

                // The minimum is rounded up and the maximum truncated, for example a 30 mm maximum
                // shows as 1.18 inch (30/25.4 ≈ 1.1811), never 1.19.
                visualMin = CeilingDispUnit(visualMin, unit);
                visualMax = TruncateDispUnit(visualMax, unit);

                // Clamping happens after the value itself is rounded, so what is displayed can be
                // a limit even when the exact value is inside the range.
                if (visualVal < visualMin) {
                    visualVal = visualMin;
                }

                if (visualVal > visualMax) {
                    visualVal = visualMax;
                }
            }
            return GetDisplayText(visualVal, unit);
        }

        /// <summary>
        /// Gets the visual value with the specified rounding mode.
        /// </summary>
        /// <param name="localVal">Value</param>
        /// <param name="unit">Unit Type</param>
        /// <param name="mode">Rounding mode</param>
        /// <returns>Visual value</returns>
        private static decimal GetDisplayValue(decimal localVal, LengthUnit unit, LengthRoundingMode mode) {
            // Get Visual Value.
            var visualVal = localVal != 0 ? LocalToAny(localVal, unit) : 0;

            // Round by Unit.
            switch (mode) {
                case LengthRoundingMode.Round:
                    visualVal = RoundDispUnit(visualVal, unit);
                    break;
                case LengthRoundingMode.Truncate:
                    visualVal = TruncateDispUnit(visualVal, unit);
                    break;
                case LengthRoundingMode.Ceiling:
                    visualVal = CeilingDispUnit(visualVal, unit);
                    break;
                // Auto and any other mode leave the value unrounded; GetDisplayText then formats
                // it with F, which rounds half away from zero.
                default:
                    break;
            }
            return visualVal;
        }

        /// <summary>
        /// Gets string representation of specified visual value for Gui.
        /// </summary>
        /// <param name="numeric">Visual value</param>
        /// <param name="unit">unit</param>
        /// <returns>String representation of display value</returns>
        private static string GetDisplayText(decimal numeric, LengthUnit unit) {
            var decimalPlaces = AppModel.LengthDecimalPlaces(unit);
            // Uses the current culture, so the decimal separator can be a comma; ParseDisplayText
            // accepts that back.
            return numeric.ToString($"F{decimalPlaces}");
        }

        /// <summary>
        /// Get Number of Local Unit from between Ui Unit.
        /// <para>string to decimal</para>
        /// </summary>
        /// <param name="dispText">Text Value</param>
        /// <returns>Value by Local Unit (float)</returns>
        public static decimal ParseDisplayText(string dispText) {
            return ParseDisplayText(dispText, AppModel.LengthUnit);
        }
        
        /// <summary>
        /// Get Number of Local Unit from between Ui Unit.
        /// <para>string to decimal</para>
        /// </summary>
        /// <param name="dispText">Text Value</param>
        /// <param name="unit">Unit Type</param>
        /// <returns>Value by Local Unit (float)</returns>
        public static decimal ParseDisplayText(string dispText, LengthUnit unit) {
            // Null or empty text reads as zero.
            if (String.IsNullOrEmpty(dispText)) {
                return 0;
            }

            // 現在のロケールによるパースを試み、できなければ
            // "en" ロケールによるパースを試みる。
            decimal val;
            if (!decimal.TryParse(dispText, out val)) {
                // If both parses fail, val stays 0 from the failed TryParse, so unparseable text
                // is silently taken as 0 instead of raising an error.
                if (decimal.TryParse(dispText, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo("en"), out val)) {
                    // 現在のロケールでのパースに失敗してから "en" ロケールでのパースに成功した。
                }
            }
            return AnyToLocal(val, unit);
        }

        /// <summary>
        /// Value Rounds to the Decimal Point Unit of Local Unit.
        /// </summary>
        /// <param name="localVal">Value (float)</param>
        /// <returns>Value rounded in local unit</returns>
        public static decimal RoundLocalUnit(decimal localVal) {
            uint decimalPlaces = Constants.DecimalPlaces_Local;
            // Math.Round on a decimal uses banker's rounding, for example 1.125 becomes 1.12 and
            // 1.135 becomes 1.14.
            return Math.Round(localVal, (int)decimalPlaces);
        }

        /// <summary>
        /// Round down the current unit setting value based on UiDecimalPlaces.
        /// </summary>
        /// <param name="unitVal">Value</param>
        /// <returns>Value truncated in visual unit</returns>
        private static decimal TruncateDispUnit(decimal unitVal) {
            return TruncateDispUnit(unitVal, AppModel.LengthUnit);
        }

        /// <summary>
        /// Round down the current unit setting value based on UiDecimalPlaces.
        /// </summary>
        /// <param name="unitVal">Value</param>
        /// <param name="unit">Unit Type</param>
        /// <returns>Value truncated in visual unit</returns>
        public static decimal TruncateDispUnit(decimal unitVal, LengthUnit unit) {
            uint decimalPlaces = AppModel.LengthDecimalPlaces(unit);

            // Get Decimal Places.
            decimal val = (decimal)Math.Pow(10, decimalPlaces);

            // Move decimal point and then truncate.
            decimal temp = Math.Truncate(decimal.Multiply(unitVal, val));

            // Move the decimal point.
            temp = decimal.Divide(temp, val);

            // Normalize the decimal part.
            return decimal.Parse(temp.ToString($"F{decimalPlaces}"));
        }

        /// <summary>
        /// Round up based on "CurrentCalcUiDecimalPlaces" for the current unit setting value.
        /// </summary>
        /// <param name="unitVal">Value</param>
        /// <returns>Value of the visual unit which was raised</returns>
        private static decimal CeilingDispUnit(decimal unitVal) {
            return CeilingDispUnit(unitVal, AppModel.LengthUnit);
        }

        /// <summary>
        /// Round up based on "CurrentCalcUiDecimalPlaces" for the current unit setting value.
        /// </summary>
        /// <param name="unitVal">Value</param>
        /// <param name="unit">Unit Type</param>
        /// <returns>Value of the visual unit which was raised</returns>
        public static decimal CeilingDispUnit(decimal unitVal, LengthUnit unit) {
            uint decimalPlaces = AppModel.LengthDecimalPlaces(unit);

            // Get Decimal Places.
            decimal val = (decimal)Math.Pow(10, decimalPlaces);

            // Move decimal point and then ceiling.
            decimal temp = Math.Ceiling(decimal.Multiply(unitVal, val));

            // Move the decimal point.
            temp = decimal.Divide(temp, val);

            // Normalize the decimal part.
            return decimal.Parse(temp.ToString($"F{decimalPlaces}"));
        }

        /// <summary>
        /// Round off the current unit setting value based on "CurrentCalcUiDecimalPlaces".
        /// </summary>
        /// <param name="unitVal">Value</param>
        /// <returns>Value of a visual unit rounded off</returns>
        public static decimal RoundDispUnit(decimal unitVal) {
            return RoundDispUnit(unitVal, AppModel.LengthUnit);
        }

        /// <summary>
        /// Round off the current unit setting value based on "CurrentCalcUiDecimalPlaces".
        /// </summary>
        /// <param name="unitVal">Value</param>
        /// <param name="unit">Unit Type</param>
        /// <returns>Value of a visual unit rounded off</returns>
        public static decimal RoundDispUnit(decimal unitVal, LengthUnit unit) {
            var decimalPlaces = AppModel.LengthDecimalPlaces(unit);

            // Nudges inch values half a display step away from zero before rounding, so 0.1163 +
            // 0.005 = 0.1213 gives 0.12; the result is rounding half away from zero rather than
            // banker's.
            if (unit == LengthUnit.Inch && unitVal != 0) {
                unitVal += (unitVal < 0 ? -MmToInchAdjustment : MmToInchAdjustment);
            }

            // 半数切り上げでない。
            return decimal.Parse(Math.Round(unitVal, (int)decimalPlaces).ToString($"F{decimalPlaces}"));
        }

        /// <summary>
        /// 最大値を調整します
        /// おなじパラメータを0.1mm精度と1/16インチ精度に対し、それぞれ最大値条件を満たすように変換すると、
        /// <para> mmへ変換したときとinchへ変換したときで誤差が発生する場合がある。</para>
        /// <para>そこで単位によるパラメータのMaxとMinを下方向への丸め、上方向への丸めを行いそれらを調整する。</para>
        /// <para>伸長方向の処理になるように実装する</para>
        /// </summary>
        /// <param name="value">対象値</param>
        /// <returns>オフセットを足した値</returns>
        public static decimal AdjustMaxValue(decimal value) {
            // Uses the application's current unit, not the unit the caller passed to
            // MakeDisplayText.
            return TruncateDispUnit(value);
        }

        /// <summary>
        /// 最小値を調整します
        /// おなじパラメータを0.1mm精度と1/16インチ精度に対し、それぞれ最大値条件を満たすように変換すると、
        /// <para> mmへ変換したときとinchへ変換したときで誤差が発生する場合がある。</para>
        /// <para>そこで単位によるパラメータのMaxとMinを下方向への丸め、上方向への丸めを行いそれらを調整する。</para>
        /// </summary>
        /// <param name="value">対象値</param>
        /// <returns>オフセットを足した値</returns>
        public static decimal AdjustMinValue(decimal value) {
            // Uses the application's current unit, like AdjustMaxValue.
            return CeilingDispUnit(value);
        }
        
        //------------------------------------------------------------------
        // Unit Converters for Decimal
        //------------------------------------------------------------------

        /// <summary>
        /// Convert Local-Unit value to Mm-Unit value.
        /// </summary>
        /// <param name="value">Value by Local (Thousandth)</param>
        /// <returns>Value by Mm</returns>
        public static decimal LocalToMm(decimal value) {
            // LengthLogicalUnit is 1, so the local unit is the millimetre and these are identity
            // conversions; the "Thousandth" in the parameter text does not match that.
            return value / LengthLogicalUnit;
        }

        /// <summary>
        /// Convert Mm-Unit value to Local-Unit value.
        /// </summary>
        /// <param name="value">Value by Mm</param>
        /// <returns>Value by Local (Thousandth)</returns>
        public static decimal MmToLocal(decimal value) {
            return value * LengthLogicalUnit;
        }

        /// <summary>
        /// Convert Local-Unit value to inch value.
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>inch value</returns>
        public static decimal LocalToInch(decimal value) {
            return MmToInch(LocalToMm(value));
        }

        /// <summary>
        /// Convert inch value to Local-Unit value.
        /// </summary>
        /// <param name="value">inch value</param>
        /// <returns>Value</returns>
        public static decimal InchToLocal(decimal value) {
            return MmToLocal(InchToMm(value));
        }

        /// <summary>
        /// Convert Mm-Unit value to inch value.
        /// </summary>
        /// <param name="valueMM">Mm-Unit value</param>
        /// <returns>inch</returns>
        public static decimal MmToInch(decimal valueMM) {
            // Decimal division keeps about 28 significant digits, so 25.4 mm gives exactly 1 but 1
            // mm gives 0.0393700787…, and converting to inch and back can drift in the last digit.
            return decimal.Divide(valueMM, 25.4m);
        }

        /// <summary>
        /// Convert inch value to Mm-Unit value.
        /// </summary>
        /// <param name="valueIN">inch value</param>
        /// <returns>Mm-Unit value</returns>
        public static decimal InchToMm(decimal valueIN) {
            return decimal.Multiply(valueIN, 25.4m);
        }


        //------------------------------------------------------------------
        // Unit Converters for Decimal by LengthUnit.
        //------------------------------------------------------------------

        /// <summary>
        /// Converts to any unit value based on local unit value.
        /// </summary>
        /// <param name="value">Local unit value</param>
        /// <param name="unit">Changes unit</param>
        /// <returns>Changed value</returns>
        public static decimal LocalToAny(decimal value, LengthUnit unit) {
            return DoConvert(value, unit, LocalToMm, LocalToInch);
        }

        /// <summary>
        /// Converts to local unit value based on any unit value.
        /// </summary>
        /// <param name="value">any unit value</param>
        /// <param name="unit">any unit</param>
        /// <returns>Changed value</returns>
        public static decimal AnyToLocal(decimal value, LengthUnit unit) {
            return DoConvert(value, unit, MmToLocal, InchToLocal);
        }

        /// <summary>
        /// Converts to millimeter based on any unit value.
        /// </summary>
        /// <param name="value">any unit value</param>
        /// <param name="unit">any unit</param>
        /// <returns>Changed value</returns>
        public static decimal AnyToMm(decimal value, LengthUnit unit) {
            return DoConvert(value, unit, NonConvert, InchToMm);
        }

        /// <summary>
        /// Converts to any unit value based on millimeter value.
        /// </summary>
        /// <param name="value">Millimeter value</param>
        /// <param name="unit">any unit</param>
        /// <returns>Changed value</returns>
        public static decimal MmToAny(decimal value, LengthUnit unit) {
            return DoConvert(value, unit, NonConvert, MmToInch);
        }

        /// <summary>
        /// Converts to inch based on any unit value.
        /// </summary>
        /// <param name="value">any unit value</param>
        /// <param name="unit">any unit</param>
        /// <returns>Changed value</returns>
        public static decimal AnyToInch(decimal value, LengthUnit unit) {
            return DoConvert(value, unit, MmToInch, NonConvert);
        }

        /// <summary>
        /// Converts to any unit value based on inch.
        /// </summary>
        /// <param name="value">inch</param>
        /// <param name="unit">Changes unit</param>
        /// <returns>Changed unit</returns>
        public static decimal InchToAny(decimal value, LengthUnit unit) {
            return DoConvert(value, unit, InchToMm, NonConvert);
        }

        /// <summary>
        /// Converts to any unit value based on local unit value.
        /// Depends on application settings.
        /// </summary>
        /// <param name="value">Local unit value</param>
        /// <returns>Changed value</returns>
        public static decimal LocalToAny(decimal value) {
            return LocalToAny(value, AppModel.LengthUnit);
        }

        /// <summary>
        /// Converts to local unit value based on any unit value.
        /// Depends on application settings.
        /// </summary>
        /// <param name="value">any unit value</param>
        /// <returns>Changed value</returns>
        public static decimal AnyToLocal(decimal value) {
            return AnyToLocal(value, AppModel.LengthUnit);
        }

        /// <summary>
        /// Converts to millimeter based on any unit value.
        /// Depends on application settings.
        /// </summary>
        /// <param name="value">any unit value</param>
        /// <returns>Changed value</returns>
        public static decimal AnyToMm(decimal value) {
            return AnyToMm(value, AppModel.LengthUnit);
        }

        /// <summary>
        /// Converts to any unit value based on millimeter value.
        /// Depends on application settings.
        /// </summary>
        /// <param name="value">Millimeter value</param>
        /// <returns>Changed value</returns>
        public static decimal MmToAny(decimal value) {
            return MmToAny(value, AppModel.LengthUnit);
        }

        /// <summary>
        /// Converts to inch based on any unit value.
        /// Depends on application settings.
        /// </summary>
        /// <param name="value">any unit value</param>
        /// <returns>Changed value</returns>
        public static decimal AnyToInch(decimal value) {
            return AnyToInch(value, AppModel.LengthUnit);
        }

        /// <summary>
        /// Converts to any unit value based on inch.
        /// Depends on application settings.
        /// </summary>
        /// <param name="value">inch</param>
        /// <returns>Changed unit</returns>
        public static decimal InchToAny(decimal value) {
            return InchToAny(value, AppModel.LengthUnit);
        }

        /// <summary>
        /// Convert font size value to Local value.
        /// </summary>
        /// <param name="value">Local unit value</param>
        /// <returns>millimeter value</returns>
        public static decimal CharSizeToLocal(CharSize value) {
            // The enum value holds tenths of a millimetre, for example 32 gives 3.2 mm.
            return MmToLocal((int)value / 10m);
        }

        /// <summary>
        /// exchange value to Preview
        /// </summary>
        /// <param name="value">Local value</param>
        /// <returns> local value</returns>
        public static float LocalToPreview(this decimal value) {
            // Casting to float keeps about 7 significant digits, which is enough for drawing but
            // not for storing values.
            return (float)value;
        }

        /// <summary>
        /// exchange int Lmf unit value to Local value
        /// </summary>
        /// <param name="value">Lmf value</param>
        /// <returns> Local value</returns>
        public static decimal LmfToLocal(int value) {
            // LMF values are tenths of a millimetre: 125 becomes 12.5 mm.
            return MmToLocal(value / 10m);
        }

        /// <summary>
        /// exchange Local value to int Lmf unit value
        /// </summary>
        /// <param name="value">Local value</param>
        /// <returns> Lmf value</returns>
        public static int LocalToLmf(decimal value) {
            // Rounds half away from zero, so 12.45 mm becomes 125 (and -12.45 becomes -125);
            // decimal.ToInt32 throws if the result is outside the int range.
            return decimal.ToInt32(decimal.Round(LocalToMm(value) * 10, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// exchange int Lmp unit value to Local value
        /// </summary>
        /// <param name="value">Lmp value</param>
        /// <returns> Local value</returns>
        public static decimal LmpToLocal(int value) {
            // LMP values are hundredths of a millimetre: 1250 becomes 12.5 mm.
            return MmToLocal(value / 100m);
        }

        /// <summary>
        /// exchange Local value to int Lmp unit value
        /// </summary>
        /// <param name="value">Local value</param>
        /// <returns> Lmp value</returns>
        public static int LocalToLmp(decimal value) {
            // The cast to int truncates toward zero instead of rounding like LocalToLmf, so 12.349
            // mm becomes 1234.
            return (int)(LocalToMm(value) * 100m);
        }

        //------------------------------------------------------------------
        // Unit Converters for 3-Higher.
        // プリンタ等に送るときの変換。
        //------------------------------------------------------------------

        /// <summary>
        /// Deviderを出力するための。Mm To Step
        /// プリンタの機種、オートピッチの方式に応じたステップ換算処理
        /// </summary>
        /// <param name="printerModel">機種</param>
        /// <param name="value">Mm単位の値</param>
        /// <param name="isAutoPitch">オートピッチの時は TRUE 固定</param>
        /// <returns>Printer Step Value</returns>
        public static int MmToStep(PrinterModel printerModel, decimal value, bool isAutoPitch) {
            // Every model that is not SDP is converted with the LM-5xx rate, so a new model falls
            // here unless IsSDP recognizes it.
            if (!printerModel.IsSDP()) {
                return MmToStep5XX(value);
            }
            return MmToStepSDP(value, isAutoPitch);
        }
        /// <summary>
        /// LM-3000Proに送信するためのディバイザー出力値に変換する
        /// </summary>
        /// <param name="value">Mm値</param>
        /// <param name="isAutoPitch"></param>
        /// <returns></returns>
        public static int MmToStepSDP(decimal value, bool isAutoPitch) {
            //CommandOnlyのTest値 ミリ→ステップ変換  
            //  UmeOutput = RoundDown{ObjectMmValue(mm) × RudiaUnit(step / mm) }
            if (!isAutoPitch) {
                // Works in hundredths of a millimetre times 300/25.4/100, which equals value ×
                // 300/25.4 steps: 10 mm gives 118.11… truncated to 118.
                return (int)Math.Truncate(value * 100 * MmToStepParam_SDP);
            }
            // In auto pitch, 1/8.45 per hundredth of a millimetre: 10 mm is 1000/8.45 ≈ 118.34,
            // truncated to 118.
            return (int)Math.Truncate(value * 100 / StepToMmParam_SDP_AutoPitch);
            
        }

        /// <summary>
        /// LM-5xx用のディバイダ出力値に変換する
        /// </summary>
        /// <param name="value">Mmのパラメータから整数部および小数部分を取り出した整数</param>
        /// <returns>Data for send image data command.</returns>
        public static int MmToStep5XX(decimal value) {
            //CommandOnlyのTest値 ミリ→ステップ変換  
            //  UmeOutput = RoundDown{ObjectMmValue(mm) × RudiaUnit(step / mm) }
            return (int)Math.Truncate(value * 10 * MmToStepParam_5XX);
        }

        /// <summary>
        /// Deviderを出力するための。Step To Mm
        /// プリンタの機種、オートピッチの方式に応じたステップ換算処理
        /// </summary>
        /// <param name="printerModel">機種</param>
        /// <param name="value">Printer Step Value</param>
        /// <param name="isAutoPitch">オートピッチの時は TRUE 固定</param>
        /// <returns>Mm単位の値</returns>
        public static decimal StepToMm(PrinterModel printerModel, int value, bool isAutoPitch) {
            // The model branching must match MmToStep so a value converted there and back uses the
            // same rate.
            if (!printerModel.IsSDP()) {
                return StepToMm5XX(value);
            }
            return StepToMmSDP(value, isAutoPitch);
        }

        /// <summary>
        /// <para>ステップ値をパラメータに用いるmm系の数値に変換する</para>
        /// </summary>
        /// <param name="value">ステップ値</param>
        /// <param name="isAutoPitch">オートピッチの時は TRUE 固定</param>
        /// <returns>mm単位の値</returns>
        public static decimal StepToMmSDP(int value, bool isAutoPitch) {
            if (!isAutoPitch) {
                //CommandOnlyのTest値 ステップ→ミリ変換  
                //  UmeOutput = RoundUp{DeviceMaxValue × RudiaUnit(step / mm) }    端数が出る場合は切り上げ

                return decimal.Ceiling(value * StepToMmParam_SDP) / 100;
            }
            //CommandOnlyのTest値 ステップ→ミリ変換  
            //  UmeOutput = RoundDown{DeviceMaxValue × RudiaUnit(step / mm) }    端数が出る場合は切り捨て
            return value * StepToMmParam_SDP_AutoPitch / 100;
        }
        /// <summary>
        /// LMエンジン５XX用の変換
        /// ステップ値をパラメータに用いるmm系の数値に変換する。
        /// </summary>
        /// <param name="value">ステップ値</param>
        /// <returns>mm単位の値</returns>
        public static decimal StepToMm5XX(int value) {
            //CommandOnlyのTest値 ステップ→ミリ変換  
            //  UmeOutput = RoundDown{DeviceMaxValue × RudiaUnit(step / mm) }    端数が出る場合は切り捨て
            return value * StepToMmParam_5XX / 10;
        }

        /// <summary>
        /// Mm単位の1(mm)
        /// </summary>
        private static readonly decimal LengthLogicalUnit = 1;

        /// <summary>
        /// mm→inch にするとき、の四捨五入のときの切捨てるスケール
        /// </summary>
        private static readonly decimal MmToInchAdjustment = 0.5m * (decimal)Math.Pow(10, -(int)Constants.DecimalPlaces_Inch);


        /// <summary>
        /// Length in millimeter units for conversion to step output
        /// ディヴァのときに用いる換算レート
        /// </summary>
        public static readonly decimal MmToStepParam_5XX = 1 / 0.845M;

        /// <summary>
        /// Length in millimeter units for conversion to step output
        /// ディヴァのときに用いる換算レート
        /// 300Dpi / 25.4 / 100 で作る
        /// </summary>
        public static readonly decimal MmToStepParam_SDP = Constants.HardwareDpi / 25.4m / 100;

        /// <summary>
        /// Length in millimeter units for conversion to step output
        /// ディヴァのときに用いる換算レート
        /// 1 / 8.45 で作る
        /// </summary>
        public static readonly decimal MmToStepParam_SDP_AutoPitch = 1 / 8.45M;

        /// <summary>
        /// Step output to length in mm unit for implementation
        /// ドットを実装上mm単位のパラメータに変換する際に用いられる換算レート
        /// </summary>
        public static readonly decimal StepToMmParam_5XX = 0.845M;

        /// <summary>
        /// Step output to length in mm unit for implementation
        /// ドットを実装上mm単位のパラメータに変換する際に用いられる換算レート
        /// 254 / 30 で作る
        /// </summary>
        public static readonly decimal StepToMmParam_SDP = 254m / 30m;

        /// <summary>
        /// Step output to length in mm unit for implementation
        /// ドットを実装上mm単位のパラメータに変換する際に用いられる換算レート
        /// </summary>
        public static readonly decimal StepToMmParam_SDP_AutoPitch = 8.45M;

    }
}
