/*
 * A TextBox that shows a small character-count label in its bottom-right corner. The constructor
 * creates the label as a child control, fills in its text and places it. After that, the
 * TextChanged and Resize handlers keep the text and the position up to date. The protected offset
 * field is read on every reposition, so a change to it takes effect on the next resize.
 */
namespace Max.LetatwinPro.Controls
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Max.LetatwinPro.Common;
    using Max.LetatwinPro.Properties;

    /// <summary>
    /// TextBox を拡張するためのクラス
    /// </summary>
    internal class TextBoxEx : TextBox
    {
        #region フィールド

        /// <summary>
        /// 入力数表示部のラベルの位置オフセット
        /// </summary>
        protected static readonly Point InputLengthOffsetDefault = new Point(2, 2);

        /// <summary>
        /// 入力数表示部のフォント サイズ
        /// </summary>
        protected const int InputLengthFontSize = 14;

        /// <summary>
        /// 入力数ラベルのテキストの色
        /// </summary>
        protected static readonly Color InputLengthTextColor = ThemeColor.Gray2;

        /// <summary>
        /// 入力数表示部のラベル
        /// </summary>
        protected Label _inputLengthLabel;

        /// <summary>
        /// 入力数表示部のラベルの位置オフセット
        /// </summary>
        protected Point _inputLengthOffset = InputLengthOffsetDefault;

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TextBoxEx()
            : base()
        {
            // 入力数表示のラベルを初期化
            _inputLengthLabel = new Label
            {
                AutoSize = true,
                ForeColor = InputLengthTextColor,
                BackColor = Color.Transparent,
                Font = new Font(Font.FontFamily, InputLengthFontSize, GraphicsUnit.Pixel),
                TextAlign = ContentAlignment.MiddleRight
            };

            // ラベルを追加
            Controls.Add(_inputLengthLabel);
            // The text is set before the first positioning so that the auto-sized label already
            // has its width and height when UpdateLabelPosition reads them.
            UpdateLabelContent();

            // テキストが変更されたら表示内容を更新。
            TextChanged += (s, e) => UpdateLabelContent();

            // 入力数表示のラベルの位置を設定
            UpdateLabelPosition();

            // コントロールのサイズ変更に合わせて、入力数表示のラベルの位置を再設定
            Resize += (s, e) => UpdateLabelPosition();
        }

        #endregion コンストラクタ

        #region プロパティ

        /// <summary>
        /// 入力数表示部の表示/非表示
        /// </summary>
        [Browsable(false)]
        public bool InputLengthVisible
        {
            // The property is write-only. Hiding the label does not stop the handlers from
            // updating its text and position.
            set
            {
                _inputLengthLabel.Visible = value;
            }
        }

        #endregion プロパティ

        #region パブリック メソッド

        /// <summary>
        /// 入力数の再表示
        /// </summary>
        public void UpdateLabelContent()
        {
            // The current length is passed first and the limit second; for example, 3 characters
            // with MaxLength 20 pass 3 and 20 to the format.
            _inputLengthLabel.Text = string.Format(Resources.CharacterCountFormat, TextLength, MaxLength);
        }

        /// <summary>
        /// 入力数ラベルの位置の更新
        /// </summary>
        protected void UpdateLabelPosition()
        {
            // The position is measured from the right and bottom edges. A 200×30 client area, a
            // 40×16 label and the default offset (2,2) give a location of (158, 12).
            _inputLengthLabel.Location = new Point(ClientSize.Width - _inputLengthLabel.Width - _inputLengthOffset.X, ClientSize.Height - _inputLengthLabel.Height - _inputLengthOffset.Y);
        }

        #endregion パブリック メソッド

        #region プロテクト メソッド

        /// <summary>
        /// イベント処理：操作可/不可変更時
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            // While the box is disabled, the label gets an opaque SystemColors.Control background;
            // enabling the box makes it transparent again.
            _inputLengthLabel.BackColor = Enabled ? Color.Transparent : SystemColors.Control;
        }

        #endregion プロテクト メソッド
    }
}
