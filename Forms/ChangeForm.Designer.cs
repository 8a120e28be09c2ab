namespace Max.LetatwinPro.Forms
{
    partial class ChangeForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeForm));
            buttonOk = new Controls.ColorButton();
            buttonCancel = new Controls.ColorButton();
            pictureBoxImage = new System.Windows.Forms.PictureBox();
            flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            changeComboBox = new Controls.ComboBoxWrapper();
            changeNumericUpDown = new Controls.NumericUpDownWrapper();
            ((System.ComponentModel.ISupportInitialize)pictureBoxImage).BeginInit();
            flowLayoutPanel.SuspendLayout();
            SuspendLayout();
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
            // buttonCancel
            // 
            buttonCancel.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // pictureBoxImage
            // 
            resources.ApplyResources(pictureBoxImage, "pictureBoxImage");
            pictureBoxImage.Image = Properties.Resources.CHANGE_LENGTH;
            pictureBoxImage.Name = "pictureBoxImage";
            pictureBoxImage.TabStop = false;
            // 
            // flowLayoutPanel
            // 
            flowLayoutPanel.Controls.Add(changeComboBox);
            flowLayoutPanel.Controls.Add(changeNumericUpDown);
            resources.ApplyResources(flowLayoutPanel, "flowLayoutPanel");
            flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // changeComboBox
            // 
            resources.ApplyResources(changeComboBox, "changeComboBox");
            changeComboBox.Name = "changeComboBox";
            // 
            // changeNumericUpDown
            // 
            resources.ApplyResources(changeNumericUpDown, "changeNumericUpDown");
            changeNumericUpDown.Name = "changeNumericUpDown";
            // 
            // ChangeForm
            // 
            AcceptButton = buttonOk;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            Controls.Add(flowLayoutPanel);
            Controls.Add(pictureBoxImage);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOk);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ChangeForm";
            Controls.SetChildIndex(buttonOk, 0);
            Controls.SetChildIndex(buttonCancel, 0);
            Controls.SetChildIndex(pictureBoxImage, 0);
            Controls.SetChildIndex(flowLayoutPanel, 0);
            ((System.ComponentModel.ISupportInitialize)pictureBoxImage).EndInit();
            flowLayoutPanel.ResumeLayout(false);
            flowLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private Controls.ColorButton buttonOk;
        private Controls.ColorButton buttonCancel;
        private System.Windows.Forms.PictureBox pictureBoxImage;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private Controls.ComboBoxWrapper changeComboBox;
        private Controls.NumericUpDownWrapper changeNumericUpDown;
    }
}
