namespace Max.LetatwinPro.Controls
{
    partial class PrinterListBoxWrapper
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
            this.printerListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // printerListBox
            // 
            this.printerListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.printerListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printerListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.printerListBox.FormattingEnabled = true;
            this.printerListBox.IntegralHeight = false;
            this.printerListBox.Location = new System.Drawing.Point(0, 0);
            this.printerListBox.Margin = new System.Windows.Forms.Padding(0);
            this.printerListBox.Name = "printerListBox";
            this.printerListBox.Size = new System.Drawing.Size(202, 150);
            this.printerListBox.TabIndex = 0;
            this.printerListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.printerListBox_DrawItem);
            this.printerListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.printerListBox_MouseDoubleClick);
            // 
            // PrinterListBoxWrapper
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.printerListBox);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PrinterListBoxWrapper";
            this.Size = new System.Drawing.Size(202, 150);
            this.Load += new System.EventHandler(this.ThisUserControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox printerListBox;
    }
}
