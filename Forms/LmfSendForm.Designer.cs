namespace Max.LetatwinPro.Forms
{
    partial class LmfSendForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LmfSendForm));
            this.buttonCancel = new Max.LetatwinPro.Controls.ColorButton();
            this.buttonOk = new Max.LetatwinPro.Controls.ColorButton();
            this.groupSaveUSBMemory = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.previewPanel = new System.Windows.Forms.Panel();
            this.previewControl = new Max.LetatwinPro.Controls.SimplePreviewControl(this.components);
            this.textPanel = new System.Windows.Forms.Panel();
            this.richTextBoxDocName = new Max.LetatwinPro.Controls.RichTextBoxEx();
            this.labelMessage = new System.Windows.Forms.Label();
            this.butrtonSymbol = new Max.LetatwinPro.Controls.ColorButton();
            this.upDownDocNumber = new Max.LetatwinPro.Controls.NumericUpDownEx();
            this.labelDocNumber = new System.Windows.Forms.Label();
            this.labelDocName = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.radioButtonSave = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.radioButtonSend = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.panelRoot = new System.Windows.Forms.Panel();
            this.groupSaveUSBMemory.SuspendLayout();
            this.previewPanel.SuspendLayout();
            this.textPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownDocNumber)).BeginInit();
            this.panel.SuspendLayout();
            this.panelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            this.buttonOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.buttonOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            this.buttonOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.ForeColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonOk.Highlighted = true;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // groupSaveUSBMemory
            // 
            this.groupSaveUSBMemory.BackColor = System.Drawing.Color.Transparent;
            this.groupSaveUSBMemory.CaptionHeight = 24;
            this.groupSaveUSBMemory.Controls.Add(this.previewPanel);
            this.groupSaveUSBMemory.Controls.Add(this.textPanel);
            this.groupSaveUSBMemory.Controls.Add(this.labelMessage);
            this.groupSaveUSBMemory.Controls.Add(this.butrtonSymbol);
            this.groupSaveUSBMemory.Controls.Add(this.upDownDocNumber);
            this.groupSaveUSBMemory.Controls.Add(this.labelDocNumber);
            this.groupSaveUSBMemory.Controls.Add(this.labelDocName);
            resources.ApplyResources(this.groupSaveUSBMemory, "groupSaveUSBMemory");
            this.groupSaveUSBMemory.Name = "groupSaveUSBMemory";
            this.groupSaveUSBMemory.TabStop = false;
            // 
            // previewPanel
            // 
            this.previewPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.previewPanel.Controls.Add(this.previewControl);
            resources.ApplyResources(this.previewPanel, "previewPanel");
            this.previewPanel.Name = "previewPanel";
            // 
            // previewControl
            // 
            resources.ApplyResources(this.previewControl, "previewControl");
            this.previewControl.BackColor = System.Drawing.Color.White;
            this.previewControl.Name = "previewControl";
            // 
            // textPanel
            // 
            this.textPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textPanel.Controls.Add(this.richTextBoxDocName);
            resources.ApplyResources(this.textPanel, "textPanel");
            this.textPanel.Name = "textPanel";
            // 
            // richTextBoxDocName
            // 
            this.richTextBoxDocName.AllowDrop = true;
            this.richTextBoxDocName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.richTextBoxDocName, "richTextBoxDocName");
            this.richTextBoxDocName.HideSelection = false;
            this.richTextBoxDocName.Name = "richTextBoxDocName";
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            // 
            // butrtonSymbol
            // 
            this.butrtonSymbol.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            resources.ApplyResources(this.butrtonSymbol, "butrtonSymbol");
            this.butrtonSymbol.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.butrtonSymbol.Name = "butrtonSymbol";
            this.butrtonSymbol.UseVisualStyleBackColor = true;
            this.butrtonSymbol.Click += new System.EventHandler(this.butrtonSymbol_Click);
            // 
            // upDownDocNumber
            // 
            resources.ApplyResources(this.upDownDocNumber, "upDownDocNumber");
            this.upDownDocNumber.Name = "upDownDocNumber";
            this.upDownDocNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelDocNumber
            // 
            resources.ApplyResources(this.labelDocNumber, "labelDocNumber");
            this.labelDocNumber.Name = "labelDocNumber";
            // 
            // labelDocName
            // 
            resources.ApplyResources(this.labelDocName, "labelDocName");
            this.labelDocName.Name = "labelDocName";
            // 
            // panel
            // 
            this.panel.Controls.Add(this.radioButtonSave);
            this.panel.Controls.Add(this.radioButtonSend);
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            // 
            // radioButtonSave
            // 
            resources.ApplyResources(this.radioButtonSave, "radioButtonSave");
            this.radioButtonSave.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSave.FlatAppearance.BorderSize = 0;
            this.radioButtonSave.Name = "radioButtonSave";
            this.radioButtonSave.TabStop = true;
            this.radioButtonSave.UseVisualStyleBackColor = true;
            this.radioButtonSave.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonSend
            // 
            resources.ApplyResources(this.radioButtonSend, "radioButtonSend");
            this.radioButtonSend.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSend.FlatAppearance.BorderSize = 0;
            this.radioButtonSend.Name = "radioButtonSend";
            this.radioButtonSend.TabStop = true;
            this.radioButtonSend.UseVisualStyleBackColor = true;
            this.radioButtonSend.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // panelRoot
            // 
            this.panelRoot.Controls.Add(this.panel);
            this.panelRoot.Controls.Add(this.buttonOk);
            this.panelRoot.Controls.Add(this.groupSaveUSBMemory);
            this.panelRoot.Controls.Add(this.buttonCancel);
            resources.ApplyResources(this.panelRoot, "panelRoot");
            this.panelRoot.Name = "panelRoot";
            // 
            // LmfSendForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelRoot);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LmfSendForm";
            this.Load += new System.EventHandler(this.SendForm_Load);
            this.Controls.SetChildIndex(this.panelRoot, 0);
            this.groupSaveUSBMemory.ResumeLayout(false);
            this.groupSaveUSBMemory.PerformLayout();
            this.previewPanel.ResumeLayout(false);
            this.textPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upDownDocNumber)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.panelRoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Max.LetatwinPro.Controls.ColorButton buttonCancel;
        private Max.LetatwinPro.Controls.ColorButton buttonOk;
        private Max.LetatwinPro.Controls.GroupBoxEx groupSaveUSBMemory;
        private System.Windows.Forms.Label labelDocName;
        private Max.LetatwinPro.Controls.NumericUpDownEx upDownDocNumber;
        private System.Windows.Forms.Label labelDocNumber;
        private Max.LetatwinPro.Controls.ColorButton butrtonSymbol;
        private System.Windows.Forms.Panel panel;
        private Max.LetatwinPro.Controls.ImageRadioButton radioButtonSave;
        private Max.LetatwinPro.Controls.ImageRadioButton radioButtonSend;
        private System.Windows.Forms.Label labelMessage;
        private Max.LetatwinPro.Controls.RichTextBoxEx richTextBoxDocName;
        private Max.LetatwinPro.Controls.SimplePreviewControl previewControl;
        private System.Windows.Forms.Panel textPanel;
        private System.Windows.Forms.Panel previewPanel;
        private System.Windows.Forms.Panel panelRoot;
    }
}
