namespace Max.LetatwinPro.Forms
{
    partial class DuplexForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、それ以外の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DuplexForm));
            buttonCancel = new Controls.ColorButton();
            buttonOk = new Controls.ColorButton();
            radioButtonItem1 = new Controls.ImageRadioButton();
            radioButtonItem2 = new Controls.ImageRadioButton();
            labelItem2 = new System.Windows.Forms.Label();
            labelItem1 = new System.Windows.Forms.Label();
            panelArea = new System.Windows.Forms.Panel();
            labelGroup = new System.Windows.Forms.Label();
            panelRoot = new System.Windows.Forms.Panel();
            panelArea.SuspendLayout();
            panelRoot.SuspendLayout();
            SuspendLayout();
            // 
            // buttonCancel
            // 
            buttonCancel.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            buttonOk.BackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            buttonOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            buttonOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            resources.ApplyResources(buttonOk, "buttonOk");
            buttonOk.ForeColor = System.Drawing.Color.FromArgb(246, 247, 247);
            buttonOk.Highlighted = true;
            buttonOk.Name = "buttonOk";
            buttonOk.UseVisualStyleBackColor = true;
            // 
            // radioButtonItem1
            // 
            resources.ApplyResources(radioButtonItem1, "radioButtonItem1");
            radioButtonItem1.BackColor = System.Drawing.Color.Transparent;
            radioButtonItem1.FlatAppearance.BorderSize = 0;
            radioButtonItem1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            radioButtonItem1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            radioButtonItem1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            radioButtonItem1.Name = "radioButtonItem1";
            radioButtonItem1.TabStop = true;
            radioButtonItem1.UseVisualStyleBackColor = false;
            // 
            // radioButtonItem2
            // 
            resources.ApplyResources(radioButtonItem2, "radioButtonItem2");
            radioButtonItem2.BackColor = System.Drawing.Color.Transparent;
            radioButtonItem2.FlatAppearance.BorderSize = 0;
            radioButtonItem2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            radioButtonItem2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            radioButtonItem2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            radioButtonItem2.Name = "radioButtonItem2";
            radioButtonItem2.TabStop = true;
            radioButtonItem2.UseVisualStyleBackColor = false;
            // 
            // labelItem2
            // 
            resources.ApplyResources(labelItem2, "labelItem2");
            labelItem2.BackColor = System.Drawing.Color.Transparent;
            labelItem2.Name = "labelItem2";
            // 
            // labelItem1
            // 
            resources.ApplyResources(labelItem1, "labelItem1");
            labelItem1.BackColor = System.Drawing.Color.Transparent;
            labelItem1.Name = "labelItem1";
            // 
            // panelArea
            // 
            panelArea.BackColor = System.Drawing.Color.Transparent;
            panelArea.BackgroundImage = Properties.Resources.GUIDE_DUPLEX;
            panelArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panelArea.Controls.Add(radioButtonItem1);
            panelArea.Controls.Add(labelItem2);
            panelArea.Controls.Add(labelItem1);
            panelArea.Controls.Add(radioButtonItem2);
            resources.ApplyResources(panelArea, "panelArea");
            panelArea.Name = "panelArea";
            // 
            // labelGroup
            // 
            labelGroup.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(labelGroup, "labelGroup");
            labelGroup.ForeColor = System.Drawing.SystemColors.ControlLight;
            labelGroup.Name = "labelGroup";
            // 
            // panelRoot
            // 
            panelRoot.Controls.Add(labelGroup);
            panelRoot.Controls.Add(buttonCancel);
            panelRoot.Controls.Add(panelArea);
            panelRoot.Controls.Add(buttonOk);
            resources.ApplyResources(panelRoot, "panelRoot");
            panelRoot.Name = "panelRoot";
            // 
            // DuplexForm
            // 
            AcceptButton = buttonOk;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            Controls.Add(panelRoot);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DuplexForm";
            Controls.SetChildIndex(panelRoot, 0);
            panelArea.ResumeLayout(false);
            panelArea.PerformLayout();
            panelRoot.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Controls.ColorButton buttonCancel;
        private Controls.ColorButton buttonOk;
        private Controls.ImageRadioButton radioButtonItem1;
        private Controls.ImageRadioButton radioButtonItem2;
        private System.Windows.Forms.Label labelItem2;
        private System.Windows.Forms.Label labelItem1;
        private System.Windows.Forms.Panel panelArea;
        private System.Windows.Forms.Label labelGroup;
        private System.Windows.Forms.Panel panelRoot;
    }
}
