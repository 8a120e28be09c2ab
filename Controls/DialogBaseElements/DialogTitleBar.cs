/*
 * Adds a dialog title bar on top of the shared title bar base. It places a flow panel holding an
 * icon and a title label, hides the maximize and minimize buttons, and picks colours from a fixed
 * palette by ColorMode and active state. The base chooses a set through the overridden
 * GetNewColorSet, stores it in CurrentColorSet and then raises TitleBarColorChanged. The handler
 * hooked in the constructor copies that set onto the panel and label, which the base never
 * colours.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Controls.DialogBaseElements
{
    /// <summary>
    /// このタイトルバーの色表現を変える場合に使用してください。
    /// </summary>
    static public class PresetColors
    {
        /// <summary>
        /// 標準黒
        /// </summary>
        static public ColorSet StandardBlack = new ColorSet(
            ThemeColor.Black1, ThemeColor.Gray4, Color.DarkGray, Color.Silver);
        /// <summary>
        /// 標準非アクティブ黒
        /// </summary>
        static public ColorSet InactiveBlack = new ColorSet(
            ThemeColor.Black1, Color.DimGray, Color.DarkGray, Color.Silver);
        /// <summary>
        /// 標準白
        /// </summary>
        static public ColorSet StandardWhite = new ColorSet(
            ThemeColor.White1, ThemeColor.Black1, Color.DarkGray, Color.Silver);
        /// <summary>
        /// 標準非アクティブ白
        /// </summary>
        static public ColorSet InactiveWhite = new ColorSet(
            ThemeColor.White1, Color.DimGray, Color.DarkGray, Color.Silver);
        /// <summary>
        /// 標準灰
        /// </summary>
        static public ColorSet StandardGray = new ColorSet(
            ThemeColor.Gray1, ThemeColor.Gray4, Color.DarkGray, Color.Silver);
        /// <summary>
        /// 標準非アクティブ灰
        /// </summary>
        static public ColorSet InactiveGray = new ColorSet(
            ThemeColor.Gray1, Color.Gray, Color.DarkGray, Color.Silver);
    }

    /// <summary>
    /// ダイアログ用のタイトルバー
    /// </summary>
    public class DialogTitleBar : TitleBarBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DialogTitleBar()
        {
            // 初期化
            InitializeComponent();

            // UIの初期設定
            ColorMode = DialogTitleColors.White;
            // Only the close button stays visible. ColorMode is a plain property, so a later
            // change shows only at the next colour reset, which the base runs on load and on an
            // activation change.
            UseMaximizeButton = false;
            // The handler added next is in place before the base's OnLoad runs the first colour
            // reset, so the panel and label are coloured on first display.
            UseMinimizeButton = false;

            // 色変更発生時のイベントにハンドラを追加
            TitleBarColorChanged += HandleTitleBarColorChangedEvent;
        }

        /// <summary>
        /// カスタムUIで使用する色モード
        /// </summary>
        [Browsable(false)]
        public DialogTitleColors ColorMode { get; set; }

        /// <summary>
        /// タイトルとして表示させる文字。
        /// Form.Textの値をここに入れると、Formのタイトルの文字が
        /// このラベルに反映されます。
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            // The title is kept in the label, not in the control's own Text, so setting Text
            // changes only what the label shows.
            get => dialogTitle.Text;
            set => dialogTitle.Text = value;
        }

        /// <summary>
        /// アイコン。
        /// Form.Iconの値をここに入れると、Formのアイコンが
        /// このタイトルバーに反映されます。
        /// </summary>
        [Browsable(false)]
        public Image Image
        {
            get => dialogIcon.Image;
            set
            {
                dialogIcon.Image = value;
                // A null image hides the icon. The flow panel skips hidden controls, so the title
                // then moves to the panel's left edge.
                dialogIcon.Visible = value != null;
            }
        }

        /// <summary>
        /// 色モードとアクティブ状態に応じた色セットを返す
        /// </summary>
        /// <returns>現在適用すべき色セット</returns>
        protected override IColorSet GetNewColorSet()
        {
            // Dark mode is not consulted here; only ColorMode and isWindowActive decide. Any value
            // other than Black or Gray, including one outside the enum, falls to the white pair.
            // For example, Gray while inactive gives InactiveGray.
            switch (ColorMode)
            {
                case DialogTitleColors.Black:
                    return isWindowActive ? PresetColors.StandardBlack : PresetColors.InactiveBlack;
                case DialogTitleColors.Gray:
                    return isWindowActive ? PresetColors.StandardGray : PresetColors.InactiveGray;
                case DialogTitleColors.White:
                default:
                    return isWindowActive ? PresetColors.StandardWhite : PresetColors.InactiveWhite;
            }
        }

        /// <summary>
        /// 色変更時に行う処理
        /// </summary>
        /// <param name="sender">元オブジェクト</param>
        /// <param name="e">色情報</param>
        private void HandleTitleBarColorChangedEvent(object sender, ColorChangedEventArgs e)
        {
            // The event arguments hold only flags, so the colours come from CurrentColorSet, which
            // the base assigns before raising the event.
            var colorSet = CurrentColorSet;
            dialogFlowPanel.BackColor = colorSet.BackColor;
            dialogTitle.BackColor = colorSet.BackColor;
            dialogTitle.ForeColor = colorSet.TextColor;
        }

        #region マウスイベント

        /// <summary>
        /// The icon, label and panel cover much of the bar, so their presses and moves are routed
        /// to the base's drag and resize logic. The coordinates stay relative to the child that
        /// raised them.
        /// </summary>
        private void DialogTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            HandleMouseDownEvent(e);
        }

        private void DialogTitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            HandleMouseMoveEvent(e);
        }

        #endregion マウスイベント

        #region コントロール関係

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
        /// コントロール初期化用
        /// </summary>
        private void InitializeComponent()
        {
            dialogFlowPanel = new FlowLayoutPanel();
            dialogIcon = new PictureBox();
            dialogTitle = new Label();
            dialogFlowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dialogIcon).BeginInit();
            SuspendLayout();
            // 
            // dialogFlowPanel
            // 
            dialogFlowPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            dialogFlowPanel.AutoSize = true;
            dialogFlowPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            dialogFlowPanel.BackColor = Color.SteelBlue;
            dialogFlowPanel.Controls.Add(dialogIcon);
            dialogFlowPanel.Controls.Add(dialogTitle);
            dialogFlowPanel.Location = new Point(16, 1);
            dialogFlowPanel.Margin = new Padding(16, 0, 0, 0);
            dialogFlowPanel.Name = "dialogFlowPanel";
            dialogFlowPanel.Size = new Size(258, 54);
            dialogFlowPanel.TabIndex = 3;
            dialogFlowPanel.MouseDown += DialogTitleBar_MouseDown;
            dialogFlowPanel.MouseMove += DialogTitleBar_MouseMove;
            // 
            // dialogIcon
            // 
            dialogIcon.Location = new Point(0, 11);
            dialogIcon.Margin = new Padding(0, 11, 0, 11);
            dialogIcon.Name = "dialogIcon";
            dialogIcon.Size = new Size(32, 32);
            dialogIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            dialogIcon.TabIndex = 6;
            dialogIcon.TabStop = false;
            dialogIcon.MouseDown += DialogTitleBar_MouseDown;
            dialogIcon.MouseMove += DialogTitleBar_MouseMove;
            // 
            // dialogTitle
            // 
            dialogTitle.AutoSize = true;
            dialogTitle.BackColor = Color.Black;
            dialogTitle.Dock = DockStyle.Fill;
            dialogTitle.ForeColor = Color.White;
            dialogTitle.Location = new Point(37, 2);
            dialogTitle.Margin = new Padding(5, 2, 5, 2);
            dialogTitle.Name = "dialogTitle";
            dialogTitle.Size = new Size(216, 50);
            dialogTitle.TabIndex = 7;
            dialogTitle.Text = "Formのタイトルとアイコンがここに反映されます";
            dialogTitle.TextAlign = ContentAlignment.MiddleLeft;
            dialogTitle.MouseDown += DialogTitleBar_MouseDown;
            dialogTitle.MouseMove += DialogTitleBar_MouseMove;
            // 
            // DialogTitleBar
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = Color.RoyalBlue;
            Controls.Add(dialogFlowPanel);
            Name = "DialogTitleBar";
            Controls.SetChildIndex(dialogFlowPanel, 0);
            dialogFlowPanel.ResumeLayout(false);
            dialogFlowPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dialogIcon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        private IContainer components = null;
        /// <summary>
        /// Auto-sized and anchored left, top and bottom, it lays out the icon and then the label
        /// from left to right.
        /// </summary>
        private FlowLayoutPanel dialogFlowPanel;
        private PictureBox dialogIcon;
        private Label dialogTitle;

        #endregion コントロール関係
    }
}
