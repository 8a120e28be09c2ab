namespace Max.LetatwinPro.Forms
{
    partial class AboutForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            labelAppName = new System.Windows.Forms.Label();
            labelVersion = new System.Windows.Forms.Label();
            labelCopyright = new System.Windows.Forms.Label();
            pictureBox = new System.Windows.Forms.PictureBox();
            buttonOK = new Controls.ColorButton();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            SuspendLayout();
            // 
            // labelAppName
            // 
            resources.ApplyResources(labelAppName, "labelAppName");
            labelAppName.Name = "labelAppName";
            // 
            // labelVersion
            // 
            resources.ApplyResources(labelVersion, "labelVersion");
            labelVersion.Name = "labelVersion";
            // 
            // labelCopyright
            // 
            resources.ApplyResources(labelCopyright, "labelCopyright");
            labelCopyright.Name = "labelCopyright";
            // 
            // pictureBox
            // 
            pictureBox.Image = Properties.Resources.ABOUT;
            resources.ApplyResources(pictureBox, "pictureBox");
            pictureBox.Name = "pictureBox";
            pictureBox.TabStop = false;
            // 
            // buttonOK
            // 
            buttonOK.BackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            buttonOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            buttonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.ForeColor = System.Drawing.Color.FromArgb(246, 247, 247);
            buttonOK.Highlighted = true;
            buttonOK.Name = "buttonOK";
            buttonOK.UseVisualStyleBackColor = false;
            // 
            // AboutForm
            // 
            AcceptButton = buttonOK;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            Controls.Add(buttonOK);
            Controls.Add(pictureBox);
            Controls.Add(labelCopyright);
            Controls.Add(labelVersion);
            Controls.Add(labelAppName);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            Controls.SetChildIndex(labelAppName, 0);
            Controls.SetChildIndex(labelVersion, 0);
            Controls.SetChildIndex(labelCopyright, 0);
            Controls.SetChildIndex(pictureBox, 0);
            Controls.SetChildIndex(buttonOK, 0);
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelAppName;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.PictureBox pictureBox;
        private Controls.ColorButton buttonOK;
    }
}
