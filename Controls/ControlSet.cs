/*
 * Ties one enum value to the controls that represent it: a radio button, a label and an optional
 * combo box. The constructor hooks events on the passed controls. Checking the radio button
 * enables the combo box, and clicking the label checks the radio button. The label's text is
 * cleared but its size is kept, so the label remains a click target.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// 列挙型としてコーディングされている値とそれを表現するコントロール群をセットにしたクラスです。
    /// </summary>
    public class ControlSet
    {
        /// <summary>
        /// 列挙値を取得します。
        /// </summary>
        public Enum EnumValue { get; private set; }

        /// <summary>
        /// ラジオボタンを取得します。
        /// </summary>
        public ImageRadioButton RadioButton { get; private set; }

        /// <summary>
        /// ラベルを取得します。
        /// </summary>
        public System.Windows.Forms.Label Label { get; private set; }

        /// <summary>
        /// コンボボックスを取得します。
        /// </summary>
        public ComboBoxEx ComboBox { get; private set; }

        /// <summary>
        /// コントロールが有効かを取得、設定します。
        /// </summary>
        public bool Enabled
        {
            get
            {
                // Enabled is read from the radio button alone. The setter toggles the radio button
                // and the label but not the combo box, whose enabled state follows Checked
                // instead.
                return this.RadioButton.Enabled;
            }
            set
            {
                this.RadioButton.Enabled = value;
                this.Label.Enabled = value;
            }
        }

        /// <summary>
        /// ラジオボタンが選択されているかを取得、設定します。
        /// </summary>
        public bool Checked
        {
            get
            {
                return this.RadioButton.Checked;
            }
            set
            {
                this.RadioButton.Checked = value;
            }
        }

        /// <summary>
        /// データを初期化します。
        /// </summary>
        /// <param name="enumValue"></param>
        /// <param name="radioButton"></param>
        /// <param name="label"></param>
        /// <param name="comboBox"></param>
        public ControlSet(Enum enumValue, ImageRadioButton radioButton,
            System.Windows.Forms.Label label, ComboBoxEx comboBox = null)
        {
            this.EnumValue = enumValue;
            this.RadioButton = radioButton;
            this.Label = label;
            this.ComboBox = comboBox;

            // The combo box is disabled below regardless of whether the radio button is already
            // checked. It is synchronised only when CheckedChanged next fires; for example, a
            // radio button that is checked at construction leaves the combo box disabled until it
            // is toggled.
            this.RadioButton.CheckedChanged += RadioButton_CheckedChanged;

            // The size is captured before AutoSize is turned off. With AutoSize still on, emptying
            // the text would shrink the label and remove its clickable area.
            Size size = this.Label.Size;
            this.Label.Text = string.Empty;
            this.Label.AutoSize = false;
            this.Label.Size = size;
            this.Label.Click += Label_Click;

            if (this.ComboBox != null)
            {
                this.ComboBox.Enabled = false;
            }
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ComboBox != null)
            {
                this.ComboBox.Enabled = this.RadioButton.Checked;
            }
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // Only clicks raised by this set's own label check its radio button.
            if (sender == this.Label)
            {
                this.Checked = true;
            }
        }
    }
}
