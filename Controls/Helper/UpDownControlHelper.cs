/*
 * Sets up and reads NumericUpDown controls for two kinds of value: whole-number counts, and
 * lengths kept in an internal unit but shown in a chosen LengthUnit. Each setter handles either a
 * NumericUpDownEx, through its own SetRange and GetRangeValue, or a plain NumericUpDown, whose
 * Minimum, Maximum and Value are set directly with clamping done here. Range setters fix decimal
 * places and step first, then the limits, then put the range's default into Value.
 */
using System;
using System.Windows.Forms;

using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Controls.Helper
{
    // NumericUpDown拡張関数群
    public static class UpDownControlHelper
    {
        #region "なで回数"用操作関数群
        public static void SetCounterRange(NumericUpDown updownCounter, ParamRange<int> countRange)
        {
            if (updownCounter == null)
            {
                throw new ArgumentNullException(nameof(updownCounter), "Parameter cannot be null.");
            }

            if (countRange == null)
            {
                throw new ArgumentNullException(nameof(countRange), "Parameter cannot be null.");
            }

            // Counts are whole steps of 1 with no decimals shown.
            updownCounter.DecimalPlaces = 0;
            updownCounter.Increment = 1;

            int min = countRange.Minimum;
            int max = countRange.Maximum;

            if (updownCounter is NumericUpDownEx updownEx)
            {
                // 独自実装版
                updownEx.SetRange(min, max);
            }
            else
            {
                // .NET Framework版
                updownCounter.Minimum = min;
                updownCounter.Maximum = max;
            }

            // The default is assigned straight to Value, not through SetCounterValue, so it is not
            // clamped here.
            updownCounter.Value = countRange.Default;
        }

        public static void SetCounterRange(NumericUpDown updownCounter, ParamRange<decimal> countRange)
        {
            if (countRange == null)
            {
                throw new ArgumentNullException(nameof(countRange), "Parameter cannot be null.");
            }

            // Each decimal is cast to int, which drops the fraction toward zero: 2.9 becomes 2 and
            // -2.9 becomes -2. A null control is rejected by the int overload.
            var range = new ParamRange<int>((int)countRange.Minimum, (int)countRange.Maximum, (int)countRange.Default);
            SetCounterRange(updownCounter, range);
        }

        public static void SetCounterValue(NumericUpDown updownCounter, int count)
        {
            if (updownCounter == null)
            {
                throw new ArgumentNullException(nameof(updownCounter), "Parameter cannot be null.");
            }

            if (updownCounter is NumericUpDownEx updownEx)
            {
                // 独自実装版
                count = (int)updownEx.GetRangeValue(count);
                // The Ex control clamps through GetRangeValue; the result is cast to int before it
                // is assigned.
                updownEx.Value = count;
            }
            else
            {
                // .NET Framework版（Value setter側で丸めてくれない/Value setter側でthrowする恐れがあるため、自前で丸める）
                if (count < (int)updownCounter.Minimum)
                {
                    // Example: with range 1 to 10, 0 is set as 1 and 15 as 10. The limits are cast
                    // to int, so a fractional limit is compared by its truncated value.
                    count = (int)updownCounter.Minimum;
                }

                if (count > (int)updownCounter.Maximum)
                {
                    count = (int)updownCounter.Maximum;
                }

                updownCounter.Value = count;
            }
        }

        public static int GetCounterValue(NumericUpDown updownCounter)
        {
            if (updownCounter == null)
            {
                throw new ArgumentNullException(nameof(updownCounter), "Parameter cannot be null.");
            }

            // The value is clamped to the range again, and the final int cast drops any fraction.
            decimal value = updownCounter.Value;

            if (updownCounter is NumericUpDownEx updownEx)
            {
                // 独自実装版
                value = updownEx.GetRangeValue(value);
            }
            else
            {
                // .NET Framework版（Value設定直後なら大丈夫だが、念のため防御的に丸める）
                value = Math.Max(value, updownCounter.Minimum);
                value = Math.Min(value, updownCounter.Maximum);
            }

            return (int)value;
        }
        #endregion

        #region "数値"用操作関数群
        public static void SetLengthRange(NumericUpDown updownLength, ParamRange<decimal> lengthRange, LengthUnit lengthUnit)
        {
            if (updownLength == null)
            {
                throw new ArgumentNullException(nameof(updownLength), "Parameter cannot be null.");
            }

            if (lengthRange == null)
            {
                throw new ArgumentNullException(nameof(lengthRange), "Parameter cannot be null.");
            }

            // Example: if LengthDecimalPlaces gives 2, the step is 1 / 10^2 = 0.01 and two
            // decimals are shown.
            uint decimalPlaces = AppModel.LengthDecimalPlaces(lengthUnit);
            decimal increment = 1.0m / (decimal)Math.Pow(10.0, decimalPlaces);

            updownLength.DecimalPlaces = (int)decimalPlaces;
            updownLength.Increment = increment;

            // Range limits arrive in the internal unit and are converted to the display unit
            // before they are set on the control.
            decimal min = LengthConverter.LocalToAny(lengthRange.Minimum, lengthUnit);
            decimal max = LengthConverter.LocalToAny(lengthRange.Maximum, lengthUnit);

            // 最低値調整
            min = LengthConverter.CeilingDispUnit(min, lengthUnit);

            // 最大値調整
            max = LengthConverter.TruncateDispUnit(max, lengthUnit);

            if (updownLength is NumericUpDownEx updownEx)
            {
                // 独自実装版
                updownEx.SetRange(min, max);
            }
            else
            {
                // .NET Framework版
                updownLength.Minimum = min;
                updownLength.Maximum = max;
            }

            // The default goes through SetLengthValue, so unlike a count it is converted, rounded
            // and clamped to the limits just set.
            SetLengthValue(updownLength, lengthRange.Default, lengthUnit);
        }

        public static void SetLengthRange(NumericUpDown updownLength, ParamRange<decimal> lengthRange)
        {
            // Uses AppModel.LengthUnit as it is at call time.
            SetLengthRange(updownLength, lengthRange, AppModel.LengthUnit);
        }

        public static void SetLengthValue(NumericUpDown updownLength, decimal valueRaw, LengthUnit lengthUnit)
        {
            if (updownLength == null)
            {
                throw new ArgumentNullException(nameof(updownLength), "Parameter cannot be null.");
            }


            // Convert, round, then clamp: the value is in the display unit before the range check,
            // so it is compared in the same unit as Minimum and Maximum.
            decimal value = LengthConverter.LocalToAny(valueRaw, lengthUnit);

            value = LengthConverter.RoundDispUnit(value, lengthUnit);

            if (updownLength is NumericUpDownEx updownEx)
            {
                // 独自実装版
                value = updownEx.GetRangeValue(value);
                updownEx.Value = value;
            }
            else
            {
                // .NET Framework版（Value setter側で丸めてくれない/Value setter側でthrowする恐れがあるため、自前で丸める）
                if (value < updownLength.Minimum)
                {
                    // Example: with range 0.5 to 10, a value of 12 is set as 10 and 0.2 as 0.5.
                    value = updownLength.Minimum;
                }

                if (value > updownLength.Maximum)
                {
                    value = updownLength.Maximum;
                }

                updownLength.Value = value;
            }
        }

        public static void SetLengthValue(NumericUpDown updownLength, decimal valueRaw)
        {
            SetLengthValue(updownLength, valueRaw, AppModel.LengthUnit);
        }

        public static decimal GetLengthValue(NumericUpDown updownLength, LengthUnit lengthUnit)
        {
            if (updownLength == null)
            {
                throw new ArgumentNullException(nameof(updownLength), "Parameter cannot be null.");
            }

            decimal value = updownLength.Value;

            // Converts back with AnyToLocal, the opposite call to the LocalToAny used by the
            // setters; no clamping or rounding is done here.
            value = LengthConverter.AnyToLocal(value, lengthUnit);

            return value;
        }

        public static decimal GetLengthValue(NumericUpDown updownLength)
        {
            return GetLengthValue(updownLength, AppModel.LengthUnit);
        }

        public static void SetFocus(NumericUpDown updownControl)
        {
            if (updownControl == null)
            {
                throw new ArgumentNullException(nameof(updownControl), "Parameter cannot be null.");
            }

            // 独自実装版/.NET Framework版共通処理
            updownControl.Focus();
            // Selecting from 0 over the whole text highlights the shown number, so typing replaces
            // it.
            updownControl.Select(0, updownControl.Text.Length);
        }

        // 独自実装版
        public static bool ValidateRange(NumericUpDownEx updownControl)
        {
            if (updownControl == null)
            {
                throw new ArgumentNullException(nameof(updownControl), "Parameter cannot be null.");
            }

            // テキストを解釈して有効な値かどうか調べる
            if (!updownControl.ValidateText())
            {
                // Text that fails ValidateText returns false before any range check is made.
                return false;
            }

            // Range値を基準として、有効な値かどうか調べる
            return updownControl.ValidateRange();
        }

        // 独自実装版
        public static bool ValidateRange(NumericUpDownEx updownControl, decimal minimum, decimal maximum)
        {
            if (updownControl == null)
            {
                throw new ArgumentNullException(nameof(updownControl), "Parameter cannot be null.");
            }

            // テキストを解釈して有効な値かどうか調べる
            if (!updownControl.ValidateText())
            {
                // Same order as the overload above, but the value is checked against the limits
                // passed in rather than the control's own range.
                return false;
            }

            // 指定された範囲内で現在の入力値が有効な値かどうか調べる
            return updownControl.ValidateRange(minimum, maximum);
        }
        #endregion
    }
}
