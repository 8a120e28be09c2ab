namespace Max.LetatwinPro.Forms
{
    partial class FileSelectForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.fileSelectControl = new Max.LetatwinPro.Layers.FileSelectControl();
            this.SuspendLayout();
            // 
            // fileSelectControl
            // 
            // The control is a direct child of the form, because it writes the caption text to
            // its parent.
            this.fileSelectControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileSelectControl.Name = "fileSelectControl";
            this.fileSelectControl.TabIndex = 0;
            // 
            // FileSelectForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(960, 720);
            this.Controls.Add(this.fileSelectControl);
            this.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileSelectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.fileSelectControl, 0);
            this.ResumeLayout(false);
        }

        #endregion

        private Max.LetatwinPro.Layers.FileSelectControl fileSelectControl;
    }
}
