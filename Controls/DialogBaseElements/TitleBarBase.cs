/*
 * Draws a custom title bar for a form. It paints its own background and a one-pixel top line, and
 * colours its minimize, maximize and close buttons from an IColorSet. Left presses become the
 * system's window move, top-edge resize or double-click handling. HandleFormWndProc takes messages
 * from the form's window procedure to track activation and theme changes, and to extend the client
 * area over the system caption. Every colour change goes through ResetColorStyle: GetNewColorSet
 * picks a set, CurrentColorSet stores it, the buttons are recoloured and TitleBarColorChanged is
 * raised for derived controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Microsoft.Win32;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Controls.DialogBaseElements
{
    /// <summary>
    /// Parent has to be the Form itself. The button handlers cast Parent to Form, and the mouse
    /// handler sends messages to Parent.Handle.
    /// </summary>
    public class TitleBarBase : UserControl
    {
        // タイトルバーでリサイズ用に確保されているエリアの大きさ
        static readonly int ResizeBorderWidth;

        /// <summary>
        /// 初期化
        /// </summary>
        static TitleBarBase()
        {
            // リサイズ用にあらかじめ確保しているエリアの大きさを取得しておく
            ResizeBorderWidth = SystemInformation.FrameBorderSize.Height;
        }

        /// <summary>
        /// ダークモードに対応しているならtrue
        /// </summary>
        protected bool darkModeSupported;

        /// <summary>
        /// ダークモードが有効ならtrue
        /// </summary>
        protected bool darkModeEnabled;

        /// <summary>
        /// ウィンドウがアクティブならtrue
        /// </summary>
        protected bool isWindowActive;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TitleBarBase()
        {
            // The buttons exist from here on, but no colours are applied until OnLoad calls
            // ResetColorStyle.
            InitializeComponent();

            // 特殊なスタイルの適用
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            // With Opaque set, the background is not erased separately, so OnPaint fills the whole
            // control itself. AllPaintingInWmPaint and DoubleBuffer keep that fill and the top
            // line from flickering.
            SetStyle(ControlStyles.Opaque, true);

            // デフォルトはダークモードに未対応
            darkModeSupported = Defaults.DarkModeSupported;
        }

        #region レジストリ・ダークモード

        /// <summary>
        /// レジストリのDWORD値を取得
        /// </summary>
        /// <param name="regKey">対象レジストリのキー</param>
        /// <param name="subKey">対象の値の名前</param>
        /// <returns>取得した値、取得不能なら0</returns>
        protected static int GetCurrentUserRegDwordValue(string regKey, string subKey)
        {
            // A missing key and a missing value both yield 0, so callers cannot tell them apart
            // from a stored zero.
            int result = 0;
            RegistryKey rKey = Registry.CurrentUser.OpenSubKey(regKey);
            if (rKey != null)
            {
                if (rKey.GetValue(subKey) != null)
                {
                    result = (int)rKey.GetValue(subKey);
                }
                rKey.Close();
            }
            return result;
        }

        /// <summary>
        /// システム設定がダークモードならtrue
        /// </summary>
        protected static bool ShouldSystemUseDarkMode()
        {
            return !(GetCurrentUserRegDwordValue("Software\\Microsoft\\Windows\\CurrentVersion\\Themes\\Personalize", "SystemUsesLightTheme") == 1);
        }

        /// <summary>
        /// アプリのモードがダークモードならtrue
        /// </summary>
        protected static bool ShouldAppUseDarkMode()
        {
            // Only a stored 1 means light. A stored 0, or an absent key or value (which also reads
            // as 0), counts as dark.
            return !(GetCurrentUserRegDwordValue("Software\\Microsoft\\Windows\\CurrentVersion\\Themes\\Personalize", "AppsUseLightTheme") == 1);
        }

        #endregion レジストリ・ダークモード

        /// <summary>
        /// 変更時は必ずResetColorStyle()を動かすこと
        /// </summary>
        protected IColorSet CurrentColorSet { get; private set; }

        #region コントロール表示関係

        /// <summary>
        /// 最大化ボタンが表示されているかどうか(Designer用)
        /// </summary>
        public bool UseMaximizeButton { get => button_maximize.Visible; set => button_maximize.Visible = value; }

        /// <summary>
        /// 最小化ボタンが表示されているかどうか(Designer用)
        /// </summary>
        public bool UseMinimizeButton { get => button_minimize.Visible; set => button_minimize.Visible = value; }

        /// <summary>
        /// 閉じるボタンが表示されるかどうか(Designer用)
        /// </summary>
        public bool UseCloseButton { get => button_close.Visible; set => button_close.Visible = value; }

        /// <summary>
        /// （必要があれば）閉じるボタンのアクセスのための変数
        /// </summary>
        public Button CloseButton { get => button_close; }

        /// <summary>
        /// windowsのキャプション領域の高さ
        /// </summary>
        [Browsable(false)]
        public static int SystemCaptionHeight
        {
            get
            {
                // Sum of three system metrics. For example, a caption of 23, a frame border of 4
                // and a padded border of 4 give 31 pixels, the height WM_NCCALCSIZE takes from the
                // top of the non-client area.
                return SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Height + NativeMethods.GetSystemMetrics(Win32.SM_CXPADDEDBORDER);
            }
        }

        #endregion コントロール表示関係

        /// <summary>
        /// 色が変わった時のイベント呼び出し用delegate
        /// </summary>
        public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs e);

        /// <summary>
        /// 色が変わった時のイベント
        /// </summary>
        public event ColorChangedEventHandler TitleBarColorChanged;

        /// <summary>
        /// 色変更時に使用する変数セット
        /// </summary>
        public class ColorChangedEventArgs : EventArgs
        {
            /// <summary>
            /// A snapshot of the base's flags when the event is raised. IsFirstOrThemeChanged is
            /// true for the reset from OnLoad and after a theme change, and false after an
            /// activation change.
            /// </summary>
            public bool IsFirstOrThemeChanged { get; }
            public bool IsWindowActive { get; }
            public bool DarkModeSupported { get; }
            public bool DarkModeEnabled { get; }

            public ColorChangedEventArgs(bool isFirstOrThemeChanged, bool isWindowActive, bool darkModeSupported, bool darkModeEnabled)
            {
                IsFirstOrThemeChanged = isFirstOrThemeChanged;
                IsWindowActive = isWindowActive;
                DarkModeSupported = darkModeSupported;
                DarkModeEnabled = darkModeEnabled;
            }
        }

        /// <summary>
        /// ウィンドウのプロシージャ内での処理
        /// </summary>
        public bool HandleFormWndProc(ref Message m)
        {
            bool result = false;

            switch (m.Msg)
            {
                // アクティブ化検知
                case Win32.WM_ACTIVATE:
                    {
                        // Any nonzero wParam counts as active. Colours are reset only when the
                        // state flips. The repaint runs on every activation so the top line
                        // switches between the accent colour and the frame colour.
                        bool isActive = (int)m.WParam != 0;
                        if (isWindowActive != isActive)
                        {
                            isWindowActive = isActive;
                            ResetColorStyle();
                        }
                        Refresh();
                        break;
                    }
                // ダークモード検知
                case Win32.WM_SETTINGCHANGE:
                    // darkModeSupported starts as false from Defaults, so this branch does nothing
                    // unless a derived class sets the field.
                    if (darkModeSupported)
                    {
                        // For this message, lParam points to a string naming the changed setting.
                        // ImmersiveColorSet is the name sent when the light or dark theme is
                        // switched; any other setting only causes a repaint.
                        string systemParameter = Marshal.PtrToStringAuto(m.LParam);
                        if (systemParameter == "ImmersiveColorSet")
                        {
                            bool useDarkMode = ShouldAppUseDarkMode();
                            if (darkModeEnabled != useDarkMode)
                            {
                                darkModeEnabled = useDarkMode;
                                ResetColorStyle(true);
                            }
                        }
                        Refresh();
                    }
                    break;
                // タイトルバー削除
                case Win32.WM_NCCALCSIZE:
                    // Acts only on the structure form of the message (nonzero wParam) and while no
                    // result has been set.
                    if (m.WParam != IntPtr.Zero && m.Result == IntPtr.Zero)
                    {

                        NativeMethods.NCCALCSIZE_PARAMS NCCalcSizeParam = (NativeMethods.NCCALCSIZE_PARAMS)Marshal.PtrToStructure(m.LParam, typeof(NativeMethods.NCCALCSIZE_PARAMS));

                        int captionHeight = SystemCaptionHeight;
                        // Raising the top of the first rectangle by the caption height extends the
                        // client area up over the system caption, so the form's own title bar can
                        // occupy that space. The edited structure and the WVR_VALIDRECTS result
                        // are written back for the system.
                        NCCalcSizeParam.rcNewWindow.Top -= captionHeight;
                        NCCalcSizeParam.rcOldWindow = NCCalcSizeParam.rcNewWindow;

                        Marshal.StructureToPtr(NCCalcSizeParam, m.LParam, false);
                        m.Result = (IntPtr)Win32.WVR_VALIDRECTS;

                    }
                    break;
            }

            return result;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The flag is read here and afterwards only through WM_SETTINGCHANGE; without dark
            // mode support it stays false. The reset passes true because this is the first colour
            // assignment, and CurrentColorSet, which OnPaint reads, is first set by it.
            darkModeEnabled = darkModeSupported ? ShouldAppUseDarkMode() : false;
            ResetColorStyle(true);
        }

        #region マウスイベント関係

        // 共通部分以外はそれぞれのオブジェクト側に実装します。

        private void MinimizeButton_Click(object sender, EventArgs e)
        {
            //Formのメンバ変数でもOK
            ((Form)Parent).WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Toggles between Normal and Maximized and swaps the Webdings glyph to match. In any other
        /// window state the click does nothing.
        /// </summary>
        private void MaximizeButton_Click(object sender, EventArgs e)
        {
            //元オブジェクトはFormに変換可能でなければならない
            Form parentForm = (Form)Parent;
            switch (parentForm.WindowState)
            {
                case FormWindowState.Normal:
                    parentForm.WindowState = FormWindowState.Maximized;
                    button_maximize.Text = Webdings.RestoreIcon;
                    break;
                case FormWindowState.Maximized:
                    parentForm.WindowState = FormWindowState.Normal;
                    button_maximize.Text = Webdings.MaximizeIcon;
                    break;
            }
        }

        /// <summary>
        /// Closing goes through the parent form, so its FormClosing handlers run just as for the
        /// system close command.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            ((Form)Parent).Close();
        }

        /// <summary>
        /// HandleMouseMoveEvent may leave the resize cursor set; leaving the control restores the
        /// default.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Presses on the bar's own surface, outside any child control, reach the shared handler
        /// here.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            HandleMouseDownEvent(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            HandleMouseMoveEvent(e);
        }

        #endregion マウスイベント関係

        /// <summary>
        /// 描画イベント発生時
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e", "Parameter cannot be null.");
            }

            base.OnPaint(e);

            Color frameColorToUse;

            // 背景
            using (SolidBrush backgroundBrush = new SolidBrush(CurrentColorSet.BackColor))
            {
                // Because of the Opaque style nothing else paints the background, so the fill
                // covers the full control in the current set's back colour.
                e.Graphics.FillRectangle(backgroundBrush, new Rectangle(0, 0, this.Width, this.Height));
            }

            // 上端の枠の描画に使う色(規定値はWindowsの規定値)
            int userAccentOpacity = 192;
            // While active, the accent colour is read from the registry on every paint. A value of
            // 0, which a missing value also returns, keeps the system frame colour. The 192 alpha
            // replaces the colour's own alpha, so the line is always drawn partly transparent.
            frameColorToUse = SystemColors.WindowFrame;

            if (isWindowActive)
            {
                int userAccentColor = GetCurrentUserRegDwordValue("Software\\Microsoft\\Windows\\DWM", "AccentColor");
                if (userAccentColor != 0)
                {
                    frameColorToUse = GetColorFromAbgr(userAccentColor);
                }
            }

            // 枠を描画
            using (Pen frameLinePen = new Pen(
                Color.FromArgb(userAccentOpacity, frameColorToUse), 1.0f))
            {
                // One pixel high, along row 0 from x 0 to the full width.
                e.Graphics.DrawLine(frameLinePen, 0, 0, this.Width, 0);
            }
        }

        /// <summary>
        /// 新しい描画色セットを返す
        /// </summary>
        protected virtual IColorSet GetNewColorSet()
        {
            // The light pair applies only when dark mode is supported and the flag is off.
            // Otherwise the dark pair is used, and with support off the dark pair is the only
            // result. DialogTitleBar replaces this choice entirely.
            if(darkModeSupported)
            {
                if (!darkModeEnabled)
                {
                    //白
                    return isWindowActive ? PresetColors.StandardWhite : PresetColors.InactiveWhite;
                }
                else
                {
                    //黒
                    return isWindowActive ? PresetColors.StandardBlack : PresetColors.InactiveBlack;
                }
            }
            else
            {
                // ダークモード未対応
                return isWindowActive ? PresetColors.StandardBlack : PresetColors.InactiveBlack;
            }
        }

        /// <summary>
        /// スタイルの再設定
        /// </summary>
        /// <param name="isFirstOrThemeChanged">初回かテーマ変更時ならtrue</param>
        protected virtual void ResetColorStyle(bool isFirstOrThemeChanged = false)
        {
            // CurrentColorSet is assigned first, so the event handlers and the next OnPaint read
            // the new set. Each of the three buttons gets all five colours the set carries.
            var newColorSet = GetNewColorSet();
            CurrentColorSet = newColorSet;

            // 背景と最大化、最小化、閉じるボタンの色の設定
            BackColor = newColorSet.BackColor;  

            Button[] controlButtons = { button_minimize, button_maximize, button_close };
            foreach (var button in controlButtons)
            {
                button.BackColor = newColorSet.BackColor;
                button.ForeColor = newColorSet.TextColor;
                button.FlatAppearance.BorderColor = newColorSet.ButtonBorderColor;
                button.FlatAppearance.MouseDownBackColor = newColorSet.ButtonClickedColor;
                button.FlatAppearance.MouseOverBackColor = newColorSet.ButtonHoveredColor;
            }

            RunTitleBarColorChangedEvent(isFirstOrThemeChanged);
        }

        /// <summary>
        /// 色変更時に使用する色変更イベントの起動
        /// </summary>
        /// <param name="IsFirstOrThemeChanged">初回かテーマ変更時ならtrue</param>
        protected virtual void RunTitleBarColorChangedEvent(bool IsFirstOrThemeChanged)
        {
            // 変更を通知
            if (TitleBarColorChanged != null)
            {
                // Handlers get this control as sender and read colours from CurrentColorSet, since
                // the arguments hold only the four flags.
                ColorChangedEventArgs e =
                    new ColorChangedEventArgs(IsFirstOrThemeChanged, isWindowActive, darkModeSupported, darkModeEnabled);
                TitleBarColorChanged(this, e);
            }
        }

        /// <summary>
        /// マウスカーソルが動いたときのイベントの処理。
        /// マウス共通部のみ記載しているので各自派生クラスで適宜実装してください。
        /// </summary>
        /// <param name="e">マウスイベント用パラメータ</param>
        protected virtual void HandleMouseMoveEvent(MouseEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e", "Parameter cannot be null.");
            }

            // ResizeBorderWidth is the frame border height, read once in the static constructor.
            // With a value of 4, rows 0 to 3 show the vertical resize cursor and row 4 and below
            // show the arrow.
            bool onTopBorder = e.Y < ResizeBorderWidth;
            Cursor = onTopBorder ? Cursors.SizeNS : Cursors.Default;
        }

        /// <summary>
        /// マウスのボタンが押されたときのイベントの処理。
        /// マウス共通部のみ記載しているので各自派生クラスで適宜実装してください。
        /// </summary>
        /// <param name="e">マウスイベント用パラメータ</param>
        protected virtual void HandleMouseDownEvent(MouseEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e", "Parameter cannot be null.");
            }

            // Only the left button acts. Releasing the capture taken by the press lets the
            // messages below start the system's own move or size loop on the parent form.
            if (e.Button == MouseButtons.Left)
            {
                // ユーザー動作で画面の移動中だとnativeMethodsでの動作ができない
                NativeMethods.ReleaseCapture();

                bool onTopBorder = e.Y < ResizeBorderWidth;
                // Clicks above 1 marks the second press of a double click. It is sent as a
                // non-client double click on the top edge or the caption, so the system reacts as
                // it does for a standard title bar.
                if (e.Clicks > 1)
                {
                    // ダブルクリックならフォームを最大化する(上枠ならリサイズ可能な最大サイズに)
                    NativeMethods.SendMessage(Parent.Handle, Win32.WM_NCLBUTTONDBLCLK, onTopBorder == true ? Win32.HTTOP : Win32.HTCAPTION, 0);
                }
                else
                {
                    if (onTopBorder)
                    {
                        // SC_SIZE combined with WMSZ_TOP gives 0xF003, which starts a system
                        // sizing loop from the top edge.
                        NativeMethods.SendMessage(Parent.Handle, Win32.WM_SYSCOMMAND, Win32.SC_SIZE | Win32.WMSZ_TOP, 0);
                    }
                    else
                    {
                        // Reporting a press on the caption makes the system drag the whole form
                        // with the mouse.
                        NativeMethods.SendMessage(Parent.Handle, Win32.WM_NCLBUTTONDOWN, Win32.HTCAPTION, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Swaps the lowest and third bytes and keeps the top and second bytes. For example,
        /// 0xFF332211 keeps 0xFF002200, moves 0x33 down to the low byte and 0x11 up to the third
        /// byte, giving 0xFF112233: alpha FF, red 11, green 22, blue 33.
        /// </summary>
        static Color GetColorFromAbgr(int abgr)
        {
            int opaque = abgr & unchecked((int)0xFF00FF00);
            uint b = (uint)(abgr & 0x00FF0000);
            uint r = (uint)(abgr & 0x000000FF);

            return Color.FromArgb(opaque | ((int)b) >> 16 | ((int)r) << 16);
        }

        /// <summary>
        /// 独自にDispose内で何かを解放したりする必要がある場合はオーバーライドしてください
        /// </summary>
        /// <param name="disposing">dispose中ならtrue</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Button captions are Webdings characters drawn with the symbol character set. The
        /// maximize button starts with the same text that MaximizeButton_Click restores when
        /// returning to Normal.
        /// </summary>
        private void InitializeComponent()
        {
            button_close = new Button();
            button_maximize = new Button();
            button_minimize = new Button();
            SuspendLayout();
            // 
            // button_close
            // 
            button_close.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            button_close.BackColor = Color.Black;
            button_close.FlatAppearance.BorderColor = Color.IndianRed;
            button_close.FlatAppearance.BorderSize = 0;
            button_close.FlatAppearance.MouseDownBackColor = Color.DarkGray;
            button_close.FlatAppearance.MouseOverBackColor = Color.Silver;
            button_close.FlatStyle = FlatStyle.Flat;
            button_close.Font = new Font("Webdings", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 2);
            button_close.ForeColor = Color.White;
            button_close.Location = new Point(618, 5);
            button_close.Margin = new Padding(0);
            button_close.Name = "button_close";
            button_close.Size = new Size(46, 46);
            button_close.TabIndex = 2;
            button_close.TabStop = false;
            button_close.Text = "r";
            button_close.UseVisualStyleBackColor = false;
            button_close.Click += CloseButton_Click;
            // 
            // button_maximize
            // 
            button_maximize.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            button_maximize.BackColor = Color.Black;
            button_maximize.FlatAppearance.BorderColor = Color.IndianRed;
            button_maximize.FlatAppearance.BorderSize = 0;
            button_maximize.FlatAppearance.MouseDownBackColor = Color.DarkGray;
            button_maximize.FlatAppearance.MouseOverBackColor = Color.Silver;
            button_maximize.FlatStyle = FlatStyle.Flat;
            button_maximize.Font = new Font("Webdings", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 2);
            button_maximize.ForeColor = Color.White;
            button_maximize.Location = new Point(572, 5);
            button_maximize.Margin = new Padding(0);
            button_maximize.Name = "button_maximize";
            button_maximize.Size = new Size(46, 46);
            button_maximize.TabIndex = 1;
            button_maximize.TabStop = false;
            button_maximize.Text = "1";
            button_maximize.UseVisualStyleBackColor = false;
            button_maximize.Click += MaximizeButton_Click;
            // 
            // button_minimize
            // 
            button_minimize.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            button_minimize.BackColor = Color.Black;
            button_minimize.FlatAppearance.BorderColor = Color.IndianRed;
            button_minimize.FlatAppearance.BorderSize = 0;
            button_minimize.FlatAppearance.MouseDownBackColor = Color.DarkGray;
            button_minimize.FlatAppearance.MouseOverBackColor = Color.Silver;
            button_minimize.FlatStyle = FlatStyle.Flat;
            button_minimize.Font = new Font("Webdings", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 2);
            button_minimize.ForeColor = Color.White;
            button_minimize.Location = new Point(526, 5);
            button_minimize.Margin = new Padding(0);
            button_minimize.Name = "button_minimize";
            button_minimize.Size = new Size(46, 46);
            button_minimize.TabIndex = 0;
            button_minimize.TabStop = false;
            button_minimize.Text = "0";
            button_minimize.UseVisualStyleBackColor = false;
            button_minimize.Click += MinimizeButton_Click;
            // 
            // TitleBarBase
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = Color.Black;
            Controls.Add(button_close);
            Controls.Add(button_maximize);
            Controls.Add(button_minimize);
            DoubleBuffered = true;
            ForeColor = Color.Transparent;
            Margin = new Padding(0);
            Name = "TitleBarBase";
            Size = new Size(667, 56);
            ResumeLayout(false);
        }

        #region 画面部品

        private IContainer components = null;
        private Button button_minimize;
        private Button button_maximize;
        private Button button_close;

        #endregion 画面部品

        /// <summary>
        /// Webdingsフォントで使用するのに適する文字のラベル
        /// </summary>
        private struct Webdings
        {
            /// <summary>
            /// MaximizeIcon and RestoreIcon are the two texts that MaximizeButton_Click alternates.
            /// </summary>
            public const String MinimizeIcon = "0";
            public const String MaximizeIcon = "1";
            public const String RestoreIcon = "2";
            public const String CloseIcon = "r";
        };

        /// <summary>
        /// デフォルト値系
        /// </summary>
        private static class Defaults
        {
            /// <summary>
            /// The constructor copies this into darkModeSupported. With false, the theme setting is
            /// never read and the dark colour pair is used.
            /// </summary>
            internal const bool DarkModeSupported = false;
        }

        /// <summary>
        /// Win32のメッセージ・定数
        /// </summary>
        private static class Win32
        {
            internal const int WM_ACTIVATE = 0x0006;
            internal const int WM_SETTINGCHANGE = 0x001A;
            internal const int WM_NCCALCSIZE = 0x0083;
            internal const int WM_NCLBUTTONDOWN = 0x00A1;
            internal const int WM_NCLBUTTONDBLCLK = 0x00A3;
            internal const int WM_SYSCOMMAND = 0x0112;
            /// <summary>
            /// Hit-test codes that tell the system which non-client area a sent press or double
            /// click falls in.
            /// </summary>
            internal const int HTCAPTION = 2;
            internal const int HTTOP = 12;
            internal const int SC_SIZE = 0xF000;
            internal const int WMSZ_TOP = 3;
            internal const int WVR_VALIDRECTS = 0x0400;
            /// <summary>
            /// Index passed to GetSystemMetrics for the padded border width that
            /// SystemCaptionHeight adds in.
            /// </summary>
            internal const int SM_CXPADDEDBORDER = 92;
        }
    }
}
