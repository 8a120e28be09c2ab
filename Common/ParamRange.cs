/*
 * Describes an inclusive range of a comparable value type with a default, and maps incoming values
 * into it. The two-bound constructors check that the minimum does not exceed the maximum.
 * Contains, NormalizeValue and Round then use CompareTo against these fixed bounds. NormalizeValue
 * replaces an out-of-range value with the default, while Round clamps it to the nearest bound.
 */
using System;

namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// パラメータ範囲
    /// </summary>
    /// <typeparam name="T">パラメータ型</typeparam>
    public class ParamRange<T>
        where T : struct, IComparable, IComparable<T>, IConvertible, IEquatable<T>, IFormattable
    {
        /// <summary>
        /// 最小値を表す属性
        /// </summary>
        public T Minimum { get; }

        /// <summary>
        /// 最大値を表す属性
        /// </summary>
        public T Maximum { get; }

        /// <summary>
        /// 規定値を表す属性
        /// </summary>
        public T Default { get; }

        /// <summary>
        /// 値の範囲を指定してインスタンスを初期化します。
        /// </summary>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="def">規定値</param>
        public ParamRange(T min, T max, T def)
        {
            if (min.CompareTo(max) > 0)
            {
                throw new ArgumentException(nameof(min));
            }

            // The bounds are stored before the default is checked because Contains reads Minimum
            // and Maximum. A default outside [min, max] throws.
            this.Minimum = min;
            this.Maximum = max;
            this.Default = def;

            if (!Contains(def))
            {
                throw new ArgumentException(nameof(def));
            }
        }

        /// <summary>
        /// 値の範囲を指定してインスタンスを初期化します。
        /// </summary>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        public ParamRange(T min, T max)
        {
            if (min.CompareTo(max) > 0)
            {
                throw new ArgumentException(nameof(min));
            }

            this.Minimum = min;
            this.Maximum = max;
            // Without an explicit default the minimum is used: for example, (1, 10) gives Default
            // 1.
            this.Default = min;
        }

        /// <summary>
        /// 値を指定してインスタンスを初期化します。
        /// </summary>
        /// <param name="fixedValue">固定値</param>
        public ParamRange(T fixedValue)
        {
            this.Minimum = fixedValue;
            this.Maximum = fixedValue;
            this.Default = fixedValue;
        }

        /// <summary>
        /// 取り得る値が単一であれば true
        /// </summary>
        public bool IsSingleValue
        {
            // This compares the bounds rather than reading a flag, so (5, 5) built with the
            // two-value constructor also counts as single.
            get { return this.Minimum.CompareTo(this.Maximum) == 0; }
        }

        /// <summary>
        /// 指定された値が存在すれば true
        /// </summary>
        /// <param name="value">調査する値</param>
        /// <returns></returns>
        public bool Contains(T value)
        {
            // Both bounds are inclusive: for range 1..10, values 1 and 10 are contained, while 0
            // and 11 are not.
            return (0 <= value.CompareTo(this.Minimum)) && (value.CompareTo(this.Maximum) <= 0);
        }

        /// <summary>
        /// 初期値の場合はデフォルト値を、それ以外は値の範囲のみを考慮して、値を正規化します。
        /// </summary>
        /// <param name="value">正規化する値</param>
        /// <param name="initVal">判定する初期値</param>
        /// <returns>正規化された値</returns>
        public T NormalizeValue(T value, T initVal)
        {
            // A value equal to initVal is treated as not yet set and becomes the default, even if
            // it lies inside the range. For range 1..10 with default 5 and initVal 0, value 0
            // gives 5 and value 3 gives 3.
            if (value.CompareTo(initVal) != 0)
            {
                return NormalizeValue(value);
            }

            return this.Default;
        }

        /// <summary>
        /// 指定された範囲内の値であれば値を、そうでなければデフォルト値を返します。
        /// </summary>
        /// <param name="value">判定する値</param>
        /// <returns>正規化された値</returns>
        public T NormalizeValue(T value)
        {
            // Out-of-range values fall back to the default, not to the nearer bound; Round is the
            // method that clamps.
            if (Contains(value))
            {
                return value;
            }
            return this.Default;
        }

        /// <summary>
        /// 指定された値が設定の範囲外の場合は、範囲内の値に補正して返す。範囲内の時はそのまま返す。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public T Round(T value)
        {
            // Clamps to the bounds: for range 1..10, 0 gives 1, 12 gives 10 and 7 gives 7.
            if (value.CompareTo(this.Minimum) < 0)
            {
                return this.Minimum;
            }
            if (value.CompareTo(this.Maximum) > 0)
            {
                return this.Maximum;
            }
            return value;
        }
    }
}
