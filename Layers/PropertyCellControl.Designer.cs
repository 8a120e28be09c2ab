namespace Max.LetatwinPro.Layers
{
    partial class PropertyCellControl
    {

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyCellControl));
            this.labelEnd = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.labelOutput = new System.Windows.Forms.Label();
            this.labelNumbering = new System.Windows.Forms.Label();
            this.labelCharWidth = new System.Windows.Forms.Label();
            this.labelCharSize = new System.Windows.Forms.Label();
            this.comboBoxCharWidth = new Max.LetatwinPro.Controls.ComboBoxEx();
            this.comboBoxCharSize = new Max.LetatwinPro.Controls.ComboBoxEx();
            this.labelCell = new System.Windows.Forms.Label();
            this.tableLayoutPanelCell = new System.Windows.Forms.TableLayoutPanel();
            this.labelModeSet = new System.Windows.Forms.Label();
            this.labelOutputSet = new System.Windows.Forms.Label();
            this.labelStartSet = new System.Windows.Forms.Label();
            this.labelEndSet = new System.Windows.Forms.Label();
            this.tableLayoutPanelCell.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelEnd
            // 
            resources.ApplyResources(this.labelEnd, "labelEnd");
            this.labelEnd.Name = "labelEnd";
            // 
            // labelStart
            // 
            resources.ApplyResources(this.labelStart, "labelStart");
            this.labelStart.Name = "labelStart";
            // 
            // labelOutput
            // 
            resources.ApplyResources(this.labelOutput, "labelOutput");
            this.labelOutput.Name = "labelOutput";
            // 
            // labelNumbering
            // 
            resources.ApplyResources(this.labelNumbering, "labelNumbering");
            this.labelNumbering.Name = "labelNumbering";
            // 
            // labelCharWidth
            // 
            resources.ApplyResources(this.labelCharWidth, "labelCharWidth");
            this.labelCharWidth.Name = "labelCharWidth";
            // 
            // labelCharSize
            // 
            resources.ApplyResources(this.labelCharSize, "labelCharSize");
            this.labelCharSize.Name = "labelCharSize";
            // 
            // comboBoxCharWidth
            // 
            resources.ApplyResources(this.comboBoxCharWidth, "comboBoxCharWidth");
            this.comboBoxCharWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCharWidth.FormattingEnabled = true;
            this.comboBoxCharWidth.Name = "comboBoxCharWidth";
            this.comboBoxCharWidth.SelectedIndexChanged += new System.EventHandler(this.comboBoxCharWidth_SelectedIndexChanged);
            // 
            // comboBoxCharSize
            // 
            resources.ApplyResources(this.comboBoxCharSize, "comboBoxCharSize");
            this.comboBoxCharSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCharSize.FormattingEnabled = true;
            this.comboBoxCharSize.Name = "comboBoxCharSize";
            this.comboBoxCharSize.SelectedValueChanged += new System.EventHandler(this.comboBoxCharSize_SelectedValueChanged);
            // 
            // labelCell
            // 
            this.tableLayoutPanelCell.SetColumnSpan(this.labelCell, 2);
            resources.ApplyResources(this.labelCell, "labelCell");
            this.labelCell.Name = "labelCell";
            // 
            // tableLayoutPanelCell
            // 
            resources.ApplyResources(this.tableLayoutPanelCell, "tableLayoutPanelCell");
            this.tableLayoutPanelCell.Controls.Add(this.labelCell, 1, 1);
            this.tableLayoutPanelCell.Controls.Add(this.labelCharSize, 1, 3);
            this.tableLayoutPanelCell.Controls.Add(this.labelCharWidth, 1, 5);
            this.tableLayoutPanelCell.Controls.Add(this.labelNumbering, 1, 7);
            this.tableLayoutPanelCell.Controls.Add(this.labelEnd, 1, 13);
            this.tableLayoutPanelCell.Controls.Add(this.labelOutput, 1, 9);
            this.tableLayoutPanelCell.Controls.Add(this.comboBoxCharWidth, 2, 5);
            this.tableLayoutPanelCell.Controls.Add(this.labelStart, 1, 11);
            this.tableLayoutPanelCell.Controls.Add(this.comboBoxCharSize, 2, 3);
            this.tableLayoutPanelCell.Controls.Add(this.labelModeSet, 2, 7);
            this.tableLayoutPanelCell.Controls.Add(this.labelOutputSet, 2, 9);
            this.tableLayoutPanelCell.Controls.Add(this.labelStartSet, 2, 11);
            this.tableLayoutPanelCell.Controls.Add(this.labelEndSet, 2, 13);
            this.tableLayoutPanelCell.Name = "tableLayoutPanelCell";
            // 
            // labelModeSet
            // 
            this.labelModeSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelModeSet, "labelModeSet");
            this.labelModeSet.Name = "labelModeSet";
            // 
            // labelOutputSet
            // 
            this.labelOutputSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelOutputSet, "labelOutputSet");
            this.labelOutputSet.Name = "labelOutputSet";
            // 
            // labelStartSet
            // 
            this.labelStartSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelStartSet, "labelStartSet");
            this.labelStartSet.Name = "labelStartSet";
            // 
            // labelEndSet
            // 
            this.labelEndSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelEndSet, "labelEndSet");
            this.labelEndSet.Name = "labelEndSet";
            // 
            // PropertyCellControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanelCell);
            this.Name = "PropertyCellControl";
            this.tableLayoutPanelCell.ResumeLayout(false);
            this.tableLayoutPanelCell.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.Label labelOutput;
        private System.Windows.Forms.Label labelNumbering;
        private System.Windows.Forms.Label labelCharWidth;
        private System.Windows.Forms.Label labelCharSize;
        private Max.LetatwinPro.Controls.ComboBoxEx comboBoxCharWidth;
        private Max.LetatwinPro.Controls.ComboBoxEx comboBoxCharSize;
        private System.Windows.Forms.Label labelCell;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCell;
        private System.Windows.Forms.Label labelModeSet;
        private System.Windows.Forms.Label labelOutputSet;
        private System.Windows.Forms.Label labelStartSet;
        private System.Windows.Forms.Label labelEndSet;
    }
}
