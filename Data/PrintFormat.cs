/*
 * Holds the print-layout settings as public fields and keeps them consistent with a configuration
 * table. Clear overwrites every field with table defaults: first the layout mode and duplex
 * setting, then values from the sub-item set obtained for them. Merge keeps each value the table
 * still allows and replaces only the rest, in the same top-level-then-sub-item order. Block
 * framing is stored as a flag plus a raw frame type, so the BlockFrame property can report None
 * and later restore the earlier type.
 */
using System;
using System.Linq;

namespace Max.LetatwinPro.Data
{
    [Serializable]
    public class PrintFormat
    {
        public LayoutMode LayoutMode;
        public DuplexPrinting DuplexPrinting;
        public AutoPitch AutoPitch;
        public AutoCharSize AutoCharSize;
        /// <summary>
        /// 自潤式テープ小ラベル(5mm)＋ブロック枠「あり」の組合せ時、印字サイズ自動縮小の基準サイズとして使う。
        /// </summary>
        public CharSize AutoCharWidthBaseSize;
        public PitchCut PitchCut;
        public TextDirection TextDirection;
        public CharSpan CharSpan;
        public LineSpan LineSpan;
        public PrintFont PrintFont;
        public Select69 Select69;
        public ZeroSlash ZeroSlash;
        /// <summary>
        /// Whether a frame is printed. RawBlockFrame keeps its type even while this is false.
        /// </summary>
        public bool UseBlockFrame;
        /// <summary>内部のブロック枠種別</summary>
        /// <remarks>UIの挙動に従い「None」が設定できない。UIからは「BlockFrame」を使用すること。</remarks>
        public BlockFrame RawBlockFrame;
        /// <summary>連番の順序</summary>
        public NumberingOrder NumberingOrder;

        #region Construction

        /// <summary>
        /// Leaves every field at its type's default value, so Create or Clear is needed to get
        /// table defaults.
        /// </summary>
        public PrintFormat()
        {
        }

        /// <summary>
        /// リセットされた状態で生成。
        /// </summary>
        /// <param name="configTable"></param>
        public static PrintFormat Create(IConfigTable configTable)
        {
            // A null table gives the unreset object from the constructor instead of throwing.
            var format = new PrintFormat();
            if(configTable != null)
            {
                format.Clear(configTable);
            }
            return format;
        }

        #endregion

        /// <summary>
        /// Shallow field-by-field copy via MemberwiseClone.
        /// </summary>
        public PrintFormat Clone()
        {
            return (PrintFormat)this.MemberwiseClone();
        }

        /// <summary>
        /// 現在の機種での標準設定にリセットする。
        /// </summary>
        public void Clear()
        {
            // Does nothing when no current table is available, leaving the fields unchanged.
            var table = AppModel.CurrentConfigTable;
            if(table != null)
            {
                Clear(table);
            }
        }
        /// <summary>
        /// 指定機種での標準設定にリセットする。
        /// </summary>
        /// <param name="configTable"></param>
        /// <param name="media"></param>
        public virtual void Clear(IConfigTable configTable, MediaOption media = null)
        {
            if(configTable == null)
            {
                throw new ArgumentNullException("configTable", "Parameter cannot be null.");
            }

            // レイアウトはリセットのみ
            this.LayoutMode = configTable.LayoutModeItems.Default;
            this.DuplexPrinting = configTable.DuplexPrintingItems.Default;
            // レイアウト別パラメータ
            var subItems = configTable.GetSubItems(this, media);
            // Every remaining field takes the Default of its list in that sub-item set.
            // UseBlockFrame comes from UseBlockFrameDefault, and AutoCharWidthBaseSize comes from
            // the general CharSizeItems list.
            this.AutoPitch = subItems.AutoPitchItems.Default;
            this.AutoCharSize = subItems.AutoCharSizeItems.Default;
            this.AutoCharWidthBaseSize = subItems.CharSizeItems.Default;
            this.PitchCut = subItems.PitchCutItems.Default;
            this.TextDirection = subItems.TextDirectionItems.Default;
            this.CharSpan = subItems.CharSpanItems.Default;
            this.LineSpan = subItems.LineSpanItems.Default;
            this.PrintFont = subItems.PrintFontItems.Default;
            this.Select69 = subItems.Select69Items.Default;
            this.ZeroSlash = subItems.ZeroSlashItems.Default;
            this.UseBlockFrame = subItems.UseBlockFrameDefault;
            this.RawBlockFrame = subItems.BlockFrameItems.Default;
            // DuplexPrinting is reset above together with LayoutMode, before the sub-item table is
            // chosen.
            this.NumberingOrder = subItems.NumberingOrderItems.Default;
        }
        /// <summary>
        /// 現在の機種での設定値を反映する。
        /// 設定された値が不正な場合、その機種での標準値にリセットする。
        /// </summary>
        public virtual void Merge(IConfigTable configTable, MediaOption media = null)
        {
            if(configTable == null)
            {
                throw new ArgumentNullException("configTable", "Parameter cannot be null.");
            }
            // Top-level values are corrected first because the sub-item set below is looked up
            // from the corrected LayoutMode and DuplexPrinting. Checking sub-items before that
            // would test them against the wrong set.
            var layoutMode = configTable.LayoutModeItems;
            if(!layoutMode.Contains(this.LayoutMode))
            {
                this.LayoutMode = layoutMode.Default;
            }
            var duplexPrinting = configTable.DuplexPrintingItems;
            if(!duplexPrinting.Contains(this.DuplexPrinting))
            {
                this.DuplexPrinting = duplexPrinting.Default;
            }
            var targetItems = configTable.GetSubItems(this.LayoutMode, this.DuplexPrinting, media);
            // Each remaining field follows the same rule, checked independently: it is kept if its
            // list contains it, otherwise set to that list's Default.
            if(!targetItems.AutoPitchItems.Contains(this.AutoPitch))
            {
                this.AutoPitch = targetItems.AutoPitchItems.Default;
            }
            if(!targetItems.AutoCharSizeItems.Contains(this.AutoCharSize))
            {
                this.AutoCharSize = targetItems.AutoCharSizeItems.Default;
            }
            if(!targetItems.CharSizeItems.Contains(this.AutoCharWidthBaseSize))
            {
                this.AutoCharWidthBaseSize = targetItems.CharSizeItems.Default;
            }
            if(!targetItems.PitchCutItems.Contains(this.PitchCut))
            {
                this.PitchCut = targetItems.PitchCutItems.Default;
            }
            if(!targetItems.TextDirectionItems.Contains(this.TextDirection))
            {
                this.TextDirection = targetItems.TextDirectionItems.Default;
            }
            if(!targetItems.CharSpanItems.Contains(this.CharSpan))
            {
                this.CharSpan = targetItems.CharSpanItems.Default;
            }
            if(!targetItems.LineSpanItems.Contains(this.LineSpan))
            {
                this.LineSpan = targetItems.LineSpanItems.Default;
            }
            if(!targetItems.PrintFontItems.Contains(this.PrintFont))
            {
                this.PrintFont = targetItems.PrintFontItems.Default;
            }
            if(!targetItems.Select69Items.Contains(this.Select69))
            {
                this.Select69 = targetItems.Select69Items.Default;
            }
            if(!targetItems.ZeroSlashItems.Contains(this.ZeroSlash))
            {
                this.ZeroSlash = targetItems.ZeroSlashItems.Default;
            }
            if(!targetItems.BlockFrameItems.Contains(this.RawBlockFrame))
            {
                this.RawBlockFrame = targetItems.BlockFrameItems.Default;
            }
            // With two or more choices the flag is left as the user set it. RawBlockFrame was
            // already corrected above, so turning the flag on later shows a type the table allows.
            if(targetItems.BlockFrameItems.Count == 1)
            {
                // ブロック枠の選択肢が１つのみの場合、その値が「なし」以外であれば枠ありとする
                this.UseBlockFrame = targetItems.BlockFrameItems.Values[0] != BlockFrame.None;
            }
            if(!targetItems.NumberingOrderItems.Contains(this.NumberingOrder))
            {
                this.NumberingOrder = targetItems.NumberingOrderItems.Default;
            }
        }

        /// <summary>
        /// 表形式のレイアウトが設定されているか
        /// </summary>
        public bool IsTableMode => this.LayoutMode == LayoutMode.Tabulation;
        /// <summary>
        /// 用紙に応じた枠の種類を取得または設定する
        /// </summary>
        /// <remarks>note: 枠なしのテープなどで枠あり設定に変更し標準テープに戻した場合、以前の枠のタイプを復元する</remarks>
        public BlockFrame BlockFrame
        {
            // Reading gives None whenever framing is off, whatever RawBlockFrame holds.
            get => this.UseBlockFrame ? this.RawBlockFrame : BlockFrame.None;
            set
            {
                // Setting None only clears the flag and leaves RawBlockFrame untouched, while any
                // other value turns framing on and stores the type. Example: with RawBlockFrame X,
                // setting None and then calling SwitchUseBlockFrame makes the getter return X
                // again.
                this.UseBlockFrame = (value != BlockFrame.None);
                if(this.UseBlockFrame)
                {
                    this.RawBlockFrame = value;
                }
            }
        }
        /// <summary>
        /// 訂正ボタン操作時にブロック枠の有無を切り替える
        /// </summary>
        /// <remarks>note: 枠ありのテープに戻した場合、以前の枠のタイプを復元する</remarks>
        public void SwitchUseBlockFrame()
        {
            // Toggles only the flag, so the previous frame type reappears when framing is switched
            // back on.
            bool v = this.UseBlockFrame;
            this.UseBlockFrame = !v;
        }

        /// <summary>
        /// 情報ログに設定値一覧を出力する
        /// </summary>
        /// <param name="depth"></param>
        public void Dump(int depth = 0)
        {
            // Each setting is written as one debug line prefixed by depth spaces.
            string prefix = new string(' ', depth);
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"LayoutMode: {LayoutMode}");
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"AutoPitch: {AutoPitch}");
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"AutoCharSize: {AutoCharSize}");
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"AutoCharWidthBaseSize: {AutoCharWidthBaseSize}");
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"PitchCut: {PitchCut}");
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"TextDirection: {TextDirection}");
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"CharSpan: {CharSpan}");
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"LineSpan: {LineSpan}");
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"PrintFont: {PrintFont}");
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"Select69: {Select69}");
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"ZeroSlash: {ZeroSlash}");
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"UseBlockFrame: {UseBlockFrame}");
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"BlockFrame: {RawBlockFrame}");
            Max.LetatwinPro.Common.Logger.Instance.Debug(prefix + $"NumberingOrder: {NumberingOrder}");
        }
    }
}
