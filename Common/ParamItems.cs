/*
 * Holds the set of selectable values for an enum-typed setting together with its default, where a
 * null or empty set means every member of the enum. Every constructor funnels into Setup, which
 * fixes Values and Default once. The Extract methods never change the instance; they build a new
 * one from the filtered values, so a narrowed copy goes back through the same validation.
 * Supported reports whether the user has more than one value to choose from.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// パラメータ設定値
    /// </summary>
    /// <typeparam name="T">パラメータ型</typeparam>
    public class ParamItems<T>
        where T : struct, Enum
    {
        /// <summary>
        /// 取り得る値
        /// </summary>
        public T[] Values { get; private set; }

        /// <summary>
        /// 規定値
        /// </summary>
        public T Default { get; private set; }

        protected void Setup(T[] items)
        {
            // With no values given, every enum member is used. The first value becomes the
            // default, so the order of the array decides it: for example, items {C, A} gives
            // Default C.
            if (items == null || items.Length == 0)
            {
                items = (T[])Enum.GetValues(typeof(T));
            }

            // This can only still be empty for an enum with no members, and then the instance
            // cannot be built.
            if (items == null || items.Length == 0)
            {
                throw new ArgumentException(nameof(items));
            }

            this.Values = items;
            this.Default = items[0];
        }

        /// <summary>
        /// The set is validated first so that Values is final before initVal is checked against it.
        /// An initVal outside the set throws instead of silently becoming the default.
        /// </summary>
        protected void Setup(T[] items, T initVal)
        {
            Setup(items);

            if (!this.Values.Contains(initVal))
            {
                throw new ArgumentException(nameof(initVal));
            }

            this.Default = initVal;
        }

        /// <summary>
        /// デフォルト値を指定した値に変更するコンストラクタ
        /// </summary>
        /// <param name="items">取り得る値</param>
        /// <param name="initVal">デフォルト値</param>
        public ParamItems(T[] items, T initVal)
        {
            Setup(items, initVal);
        }

        /// <summary>
        /// 取り得る値を指定するコンストラクタ
        /// </summary>
        /// <param name="items">取り得る値</param>
        public ParamItems(T[] items)
        {
            Setup(items);
        }

        /// <summary>
        /// 全ての値を対象とするコンストラクタ
        /// </summary>
        public ParamItems()
        {
            Setup(null);
        }

        /// <summary>
        /// 固定値として設定するコンストラクタ
        /// </summary>
        /// <param name="item"></param>
        public ParamItems(T item)
        {
            // A single value gives Count 1, so Supported is false and the setting is effectively
            // fixed.
            Setup(new T[] { item });
        }

        /// <summary>
        /// 値の個数
        /// </summary>
        public int Count
        {
            get { return this.Values.Length; }
        }

        /// <summary>
        /// 設定が可能かどうか
        /// </summary>
        public bool Supported
        {
            // At least two values are needed, because with one value there is nothing to choose.
            get { return 1 < this.Count; }
        }

        /// <summary>
        /// A new list is built on each read, in the same order as Values, so an index into the
        /// names matches the same index into Values.
        /// </summary>
        public IEnumerable<string> DisplayNames
        {
            get
            {
                var names = new List<string>(this.Values.Count());

                foreach (var val in this.Values)
                {
                    names.Add(val.GetDisplayName());
                }

                return names;
            }
        }

        /// <summary>
        /// 値が存在するかどうか
        /// </summary>
        /// <param name="value">調査する値</param>
        /// <returns>存在すれば true</returns>
        public bool Contains(T value)
        {
            return this.Values.Contains(value);
        }

        /// <summary>
        /// 指定した値以外を取り得る値に設定した新規インスタンスを生成
        /// </summary>
        /// <param name="value">除外する値</param>
        /// <returns>生成した ParamItems<typeparamref name="T"/></returns>
        public ParamItems<T> ExtractValue(T value)
        {
            // If every value is removed, the empty array makes Setup fall back to all enum
            // members, so the result is the full set rather than an empty one.
            return new ParamItems<T>(this.Values.Where(x => !x.Equals(value)).ToArray());
        }

        /// <summary>
        /// 指定した値以外を取り得る値に設定した新規インスタンスを生成
        /// </summary>
        /// <param name="value">除外する値</param>
        /// <param name="newDefaultValue">新しい規定値</param>
        /// <returns>生成した ParamItems<typeparamref name="T"/></returns>
        public ParamItems<T> ExtractValue(T value, T newDefaultValue)
        {
            // The new default must remain in the filtered set, so passing the removed value as
            // newDefaultValue throws ArgumentException.
            return new ParamItems<T>(this.Values.Where(x => !x.Equals(value)).ToArray(), newDefaultValue);
        }

        /// <summary>
        /// 指定した値以外を取り得る値に設定した新規インスタンスを生成
        /// </summary>
        /// <param name="values">除外する複数値</param>
        /// <returns>生成した ParamItems<typeparamref name="T"/></returns>
        public ParamItems<T> ExtractValues(T[] values)
        {
            // values must not be null. Each current value is tested against it with a linear
            // Contains, and the order of Values is kept.
            return new ParamItems<T>(this.Values.Where(x => !values.Contains(x)).ToArray());
        }

        /// <summary>
        /// 指定した値以外を取り得る値に設定した新規インスタンスを生成
        /// </summary>
        /// <param name="values">除外する複数値</param>
        /// <param name="newDefaultValue">新しい規定値</param>
        /// <returns>生成した ParamItems<typeparamref name="T"/></returns>
        public ParamItems<T> ExtractValues(T[] values, T newDefaultValue)
        {
            return new ParamItems<T>(this.Values.Where(x => !values.Contains(x)).ToArray(), newDefaultValue);
        }
    }
}
