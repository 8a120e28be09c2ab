namespace Max.LetatwinPro.Layers
{
    partial class PrintParamSettings
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintParamSettings));
            this.groupCopyMargin = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.radioButtonCopyMarginOn = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.radioButtonCopyMarginOff = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.groupTopFeed = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.radioButtonTopFeedAuto = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.radioButtonTopFeedOn = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.radioButtonTopFeedOff = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.groupEndFeed = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.radioButtonEndFeedOn = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.radioButtonEndFeedOff = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.groupLowSpeed = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.radioButtonLowSpeedOn = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.radioButtonLowSpeedOff = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.groupPrintDensity = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.trackBarPrintDensity = new Max.LetatwinPro.Controls.TrackBarWrapper();
            this.groupFeedPosition = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.upDownFeedPosition = new Max.LetatwinPro.Controls.NumericUpDownEx();
            this.labelUnit3 = new System.Windows.Forms.Label();
            this.groupHeadPosition = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.upDownHeadPosition = new Max.LetatwinPro.Controls.NumericUpDownEx();
            this.labelUnit2 = new System.Windows.Forms.Label();
            this.groupCutPosition = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.upDownCutPosition = new Max.LetatwinPro.Controls.NumericUpDownEx();
            this.labelUnit1 = new System.Windows.Forms.Label();
            this.groupCopyMargin.SuspendLayout();
            this.groupTopFeed.SuspendLayout();
            this.groupEndFeed.SuspendLayout();
            this.groupLowSpeed.SuspendLayout();
            this.groupPrintDensity.SuspendLayout();
            this.groupFeedPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownFeedPosition)).BeginInit();
            this.groupHeadPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownHeadPosition)).BeginInit();
            this.groupCutPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownCutPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // groupCopyMargin
            // 
            this.groupCopyMargin.BackColor = System.Drawing.Color.Transparent;
            this.groupCopyMargin.Controls.Add(this.radioButtonCopyMarginOn);
            this.groupCopyMargin.Controls.Add(this.radioButtonCopyMarginOff);
            this.groupCopyMargin.IconType = Max.LetatwinPro.Controls.IconType.Info;
            resources.ApplyResources(this.groupCopyMargin, "groupCopyMargin");
            this.groupCopyMargin.Name = "groupCopyMargin";
            this.groupCopyMargin.TabStop = false;
            this.groupCopyMargin.IconClicked += new System.EventHandler(this.GroupBox_IconClicked);
            // 
            // radioButtonCopyMarginOn
            // 
            resources.ApplyResources(this.radioButtonCopyMarginOn, "radioButtonCopyMarginOn");
            this.radioButtonCopyMarginOn.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonCopyMarginOn.FlatAppearance.BorderSize = 0;
            this.radioButtonCopyMarginOn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCopyMarginOn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCopyMarginOn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCopyMarginOn.Name = "radioButtonCopyMarginOn";
            this.radioButtonCopyMarginOn.TabStop = true;
            this.radioButtonCopyMarginOn.UseVisualStyleBackColor = false;
            // 
            // radioButtonCopyMarginOff
            // 
            resources.ApplyResources(this.radioButtonCopyMarginOff, "radioButtonCopyMarginOff");
            this.radioButtonCopyMarginOff.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonCopyMarginOff.FlatAppearance.BorderSize = 0;
            this.radioButtonCopyMarginOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCopyMarginOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCopyMarginOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCopyMarginOff.Name = "radioButtonCopyMarginOff";
            this.radioButtonCopyMarginOff.TabStop = true;
            this.radioButtonCopyMarginOff.UseVisualStyleBackColor = false;
            // 
            // groupTopFeed
            // 
            this.groupTopFeed.BackColor = System.Drawing.Color.Transparent;
            this.groupTopFeed.Controls.Add(this.radioButtonTopFeedAuto);
            this.groupTopFeed.Controls.Add(this.radioButtonTopFeedOn);
            this.groupTopFeed.Controls.Add(this.radioButtonTopFeedOff);
            this.groupTopFeed.IconType = Max.LetatwinPro.Controls.IconType.Info;
            resources.ApplyResources(this.groupTopFeed, "groupTopFeed");
            this.groupTopFeed.Name = "groupTopFeed";
            this.groupTopFeed.TabStop = false;
            this.groupTopFeed.IconClicked += new System.EventHandler(this.GroupBox_IconClicked);
            // 
            // radioButtonTopFeedAuto
            // 
            resources.ApplyResources(this.radioButtonTopFeedAuto, "radioButtonTopFeedAuto");
            this.radioButtonTopFeedAuto.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonTopFeedAuto.FlatAppearance.BorderSize = 0;
            this.radioButtonTopFeedAuto.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonTopFeedAuto.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonTopFeedAuto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonTopFeedAuto.Name = "radioButtonTopFeedAuto";
            this.radioButtonTopFeedAuto.TabStop = true;
            this.radioButtonTopFeedAuto.UseVisualStyleBackColor = false;
            // 
            // radioButtonTopFeedOn
            // 
            resources.ApplyResources(this.radioButtonTopFeedOn, "radioButtonTopFeedOn");
            this.radioButtonTopFeedOn.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonTopFeedOn.FlatAppearance.BorderSize = 0;
            this.radioButtonTopFeedOn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonTopFeedOn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonTopFeedOn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonTopFeedOn.Name = "radioButtonTopFeedOn";
            this.radioButtonTopFeedOn.TabStop = true;
            this.radioButtonTopFeedOn.UseVisualStyleBackColor = false;
            // 
            // radioButtonTopFeedOff
            // 
            resources.ApplyResources(this.radioButtonTopFeedOff, "radioButtonTopFeedOff");
            this.radioButtonTopFeedOff.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonTopFeedOff.FlatAppearance.BorderSize = 0;
            this.radioButtonTopFeedOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonTopFeedOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonTopFeedOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonTopFeedOff.Name = "radioButtonTopFeedOff";
            this.radioButtonTopFeedOff.TabStop = true;
            this.radioButtonTopFeedOff.UseVisualStyleBackColor = false;
            // 
            // groupEndFeed
            // 
            this.groupEndFeed.BackColor = System.Drawing.Color.Transparent;
            this.groupEndFeed.Controls.Add(this.radioButtonEndFeedOn);
            this.groupEndFeed.Controls.Add(this.radioButtonEndFeedOff);
            this.groupEndFeed.IconType = Max.LetatwinPro.Controls.IconType.Info;
            resources.ApplyResources(this.groupEndFeed, "groupEndFeed");
            this.groupEndFeed.Name = "groupEndFeed";
            this.groupEndFeed.TabStop = false;
            this.groupEndFeed.IconClicked += new System.EventHandler(this.GroupBox_IconClicked);
            // 
            // radioButtonEndFeedOn
            // 
            resources.ApplyResources(this.radioButtonEndFeedOn, "radioButtonEndFeedOn");
            this.radioButtonEndFeedOn.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonEndFeedOn.FlatAppearance.BorderSize = 0;
            this.radioButtonEndFeedOn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonEndFeedOn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonEndFeedOn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonEndFeedOn.Name = "radioButtonEndFeedOn";
            this.radioButtonEndFeedOn.TabStop = true;
            this.radioButtonEndFeedOn.UseVisualStyleBackColor = false;
            // 
            // radioButtonEndFeedOff
            // 
            resources.ApplyResources(this.radioButtonEndFeedOff, "radioButtonEndFeedOff");
            this.radioButtonEndFeedOff.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonEndFeedOff.FlatAppearance.BorderSize = 0;
            this.radioButtonEndFeedOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonEndFeedOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonEndFeedOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonEndFeedOff.Name = "radioButtonEndFeedOff";
            this.radioButtonEndFeedOff.TabStop = true;
            this.radioButtonEndFeedOff.UseVisualStyleBackColor = false;
            // 
            // groupLowSpeed
            // 
            this.groupLowSpeed.BackColor = System.Drawing.Color.Transparent;
            this.groupLowSpeed.Controls.Add(this.radioButtonLowSpeedOn);
            this.groupLowSpeed.Controls.Add(this.radioButtonLowSpeedOff);
            this.groupLowSpeed.IconType = Max.LetatwinPro.Controls.IconType.Info;
            resources.ApplyResources(this.groupLowSpeed, "groupLowSpeed");
            this.groupLowSpeed.Name = "groupLowSpeed";
            this.groupLowSpeed.TabStop = false;
            this.groupLowSpeed.IconClicked += new System.EventHandler(this.GroupBox_IconClicked);
            // 
            // radioButtonLowSpeedOn
            // 
            resources.ApplyResources(this.radioButtonLowSpeedOn, "radioButtonLowSpeedOn");
            this.radioButtonLowSpeedOn.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonLowSpeedOn.FlatAppearance.BorderSize = 0;
            this.radioButtonLowSpeedOn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLowSpeedOn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLowSpeedOn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLowSpeedOn.Name = "radioButtonLowSpeedOn";
            this.radioButtonLowSpeedOn.TabStop = true;
            this.radioButtonLowSpeedOn.UseVisualStyleBackColor = false;
            // 
            // radioButtonLowSpeedOff
            // 
            resources.ApplyResources(this.radioButtonLowSpeedOff, "radioButtonLowSpeedOff");
            this.radioButtonLowSpeedOff.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonLowSpeedOff.FlatAppearance.BorderSize = 0;
            this.radioButtonLowSpeedOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLowSpeedOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLowSpeedOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLowSpeedOff.Name = "radioButtonLowSpeedOff";
            this.radioButtonLowSpeedOff.TabStop = true;
            this.radioButtonLowSpeedOff.UseVisualStyleBackColor = false;
            // 
            // groupPrintDensity
            // 
            this.groupPrintDensity.BackColor = System.Drawing.Color.Transparent;
            this.groupPrintDensity.Controls.Add(this.trackBarPrintDensity);
            this.groupPrintDensity.IconType = Max.LetatwinPro.Controls.IconType.Info;
            resources.ApplyResources(this.groupPrintDensity, "groupPrintDensity");
            this.groupPrintDensity.Name = "groupPrintDensity";
            this.groupPrintDensity.TabStop = false;
            this.groupPrintDensity.IconClicked += new System.EventHandler(this.GroupBox_IconClicked);
            // 
            // trackBarPrintDensity
            // 
            resources.ApplyResources(this.trackBarPrintDensity, "trackBarPrintDensity");
            this.trackBarPrintDensity.BackColor = System.Drawing.Color.Transparent;
            this.trackBarPrintDensity.LargeChange = 1;
            this.trackBarPrintDensity.Maximum = 9;
            this.trackBarPrintDensity.Minimum = 1;
            this.trackBarPrintDensity.Name = "trackBarPrintDensity";
            this.trackBarPrintDensity.SmallChange = 1;
            this.trackBarPrintDensity.TickFrequency = 1;
            this.trackBarPrintDensity.Value = 1;
            // 
            // groupFeedPosition
            // 
            this.groupFeedPosition.BackColor = System.Drawing.Color.Transparent;
            this.groupFeedPosition.Controls.Add(this.upDownFeedPosition);
            this.groupFeedPosition.Controls.Add(this.labelUnit3);
            this.groupFeedPosition.IconType = Max.LetatwinPro.Controls.IconType.Info;
            resources.ApplyResources(this.groupFeedPosition, "groupFeedPosition");
            this.groupFeedPosition.Name = "groupFeedPosition";
            this.groupFeedPosition.TabStop = false;
            this.groupFeedPosition.IconClicked += new System.EventHandler(this.GroupBox_IconClicked);
            // 
            // upDownFeedPosition
            // 
            this.upDownFeedPosition.DecimalPlaces = 1;
            resources.ApplyResources(this.upDownFeedPosition, "upDownFeedPosition");
            this.upDownFeedPosition.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.upDownFeedPosition.Name = "upDownFeedPosition";
            this.upDownFeedPosition.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // labelUnit3
            // 
            resources.ApplyResources(this.labelUnit3, "labelUnit3");
            this.labelUnit3.Name = "labelUnit3";
            // 
            // groupHeadPosition
            // 
            this.groupHeadPosition.BackColor = System.Drawing.Color.Transparent;
            this.groupHeadPosition.Controls.Add(this.upDownHeadPosition);
            this.groupHeadPosition.Controls.Add(this.labelUnit2);
            this.groupHeadPosition.IconType = Max.LetatwinPro.Controls.IconType.Info;
            resources.ApplyResources(this.groupHeadPosition, "groupHeadPosition");
            this.groupHeadPosition.Name = "groupHeadPosition";
            this.groupHeadPosition.TabStop = false;
            this.groupHeadPosition.IconClicked += new System.EventHandler(this.GroupBox_IconClicked);
            // 
            // upDownHeadPosition
            // 
            this.upDownHeadPosition.DecimalPlaces = 1;
            resources.ApplyResources(this.upDownHeadPosition, "upDownHeadPosition");
            this.upDownHeadPosition.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.upDownHeadPosition.Name = "upDownHeadPosition";
            this.upDownHeadPosition.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // labelUnit2
            // 
            resources.ApplyResources(this.labelUnit2, "labelUnit2");
            this.labelUnit2.Name = "labelUnit2";
            // 
            // groupCutPosition
            // 
            this.groupCutPosition.BackColor = System.Drawing.Color.Transparent;
            this.groupCutPosition.Controls.Add(this.upDownCutPosition);
            this.groupCutPosition.Controls.Add(this.labelUnit1);
            this.groupCutPosition.IconType = Max.LetatwinPro.Controls.IconType.Info;
            resources.ApplyResources(this.groupCutPosition, "groupCutPosition");
            this.groupCutPosition.Name = "groupCutPosition";
            this.groupCutPosition.TabStop = false;
            this.groupCutPosition.IconClicked += new System.EventHandler(this.GroupBox_IconClicked);
            // 
            // upDownCutPosition
            // 
            this.upDownCutPosition.DecimalPlaces = 1;
            resources.ApplyResources(this.upDownCutPosition, "upDownCutPosition");
            this.upDownCutPosition.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.upDownCutPosition.Name = "upDownCutPosition";
            this.upDownCutPosition.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // labelUnit1
            // 
            resources.ApplyResources(this.labelUnit1, "labelUnit1");
            this.labelUnit1.Name = "labelUnit1";
            // 
            // PrintParamSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupCopyMargin);
            this.Controls.Add(this.groupTopFeed);
            this.Controls.Add(this.groupEndFeed);
            this.Controls.Add(this.groupLowSpeed);
            this.Controls.Add(this.groupPrintDensity);
            this.Controls.Add(this.groupFeedPosition);
            this.Controls.Add(this.groupHeadPosition);
            this.Controls.Add(this.groupCutPosition);
            resources.ApplyResources(this, "$this");
            this.Name = "PrintParamSettings";
            this.groupCopyMargin.ResumeLayout(false);
            this.groupCopyMargin.PerformLayout();
            this.groupTopFeed.ResumeLayout(false);
            this.groupTopFeed.PerformLayout();
            this.groupEndFeed.ResumeLayout(false);
            this.groupEndFeed.PerformLayout();
            this.groupLowSpeed.ResumeLayout(false);
            this.groupLowSpeed.PerformLayout();
            this.groupPrintDensity.ResumeLayout(false);
            this.groupPrintDensity.PerformLayout();
            this.groupFeedPosition.ResumeLayout(false);
            this.groupFeedPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownFeedPosition)).EndInit();
            this.groupHeadPosition.ResumeLayout(false);
            this.groupHeadPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownHeadPosition)).EndInit();
            this.groupCutPosition.ResumeLayout(false);
            this.groupCutPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownCutPosition)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Max.LetatwinPro.Controls.GroupBoxEx groupCopyMargin;
        private Max.LetatwinPro.Controls.GroupBoxEx groupTopFeed;
        private Max.LetatwinPro.Controls.GroupBoxEx groupEndFeed;
        private Max.LetatwinPro.Controls.GroupBoxEx groupLowSpeed;
        private Max.LetatwinPro.Controls.GroupBoxEx groupPrintDensity;
        private Max.LetatwinPro.Controls.GroupBoxEx groupFeedPosition;
        private Max.LetatwinPro.Controls.GroupBoxEx groupHeadPosition;
        private Max.LetatwinPro.Controls.GroupBoxEx groupCutPosition;
        private System.Windows.Forms.Label labelUnit3;
        private System.Windows.Forms.Label labelUnit2;
        private System.Windows.Forms.Label labelUnit1;
        private Max.LetatwinPro.Controls.ImageRadioButton radioButtonCopyMarginOn;
        private Max.LetatwinPro.Controls.ImageRadioButton radioButtonCopyMarginOff;
        private Max.LetatwinPro.Controls.ImageRadioButton radioButtonTopFeedOn;
        private Max.LetatwinPro.Controls.ImageRadioButton radioButtonTopFeedOff;
        private Max.LetatwinPro.Controls.ImageRadioButton radioButtonEndFeedOn;
        private Max.LetatwinPro.Controls.ImageRadioButton radioButtonEndFeedOff;
        private Max.LetatwinPro.Controls.ImageRadioButton radioButtonLowSpeedOn;
        private Max.LetatwinPro.Controls.ImageRadioButton radioButtonLowSpeedOff;
        private Max.LetatwinPro.Controls.ImageRadioButton radioButtonTopFeedAuto;
        private Max.LetatwinPro.Controls.NumericUpDownEx upDownCutPosition;
        private Max.LetatwinPro.Controls.NumericUpDownEx upDownHeadPosition;
        private Max.LetatwinPro.Controls.NumericUpDownEx upDownFeedPosition;
        private Max.LetatwinPro.Controls.TrackBarWrapper trackBarPrintDensity;
    }
}
