namespace Max.LetatwinPro.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Max.LetatwinPro.Data;

    /// <summary>
    /// ガイダンス 09 画面クラス
    /// </summary>
    public class GuidancePage09 : GuidancePage
    {
        #region フィールド

        /// <summary>
        /// 構成要素
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label labelItem1;
        private System.Windows.Forms.Label labelItem2;
        private System.Windows.Forms.Label labelItem3;
        private Panel panelArea;
        private ImageRadioButton radioButtonItem1;
        private ImageRadioButton radioButtonItem2;
        private ImageRadioButton radioButtonItem3;

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GuidancePage09()
        {
            // コンポーネントの初期化
            this.InitializeComponent();

            // コントロール配置用のパネルを設定
            RadioButtonPanel = panelArea;

            // 画面要素情報の初期化
            ControlSets = new List<ControlSet>
            {
                new ControlSet(Select69.None, radioButtonItem1, labelItem1),
                new ControlSet(Select69.Underline, radioButtonItem2, labelItem2),
                new ControlSet(Select69.Dot, radioButtonItem3, labelItem3)
            };
        }

        #endregion コンストラクタ

        #region パブリック メソッド

        /// <summary>
        /// 印字条件の設定
        /// </summary>
        /// <param name="printFormat">設定値格納先の印字条件</param>
        /// <param name="configLimits">設定情報と制限値の組み合わせ</param>
        public override void SetValues(PrintFormat printFormat, IConfigSubItems configLimits)
        {
            if (configLimits == null)
            {
                throw new ArgumentNullException("configLimits", "Parameter cannot be null.");
            }

            ControlSets
                .Find(x => (Select69)x.EnumValue == printFormat.Select69)
                .Checked = true;

            // 設定可能なアイテムのみ有効にする
            var allowedItems = configLimits.Select69Items;
            foreach (var set in ControlSets)
            {
                var value = (Select69)set.EnumValue;
                set.Enabled = allowedItems.Contains(value);
            }
        }

        /// <summary>
        /// 印字条件の取得
        /// </summary>
        /// <param name="printFormat">取得元の印字条件</param>
        public override void GetValues(PrintFormat printFormat)
        {
            if (printFormat == null)
            {
                throw new ArgumentNullException("printFormat", "Parameter cannot be null.");
            }

            foreach (var controlSet in ControlSets)
            {
                if (controlSet.Checked)
                {
                    printFormat.Select69 = (Select69)controlSet.EnumValue;
                    break;
                }
            }
        }

        #endregion パブリック メソッド

        #region プライベート メソッド

        /// <summary>
        /// 後始末に使用。構成要素がこのオブジェクトを管理しているならば true
        /// </summary>
        /// <param name="disposing">Managed and unmanaged elements if true; Unmanaged elements if false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuidancePage09));
            this.panelArea = new System.Windows.Forms.Panel();
            this.radioButtonItem1 = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.radioButtonItem2 = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.radioButtonItem3 = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.labelItem3 = new System.Windows.Forms.Label();
            this.labelItem2 = new System.Windows.Forms.Label();
            this.labelItem1 = new System.Windows.Forms.Label();
            this.panelArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelArea
            // 
            this.panelArea.BackColor = Color.Transparent;
            this.panelArea.Controls.Add(this.radioButtonItem1);
            this.panelArea.Controls.Add(this.radioButtonItem2);
            this.panelArea.Controls.Add(this.radioButtonItem3);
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
            // radioButtonItem3
            // 
            resources.ApplyResources(this.radioButtonItem3, "radioButtonItem3");
            this.radioButtonItem3.BackColor = Color.Transparent;
            this.radioButtonItem3.Name = "radioButtonItem3";
            this.radioButtonItem3.TabStop = true;
            this.radioButtonItem3.UseVisualStyleBackColor = false;
            // 
            // labelItem3
            // 
            resources.ApplyResources(this.labelItem3, "labelItem3");
            this.labelItem3.BackColor = Color.Transparent;
            this.labelItem3.Name = "labelItem3";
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
            // GuidancePage09
            // 
            this.BackgroundImage = global::Max.LetatwinPro.Properties.Resources.GUIDE_09;
            this.Controls.Add(this.panelArea);
            this.Controls.Add(this.labelItem3);
            this.Controls.Add(this.labelItem2);
            this.Controls.Add(this.labelItem1);
            this.Name = "GuidancePage09";
            this.panelArea.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion プライベート メソッド
    }
}
