/*
 * Hosts four switchable views behind a strip of navigation labels and passes the SwitchingPage
 * operations on to them. OnLoad adds the product list, supply list, supply label and format views
 * to panelView. Setting SelectedIndex clamps and stores the index, then OnCheckedChanged swaps the
 * strip's background image, shows only the chosen view and raises SelectedIndexChanged. A
 * selection change in the supply list is forwarded as SupplyChanged with that item's MediaType, or
 * null when nothing is selected. InitData, GetValues and VerifyValues call the same method on each
 * view in add order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Layers;

namespace Max.LetatwinPro.Controls
{
    public class NavigateTabControl : SwitchingPage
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
                // Returns the stored field, which stays -1 until the setter runs.
                return selectedIndex;
            }
            set
            {
                int index = value;
                // Clamps into range: with four views, 7 becomes 3 and -2 becomes 0. Before OnLoad
                // adds the views, Count is 0, so Min(0, -1) stores -1.
                index = Math.Max(index, 0);
                index = Math.Min(index, SwitchViews.Count - 1);
                selectedIndex = index;
                // Runs on every assignment, even when the index is unchanged, so
                // SelectedIndexChanged fires each time.
                this.OnCheckedChanged();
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

        /// <summary>
        /// ナビゲーションボタン表示
        /// </summary>
        [Browsable(false)]
        public bool NavigateVisible
        {
            get
            {
                return this.buttonLayout.Visible;
            }
            set
            {
                // Acts only on a real change. Only hiding touches the row styles, collapsing rows
                // 0 and 1 to zero height.
                if ((value != this.buttonLayout.Visible))
                {
                    this.buttonLayout.Visible = value;
                    if ((value == false))
                    {
                        this.tableLayout.RowStyles[0].Height = 0F;
                        this.tableLayout.RowStyles[1].Height = 0F;
                    }
                }
            }
        }

        /// <summary>
        /// Applied as the ForeColor of every strip label in OnLoad.
        /// </summary>
        private Color textColor = ThemeColor.White1;
        /// <summary>
        /// Holds one background image per tab index; entries 1 and 2 are the same image.
        /// </summary>
        private readonly List<Image> imageList;
        #endregion

        #region メンバ変数
        /// <summary>
        /// Stays -1 until SelectedIndex is assigned.
        /// </summary>
        private int selectedIndex = -1;                     // 選択インデックス
        #endregion

        #region イベント
        /// <summary>選択インデックス変更</summary>
        public event EventHandler SelectedIndexChanged;
        /// <summary>
        /// Raised from SupplyListControl_SelectedItemChanged with the selected item's MediaType, or
        /// null.
        /// </summary>
        internal event SwitchingPageEventHandler SupplyChanged;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public NavigateTabControl()
        {
            this.InitializeComponent();

            this.imageList = new List<Image>()
            {
                Properties.Resources.NAVI_01,
                Properties.Resources.NAVI_02,
                Properties.Resources.NAVI_02,
                Properties.Resources.NAVI_03,
            };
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

            // The add order fixes the indexes: 0 product list, 1 supply list, 2 supply label, 3
            // format. The cast below relies on the supply list being at index 1.
            this.SwitchViews.Add(new ProductListControl());
            this.SwitchViews.Add(new SupplyListControl());
            this.SwitchViews.Add(new SupplyLabelControl());
            this.SwitchViews.Add(new FormatTabControl());

            // ParentForm is null when the control is not hosted in a form, and then the back color
            // is left unchanged.
            if (this.ParentForm != null)
            {
                this.BackColor = this.ParentForm.BackColor;
            }

            // Every child of buttonLayout must be a Label, or the foreach cast throws.
            foreach (Label label in this.buttonLayout.Controls)
            {
                label.ForeColor = this.textColor;
            }

            ((this.SwitchViews[1] as SupplyListControl)).SelectedItemChanged += SupplyListControl_SelectedItemChanged;
        }
        #endregion

        #region メンバ関数

        /// <summary>
        /// タブ切り換え変更時の処理
        /// </summary>
        private void OnCheckedChanged()
        {
            // With index -1, which happens when there are no views, both blocks are skipped, but
            // SelectedIndexChanged is still raised.
            int index = this.SelectedIndex;

            // 背景画像切り換え
            if ((0 <= index) && (index < this.imageList.Count))
            {
                // Reads the field, which holds the same value as index.
                this.buttonLayout.BackgroundImage = this.imageList[this.selectedIndex];
            }

            // 表示切り替え
            if ((0 <= index) && (index < this.SwitchViews.Count))
            {
                // Hides every view first so that only the selected one is visible afterwards.
                foreach (Control view in this.SwitchViews)
                {
                    view.Visible = false;
                }
                this.SwitchViews[index].Visible = true;
            }

            // イベントを発生
            this.SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// 品目リストのチェックイベントで呼び出し
        /// 用紙変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SupplyListControl_SelectedItemChanged(object sender, EventArgs e)
        {
            // Expects a SupplyListControl as sender, because the handler is attached only to that
            // view in OnLoad.
            SupplyListControl supplyListControl = sender as SupplyListControl;
            ISupplyItem selectedItem = supplyListControl.SelectedItem;

            // Wraps the MediaType in a nullable so that an empty selection is passed as null
            // rather than a default media type.
            this.SupplyChanged?.Invoke(this, new SwitchingPageEventArgs((selectedItem == null) ? null : new MediaType?(selectedItem.MediaType)));
        }


        #region ISwitchingPage メンバ
        /// <summary>
        /// 初期化
        /// </summary>
        public override void InitData(SwitchingData data)
        {
            // Every view must implement ISwitchingPage, or the foreach cast throws.
            foreach (ISwitchingPage controls in this.SwitchViews)
            {
                controls.InitData(data);
            }
        }

        /// <summary>
        /// 値の取得
        /// </summary>
        public override void GetValues()
        {
            // Each view collects its own values, in add order.
            foreach (ISwitchingPage controls in this.SwitchViews)
            {
                controls.GetValues();
            }
        }

        /// <summary>
        /// 値検証
        /// </summary>
        public override bool VerifyValues()
        {
            // Stops at the first view that fails, so later views are not verified.
            foreach (ISwitchingPage controls in this.SwitchViews)
            {
                if (controls.VerifyValues() == false)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #endregion

        #region コンポーネント デザイナーで生成されたコード
        private IContainer components = null;
        private TableLayoutPanel tableLayout;
        private TableLayoutPanel buttonLayout;
        private Panel panelView;
        private Label label01;
        private Label label02;
        private Label label03;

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
        /// Places buttonLayout at column 1, row 0, and panelView at row 2, spanning all three
        /// columns.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NavigateTabControl));
            this.tableLayout = new TableLayoutPanel();
            this.buttonLayout = new TableLayoutPanel();
            this.label01 = new Label();
            this.label02 = new Label();
            this.label03 = new Label();
            this.panelView = new Panel();
            this.tableLayout.SuspendLayout();
            this.buttonLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayout
            // 
            resources.ApplyResources(this.tableLayout, "tableLayout");
            this.tableLayout.Controls.Add(this.buttonLayout, 1, 0);
            this.tableLayout.Controls.Add(this.panelView, 0, 2);
            this.tableLayout.Name = "tableLayout";
            // 
            // buttonLayout
            // 
            this.buttonLayout.BackColor = Color.Transparent;
            resources.ApplyResources(this.buttonLayout, "buttonLayout");
            this.buttonLayout.Controls.Add(this.label01, 0, 0);
            this.buttonLayout.Controls.Add(this.label02, 1, 0);
            this.buttonLayout.Controls.Add(this.label03, 2, 0);
            this.buttonLayout.Name = "buttonLayout";
            // 
            // label01
            // 
            resources.ApplyResources(this.label01, "label01");
            this.label01.Name = "label01";
            // 
            // label02
            // 
            resources.ApplyResources(this.label02, "label02");
            this.label02.Name = "label02";
            // 
            // label03
            // 
            resources.ApplyResources(this.label03, "label03");
            this.label03.Name = "label03";
            // 
            // panelView
            // 
            this.tableLayout.SetColumnSpan(this.panelView, 3);
            resources.ApplyResources(this.panelView, "panelView");
            this.panelView.Name = "panelView";
            // 
            // NavigateTabControl
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayout);
            resources.ApplyResources(this, "$this");
            this.Name = "NavigateTabControl";
            this.tableLayout.ResumeLayout(false);
            this.buttonLayout.ResumeLayout(false);
            this.buttonLayout.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
