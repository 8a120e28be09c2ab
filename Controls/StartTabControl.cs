/*
 * Builds the start page: two image radio buttons on the left pick which of two views is shown on
 * the right. OnLoad adds a settings view and a file-select view, hands each the button offset
 * through IControlLayout, then selects index 0. Checking a button shows the view at the same
 * position and raises SelectedIndexChanged. SelectedIndex is read from and written to the radio
 * buttons, not stored in a field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Layers;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// 開始ページ制御コントロール
    /// </summary>
    public class StartTabControl : UserControl
    {
        #region プロパティ
        /// <summary>
        /// タブインデックス
        /// </summary>
        [Browsable(false), DefaultValue(-1)]
        public int SelectedIndex
        {
            get
            {
                // The index is the button's position in buttonLayout; radioButton01 was added
                // first and maps to 0.
                foreach (RadioButton control in this.buttonLayout.Controls)
                {
                    if ((control.Checked == true))
                    {
                        return this.buttonLayout.Controls.IndexOf(control);
                    }
                }
                return -1;
            }
            set
            {
                int index = value;
                // Clamps to the button range: 5 becomes 1 and -1 becomes 0. Setting Checked raises
                // CheckedChanged, which runs OnCheckedChanged.
                index = Math.Max(index, 0);
                index = Math.Min(index, this.buttonLayout.Controls.Count - 1);
                (this.buttonLayout.Controls[index] as RadioButton).Checked = true;
            }
        }
        /// <summary>
        /// スイッチ表示エリアのコントロールコレクション
        /// </summary>
        [Browsable(false)]
        public Control.ControlCollection SwitchViews
        {
            get
            {
                return this.panelView.Controls;
            }
        }
        #endregion

        #region イベント
        /// <summary>選択インデックス変更</summary>
        public event EventHandler SelectedIndexChanged;
        #endregion

        #region プロパティ
        /// <summary>
        /// 二分割エリアの色の設定
        /// </summary>
        [Browsable(false)]
        [DefaultValue(typeof(ThemeColor), "Gray1")]
        public Color TabAreaColor { get; set; } = ThemeColor.Gray1;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public StartTabControl()
        {
            this.InitializeComponent();

            // TabAreaColor is read only here, so assigning it after construction does not recolor
            // panelColor.
            this.panelColor.BackColor = this.TabAreaColor;
        }
        #endregion

        #region イベント終点処理
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // デザイナ上では終了
            if ((this.DesignMode == true))
            {
                return;
            }

            // The order matches the buttons: index 0 is the settings view and index 1 is the
            // file-select view.
            this.SwitchViews.Add(new SettingsControl());
            this.SwitchViews.Add(new FileSelectControl() { Dock = DockStyle.Fill });

            // Every view receives the button offset before the first view is shown.
            this.ChangeLayout();

            // Selects the first button, which shows the settings view through OnCheckedChanged.
            this.SelectedIndex = 0;
        }
        #endregion

        #region メンバ関数
        /// <summary>
        /// ボタン変更時処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            // Ignores the event from the button being cleared, so each selection is handled once.
            if ((sender as RadioButton).Checked == false)
            {
                return;
            }

            int index = this.SelectedIndex;

            if ((0 <= index) && (index < this.SwitchViews.Count))
            {
                foreach (Control view in this.SwitchViews)
                {
                    // Shows only the view whose position equals the index and hides the other
                    // view.
                    view.Visible = (index == this.panelView.Controls.IndexOf(view));
                }
            }

            // イベントを発生
            this.SelectedIndexChanged?.Invoke(this, e);
        }

        /// <summary>
        /// ボタンオフセット値設定
        /// </summary>
        private void ChangeLayout()
        {
            // Takes the offset from a static member of SettingsControl and passes the same Size to
            // every view.
            Size offset = SettingsControl.ButtonOffset;
            // Every view must implement IControlLayout, or the foreach cast throws.
            foreach (IControlLayout controls in this.SwitchViews)
            {
                controls.ChangeLayout(offset);
            }
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード
        private IContainer components = null;
        private TableLayoutPanel tableLayout;
        private Panel panelView;
        private TableLayoutPanel buttonLayout;
        private Panel panelColor;
        private TextImageRadioButton radioButton01;
        private TextImageRadioButton radioButton02;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires both radio buttons to OnCheckedChanged. panelView spans both rows, to the right of
        /// the buttons and panelColor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StartTabControl));
            this.tableLayout = new TableLayoutPanel();
            this.panelView = new Panel();
            this.buttonLayout = new TableLayoutPanel();
            this.radioButton01 = new TextImageRadioButton();
            this.radioButton02 = new TextImageRadioButton();
            this.panelColor = new Panel();
            this.tableLayout.SuspendLayout();
            this.buttonLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayout
            // 
            resources.ApplyResources(this.tableLayout, "tableLayout");
            this.tableLayout.Controls.Add(this.panelView, 1, 0);
            this.tableLayout.Controls.Add(this.buttonLayout, 0, 0);
            this.tableLayout.Controls.Add(this.panelColor, 0, 1);
            this.tableLayout.Name = "tableLayout";
            // 
            // panelView
            // 
            resources.ApplyResources(this.panelView, "panelView");
            this.panelView.Name = "panelView";
            this.tableLayout.SetRowSpan(this.panelView, 2);
            // 
            // buttonLayout
            // 
            resources.ApplyResources(this.buttonLayout, "buttonLayout");
            this.buttonLayout.Controls.Add(this.radioButton01, 0, 0);
            this.buttonLayout.Controls.Add(this.radioButton02, 0, 1);
            this.buttonLayout.Name = "buttonLayout";
            // 
            // radioButton01
            // 
            resources.ApplyResources(this.radioButton01, "radioButton01");
            this.radioButton01.BackColor = Color.FromArgb(217, 219, 219);
            this.radioButton01.FlatAppearance.BorderSize = 0;
            this.radioButton01.FlatAppearance.CheckedBackColor = Color.FromArgb(217, 219, 219);
            this.radioButton01.FlatAppearance.MouseDownBackColor = Color.FromArgb(217, 219, 219);
            this.radioButton01.FlatAppearance.MouseOverBackColor = Color.FromArgb(217, 219, 219);
            this.radioButton01.ForeColor = Color.FromArgb(51, 51, 51);
            this.radioButton01.Image = Properties.Resources.NEW;
            this.radioButton01.Name = "radioButton01";
            this.radioButton01.TabStop = true;
            this.radioButton01.UseVisualStyleBackColor = false;
            this.radioButton01.CheckedChanged += new EventHandler(this.OnCheckedChanged);
            // 
            // radioButton02
            // 
            resources.ApplyResources(this.radioButton02, "radioButton02");
            this.radioButton02.BackColor = Color.FromArgb(217, 219, 219);
            this.radioButton02.FlatAppearance.BorderSize = 0;
            this.radioButton02.FlatAppearance.CheckedBackColor = Color.FromArgb(217, 219, 219);
            this.radioButton02.FlatAppearance.MouseDownBackColor = Color.FromArgb(217, 219, 219);
            this.radioButton02.FlatAppearance.MouseOverBackColor = Color.FromArgb(217, 219, 219);
            this.radioButton02.ForeColor = Color.FromArgb(51, 51, 51);
            this.radioButton02.Image = Properties.Resources.OPEN;
            this.radioButton02.Name = "radioButton02";
            this.radioButton02.TabStop = true;
            this.radioButton02.UseVisualStyleBackColor = false;
            this.radioButton02.CheckedChanged += new EventHandler(this.OnCheckedChanged);
            // 
            // panelColor
            // 
            resources.ApplyResources(this.panelColor, "panelColor");
            this.panelColor.Name = "panelColor";
            // 
            // StartTabControl
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayout);
            resources.ApplyResources(this, "$this");
            this.Name = "StartTabControl";
            this.tableLayout.ResumeLayout(false);
            this.buttonLayout.ResumeLayout(false);
            this.buttonLayout.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
