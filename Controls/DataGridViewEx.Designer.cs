namespace Max.LetatwinPro.Controls
{
    partial class DataGridViewEx
    {
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.components = new System.ComponentModel.Container();
            this.rootPanel = new System.Windows.Forms.TableLayoutPanel();
            this.headerPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cellAddrLabel = new System.Windows.Forms.Label();
            this.cellEditingPanel = new System.Windows.Forms.Panel();
            this.cellEditingTextBoxEx = new Max.LetatwinPro.Controls.RichTextBoxEx();
            this.cellReadonlyTextBox = new System.Windows.Forms.TextBox();
            this.dataGridView = new Max.LetatwinPro.Controls.DataGridViewHelper.DataGridViewCore();
            this.line1TextDataGridViewTextBoxColumn = new Max.LetatwinPro.Controls.DataGridViewHelper.DataGridViewTextBoxColumnEx();
            this.line2TextDataGridViewTextBoxColumn = new Max.LetatwinPro.Controls.DataGridViewHelper.DataGridViewTextBoxColumnEx();
            this.line3TextDataGridViewTextBoxColumn = new Max.LetatwinPro.Controls.DataGridViewHelper.DataGridViewTextBoxColumnEx();
            this.line4TextDataGridViewTextBoxColumn = new Max.LetatwinPro.Controls.DataGridViewHelper.DataGridViewTextBoxColumnEx();
            this.repeatDataGridViewTextBoxColumn = new Max.LetatwinPro.Controls.DataGridViewHelper.DataGridViewUpDownColumnEx();
            this.lengthDataGridViewTextBoxColumn = new Max.LetatwinPro.Controls.DataGridViewHelper.DataGridViewUpDownColumnEx();
            this.underlineDataGridViewTextBoxColumn = new Max.LetatwinPro.Controls.DataGridViewHelper.DataGridViewComboBoxColumnEx();
            this.invertBWDataGridViewTextBoxColumn = new Max.LetatwinPro.Controls.DataGridViewHelper.DataGridViewComboBoxColumnEx();
            this.rotate180DataGridViewTextBoxColumn = new Max.LetatwinPro.Controls.DataGridViewHelper.DataGridViewComboBoxColumnEx();
            this.blockBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rootPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.cellEditingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blockBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // rootPanel
            // 
            this.rootPanel.ColumnCount = 1;
            this.rootPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rootPanel.Controls.Add(this.headerPanel, 0, 0);
            this.rootPanel.Controls.Add(this.dataGridView, 0, 1);
            this.rootPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootPanel.Location = new System.Drawing.Point(0, 0);
            this.rootPanel.Margin = new System.Windows.Forms.Padding(0);
            this.rootPanel.Name = "rootPanel";
            this.rootPanel.RowCount = 2;
            this.rootPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.rootPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rootPanel.Size = new System.Drawing.Size(640, 360);
            this.rootPanel.TabIndex = 0;
            // 
            // headerPanel
            // 
            this.headerPanel.ColumnCount = 2;
            this.headerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.headerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerPanel.Controls.Add(this.cellAddrLabel, 0, 0);
            this.headerPanel.Controls.Add(this.cellEditingPanel, 1, 0);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.RowCount = 1;
            this.headerPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerPanel.Size = new System.Drawing.Size(640, 28);
            this.headerPanel.TabIndex = 0;
            // 
            // cellAddrLabel
            // 
            this.cellAddrLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.cellAddrLabel.Location = new System.Drawing.Point(0, 0);
            this.cellAddrLabel.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.cellAddrLabel.Name = "cellAddrLabel";
            this.cellAddrLabel.Size = new System.Drawing.Size(120, 28);
            this.cellAddrLabel.TabIndex = 0;
            this.cellAddrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cellEditingPanel
            // 
            this.cellEditingPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellEditingPanel.Controls.Add(this.cellEditingTextBoxEx);
            this.cellEditingPanel.Controls.Add(this.cellReadonlyTextBox);
            this.cellEditingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellEditingPanel.Location = new System.Drawing.Point(124, 0);
            this.cellEditingPanel.Margin = new System.Windows.Forms.Padding(0);
            this.cellEditingPanel.Name = "cellEditingPanel";
            this.cellEditingPanel.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cellEditingPanel.Size = new System.Drawing.Size(516, 28);
            this.cellEditingPanel.TabIndex = 1;
            // 
            // cellEditingTextBoxEx
            // 
            this.cellEditingTextBoxEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellEditingTextBoxEx.Location = new System.Drawing.Point(4, 0);
            this.cellEditingTextBoxEx.Name = "cellEditingTextBoxEx";
            this.cellEditingTextBoxEx.Size = new System.Drawing.Size(506, 26);
            this.cellEditingTextBoxEx.TabIndex = 0;
            this.cellEditingTextBoxEx.Text = "";
            // 
            // cellReadonlyTextBox
            // 
            this.cellReadonlyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cellReadonlyTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellReadonlyTextBox.Location = new System.Drawing.Point(4, 0);
            this.cellReadonlyTextBox.Name = "cellReadonlyTextBox";
            this.cellReadonlyTextBox.ReadOnly = true;
            this.cellReadonlyTextBox.Size = new System.Drawing.Size(506, 26);
            this.cellReadonlyTextBox.TabIndex = 1;
            this.cellReadonlyTextBox.TabStop = false;
            this.cellReadonlyTextBox.Visible = false;
            // 
            // dataGridView
            // 
            this.dataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.line1TextDataGridViewTextBoxColumn,
            this.line2TextDataGridViewTextBoxColumn,
            this.line3TextDataGridViewTextBoxColumn,
            this.line4TextDataGridViewTextBoxColumn,
            this.repeatDataGridViewTextBoxColumn,
            this.lengthDataGridViewTextBoxColumn,
            this.underlineDataGridViewTextBoxColumn,
            this.invertBWDataGridViewTextBoxColumn,
            this.rotate180DataGridViewTextBoxColumn});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
            this.dataGridView.Location = new System.Drawing.Point(0, 30);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidth = 40;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
            this.dataGridView.Size = new System.Drawing.Size(640, 330);
            this.dataGridView.TabIndex = 1;
            // 
            // line1TextDataGridViewTextBoxColumn
            // 
            this.line1TextDataGridViewTextBoxColumn.DataPropertyName = "Line1Text";
            this.line1TextDataGridViewTextBoxColumn.Name = "line1TextDataGridViewTextBoxColumn";
            // 
            // line2TextDataGridViewTextBoxColumn
            // 
            this.line2TextDataGridViewTextBoxColumn.DataPropertyName = "Line2Text";
            this.line2TextDataGridViewTextBoxColumn.Name = "line2TextDataGridViewTextBoxColumn";
            // 
            // line3TextDataGridViewTextBoxColumn
            // 
            this.line3TextDataGridViewTextBoxColumn.DataPropertyName = "Line3Text";
            this.line3TextDataGridViewTextBoxColumn.Name = "line3TextDataGridViewTextBoxColumn";
            // 
            // line4TextDataGridViewTextBoxColumn
            // 
            this.line4TextDataGridViewTextBoxColumn.DataPropertyName = "Line4Text";
            this.line4TextDataGridViewTextBoxColumn.Name = "line4TextDataGridViewTextBoxColumn";
            // 
            // repeatDataGridViewTextBoxColumn
            // 
            this.repeatDataGridViewTextBoxColumn.DataPropertyName = "RepeatText";
            this.repeatDataGridViewTextBoxColumn.Name = "repeatDataGridViewTextBoxColumn";
            // 
            // lengthDataGridViewTextBoxColumn
            // 
            this.lengthDataGridViewTextBoxColumn.DataPropertyName = "LengthText";
            this.lengthDataGridViewTextBoxColumn.Name = "lengthDataGridViewTextBoxColumn";
            // 
            // underlineDataGridViewTextBoxColumn
            // 
            this.underlineDataGridViewTextBoxColumn.DataPropertyName = "UnderlineText";
            this.underlineDataGridViewTextBoxColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.underlineDataGridViewTextBoxColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.underlineDataGridViewTextBoxColumn.Name = "underlineDataGridViewTextBoxColumn";
            // 
            // invertBWDataGridViewTextBoxColumn
            // 
            this.invertBWDataGridViewTextBoxColumn.DataPropertyName = "InvertBWText";
            this.invertBWDataGridViewTextBoxColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.invertBWDataGridViewTextBoxColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.invertBWDataGridViewTextBoxColumn.Name = "invertBWDataGridViewTextBoxColumn";
            // 
            // rotate180DataGridViewTextBoxColumn
            // 
            this.rotate180DataGridViewTextBoxColumn.DataPropertyName = "Rotate180Text";
            this.rotate180DataGridViewTextBoxColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.rotate180DataGridViewTextBoxColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rotate180DataGridViewTextBoxColumn.Name = "rotate180DataGridViewTextBoxColumn";
            // 
            // blockBindingSource
            // 
            this.blockBindingSource.DataSource = typeof(Max.LetatwinPro.Data.Block);
            // 
            // DataGridViewEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.rootPanel);
            this.Name = "DataGridViewEx";
            this.Size = new System.Drawing.Size(640, 360);
            this.Load += new System.EventHandler(this.DataGridViewEx_Load);
            this.rootPanel.ResumeLayout(false);
            this.headerPanel.ResumeLayout(false);
            this.cellEditingPanel.ResumeLayout(false);
            this.cellEditingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blockBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
