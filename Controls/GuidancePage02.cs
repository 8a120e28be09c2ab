/*
 * Shows a print format's auto pitch setting as two image radio buttons with labels, one for off
 * and one for on. After the controls are built, the panel and the value-to-control pairs go to the
 * base page. SetValues checks the choice that matches the format and enables only the choices the
 * limits list. GetValues copies the checked choice back into the format.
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
    /// フォーマット詳細設定ページのページ02ユーザーコントロール
    /// </summary>
    public class GuidancePage02 : GuidancePage
    {
        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public GuidancePage02()
        {
            // This must come before the assignments below, since they use the controls it creates.
            this.InitializeComponent();

            // SelectedIndex follows the panel's add order: radioButtonItem1 is 0 and
            // radioButtonItem2 is 1.
            this.RadioButtonPanel = this.panelArea;

            // Each set pairs an auto pitch value with its button and label. Handlers are attached
            // in the base OnLoad.
            this.ControlSets = new List<ControlSet>()
            {
                new ControlSet(AutoPitch.Off, this.radioButtonItem1, this.labelItem1),
                new ControlSet(AutoPitch.On, this.radioButtonItem2, this.labelItem2),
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
            // The check happens before any choice is changed, so a null configLimits leaves the
            // controls as they were.
            if ((configLimits == null))
            {
                throw new ArgumentNullException("configLimits", "Parameter cannot be null.");
            }
            // printFormat.AutoPitch must match one of the sets. It is checked before enablement is
            // applied, so a disallowed current value stays checked.
            this.ControlSets.Find(x => (AutoPitch)x.EnumValue == printFormat.AutoPitch).Checked = true;
            // These are the auto pitch values the limits allow. For example, if only Off is
            // listed, the On choice is disabled while Off stays usable.
            ParamItems<AutoPitch> mode = configLimits.AutoPitchItems;

            foreach (ControlSet controlSet in this.ControlSets)
            {
                AutoPitch autoPitch = (AutoPitch)controlSet.EnumValue;
                // A choice is enabled only when configLimits lists its auto pitch value.
                controlSet.Enabled = mode.Contains(autoPitch);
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

            // The first checked set wins. When none is checked, printFormat keeps its auto pitch.
            foreach (ControlSet controlSet in this.ControlSets)
            {
                if ((controlSet.Checked == false))
                {
                    continue;
                }
                // The set's enum value is cast back to AutoPitch, so with radioButtonItem1 checked
                // this writes Off.
                printFormat.AutoPitch = (AutoPitch)controlSet.EnumValue;
                return;
            }
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// Designer components are kept here and disposed together with the page.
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
        /// The labels are created before the panel here, but the panel still adds radioButtonItem1
        /// before radioButtonItem2. That keeps the SelectedIndex order the constructor relies on.
        /// Localized layout and text come from the resources, and layout is resumed once at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GuidancePage02));
            this.labelItem2 = new Label();
            this.labelItem1 = new Label();
            this.panelArea = new Panel();
            this.radioButtonItem1 = new ImageRadioButton();
            this.radioButtonItem2 = new ImageRadioButton();
            this.panelArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelItem2
            // 
            resources.ApplyResources(this.labelItem2, "labelItem2");
            this.labelItem2.BackColor = Color.Transparent;
            this.labelItem2.Name = "labelItem2";
            // 
            // labelItem1
            // 
            resources.ApplyResources(this.labelItem1, "labelItem1");
            this.labelItem1.BackColor = Color.Transparent;
            this.labelItem1.Name = "labelItem1";
            // 
            // panelArea
            // 
            this.panelArea.BackColor = Color.Transparent;
            this.panelArea.Controls.Add(this.radioButtonItem1);
            this.panelArea.Controls.Add(this.radioButtonItem2);
            resources.ApplyResources(this.panelArea, "panelArea");
            this.panelArea.Name = "panelArea";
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
            // GuidancePage02
            // 
            this.BackgroundImage = Properties.Resources.GUIDE_02;
            this.Controls.Add(this.labelItem2);
            this.Controls.Add(this.labelItem1);
            this.Controls.Add(this.panelArea);
            this.Name = "GuidancePage02";
            this.panelArea.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
