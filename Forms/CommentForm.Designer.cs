namespace Max.LetatwinPro.Forms
{
    partial class CommentForm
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
            this.labelComment = new System.Windows.Forms.Label();
            this.textBoxComment = new Max.LetatwinPro.Controls.TextBoxEx();
            this.buttonOk = new Max.LetatwinPro.Controls.ColorButton();
            this.buttonCancel = new Max.LetatwinPro.Controls.ColorButton();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.panelRoot = new System.Windows.Forms.Panel();
            this.panelButtons.SuspendLayout();
            this.panelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelComment
            // 
            this.labelComment.AutoSize = true;
            this.labelComment.BackColor = System.Drawing.Color.Transparent;
            this.labelComment.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelComment.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelComment.Name = "labelComment";
            this.labelComment.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.labelComment.TabIndex = 0;
            this.labelComment.Text = "Comment";
            // 
            // textBoxComment
            // 
            this.textBoxComment.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.buttonOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            this.buttonOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            this.buttonOk.ForeColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonOk.Highlighted = true;
            this.buttonOk.Margin = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(144, 48);
            this.buttonOk.TabIndex = 2;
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
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = Max.LetatwinPro.Properties.Resources.ButtonText_Cancel;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panelButtons
            // 
            // Right to left, so Cancel sits at the right edge and OK to its left.
            this.panelButtons.AutoSize = true;
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonOk);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.TabIndex = 2;
            // 
            // panelRoot
            // 
            // Docking runs from the last control added, so the buttons take the bottom first and
            // the label is placed above the text box.
            this.panelRoot.Controls.Add(this.textBoxComment);
            this.panelRoot.Controls.Add(this.labelComment);
            this.panelRoot.Controls.Add(this.panelButtons);
            this.panelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRoot.Name = "panelRoot";
            this.panelRoot.Padding = new System.Windows.Forms.Padding(24);
            this.panelRoot.TabIndex = 0;
            // 
            // CommentForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(720, 240);
            this.Controls.Add(this.panelRoot);
            this.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File Comment";
            this.Controls.SetChildIndex(this.panelRoot, 0);
            this.panelButtons.ResumeLayout(false);
            this.panelRoot.ResumeLayout(false);
            this.panelRoot.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelComment;
        private Max.LetatwinPro.Controls.TextBoxEx textBoxComment;
        private Max.LetatwinPro.Controls.ColorButton buttonOk;
        private Max.LetatwinPro.Controls.ColorButton buttonCancel;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private System.Windows.Forms.Panel panelRoot;
    }
}
