using System.Windows.Forms;

namespace Max.LetatwinPro.Forms
{
    partial class LmfPrintForm
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LmfPrintForm));
            groupPrintPattern = new Controls.GroupBoxEx();
            radioButton180RotatePrint = new Controls.ImageRadioButton();
            radioButtonNomalPrint = new Controls.ImageRadioButton();
            groupSaveDocMemory = new Controls.GroupBoxEx();
            labelUnit1 = new Label();
            upDownEndBlock = new Controls.NumericUpDownEx();
            upDownLength = new Controls.NumericUpDownEx();
            upDownStartBlock = new Controls.NumericUpDownEx();
            upDownCopies = new Controls.NumericUpDownEx();
            labelLength = new Label();
            labelEndBlock = new Label();
            labelStartBlock = new Label();
            labelCopies = new Label();
            groupSetting = new Controls.GroupBoxEx();
            groupPrintDensity = new Controls.GroupBoxEx();
            trackBarPrintDensity = new Controls.TrackBarWrapper();
            groupHeadPos = new Controls.GroupBoxEx();
            upDownHeadPostion = new Controls.NumericUpDownEx();
            groupTopFeed = new Controls.GroupBoxEx();
            radioButtonTopFeedOn = new Controls.ImageRadioButton();
            radioButtonTopFeedOff = new Controls.ImageRadioButton();
            groupCutPos = new Controls.GroupBoxEx();
            labelUnit2 = new Label();
            upDownCutPostion = new Controls.NumericUpDownEx();
            groupLowSpeed = new Controls.GroupBoxEx();
            radioButtonSpeedOn = new Controls.ImageRadioButton();
            radioButtonSpeedOff = new Controls.ImageRadioButton();
            comboName = new Controls.ComboBoxEx();
            labelName = new Label();
            buttonCancel = new Controls.ColorButton();
            buttonOk = new Controls.ColorButton();
            panelRoot = new Panel();
            groupPrintPattern.SuspendLayout();
            groupSaveDocMemory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)upDownEndBlock).BeginInit();
            ((System.ComponentModel.ISupportInitialize)upDownLength).BeginInit();
            ((System.ComponentModel.ISupportInitialize)upDownStartBlock).BeginInit();
            ((System.ComponentModel.ISupportInitialize)upDownCopies).BeginInit();
            groupSetting.SuspendLayout();
            groupPrintDensity.SuspendLayout();
            groupHeadPos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)upDownHeadPostion).BeginInit();
            groupTopFeed.SuspendLayout();
            groupCutPos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)upDownCutPostion).BeginInit();
            groupLowSpeed.SuspendLayout();
            panelRoot.SuspendLayout();
            SuspendLayout();
            // 
            // groupPrintPattern
            // 
            groupPrintPattern.BackColor = System.Drawing.Color.Transparent;
            groupPrintPattern.CaptionHeight = 24;
            groupPrintPattern.Controls.Add(radioButton180RotatePrint);
            groupPrintPattern.Controls.Add(radioButtonNomalPrint);
            resources.ApplyResources(groupPrintPattern, "groupPrintPattern");
            groupPrintPattern.Name = "groupPrintPattern";
            groupPrintPattern.TabStop = false;
            // 
            // radioButton180RotatePrint
            // 
            resources.ApplyResources(radioButton180RotatePrint, "radioButton180RotatePrint");
            radioButton180RotatePrint.BackColor = System.Drawing.Color.Transparent;
            radioButton180RotatePrint.FlatAppearance.BorderSize = 0;
            radioButton180RotatePrint.Name = "radioButton180RotatePrint";
            radioButton180RotatePrint.TabStop = true;
            radioButton180RotatePrint.UseVisualStyleBackColor = true;
            // 
            // radioButtonNomalPrint
            // 
            resources.ApplyResources(radioButtonNomalPrint, "radioButtonNomalPrint");
            radioButtonNomalPrint.BackColor = System.Drawing.Color.Transparent;
            radioButtonNomalPrint.FlatAppearance.BorderSize = 0;
            radioButtonNomalPrint.Name = "radioButtonNomalPrint";
            radioButtonNomalPrint.TabStop = true;
            radioButtonNomalPrint.UseVisualStyleBackColor = true;
            // 
            // groupSaveDocMemory
            // 
            groupSaveDocMemory.BackColor = System.Drawing.Color.Transparent;
            groupSaveDocMemory.CaptionHeight = 24;
            groupSaveDocMemory.Controls.Add(labelUnit1);
            groupSaveDocMemory.Controls.Add(upDownEndBlock);
            groupSaveDocMemory.Controls.Add(upDownLength);
            groupSaveDocMemory.Controls.Add(upDownStartBlock);
            groupSaveDocMemory.Controls.Add(upDownCopies);
            groupSaveDocMemory.Controls.Add(labelLength);
            groupSaveDocMemory.Controls.Add(labelEndBlock);
            groupSaveDocMemory.Controls.Add(labelStartBlock);
            groupSaveDocMemory.Controls.Add(labelCopies);
            resources.ApplyResources(groupSaveDocMemory, "groupSaveDocMemory");
            groupSaveDocMemory.Name = "groupSaveDocMemory";
            groupSaveDocMemory.TabStop = false;
            // 
            // labelUnit1
            // 
            resources.ApplyResources(labelUnit1, "labelUnit1");
            labelUnit1.Name = "labelUnit1";
            // 
            // upDownEndBlock
            // 
            resources.ApplyResources(upDownEndBlock, "upDownEndBlock");
            upDownEndBlock.Name = "upDownEndBlock";
            upDownEndBlock.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // upDownLength
            // 
            upDownLength.DecimalPlaces = 1;
            resources.ApplyResources(upDownLength, "upDownLength");
            upDownLength.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            upDownLength.Name = "upDownLength";
            upDownLength.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // upDownStartBlock
            // 
            resources.ApplyResources(upDownStartBlock, "upDownStartBlock");
            upDownStartBlock.Name = "upDownStartBlock";
            upDownStartBlock.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // upDownCopies
            // 
            resources.ApplyResources(upDownCopies, "upDownCopies");
            upDownCopies.Name = "upDownCopies";
            upDownCopies.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelLength
            // 
            resources.ApplyResources(labelLength, "labelLength");
            labelLength.Name = "labelLength";
            // 
            // labelEndBlock
            // 
            resources.ApplyResources(labelEndBlock, "labelEndBlock");
            labelEndBlock.Name = "labelEndBlock";
            // 
            // labelStartBlock
            // 
            resources.ApplyResources(labelStartBlock, "labelStartBlock");
            labelStartBlock.Name = "labelStartBlock";
            // 
            // labelCopies
            // 
            resources.ApplyResources(labelCopies, "labelCopies");
            labelCopies.Name = "labelCopies";
            // 
            // groupSetting
            // 
            groupSetting.BackColor = System.Drawing.Color.Transparent;
            groupSetting.CaptionHeight = 24;
            groupSetting.Controls.Add(groupPrintDensity);
            groupSetting.Controls.Add(groupHeadPos);
            groupSetting.Controls.Add(groupTopFeed);
            groupSetting.Controls.Add(groupCutPos);
            groupSetting.Controls.Add(groupLowSpeed);
            groupSetting.Controls.Add(comboName);
            groupSetting.Controls.Add(labelName);
            resources.ApplyResources(groupSetting, "groupSetting");
            groupSetting.Name = "groupSetting";
            groupSetting.TabStop = false;
            // 
            // groupPrintDensity
            // 
            groupPrintDensity.BackColor = System.Drawing.Color.Transparent;
            groupPrintDensity.Controls.Add(trackBarPrintDensity);
            groupPrintDensity.IconType = Max.LetatwinPro.Controls.IconType.Info;
            resources.ApplyResources(groupPrintDensity, "groupPrintDensity");
            groupPrintDensity.Name = "groupPrintDensity";
            groupPrintDensity.TabStop = false;
            groupPrintDensity.IconClicked += GroupBox_IconClicked;
            // 
            // trackBarPrintDensity
            // 
            resources.ApplyResources(trackBarPrintDensity, "trackBarPrintDensity");
            trackBarPrintDensity.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            trackBarPrintDensity.LargeChange = 1;
            trackBarPrintDensity.Maximum = 8;
            trackBarPrintDensity.Minimum = 1;
            trackBarPrintDensity.Name = "trackBarPrintDensity";
            trackBarPrintDensity.SmallChange = 1;
            trackBarPrintDensity.TickFrequency = 1;
            trackBarPrintDensity.Value = 1;
            // 
            // groupHeadPos
            // 
            groupHeadPos.BackColor = System.Drawing.Color.Transparent;
            groupHeadPos.Controls.Add(upDownHeadPostion);
            groupHeadPos.IconType = Max.LetatwinPro.Controls.IconType.Info;
            resources.ApplyResources(groupHeadPos, "groupHeadPos");
            groupHeadPos.Name = "groupHeadPos";
            groupHeadPos.TabStop = false;
            groupHeadPos.IconClicked += GroupBox_IconClicked;
            // 
            // upDownHeadPostion
            // 
            resources.ApplyResources(upDownHeadPostion, "upDownHeadPostion");
            upDownHeadPostion.Name = "upDownHeadPostion";
            upDownHeadPostion.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // groupTopFeed
            // 
            groupTopFeed.BackColor = System.Drawing.Color.Transparent;
            groupTopFeed.Controls.Add(radioButtonTopFeedOn);
            groupTopFeed.Controls.Add(radioButtonTopFeedOff);
            groupTopFeed.IconType = Max.LetatwinPro.Controls.IconType.Info;
            resources.ApplyResources(groupTopFeed, "groupTopFeed");
            groupTopFeed.Name = "groupTopFeed";
            groupTopFeed.TabStop = false;
            groupTopFeed.IconClicked += GroupBox_IconClicked;
            // 
            // radioButtonTopFeedOn
            // 
            resources.ApplyResources(radioButtonTopFeedOn, "radioButtonTopFeedOn");
            radioButtonTopFeedOn.BackColor = System.Drawing.Color.Transparent;
            radioButtonTopFeedOn.FlatAppearance.BorderSize = 0;
            radioButtonTopFeedOn.Name = "radioButtonTopFeedOn";
            radioButtonTopFeedOn.TabStop = true;
            radioButtonTopFeedOn.UseVisualStyleBackColor = true;
            // 
            // radioButtonTopFeedOff
            // 
            resources.ApplyResources(radioButtonTopFeedOff, "radioButtonTopFeedOff");
            radioButtonTopFeedOff.BackColor = System.Drawing.Color.Transparent;
            radioButtonTopFeedOff.FlatAppearance.BorderSize = 0;
            radioButtonTopFeedOff.Name = "radioButtonTopFeedOff";
            radioButtonTopFeedOff.TabStop = true;
            radioButtonTopFeedOff.UseVisualStyleBackColor = true;
            // 
            // groupCutPos
            // 
            groupCutPos.BackColor = System.Drawing.Color.Transparent;
            groupCutPos.Controls.Add(labelUnit2);
            groupCutPos.Controls.Add(upDownCutPostion);
            groupCutPos.IconType = Max.LetatwinPro.Controls.IconType.Info;
            resources.ApplyResources(groupCutPos, "groupCutPos");
            groupCutPos.Name = "groupCutPos";
            groupCutPos.TabStop = false;
            groupCutPos.IconClicked += GroupBox_IconClicked;
            // 
            // labelUnit2
            // 
            resources.ApplyResources(labelUnit2, "labelUnit2");
            labelUnit2.Name = "labelUnit2";
            // 
            // upDownCutPostion
            // 
            resources.ApplyResources(upDownCutPostion, "upDownCutPostion");
            upDownCutPostion.Name = "upDownCutPostion";
            upDownCutPostion.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // groupLowSpeed
            // 
            groupLowSpeed.BackColor = System.Drawing.Color.Transparent;
            groupLowSpeed.Controls.Add(radioButtonSpeedOn);
            groupLowSpeed.Controls.Add(radioButtonSpeedOff);
            groupLowSpeed.IconType = Max.LetatwinPro.Controls.IconType.Info;
            resources.ApplyResources(groupLowSpeed, "groupLowSpeed");
            groupLowSpeed.Name = "groupLowSpeed";
            groupLowSpeed.TabStop = false;
            groupLowSpeed.IconClicked += GroupBox_IconClicked;
            // 
            // radioButtonSpeedOn
            // 
            resources.ApplyResources(radioButtonSpeedOn, "radioButtonSpeedOn");
            radioButtonSpeedOn.BackColor = System.Drawing.Color.Transparent;
            radioButtonSpeedOn.FlatAppearance.BorderSize = 0;
            radioButtonSpeedOn.Name = "radioButtonSpeedOn";
            radioButtonSpeedOn.TabStop = true;
            radioButtonSpeedOn.UseVisualStyleBackColor = true;
            // 
            // radioButtonSpeedOff
            // 
            resources.ApplyResources(radioButtonSpeedOff, "radioButtonSpeedOff");
            radioButtonSpeedOff.BackColor = System.Drawing.Color.Transparent;
            radioButtonSpeedOff.FlatAppearance.BorderSize = 0;
            radioButtonSpeedOff.Name = "radioButtonSpeedOff";
            radioButtonSpeedOff.TabStop = true;
            radioButtonSpeedOff.UseVisualStyleBackColor = true;
            // 
            // comboName
            // 
            comboName.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(comboName, "comboName");
            comboName.FormattingEnabled = true;
            comboName.Name = "comboName";
            comboName.SelectedIndexChanged += comboName_SelectedIndexChanged;
            // 
            // labelName
            // 
            resources.ApplyResources(labelName, "labelName");
            labelName.Name = "labelName";
            // 
            // buttonCancel
            // 
            buttonCancel.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            buttonOk.BackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            buttonOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            buttonOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            buttonOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            resources.ApplyResources(buttonOk, "buttonOk");
            buttonOk.ForeColor = System.Drawing.Color.FromArgb(246, 247, 247);
            buttonOk.Highlighted = true;
            buttonOk.Name = "buttonOk";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += buttonOk_Click;
            // 
            // panelRoot
            // 
            panelRoot.Controls.Add(groupPrintPattern);
            panelRoot.Controls.Add(buttonCancel);
            panelRoot.Controls.Add(groupSaveDocMemory);
            panelRoot.Controls.Add(buttonOk);
            panelRoot.Controls.Add(groupSetting);
            resources.ApplyResources(panelRoot, "panelRoot");
            panelRoot.Name = "panelRoot";
            // 
            // LmfPrintForm
            // 
            AcceptButton = buttonOk;
            AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            Controls.Add(panelRoot);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LmfPrintForm";
            Load += PrintForm_Load;
            Controls.SetChildIndex(panelRoot, 0);
            groupPrintPattern.ResumeLayout(false);
            groupPrintPattern.PerformLayout();
            groupSaveDocMemory.ResumeLayout(false);
            groupSaveDocMemory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)upDownEndBlock).EndInit();
            ((System.ComponentModel.ISupportInitialize)upDownLength).EndInit();
            ((System.ComponentModel.ISupportInitialize)upDownStartBlock).EndInit();
            ((System.ComponentModel.ISupportInitialize)upDownCopies).EndInit();
            groupSetting.ResumeLayout(false);
            groupPrintDensity.ResumeLayout(false);
            groupPrintDensity.PerformLayout();
            groupHeadPos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)upDownHeadPostion).EndInit();
            groupTopFeed.ResumeLayout(false);
            groupTopFeed.PerformLayout();
            groupCutPos.ResumeLayout(false);
            groupCutPos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)upDownCutPostion).EndInit();
            groupLowSpeed.ResumeLayout(false);
            groupLowSpeed.PerformLayout();
            panelRoot.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Controls.GroupBoxEx groupPrintPattern;
        private Controls.ImageRadioButton radioButton180RotatePrint;
        private Controls.ImageRadioButton radioButtonNomalPrint;
        private Controls.GroupBoxEx groupSaveDocMemory;
        private Label labelStartBlock;
        private Label labelCopies;
        private Label labelLength;
        private Label labelEndBlock;
        private Controls.GroupBoxEx groupSetting;
        private Controls.ComboBoxEx comboName;
        private Label labelName;
        private Controls.GroupBoxEx groupLowSpeed;
        private Controls.ImageRadioButton radioButtonSpeedOn;
        private Controls.ImageRadioButton radioButtonSpeedOff;
        private Controls.GroupBoxEx groupPrintDensity;
        private Controls.ColorButton buttonCancel;
        private Controls.ColorButton buttonOk;
        private Controls.NumericUpDownEx upDownCopies;
        private Controls.NumericUpDownEx upDownLength;
        private Label labelUnit1;
        private Controls.NumericUpDownEx upDownEndBlock;
        private Controls.NumericUpDownEx upDownStartBlock;
        private Controls.NumericUpDownEx upDownHeadPostion;
        private Controls.NumericUpDownEx upDownCutPostion;
        private Controls.TrackBarWrapper trackBarPrintDensity;
        private Controls.GroupBoxEx groupTopFeed;
        private Controls.ImageRadioButton radioButtonTopFeedOn;
        private Controls.ImageRadioButton radioButtonTopFeedOff;
        private Controls.GroupBoxEx groupHeadPos;
        private Controls.GroupBoxEx groupCutPos;
        private Label labelUnit2;
        private Panel panelRoot;
    }
}
