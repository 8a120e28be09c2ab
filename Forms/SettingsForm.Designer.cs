namespace Max.LetatwinPro.Forms
{
    partial class SettingsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.settingsControl = new Max.LetatwinPro.Layers.SettingsControl();
            this.panelRoot = new System.Windows.Forms.Panel();
            this.panelRoot.SuspendLayout();
            this.SuspendLayout();
            // settingsControl
            this.settingsControl.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            resources.ApplyResources(this.settingsControl, "settingsControl");
            this.settingsControl.Name = "settingsControl";
            this.settingsControl.SettingMode = Max.LetatwinPro.Layers.SettingMode.New;
            // panelRoot
            this.panelRoot.Controls.Add(this.settingsControl);
            resources.ApplyResources(this.panelRoot, "panelRoot");
            this.panelRoot.Name = "panelRoot";
            // SettingsForm
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelRoot);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.Controls.SetChildIndex(this.panelRoot, 0);
            this.panelRoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Max.LetatwinPro.Layers.SettingsControl settingsControl;
        private System.Windows.Forms.Panel panelRoot;
    }
}
