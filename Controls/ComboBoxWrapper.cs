/*
 * A UserControl that hosts one DropDownList ComboBoxEx at its origin. Callers bind a data source
 * and an initial selection with SetComboBoxData, then read the selection back through Value.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// コンボボックスが表示に占める領域を通常より狭くしたユーザーコントロールです。
    /// </summary>
    public class ComboBoxWrapper : UserControl
    {
        private System.ComponentModel.IContainer components;
        private ComboBoxEx comboBox;

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        public ComboBoxWrapper()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// コンボボックスに表示するデータを設定します
        /// </summary>
        /// <param name="data">データソース</param>
        /// <param name="currentValue">カレントデータ</param>
        public void SetComboBoxData(object data, object currentValue)
        {
            // Order matters: the items are cleared, then the data source is bound, then the
            // current value is selected. The selection must come after binding so that the value
            // can be matched against the new items.
            this.comboBox.Items.Clear();
            this.comboBox.DataSource = data;
            this.comboBox.SelectedItem = currentValue;
        }

        /// <summary>
        /// 値を取得します。
        /// </summary>
        public object Value
        {
            get
            {
                // When nothing is selected (SelectedIndex is -1), this returns a boxed int 0
                // rather than null.
                object ret = 0;
                if (0 <= this.comboBox.SelectedIndex)
                {
                    ret = this.comboBox.SelectedItem;
                }
                return ret;
            }
        }

        /// <summary>
        /// このインスタンスによって使用されているリソースを破棄します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は<see langword="true"/>、マネージ リソースを破棄しない場合は<see langword="false"/>。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo box is 250 pixels wide inside a 300 by 30 control, with zero margins on both.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox = new ComboBoxEx();
            this.SuspendLayout();
            // 
            // comboBox
            // 
            this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox.FormattingEnabled = true;
            this.comboBox.Location = new System.Drawing.Point(0, 0);
            this.comboBox.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new System.Drawing.Size(250, 20);
            this.comboBox.TabIndex = 0;
            // 
            // ComboBoxWrapper
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.comboBox);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ComboBoxWrapper";
            this.Size = new System.Drawing.Size(300, 30);
            this.ResumeLayout(false);
        }
    }
}
