namespace Max.LetatwinPro.Preview
{
    partial class TableWholePreview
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableWholePreview));
            this.labelLength = new LengthLabel();
            this.tableScrollableControl = new TableScrollableControl();
            this.SuspendLayout();
            // 
            // labelLength
            // 
            resources.ApplyResources(this.labelLength, "labelLength");
            this.labelLength.Name = "labelLength";
            // 
            // tableScrollableControl
            // 
            resources.ApplyResources(this.tableScrollableControl, "tableScrollableControl");
            this.tableScrollableControl.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tableScrollableControl.LayoutError = Max.LetatwinPro.Data.LayoutError.None;
            this.tableScrollableControl.Name = "tableScrollableControl";
            this.tableScrollableControl.ZoomToggle = false;
            // 
            // TableWholePreview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.labelLength);
            this.Controls.Add(this.tableScrollableControl);
            this.Name = "TableWholePreview";
            this.ResumeLayout(false);
        }

        #endregion

        private LengthLabel labelLength;
        private TableScrollableControl tableScrollableControl;
    }
}
