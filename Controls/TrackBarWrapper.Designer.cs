namespace Max.LetatwinPro.Controls
{
    partial class TrackBarWrapper
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースかあれば true、なければ false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.customTicksLabel = new System.Windows.Forms.Label();
            this.customTrackBar = new Max.LetatwinPro.Controls.TrackBarControlElements.TrackBarEx();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.customTrackBar, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.customTicksLabel, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(130, 33);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // customTicksLabel
            // 
            this.customTicksLabel.AutoSize = true;
            this.customTicksLabel.BackColor = System.Drawing.Color.Transparent;
            this.customTicksLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customTicksLabel.Location = new System.Drawing.Point(0, 0);
            this.customTicksLabel.Margin = new System.Windows.Forms.Padding(0);
            this.customTicksLabel.Name = "customTicksLabel";
            this.customTicksLabel.Size = new System.Drawing.Size(130, 16);
            this.customTicksLabel.TabIndex = 10;
            this.customTicksLabel.Text = " ";
            this.customTicksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.customTicksLabel.Paint += new System.Windows.Forms.PaintEventHandler(this.CustomTicksLabel_Paint);
            // 
            // customTrackBar
            // 
            this.customTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customTrackBar.LargeChange = 1;
            this.customTrackBar.Location = new System.Drawing.Point(0, 16);
            this.customTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.customTrackBar.Name = "customTrackBar";
            this.customTrackBar.Size = new System.Drawing.Size(130, 17);
            this.customTrackBar.TabIndex = 14;
            this.customTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // TrackBarWrapper
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TrackBarWrapper";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(136, 39);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customTrackBar)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label customTicksLabel;
        private TrackBarControlElements.TrackBarEx customTrackBar;
    }
}
