namespace Max.LetatwinPro.Forms
{
    partial class ConfigForm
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
            this.configTabControl = new Max.LetatwinPro.Controls.ConfigTabControl();
            this.buttonOk = new Max.LetatwinPro.Controls.ColorButton();
            this.buttonCancel = new Max.LetatwinPro.Controls.ColorButton();
            this.buttonReset = new Max.LetatwinPro.Controls.ColorButton();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.panelRoot = new System.Windows.Forms.Panel();
            this.panelButtons.SuspendLayout();
            this.panelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // configTabControl
            // 
            this.configTabControl.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.configTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configTabControl.Name = "configTabControl";
            this.configTabControl.TabIndex = 0;
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            this.buttonOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.buttonOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            this.buttonOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            this.buttonOk.ForeColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonOk.Highlighted = true;
            this.buttonOk.Margin = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(144, 48);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = Max.LetatwinPro.Properties.Resources.ButtonText_OK;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(144, 48);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = Max.LetatwinPro.Properties.Resources.ButtonText_Cancel;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonReset
            // 
            this.buttonReset.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.buttonReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonReset.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.buttonReset.Margin = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(144, 48);
            this.buttonReset.TabIndex = 3;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // panelButtons
            // 
            // Right to left: Cancel at the right edge, then OK, then Reset.
            this.panelButtons.AutoSize = true;
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonOk);
            this.panelButtons.Controls.Add(this.buttonReset);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.panelButtons.TabIndex = 1;
            // 
            // panelRoot
            // 
            // Docking runs from the last control added, so the buttons take the bottom first and
            // the tab control fills the rest.
            this.panelRoot.Controls.Add(this.configTabControl);
            this.panelRoot.Controls.Add(this.panelButtons);
            this.panelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRoot.Name = "panelRoot";
            this.panelRoot.Padding = new System.Windows.Forms.Padding(24);
            this.panelRoot.TabIndex = 0;
            // 
            // ConfigForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panelRoot);
            this.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Conditions";
            this.Controls.SetChildIndex(this.panelRoot, 0);
            this.panelButtons.ResumeLayout(false);
            this.panelRoot.ResumeLayout(false);
            this.panelRoot.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Max.LetatwinPro.Controls.ConfigTabControl configTabControl;
        private Max.LetatwinPro.Controls.ColorButton buttonOk;
        private Max.LetatwinPro.Controls.ColorButton buttonCancel;
        private Max.LetatwinPro.Controls.ColorButton buttonReset;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private System.Windows.Forms.Panel panelRoot;
    }
}
