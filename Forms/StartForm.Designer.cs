namespace Max.LetatwinPro.Forms
{
    partial class StartForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartForm));
            this.startTabControl = new Max.LetatwinPro.Controls.StartTabControl();
            this.SuspendLayout();
            // startTabControl
            resources.ApplyResources(this.startTabControl, "startTabControl");
            this.startTabControl.Name = "startTabControl";
            // StartForm
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.CaptionColor = Max.LetatwinPro.Controls.DialogBaseElements.DialogTitleColors.Black;
            this.Controls.Add(this.startTabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartForm";
            this.Controls.SetChildIndex(this.startTabControl, 0);
            this.ResumeLayout(false);
        }

        #endregion

        private Max.LetatwinPro.Controls.StartTabControl startTabControl;
    }
}
