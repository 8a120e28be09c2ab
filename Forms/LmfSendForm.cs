/*
 * Dialog in which the user picks between the Save and Send radio buttons and, for Save, enters a
 * document name and number. Load fills the name box from the current document's LocalFileName, cut
 * to s_FileNameMax characters. It also sets the number range and default and decides from the
 * printer model whether only ASCII is accepted. The Save radio button switches every control in
 * the group box on or off. On OK with Send not checked, the name is rebuilt word by word through
 * the document's TextHelper and rejected if the rebuilt text differs. Otherwise DocumentNo and the
 * document's LocalFileName are stored. Every edit of the name re-renders the preview.
 */
namespace Max.LetatwinPro.Forms
{
    #region Using Directives

    using System;
    using System.Text;
    using System.Windows.Forms;
    using Max.LetatwinPro.Common;
    using Max.LetatwinPro.Controls;
    using Max.LetatwinPro.Controls.Helper;
    using Max.LetatwinPro.Controls.RichTextBox;
    #endregion

    public partial class LmfSendForm : DialogBase
    {
        /// <summary>
        /// letatwin本体のファイル名の文字数
        /// </summary>
        private const int s_FileNameMax = (int)Constants.MaxSendFileName_LMF;

        /// <summary>
        /// Set in SendForm_Load for the LM550X1 and LM500X1 models and read by buttonOk_Click,
        /// which then rejects any word whose first character is below 0x20 or above 0x7E.
        /// </summary>
        private bool m_UseAsciiOnly;

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LmfSendForm()
        {
            this.InitializeComponent();
            this.CaptionImage = Properties.Resources.TB_SEND;

            // Keeps previewControl in step with the name box on each TextChangedEx.
            this.richTextBoxDocName.TextChangedEx += this.richTextBox_TextChangedEx;
        }
        #endregion

        #region Properties
        /// <summary>
        /// ドキュメント番号
        /// </summary>
        public int DocumentNo { get; private set; }
        #endregion

        #region Events

        /// <summary>
        /// フォームがロードされたときのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベント データを格納している EventArgs。</param>
        private void SendForm_Load(object sender, EventArgs e)
        {
            var doc = Data.AppModel.CurrentDoc;
            var fileName = doc.LocalFileName;
            // Example: with a limit of 8, "REPORT2024" becomes "REPORT20"; a shorter name is kept
            // as is.
            if (fileName.Length > s_FileNameMax)
            {
                fileName = fileName.Substring(0, s_FileNameMax);
            }
            this.richTextBoxDocName.Text = fileName;

            UpDownControlHelper.SetCounterRange(this.upDownDocNumber, Constants.SendDocNumberRange);
            UpDownControlHelper.SetCounterValue(this.upDownDocNumber, Constants.SendDocNumberRange.Default);

            // Applies the group box's enabled state for whichever radio button is checked at load,
            // before any CheckedChanged has run.
            this.RefreshSaveUsbMemoryGroupBox();

            m_UseAsciiOnly = false;
            if (doc.Printer == PrinterModel.LM550X1 || doc.Printer == PrinterModel.LM500X1)
            {
                m_UseAsciiOnly = true;
            }

            this.butrtonSymbol.Visible = !m_UseAsciiOnly;
            // MaxLength is set after Text is assigned, so the truncation above is what keeps the
            // loaded name within the limit.
            this.richTextBoxDocName.MaxLength = s_FileNameMax;
        }

        /// <summary>
        /// ラジオボタンのチェックが変更されたときのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベント データを格納している EventArgs。</param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshSaveUsbMemoryGroupBox();
        }

        /// <summary>
        /// Every child of the group box, the symbol button included, gets Enabled equal to
        /// radioButtonSave.Checked. With Send chosen, the name, number and message cannot be used.
        /// </summary>
        private void RefreshSaveUsbMemoryGroupBox()
        {
            var enabled = this.radioButtonSave.Checked;

            foreach (Control child in this.groupSaveUSBMemory.Controls)
            {
                if (child == this.butrtonSymbol)
                {
                    this.butrtonSymbol.Enabled = enabled;
                }
                else
                {
                    child.Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// "記号"ボタンのClickイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベント データを格納している EventArgs。</param>
        private void butrtonSymbol_Click(object sender, EventArgs e)
        {
            //コードシンボリストボックスに、表示しようとしている文字列を表示する。
            using (var symbolForm = new SymbolForm(this.richTextBoxDocName.Text))
            {
                // The name box is replaced only when SymbolForm closes with OK; any other result
                // leaves the typed text unchanged.
                symbolForm.ShowDialog();
                if (symbolForm.DialogResult == DialogResult.OK)
                {
                    this.richTextBoxDocName.Text = symbolForm.EditedWordList.Utf16String;
                }
            }
        }

        /// <summary>
        /// 「OK」ボタンのClickイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベント データを格納している EventArgs。</param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            StringBuilder builder;

            string name = "";
            var doc = Data.AppModel.CurrentDoc;
            // With Send checked, no validation runs; DocumentNo and LocalFileName stay as they
            // were, and the dialog still closes with OK.
            if (this.radioButtonSend.Checked == false)
            {
                name = this.richTextBoxDocName.Text;
                if (string.IsNullOrEmpty(name) == false)
                {
                    builder = new StringBuilder();

                    // The callback returns false on a disallowed first character or once the
                    // builder reaches s_FileNameMax. Example in ASCII-only mode: for "AB" followed
                    // by a non-ASCII character, the builder stops at "AB".
                    doc.TextHelper.ProcessEachWord(name, (int index, Data.WordType type, string code) =>
                    {
                        if (m_UseAsciiOnly)
                        {
                            // 0x20 未満と 0x7f 以上のものは使用不可
                            if (code[0] < 0x20 || code[0] > 0x7e)
                            {
                                return false;
                            }
                        }
                        builder.Append(code);
                        return builder.Length < s_FileNameMax;
                    });

                    // Any word not appended leaves builder different from name, so the whole name
                    // is refused and focus returns to the box.
                    if (builder.ToString() != name)
                    {
                        if (m_UseAsciiOnly)
                        {
                            MessageId.File_NameAscii.Show();
                        }
                        else
                        {
                            MessageId.File_NameInvalid.Show();
                        }
                        this.richTextBoxDocName.Focus();
                        return;
                    }
                }
                // The number box must lie in its configured range; the message shows the minimum
                // and maximum from RangeToString.
                if (UpDownControlHelper.ValidateRange(this.upDownDocNumber) == false)
                {
                    var range = this.upDownDocNumber.RangeToString();
                    MessageId.Send_FieldCheck.Show(range.minimum, range.maximum, string.Empty);
                    UpDownControlHelper.SetFocus(this.upDownDocNumber);
                    return;
                }
                DocumentNo = UpDownControlHelper.GetCounterValue(this.upDownDocNumber);

                // An empty name skips the word check and is stored as is.
                doc.LocalFileName = name;
            }

            this.DialogResult = DialogResult.OK;
        }
        #endregion
        #region Eventhandlers

        /// <summary>
        /// テキストが変更されたときのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベント データを格納している EventArgs。</param>
        private void richTextBox_TextChangedEx(object sender, RichEditTextChangedEventArgs e)
        {
            // プレビュー表示の更新
            var text = this.richTextBoxDocName.GetTextEx();

            // プレビュー表示の更新
            this.previewControl.SetContent(text.RealString);
        }
        #endregion
    }
}
