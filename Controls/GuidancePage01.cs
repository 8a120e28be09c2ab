/*
 * Shows a print format's layout mode as two image radio buttons with labels, one for normal and
 * one for tabulation. The constructor builds the controls and hands the panel and the
 * value-to-control pairs to the base page. SetValues checks the choice that matches the format and
 * enables each choice by the given limits. GetValues writes the checked choice back into the
 * format, so it returns what SetValues loaded unless the user picked the other choice in between.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// フォーマット詳細設定ページのページ01ユーザーコントロール
    /// </summary>
    public class GuidancePage01 : GuidancePage
    {
        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public GuidancePage01()
        {
            // This runs first because the panel and set assignments below read the fields it
            // creates, which are null before it.
            this.InitializeComponent();

            // SelectedIndex follows the panel's add order: radioButtonItem1 is 0 and
            // radioButtonItem2 is 1.
            this.RadioButtonPanel = this.panelArea;

            // Each set pairs a layout mode with its button and label. Handlers are attached in the
            // base OnLoad.
            this.ControlSets = new List<ControlSet>()
            {
                new ControlSet(LayoutMode.Normal, this.radioButtonItem1, this.labelItem1),
                new ControlSet(LayoutMode.Tabulation, this.radioButtonItem2, this.labelItem2),
            };
        }
        #endregion

        #region メンバ関数
        /// <summary>
        /// 値を設定する
        /// </summary>
        /// <param name="printFormat">印刷フォーマット</param>
        /// <param name="configLimits">制約値クラス</param>
        public override void SetValues(PrintFormat printFormat, IConfigSubItems configLimits)
        {
            // A null configLimits is rejected before any control is touched, so nothing is checked
            // when this throws.
            if ((configLimits == null))
            {
                throw new ArgumentNullException("configLimits", "Parameter cannot be null.");
            }
            // printFormat.LayoutMode must match one of the sets. It is checked before enablement
            // is applied, so a disallowed current mode stays checked.
            this.ControlSets.Find(x => (LayoutMode)x.EnumValue == printFormat.LayoutMode).Checked = true;
            // This is the list of allowed layout modes. For example, if only Normal is listed, the
            // tabulation choice is greyed out and Normal stays selectable.
            ParamItems<LayoutMode> mode = configLimits.LayoutModeItems;

            foreach (ControlSet controlSet in this.ControlSets)
            {
                LayoutMode layoutMode = (LayoutMode)controlSet.EnumValue;
                // A choice is enabled only when configLimits lists its layout mode.
                controlSet.Enabled = mode.Contains(layoutMode);
            }
        }

        /// <summary>
        /// フォーマットで取得する
        /// </summary>
        /// <param name="printFormat">印刷フォーマット</param>
        public override void GetValues(PrintFormat printFormat)
        {
            if ((printFormat == null))
            {
                throw new ArgumentNullException("printFormat", "Parameter cannot be null.");
            }

            // The first checked set wins. When none is checked, printFormat keeps its layout mode.
            foreach (ControlSet controlSet in this.ControlSets)
            {
                if ((controlSet.Checked == false))
                {
                    continue;
                }
                // The set's stored enum value is cast back to LayoutMode, so with radioButtonItem2
                // checked this writes Tabulation.
                printFormat.LayoutMode = (LayoutMode)controlSet.EnumValue;
                return;
            }
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// This holds the designer components, which are released in Dispose.
        /// </summary>
        private IContainer components = null;
        private ImageRadioButton radioButtonItem1;
        private ImageRadioButton radioButtonItem2;
        private Panel panelArea;
        private Label labelItem1;
        private Label labelItem2;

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
        /// Creates the two radio buttons inside panelArea and the two labels directly on the page.
        /// It applies the localized size, position and text from the resources and sets the page
        /// background image. Layout is suspended during setup and resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GuidancePage01));
            this.radioButtonItem1 = new ImageRadioButton();
            this.radioButtonItem2 = new ImageRadioButton();
            this.panelArea = new Panel();
            this.labelItem1 = new Label();
            this.labelItem2 = new Label();
            this.panelArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonItem1
            // 
            resources.ApplyResources(this.radioButtonItem1, "radioButtonItem1");
            this.radioButtonItem1.BackColor = Color.Transparent;
            this.radioButtonItem1.Name = "radioButtonItem1";
            this.radioButtonItem1.TabStop = true;
            this.radioButtonItem1.UseVisualStyleBackColor = false;
            // 
            // radioButtonItem2
            // 
            resources.ApplyResources(this.radioButtonItem2, "radioButtonItem2");
            this.radioButtonItem2.BackColor = Color.Transparent;
            this.radioButtonItem2.Name = "radioButtonItem2";
            this.radioButtonItem2.TabStop = true;
            this.radioButtonItem2.UseVisualStyleBackColor = false;
            // 
            // panelArea
            // 
            this.panelArea.BackColor = Color.Transparent;
            this.panelArea.Controls.Add(this.radioButtonItem1);
            this.panelArea.Controls.Add(this.radioButtonItem2);
            resources.ApplyResources(this.panelArea, "panelArea");
            this.panelArea.Name = "panelArea";
            // 
            // labelItem1
            // 
            resources.ApplyResources(this.labelItem1, "labelItem1");
            this.labelItem1.BackColor = Color.Transparent;
            this.labelItem1.Name = "labelItem1";
            // 
            // labelItem2
            // 
            resources.ApplyResources(this.labelItem2, "labelItem2");
            this.labelItem2.BackColor = Color.Transparent;
            this.labelItem2.Name = "labelItem2";
            // 
            // GuidancePage01
            // 
            this.BackgroundImage = Properties.Resources.GUIDE_01;
            this.Controls.Add(this.labelItem2);
            this.Controls.Add(this.labelItem1);
            this.Controls.Add(this.panelArea);
            this.Name = "GuidancePage01";
            this.panelArea.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
