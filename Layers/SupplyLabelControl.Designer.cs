namespace Max.LetatwinPro.Layers
{
    partial class SupplyLabelControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplyLabelControl));
            this.tableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelLayout = new System.Windows.Forms.Panel();
            this.groupLabelPitch = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.labelUnit3 = new System.Windows.Forms.Label();
            this.upDownLabelPitch = new Max.LetatwinPro.Controls.NumericUpDownEx();
            this.groupLabelLength = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.upDownLabelLength = new Max.LetatwinPro.Controls.NumericUpDownEx();
            this.labelUnit2 = new System.Windows.Forms.Label();
            this.groupLabelWidth = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.upDownLabelWidth = new Max.LetatwinPro.Controls.NumericUpDownEx();
            this.labelUnit1 = new System.Windows.Forms.Label();
            this.tableLayout.SuspendLayout();
            this.panelLayout.SuspendLayout();
            this.groupLabelPitch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownLabelPitch)).BeginInit();
            this.groupLabelLength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownLabelLength)).BeginInit();
            this.groupLabelWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownLabelWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayout
            // 
            resources.ApplyResources(this.tableLayout, "tableLayout");
            this.tableLayout.Controls.Add(this.labelTitle, 1, 1);
            this.tableLayout.Controls.Add(this.panelLayout, 1, 2);
            this.tableLayout.Name = "tableLayout";
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // panelLayout
            // 
            this.panelLayout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLayout.Controls.Add(this.groupLabelPitch);
            this.panelLayout.Controls.Add(this.groupLabelLength);
            this.panelLayout.Controls.Add(this.groupLabelWidth);
            resources.ApplyResources(this.panelLayout, "panelLayout");
            this.panelLayout.Name = "panelLayout";
            // 
            // groupLabelPitch
            // 
            this.groupLabelPitch.BackColor = System.Drawing.Color.Transparent;
            this.groupLabelPitch.Controls.Add(this.labelUnit3);
            this.groupLabelPitch.Controls.Add(this.upDownLabelPitch);
            resources.ApplyResources(this.groupLabelPitch, "groupLabelPitch");
            this.groupLabelPitch.Name = "groupLabelPitch";
            this.groupLabelPitch.TabStop = false;
            // 
            // labelUnit3
            // 
            resources.ApplyResources(this.labelUnit3, "labelUnit3");
            this.labelUnit3.Name = "labelUnit3";
            // 
            // upDownLabelPitch
            // 
            this.upDownLabelPitch.DecimalPlaces = 1;
            resources.ApplyResources(this.upDownLabelPitch, "upDownLabelPitch");
            this.upDownLabelPitch.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.upDownLabelPitch.Name = "upDownLabelPitch";
            this.upDownLabelPitch.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // groupLabelLength
            // 
            this.groupLabelLength.BackColor = System.Drawing.Color.Transparent;
            this.groupLabelLength.Controls.Add(this.upDownLabelLength);
            this.groupLabelLength.Controls.Add(this.labelUnit2);
            resources.ApplyResources(this.groupLabelLength, "groupLabelLength");
            this.groupLabelLength.Name = "groupLabelLength";
            this.groupLabelLength.TabStop = false;
            // 
            // upDownLabelLength
            // 
            this.upDownLabelLength.DecimalPlaces = 1;
            resources.ApplyResources(this.upDownLabelLength, "upDownLabelLength");
            this.upDownLabelLength.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.upDownLabelLength.Name = "upDownLabelLength";
            this.upDownLabelLength.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // labelUnit2
            // 
            resources.ApplyResources(this.labelUnit2, "labelUnit2");
            this.labelUnit2.Name = "labelUnit2";
            // 
            // groupLabelWidth
            // 
            this.groupLabelWidth.BackColor = System.Drawing.Color.Transparent;
            this.groupLabelWidth.Controls.Add(this.upDownLabelWidth);
            this.groupLabelWidth.Controls.Add(this.labelUnit1);
            resources.ApplyResources(this.groupLabelWidth, "groupLabelWidth");
            this.groupLabelWidth.Name = "groupLabelWidth";
            this.groupLabelWidth.TabStop = false;
            // 
            // upDownLabelWidth
            // 
            this.upDownLabelWidth.DecimalPlaces = 1;
            resources.ApplyResources(this.upDownLabelWidth, "upDownLabelWidth");
            this.upDownLabelWidth.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.upDownLabelWidth.Name = "upDownLabelWidth";
            this.upDownLabelWidth.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // labelUnit1
            // 
            resources.ApplyResources(this.labelUnit1, "labelUnit1");
            this.labelUnit1.Name = "labelUnit1";
            // 
            // SupplyLabelControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayout);
            resources.ApplyResources(this, "$this");
            this.Name = "SupplyLabelControl";
            this.tableLayout.ResumeLayout(false);
            this.tableLayout.PerformLayout();
            this.panelLayout.ResumeLayout(false);
            this.groupLabelPitch.ResumeLayout(false);
            this.groupLabelPitch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownLabelPitch)).EndInit();
            this.groupLabelLength.ResumeLayout(false);
            this.groupLabelLength.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownLabelLength)).EndInit();
            this.groupLabelWidth.ResumeLayout(false);
            this.groupLabelWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownLabelWidth)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayout;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panelLayout;
        private System.Windows.Forms.Label labelUnit3;
        private System.Windows.Forms.Label labelUnit2;
        private System.Windows.Forms.Label labelUnit1;
        private Max.LetatwinPro.Controls.GroupBoxEx groupLabelPitch;
        private Max.LetatwinPro.Controls.NumericUpDownEx upDownLabelPitch;
        private Max.LetatwinPro.Controls.GroupBoxEx groupLabelLength;
        private Max.LetatwinPro.Controls.NumericUpDownEx upDownLabelLength;
        private Max.LetatwinPro.Controls.GroupBoxEx groupLabelWidth;
        private Max.LetatwinPro.Controls.NumericUpDownEx upDownLabelWidth;
    }
}
