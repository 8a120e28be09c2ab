/*
 * Abstract dialog for changing one parameter, shown either as a combo box or as a numeric box. A
 * derived class fills it in SetFormData, which runs on Load and must call SetupComboBox or
 * SetupNumericUpDown. Those calls record the mode and limits that the OK handler later reads.
 * Pressing OK stores the chosen value in Value and closes with OK, except when a numeric entry
 * fails its range check.
 */
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Max.LetatwinPro.Forms
{
    /// <summary>パラメーター変更フォーム</summary>
    public abstract partial class ChangeForm : DialogBase
    {
        /// <summary>パラメーター変更フォームの表示モード</summary>
        public enum ChangeMode
        {
            /// <summary>コンボボックス</summary>
            ModeComboBox,

            /// <summary>数値入力</summary>
            ModeNumericUpDown
        }

        /// <summary>
        /// Set by Setup and read in buttonOk_Click; it stays ModeComboBox until a setup method
        /// runs.
        /// </summary>
        private ChangeMode _changeMode;

        /// <summary>
        /// Stays null until OK is accepted, so Value is null after a Cancel with no earlier
        /// accepted OK.
        /// </summary>
        private object _resultValue;

        /// <summary>下限</summary>
        private decimal _limitMin;

        /// <summary>上限</summary>
        private decimal _limitMax;

        /// <summary>フォームの初期値を設定する</summary>
        protected abstract void SetFormData();

        public ChangeForm()
        {
            InitializeComponent();

            CaptionImage = Resources.TB_CHANGE;

            // Running SetFormData from Load keeps the virtual call out of the constructor, so a
            // derived override runs only after construction is complete.
            Load += ChangeForm_Load;
        }

        /// <summary>フォーム読み込み時のイベント</summary>
        private void ChangeForm_Load(object sender, EventArgs e)
        {
            SetFormData();
        }

        /// <summary>フォームの表示パターンを設定する</summary>
        /// <param name="changeMode">モード</param>
        /// <param name="title">タイトル</param>
        /// <param name="image">プレビュー画像</param>
        public void Setup(ChangeMode changeMode, string title, Image image)
        {
            _changeMode = changeMode;

            // Only one of the two input controls is visible at a time, and buttonOk_Click reads
            // from the one that matches _changeMode.
            if (_changeMode == ChangeMode.ModeComboBox)
            {
                changeComboBox.Visible = true;
                changeNumericUpDown.Visible = false;
            }
            else
            {
                changeComboBox.Visible = false;
                changeNumericUpDown.Visible = true;
            }

            pictureBoxImage.Image = image;
            Text = title;
        }

        /// <summary>コンボボックスの設定</summary>
        /// <param name="title">タイトル</param>
        /// <param name="image">プレビュー画像</param>
        /// <param name="data">表示するコンボボックスのデータ</param>
        /// <param name="currentValue">初期表示するデータコントロール値</param>
        public void SetupComboBox(string title, Image image, object data, object currentValue)
        {
            Setup(ChangeMode.ModeComboBox, title, image);

            // currentValue is the item selected at first; what OK stores is the combo box's Value
            // at the time of the click.
            changeComboBox.SetComboBoxData(data, currentValue);
        }

        /// <summary>Boxの設定</summary>
        /// <param name="title">タイトル</param>
        /// <param name="image">プレビュー画像</param>
        /// <param name="unitStr">表示する単位文字列</param>
        /// <param name="min">表示する値の下限</param>
        /// <param name="max">表示する範囲の上限</param>
        /// <param name="def">デフォルト値</param>
        /// <param name="isLengthMode">単位表示をmmにする場合はtrue</param>
        public void SetupNumericUpDown(string title, Image image, string unitStr, decimal min, decimal max, decimal def, bool isLengthMode = false)
        {
            // Packs the bounds and initial value, for example min 1, max 99 and def 3, into one
            // range for the shared numeric path.
            var range = new ParamRange<decimal>(min, max, def);
            SetupUpDownControl(title, image, unitStr, range, isLengthMode);
        }

        /// <summary>数値コントロールの設定</summary>
        /// <param name="title">タイトル</param>
        /// <param name="image">プレビュー画像</param>
        /// <param name="unitStr">表示する単位文字列</param>
        /// <param name="range">表示できる数値の範囲</param>
        /// <param name="isLengthMode">単位表示をmmにする場合はtrue</param>
        public void SetupUpDownControl(string title, Image image, string unitStr, ParamRange<decimal> range, bool isLengthMode = false)
        {
            Setup(ChangeMode.ModeNumericUpDown, title, image);
            // The limits are read back from the control after its Setup, so the OK check compares
            // against what the control reports rather than against the raw range arguments.
            changeNumericUpDown.Setup(isLengthMode, range, unitStr);

            (_limitMin, _limitMax) = changeNumericUpDown.GetLimit();
        }

        /// <summary>値を返却する</summary>
        public object Value { get => _resultValue; }

        /// <summary>OKボタンが押された際の処理</summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Combo mode has no check and always accepts; numeric mode accepts only when
            // CheckLimit passes.
            bool isOk = true;

            if (_changeMode == ChangeMode.ModeComboBox)
            {
                _resultValue = changeComboBox.Value;
            }
            else
            {
                // 設定された数値の範囲内かどうか確認する
                isOk = changeNumericUpDown.CheckLimit(_limitMin, _limitMax);
                // On a failed check, _resultValue keeps whatever it held before.
                if (isOk)
                {
                    // 入力された数値の範囲が正しい場合に数値を確定
                    _resultValue = changeNumericUpDown.Value;
                }
            }

            // buttonOk carries no DialogResult: only a value in range closes the dialog with OK, so
            // a value out of range can be corrected.
            if (isOk)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
