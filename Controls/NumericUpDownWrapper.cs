/*
 * Pairs a NumericUpDownEx with a unit label. Setup chooses length or counter mode, and that mode
 * decides which range setter is used, which value getter Value calls, and whether CheckLimit
 * adjusts its bounds through LengthConverter. Until Setup runs, the control behaves in counter
 * mode.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.Helper;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// 数値入力ボックスをラベルとともにパッキングしたユーザーコントロールです。
    /// </summary>
    public class NumericUpDownWrapper : UserControl
    {
        /// <summary>
        /// Defaults to false, which means counter mode until Setup is called.
        /// </summary>
        bool _isLengthMode;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelUnit;
        private NumericUpDownEx numericUpDown;

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        public NumericUpDownWrapper()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 初期化する際の設定を行います。
        /// </summary>
        /// <param name="isLengthMode">レングスモードならTrue</param>
        /// <param name="range">設定可能な値域</param>
        /// <param name="unitString">単位を表す文字列</param>
        public void Setup(bool isLengthMode, ParamRange<decimal> range, string unitString)
        {
            _isLengthMode = isLengthMode;
            // The unit text is also shown in the out-of-range message from CheckLimit.
            this.labelUnit.Text = unitString;
            if (_isLengthMode)
            {
                this.numericUpDown.SetLengthRange(range);
            }
            else
            {
                this.numericUpDown.SetCounterRange(range);
            }
        }

        /// <summary>
        /// ボックスに表示されている値を取得します。
        /// </summary>
        public decimal Value
        {
            get
            {
                if (_isLengthMode == false)
                {
                    return numericUpDown.GetCounterValue();
                }
                else
                {
                    return numericUpDown.GetLengthValue();
                }
            }
        }

        /// <summary>
        /// 境界値チェックを行います。
        /// </summary>
        /// <param name="min">下限値</param>
        /// <param name="max">上限値</param>
        /// <returns>限界値の範囲内であればTrue</returns>
        public bool CheckLimit(decimal min, decimal max)
        {
            if (_isLengthMode)
            {
                // In length mode the bounds are adjusted before validation, and the adjusted
                // values are the ones that appear in the error message.
                min = LengthConverter.AdjustMinValue(min);
                max = LengthConverter.AdjustMaxValue(max);
            }

            // 項目ごとに有効範囲が異なるので、独自にチェック
            if (numericUpDown.ValidateRange(min, max) == false)
            {
                // On failure the user sees the range and unit, focus moves to the input, and false
                // is returned.
                MessageId.Settings_OutOfRange.Show(min, max, this.labelUnit.Text);
                numericUpDown.SetFocus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 限界値を取得します。
        /// </summary>
        public (decimal min, decimal max) GetLimit()
        {
            // Returns the inner control's own Minimum and Maximum, not the bounds passed to
            // CheckLimit.
            return (this.numericUpDown.Minimum, this.numericUpDown.Maximum);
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
        /// Designer layout: the input box is 166 pixels wide at the origin, and the unit label sits
        /// at x 174.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelUnit = new System.Windows.Forms.Label();
            this.numericUpDown = new NumericUpDownEx();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // labelUnit
            // 
            this.labelUnit.AutoSize = true;
            this.labelUnit.Location = new System.Drawing.Point(174, 2);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(23, 12);
            this.labelUnit.TabIndex = 1;
            this.labelUnit.Text = "mm";
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new System.Drawing.Point(0, 0);
            this.numericUpDown.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(166, 19);
            this.numericUpDown.TabIndex = 0;
            this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // NumericUpDownWrapper
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.labelUnit);
            this.Controls.Add(this.numericUpDown);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "NumericUpDownWrapper";
            this.Size = new System.Drawing.Size(250, 30);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
