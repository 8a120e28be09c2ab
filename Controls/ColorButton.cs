/*
 * A Button subclass that picks its back, text and border colors from one of three palettes:
 * normal, highlighted or disabled. Changing Highlighted or this class's own Enabled re-runs
 * UpdateProperties, which writes the chosen palette into BackColor, ForeColor and FlatAppearance.
 * The palette properties are plain auto-properties, so assigning one has no visible effect until
 * UpdateProperties runs again. Enabled hides Button.Enabled. It does not disable the underlying
 * control; instead it switches control styles, and OnClick uses it to decide whether Click is
 * raised.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// プログラムコードで色を設定できるボタンです。
    /// </summary>
    public class ColorButton : Button
    {
        /// <summary>
        /// Backing field for Highlighted. It is false at construction, which matches the
        /// DefaultValue attribute.
        /// </summary>
        bool _highlighted;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// ハイライト表示を行うかを示す値を取得、設定します。
        /// </summary>
        [DefaultValue(false)]
        public bool Highlighted
        {
            get
            {
                return _highlighted;
            }
            set
            {
                // Only a real change re-applies colors, so assigning the same value does nothing.
                if (value != _highlighted)
                {
                    _highlighted = value;
                    UpdateProperties();
                }
            }
        }

        /// <summary>
        /// プロパティが変更され、有効な状態かどうかが影響を受ける場合に呼び出されるメソッドです
        /// </summary>
        [Browsable(true)]
        [Category("動作")]
        [Description("[ColorButton用]コントロールが有効かどうかを示します。")]
        public bool Enabled
        {
            get
            {
                return this._enabled;
            }
            set
            {
                // Styles change only on a transition. A disabled button clears Selectable and sets
                // UserMouse; enabling it reverses both.
                if (this._enabled != value)
                {
                    this.SetStyle(ControlStyles.Selectable, value);
                    this.SetStyle(ControlStyles.UserMouse, !value);
                    this._enabled = value;
                }
                // This runs even when the value is unchanged, so assigning Enabled again refreshes
                // the colors after palette properties have been edited.
                this.UpdateProperties();
            }
        }

        /// <summary>
        /// Declared with the property rather than Control.Enabled. Because Control.Enabled is not
        /// virtual, code that reaches this button through a Button or Control reference reads and
        /// writes the base property instead.
        /// </summary>
        private bool _enabled = true;

        /// <summary>
        /// ボタン枠の幅を取得、設定します。
        /// </summary>
        [DefaultValue(1)]
        public int BorderSize { get; set; } = 1;

        /// <summary>
        /// 通常状態でのボタン枠色を取得、設定します。
        /// </summary>
        [DefaultValue(typeof(ThemeColor), nameof(ThemeColor.Black2))]
        public Color NormalBorderColor { get; set; } = ThemeColor.Black2;

        /// <summary>
        /// 通常状態でのボタンの背景色を取得、設定します。
        /// </summary>
        [DefaultValue(typeof(ThemeColor), nameof(ThemeColor.Gray4))]
        public Color NormalBackColor { get; set; } = ThemeColor.Gray4;

        /// <summary>
        /// 通常状態でのボタンの文字色を取得、設定します。
        /// </summary>
        [DefaultValue(typeof(ThemeColor), nameof(ThemeColor.Black1))]
        public Color NormalTextColor { get; set; } = ThemeColor.Black1;

        /// <summary>
        /// ハイライト状態でのボタンの背景色を取得、設定します。
        /// </summary>
        [DefaultValue(typeof(ThemeColor), nameof(ThemeColor.Highlight1))]
        public Color HighlightBackColor { get; set; } = ThemeColor.Highlight1;

        /// <summary>
        /// ハイライト状態でのボタンの文字色を取得、設定します。
        /// </summary>
        [DefaultValue(typeof(ThemeColor), nameof(ThemeColor.Gray4))]
        public Color HighlightTextColor { get; set; } = ThemeColor.Gray4;

        /// <summary>
        /// 無効状態でのボタン枠色を取得、設定します。
        /// </summary>
        [DefaultValue(typeof(ThemeColor), nameof(ThemeColor.Gray3))]
        public Color DisabledBorderColor { get; set; } = ThemeColor.Gray3;

        /// <summary>
        /// 無効状態でのボタンの背景色を取得、設定します。
        /// </summary>
        [DefaultValue(typeof(ThemeColor), nameof(ThemeColor.Gray4))]
        public Color DisabledBackColor { get; set; } = ThemeColor.Gray4;

        /// <summary>
        /// 無効状態でのボタンの文字色を取得、設定します。
        /// </summary>
        [DefaultValue(typeof(ThemeColor), nameof(ThemeColor.Gray3))]
        public Color DisabledTextColor { get; set; } = ThemeColor.Gray3;

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        public ColorButton()
        {
            // InitializeComponent sets BackColor to Transparent and applies resources. The
            // following UpdateProperties call overwrites BackColor with the normal palette,
            // because _enabled starts true and _highlighted starts false.
            this.InitializeComponent();
            this.UpdateProperties();
        }

        /// <summary>
        /// 現在のプリティス設定にあわせて反映処理を行います。
        /// </summary>
        protected void UpdateProperties()
        {
            // Disabled ignores Highlighted entirely. For example, Enabled true and Highlighted
            // true gives a Highlight1 background and Gray4 text. The border still uses
            // NormalBorderColor, because there is no highlighted border color.
            if (this.Enabled)
            {
                if (this.Highlighted)
                {
                    this.BackColor = this.HighlightBackColor;
                    this.ForeColor = this.HighlightTextColor;
                }
                else
                {
                    this.BackColor = this.NormalBackColor;
                    this.ForeColor = this.NormalTextColor;
                }
                this.FlatAppearance.BorderColor = this.NormalBorderColor;
            }
            else
            {
                this.BackColor = this.DisabledBackColor;
                this.ForeColor = this.DisabledTextColor;
                this.FlatAppearance.BorderColor = this.DisabledBorderColor;
            }
            // BorderSize is pushed to FlatAppearance only here, so changing it takes effect on the
            // next UpdateProperties call.
            this.FlatAppearance.BorderSize = this.BorderSize;

            // マウスドラックによるクリックの際に色を変更しないように背景色を指定
            this.FlatAppearance.MouseOverBackColor = this.BackColor;
            // Both colors are copied from the BackColor resolved above, so hover and pressed
            // states track whichever palette was chosen.
            this.FlatAppearance.MouseDownBackColor = this.BackColor;
        }

        /// <summary>
        /// クリック時にコールされます
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // When this class's Enabled is false, clicks are swallowed here and the Click event is
            // not raised.
            if (Enabled)
            {
                base.OnClick(e);
            }
        }

        /// <summary>
        /// このインスタンスによって使用されているリソースを破棄します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は<see langword="true"/>、マネージ リソースを破棄しない場合は<see langword="false"/>。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. Its BackColor value is overridden by the constructor's
        /// UpdateProperties call.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorButton));
            this.SuspendLayout();
            // 
            // ColorButton
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
