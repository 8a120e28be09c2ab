namespace Max.LetatwinPro.Controls
{
    partial class PrinterComboBoxWrapper
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.printerNoneLabel = new System.Windows.Forms.Label();
            this.printerComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // printerNoneLabel
            // 
            this.printerNoneLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printerNoneLabel.Location = new System.Drawing.Point(0, 20);
            this.printerNoneLabel.Name = "printerNoneLabel";
            this.printerNoneLabel.Size = new System.Drawing.Size(202, 30);
            this.printerNoneLabel.TabIndex = 1;
            this.printerNoneLabel.Text = "Please Add a Printer";
            this.printerNoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // printerComboBox
            // 
            this.printerComboBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.printerComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.printerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printerComboBox.FormattingEnabled = true;
            this.printerComboBox.IntegralHeight = false;
            this.printerComboBox.Location = new System.Drawing.Point(0, 0);
            this.printerComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.printerComboBox.Name = "printerComboBox";
            this.printerComboBox.Size = new System.Drawing.Size(202, 20);
            this.printerComboBox.TabIndex = 0;
            this.printerComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.printerComboBox_DrawItem);
            this.printerComboBox.DropDown += new System.EventHandler(this.printerComboBox_DropDown);
            this.printerComboBox.SelectedIndexChanged += new System.EventHandler(this.printerComboBox_SelectedIndexChanged);
            // 
            // PrinterComboBoxWrapper
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.printerNoneLabel);
            this.Controls.Add(this.printerComboBox);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PrinterComboBoxWrapper";
            this.Size = new System.Drawing.Size(202, 50);
            this.Load += new System.EventHandler(this.ThisUserControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox printerComboBox;
        private System.Windows.Forms.Label printerNoneLabel;
    }
}
