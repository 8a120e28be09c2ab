using System;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Forms
{
    /// <summary>
    /// Edits the comment of the current document. OK writes the comment into the document, so
    /// callers read it back from AppModel.CurrentDoc.Comments.
    /// </summary>
    public partial class CommentForm : DialogBase
    {
        /// <summary>
        /// ファイルコメント ダイアログの新しいインスタンスを初期化します。
        /// </summary>
        public CommentForm()
        {
            InitializeComponent();

            CaptionImage = Resources.TB_COMMENT;
        }

        /// <summary>
        /// <see cref="OnLoad"/> がイベントを発生するときに呼び出されます。
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            textBoxComment.MaxLength = (int)Constants.MaxFileComment;
            textBoxComment.InputLengthVisible = true;
            textBoxComment.Text = AppModel.CurrentDoc?.Comments ?? string.Empty;
            textBoxComment.UpdateLabelContent();
            textBoxComment.SelectAll();
        }

        /// <summary>
        /// OK ボタン クリック
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            var doc = AppModel.CurrentDoc;
            // An unchanged comment closes the dialog as cancelled, so callers record no undo step
            // and do not mark the document modified.
            if (doc == null || !doc.ResetFileComment(textBoxComment.Text))
            {
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
