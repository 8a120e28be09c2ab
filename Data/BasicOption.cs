/*
 * Holds basic settings: a character size and width, plus a pitch length and repeat count for each
 * supported media category, kept in a dictionary. Instances come only from the static Create
 * factories, which run Clear so that every supported category has an entry before any getter or
 * setter is called. Clear first seeds each entry with the undefined values, then overwrites them
 * with the config table's range defaults when a table is given. The Get/Set pairs resolve a
 * category, or a media type through ToCategory, to its entry; Undef reads as the undefined value
 * or is ignored, and a category without an entry throws. Clone copies shallowly unless a deep copy
 * is requested.
 */
using Max.LetatwinPro.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// 基本設定
    /// </summary>
    public class BasicOption
    {
        /// <summary>
        /// 文字サイズ.
        /// </summary>
        public CharSize CharSize { get; set; }

        /// <summary>
        /// 文字幅.
        /// </summary>
        public CharWidth CharWidth { get; set; }

        /// <summary>
        /// Values are mutable MediaParam objects, so the setters change entries in place. After a
        /// shallow Clone, the copy and the original share this dictionary and its entries.
        /// </summary>
        protected Dictionary<MediaCategory, MediaParam> MediaParamDict = new();

        /// <summary>
        /// Used to seed every entry in Clear and returned by the repeat-count getters for Undef.
        /// </summary>
        public static readonly int RepeatCountUndefValue = 1;
        public static readonly decimal PitchLengthUndefValue = 0.0m;

        /// <summary>
        /// <see cref="BasicOption"/> クラスの新しいインスタンスを初期化します.
        /// </summary>
        private BasicOption()
        {
        }

        /// <summary>
        /// クリアする.
        /// </summary>
        public static BasicOption Create()
        {
            // The constructor is private, so this and the overload below are the only ways to
            // obtain an instance.
            BasicOption option = new BasicOption();

            // ConfifTable により設定されている場合があるので Clear.
            option.Clear();
            return option;
        }

        /// <summary>
        /// 設定値を与えてクリアを行う.
        /// </summary>
        /// <param name="configTable">コンフィグテーブル</param>
        /// <returns>インスタンス</returns>
        public static BasicOption Create(IConfigTable configTable)
        {
            // A null configTable is accepted: CharSize and CharWidth become enum value 0 and every
            // entry keeps the undefined values.
            BasicOption option = new BasicOption();

            // ConfifTable により設定されている場合があるので Clear.
            option.Clear(configTable);
            return option;
        }

        #region 複製処理

        /// <summary>
        /// コピー.
        /// </summary>
        /// <param name="deepCopy">ディープコピー(正確に必要なときに使用する)</param>
        /// <returns>このオブジェクトのコピー</returns>
        public BasicOption Clone(bool deepCopy = false)
        {
            // MemberwiseClone copies CharSize, CharWidth and the dictionary reference. Without
            // deepCopy, a setter called on either object is seen by both.
            BasicOption option = (BasicOption)this.MemberwiseClone();

            // ディープコピー.
            if (deepCopy)
            {
                option.MediaParamDict = new();

                foreach (var item in MediaParamDict)
                {
                    // MediaParam holds only value-type properties, so its own MemberwiseClone is
                    // enough to make each entry independent.
                    option.MediaParamDict.Add(item.Key, item.Value.Clone());
                }
            }

            return option;
        }
        #endregion

        #region 基本値処理

        /// <summary>
        /// 基本設定を現在の値でクリアする.
        /// </summary>
        public void Clear()
        {
            // Reads the application's current table; if that table is null, the overload falls
            // back to the zero and undefined defaults.
            IConfigTable configTable = AppModel.CurrentConfigTable;
            Clear(configTable);
        }

        /// <summary>
        /// 基本設定を初期値でクリアする.
        /// </summary>
        /// <param name="configTable">コンフィグテーブル</param>
        public virtual void Clear(IConfigTable configTable)
        {
            // With a null table, ?. yields null and ?? 0 supplies 0, which is then cast to the
            // enum.
            CharSize = (CharSize)(configTable?.CharSizeItems.Default ?? 0);
            CharWidth = (CharWidth)(configTable?.CharWidthItems.Default ?? 0);
            foreach (var category in SupportCategories)
            {
                // Each entry is replaced with a new object, so a MediaParam fetched before Clear
                // no longer belongs to this option. The indexer adds or overwrites, so calling
                // Clear again does not throw on keys that already exist.
                MediaParamDict[category] = new(PitchLengthUndefValue, RepeatCountUndefValue);
            }

            if (configTable != null)
            {
                // ピッチ長
                foreach (var category in PitchLengthCategories)
                {
                    // PitchLengthCategories is a subset of SupportCategories, so each key exists
                    // after the loop above. BlockMarker is left out and keeps pitch length 0.0.
                    MediaParamDict[category].PitchLength = configTable.GetPitchLengthRange(category).Default;
                }

                // 繰返し数
                foreach (var category in RepeatCountCategories)
                {
                    // EndPlate is left out of RepeatCountCategories and keeps repeat count 1.
                    MediaParamDict[category].RepeatCount = configTable.GetRepeatCountRange(category).Default;
                }
            }
        }
        #endregion

        #region メディアパラメータ

        /// <summary>
        /// カテゴリーから設定パラメータを取得する.
        /// </summary>
        /// <param name="key">カテゴリー</param>
        /// <returns>設定パラメータ</returns>
        /// <exception cref="NotImplementedException"></exception>
        protected MediaParam? GetMediaParam(MediaCategory key)
        {
            // Undef has no entry; callers turn this null into a no-op or the undefined value.
            if (key == MediaCategory.Undef)
            {
                return null;
            }

            if (MediaParamDict.ContainsKey(key))
            {
                return MediaParamDict[key];
            }

            // Label is never added by Clear, so any Get or Set with Label ends here with an
            // exception rather than a default.
            throw new NotImplementedException($"Category={key}");
        }

        /// <summary>
        /// メディアのピッチ長を設定する.
        /// </summary>
        /// <param name="key">カテゴリー</param>
        /// <param name="value">値.</param>
        public void SetMediaPitchLength(MediaCategory key, decimal value)
        {
            var mediaParam = GetMediaParam(key);
            if (mediaParam == null)
            {
                // Writing to Undef is silently ignored.
                return;
            }

            mediaParam.PitchLength = value;
        }

        /// <summary>
        /// メディアのピッチ長を返す.
        /// </summary>
        /// <param name="key">カテゴリー</param>
        /// <returns>値</returns>
        public decimal GetMediaPitchLength(MediaCategory key)
        {
            var mediaParam = GetMediaParam(key);
            if (mediaParam == null)
            {
                // Unknown reads as undefined here as well.
                return PitchLengthUndefValue;
            }

            return mediaParam.PitchLength;
        }

        /// <summary>
        /// メディアの繰返し数を設定する.
        /// </summary>
        /// <param name="key">カテゴリー</param>
        /// <param name="value">値.</param>
        public void SetMediaRepeatCount(MediaCategory key, int value)
        {
            var mediaParam = GetMediaParam(key);
            if (mediaParam == null)
            {
                return;
            }

            mediaParam.RepeatCount = value;
        }

        /// <summary>
        /// メディアの繰返し数を返す.
        /// </summary>
        /// <param name="key">カテゴリー</param>
        /// <returns>値</returns>
        public int GetMediaRepeatCount(MediaCategory key)
        {
            var mediaParam = GetMediaParam(key);
            if (mediaParam == null)
            {
                // Example: GetMediaRepeatCount(MediaCategory.Undef) returns 1 without touching the
                // dictionary.
                return RepeatCountUndefValue;
            }

            return mediaParam.RepeatCount;
        }

        public decimal GetMediaPitchLength(MediaType type)
        {
            // Whatever category ToCategory yields goes through GetMediaParam's rules: Undef gives
            // the undefined value and an unmapped category throws.
            var category = type.ToCategory();
            var mediaParam = GetMediaParam(category);

            if (mediaParam == null)
            {
                return PitchLengthUndefValue;
            }

            return mediaParam.PitchLength;
        }

        public int GetMediaRepeatCount(MediaType type)
        {
            var category = type.ToCategory();
            var mediaParam = GetMediaParam(category);

            if (mediaParam == null)
            {
                return RepeatCountUndefValue;
            }

            return mediaParam.RepeatCount;
        }

        #endregion
        #region Diagnostics.

        /// <summary>
        /// デバッグ用の値出力.
        /// </summary>
        /// <param name="depth">階層.</param>
        public void Dump(int depth = 0)
        {
            // The depth check runs before any indent strings are built from depth.
            if (depth > Constants.MaxDepth)
            {
                throw new OverflowException("Exceeds the maximum value of int.");
            }

            // With depth 0, CharSize and CharWidth are logged flush left, category keys at two
            // spaces and their members at four.
            string indent = new(' ', depth);

            Logger.Instance.Debug(indent + $"{nameof(CharSize)}: {CharSize}");
            Logger.Instance.Debug(indent + $"{nameof(CharWidth)}: {CharWidth}");

            var keyIndent = new string(' ', depth + 2);
            var memberIndent = new string(' ', depth + 4);

            // Lines follow the dictionary's enumeration order, which Dictionary does not define by
            // contract.
            foreach (var item in MediaParamDict)
            {
                Logger.Instance.Debug(keyIndent + $"MediaParam.{item.Key}:");
                Logger.Instance.Debug(memberIndent + $"Repeat: {item.Value.RepeatCount}");
                Logger.Instance.Debug(memberIndent + $"Length: {item.Value.PitchLength}");
            }
        }
        #endregion
        /// <summary>
        /// メディアパラメータ.
        /// </summary>
        public class MediaParam
        {
            /// <summary>
            /// ピッチ長.
            /// </summary>
            public decimal PitchLength { get; set; }

            /// <summary>
            /// 繰返し数.
            /// </summary>
            public int RepeatCount { get; set; }

            /// <summary>
            /// The argument order is pitch length first, then repeat count, matching the seeding
            /// call in Clear.
            /// </summary>
            public MediaParam(decimal pitch, int repeat)
            {
                PitchLength = pitch;
                RepeatCount = repeat;
            }

            public MediaParam Clone()
            {
                return (MediaParam)MemberwiseClone();
            }
        }

        /// <summary>
        /// The enum values are read once when the type initializes. Every value except Undef and
        /// Label gets a dictionary entry. Where is lazy, so each enumeration of these three
        /// sequences re-runs its filter over that array.
        /// </summary>
        protected static IEnumerable<MediaCategory> SupportCategories
            = Enum.GetValues(typeof(MediaCategory)).Cast<MediaCategory>().Where(x => x != MediaCategory.Undef && x != MediaCategory.Label);

        /// <summary>
        /// ピッチ長可能な項目.
        /// </summary>
        public static IEnumerable<MediaCategory> PitchLengthCategories
            = SupportCategories.Where(x => x != MediaCategory.BlockMarker);

        /// <summary>
        /// 繰返し回数が可能な項目.
        /// </summary>
        public static IEnumerable<MediaCategory> RepeatCountCategories
            = SupportCategories.Where(x => x != MediaCategory.EndPlate);
    }
}
