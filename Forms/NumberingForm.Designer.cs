namespace Max.LetatwinPro.Forms
{
    partial class NumberingForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"> マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。 </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumberingForm));
            this.comboBoxMode = new Max.LetatwinPro.Controls.ComboBoxEx();
            this.labelMode = new System.Windows.Forms.Label();
            this.labelOutput = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.labelEnd = new System.Windows.Forms.Label();
            this.comboBoxOutput = new Max.LetatwinPro.Controls.ComboBoxEx();
            this.buttonInsert = new Max.LetatwinPro.Controls.ColorButton();
            this.buttonEdit = new Max.LetatwinPro.Controls.ColorButton();
            this.buttonOk = new Max.LetatwinPro.Controls.ColorButton();
            this.buttonCancel = new Max.LetatwinPro.Controls.ColorButton();
            this.previewControl = new Max.LetatwinPro.Controls.SimplePreviewControl(this.components);
            this.richTextBox = new Max.LetatwinPro.Controls.RichTextBoxEx();
            this.textBoxStart = new System.Windows.Forms.TextBox();
            this.textBoxEnd = new System.Windows.Forms.TextBox();
            this.groupBoxEdit = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.previewPanel = new System.Windows.Forms.Panel();
            this.textPanel = new System.Windows.Forms.Panel();
            this.panelArea = new System.Windows.Forms.Panel();
            this.panelRoot = new System.Windows.Forms.Panel();
            this.groupBoxEdit.SuspendLayout();
            this.previewPanel.SuspendLayout();
            this.textPanel.SuspendLayout();
            this.panelArea.SuspendLayout();
            this.panelRoot.SuspendLayout();
            this.SuspendLayout();
            // comboBoxMode
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMode, "comboBoxMode");
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxMode_SelectedIndexChanged);
            // labelMode
            resources.ApplyResources(this.labelMode, "labelMode");
            this.labelMode.Name = "labelMode";
            // labelOutput
            resources.ApplyResources(this.labelOutput, "labelOutput");
            this.labelOutput.Name = "labelOutput";
            // labelStart
            resources.ApplyResources(this.labelStart, "labelStart");
            this.labelStart.Name = "labelStart";
            // labelEnd
            resources.ApplyResources(this.labelEnd, "labelEnd");
            this.labelEnd.Name = "labelEnd";
            // comboBoxOutput
            this.comboBoxOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutput.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxOutput, "comboBoxOutput");
            this.comboBoxOutput.Name = "comboBoxOutput";
            // buttonInsert
            this.buttonInsert.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            resources.ApplyResources(this.buttonInsert, "buttonInsert");
            this.buttonInsert.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.UseVisualStyleBackColor = true;
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
            // buttonEdit
            this.buttonEdit.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // buttonOk
            this.buttonOk.BackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.buttonOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            this.buttonOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.ForeColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonOk.Highlighted = true;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // buttonCancel
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // previewControl
            resources.ApplyResources(this.previewControl, "previewControl");
            this.previewControl.BackColor = System.Drawing.Color.White;
            this.previewControl.Name = "previewControl";
            // richTextBox
            this.richTextBox.AllowDrop = true;
            this.richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.richTextBox, "richTextBox");
            this.richTextBox.HideSelection = false;
            this.richTextBox.Name = "richTextBox";
            // textBoxStart
            this.textBoxStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxStart, "textBoxStart");
            this.textBoxStart.Name = "textBoxStart";
            // textBoxEnd
            this.textBoxEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxEnd, "textBoxEnd");
            this.textBoxEnd.Name = "textBoxEnd";
            // groupBoxEdit
            this.groupBoxEdit.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxEdit.CaptionHeight = 24;
            this.groupBoxEdit.Controls.Add(this.previewPanel);
            this.groupBoxEdit.Controls.Add(this.textPanel);
            resources.ApplyResources(this.groupBoxEdit, "groupBoxEdit");
            this.groupBoxEdit.Name = "groupBoxEdit";
            this.groupBoxEdit.TabStop = false;
            // previewPanel
            this.previewPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.previewPanel.Controls.Add(this.previewControl);
            resources.ApplyResources(this.previewPanel, "previewPanel");
            this.previewPanel.Name = "previewPanel";
            // textPanel
            this.textPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textPanel.Controls.Add(this.richTextBox);
            resources.ApplyResources(this.textPanel, "textPanel");
            this.textPanel.Name = "textPanel";
            // panelArea
            this.panelArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelArea.Controls.Add(this.labelMode);
            this.panelArea.Controls.Add(this.textBoxEnd);
            this.panelArea.Controls.Add(this.comboBoxMode);
            this.panelArea.Controls.Add(this.textBoxStart);
            this.panelArea.Controls.Add(this.comboBoxOutput);
            this.panelArea.Controls.Add(this.labelEnd);
            this.panelArea.Controls.Add(this.labelOutput);
            this.panelArea.Controls.Add(this.labelStart);
            resources.ApplyResources(this.panelArea, "panelArea");
            this.panelArea.Name = "panelArea";
            // panelRoot
            this.panelRoot.Controls.Add(this.panelArea);
            this.panelRoot.Controls.Add(this.buttonCancel);
            this.panelRoot.Controls.Add(this.groupBoxEdit);
            this.panelRoot.Controls.Add(this.buttonOk);
            this.panelRoot.Controls.Add(this.buttonInsert);
            this.panelRoot.Controls.Add(this.buttonEdit);
            resources.ApplyResources(this.panelRoot, "panelRoot");
            this.panelRoot.Name = "panelRoot";
            // NumberingForm
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelRoot);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NumberingForm";
            this.Load += new System.EventHandler(this.NumberingForm_Load);
            this.Controls.SetChildIndex(this.panelRoot, 0);
            this.groupBoxEdit.ResumeLayout(false);
            this.previewPanel.ResumeLayout(false);
            this.textPanel.ResumeLayout(false);
            this.panelArea.ResumeLayout(false);
            this.panelArea.PerformLayout();
            this.panelRoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Max.LetatwinPro.Controls.ComboBoxEx comboBoxMode;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.Label labelOutput;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.Label labelEnd;
        private Max.LetatwinPro.Controls.ComboBoxEx comboBoxOutput;
        private Max.LetatwinPro.Controls.ColorButton buttonInsert;
        private Max.LetatwinPro.Controls.ColorButton buttonEdit;
        private Max.LetatwinPro.Controls.ColorButton buttonOk;
        private Max.LetatwinPro.Controls.ColorButton buttonCancel;
        private System.Windows.Forms.TextBox textBoxStart;
        private System.Windows.Forms.TextBox textBoxEnd;
        private Max.LetatwinPro.Controls.RichTextBoxEx richTextBox;
        private Max.LetatwinPro.Controls.SimplePreviewControl previewControl;
        private Max.LetatwinPro.Controls.GroupBoxEx groupBoxEdit;
        private System.Windows.Forms.Panel panelArea;
        private System.Windows.Forms.Panel textPanel;
        private System.Windows.Forms.Panel previewPanel;
        private System.Windows.Forms.Panel panelRoot;
    }
}
