/*
 * Works out default settings for a new block from the current media option, print format and user
 * defaults. Every property is computed from the stored objects on each read, so results follow
 * whatever Reset last set.
 */
using System;

namespace Max.LetatwinPro.Data
{

    /// <summary>
    /// 段組みの初期設定クラス
    /// </summary>
    /// <remarks>
    /// 段組みクラスの初期設定の生成を担当する。
    /// </remarks>
    public class BlockTemplate
    {
        public MediaOption MediaOption { get; private set; }
        public PrintFormat PrintFormat { get; private set; }
        public UserDefaults UserDefaults { get; private set; }
        public TextHelper TextHelper { get; private set; }

        /// <summary>
        /// テープ印字可能行数
        /// </summary>
        public static uint MaxLines => 4;

        /// <summary>
        /// 段組みの繰り返し枚数
        /// </summary>
        public int Repeat
        {
            get
            {
                // Table mode always gives one block. Otherwise the per-media count is used, and
                // zero or negative counts become 1, so a count of 0 yields 1 and a count of 3
                // yields 3.
                int r = PrintFormat.IsTableMode ? 1 : UserDefaults.BasicOption.GetMediaRepeatCount(MediaOption.MediaType);
                return r <= 0 ? 1 : r;
            }
        }

        /// <summary>
        /// 段組みの長さの取得
        /// </summary>
        /// <remarks>
        /// メディアの長さが初期値を取得する。
        /// </remarks>
        public decimal Length
        {
            get
            {
                // Example: with a pitch length of 20 and a MinLength of 30, the result is 30 when
                // duplex printing is On and 20 otherwise. A pitch length of 0 becomes 30 either
                // way.
                decimal l = UserDefaults.BasicOption.GetMediaPitchLength(MediaOption.MediaType);

                // 長さ0はあり得ないので取得できない場合は最小値を返す。
                if (l == 0)
                {
                    l = MinLength;
                }

                // 両面印刷であるなら，取得した値と最小値のうち，大きい方を取得する
                if (PrintFormat.DuplexPrinting == DuplexPrinting.On)
                    return Math.Max(l, MinLength);

                return l;
            }
        }

        /// <summary>
        /// 段組みの最小値
        /// </summary>
        public decimal MinLength => MediaOption.GetMinPitchLength(PrintFormat.DuplexPrinting);

        /// <summary>
        /// 段組みの最大値
        /// </summary>
        public decimal MaxLength => MediaOption.MaxPitchLength;

        public CharSize CharSize => UserDefaults.BasicOption.CharSize;

        public CharWidth CharWidth => UserDefaults.BasicOption.CharWidth;

        /// <summary>
        /// Unlike the other settings, character and line spacing are read from the PrintFormat held
        /// inside UserDefaults, not from this class's PrintFormat property.
        /// </summary>
        public CharSpan CharSpan => UserDefaults.PrintFormat.CharSpan;

        public LineSpan LineSpan => UserDefaults.PrintFormat.LineSpan;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BlockTemplate(MediaOption media, PrintFormat format, UserDefaults defaults, TextHelper helper)
        {
            // The constructor sets all four references through Reset, so construction and later
            // updates assign them the same way.
            Reset(media, format, defaults, helper);
        }

        /// <summary>
        /// プロパティを更新する
        /// </summary>
        /// <param name="media">使用するテープオプション情報</param>
        /// <param name="format">使用する印刷設定情報</param>
        /// <param name="defaults">使用するユーザー設定情報</param>
        /// <param name="helper">使用するテキストヘルパー</param>
        public void Reset(MediaOption media, PrintFormat format, UserDefaults defaults, TextHelper helper)
        {
            MediaOption = media;
            PrintFormat = format;
            UserDefaults = defaults;
            TextHelper = helper;
        }
    }

}
