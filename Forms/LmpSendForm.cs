/*
 * Sends the current document to an LMP printer as a file stored in either an existing folder or a
 * new one. The printer's folder list is fetched on background tasks and stored through
 * ListFolders. Those tasks start when the form loads, when the selected printer changes, and when
 * the status becomes Ready. The setter sorts the list and refreshes the folder combo box on the UI
 * thread. The send button follows the printer status and is enabled only in Ready. Pressing it
 * checks the folder, file name and comment, starts the transfer without waiting for it, and shows
 * a modal StatusForm whose result decides whether the form closes as OK or Cancel.
 */
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Files;
using Max.LetatwinPro.Printer;
using Max.LetatwinPro.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;

namespace Max.LetatwinPro.Forms
{
    /// <summary>データ送信ウィンドウ LMPプリンター</summary>
    public class LmpSendForm : LmpForm
    {
        /// <summary>フォルダ一覧</summary>
        private List<string> _listFolders;

        /// <summary>
        /// Holds designer components and is disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>フォルダ一覧</summary>
        protected List<string> ListFolders
        {
            get => _listFolders;
            set
            {
                // Sort reorders the caller's list in place, with no copy made. A null value skips
                // the sort, and the refresh then empties and disables the folder combo box.
                value?.Sort();
                _listFolders = value;
                // The setter can run on a thread-pool thread through GetFolderLists, so the
                // refresh goes through UpdateFolderList, which marshals to the UI thread.
                UpdateFolderList();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LmpSendForm() :
        base(true)
        {
            this.InitializeComponent();
            base.CaptionImage = Resources.TB_SEND;

            // Both debug buttons stay wired to their handlers but are hidden, so the status timer
            // cannot be toggled from this form.
            buttonDebugOn.Visible = false;
            buttonDebugOff.Visible = false;
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendForm_Load(object sender, EventArgs e)
        {
            Document document = AppModel.CurrentDoc;

            // プリンター
            SetPrinterComboBox(this.printerComboBox);									// プリンターコンボボックス設定

            // 送信ボタン
            this.buttonSend.Enabled = false;                                            // ボタンを使用不可にしておく

            // フォルダ
            this.radioButtonSelectFolder.Checked = true;
            // Existing-folder is set first and new-folder second. New folder is also the choice
            // UpdateFolderListImplement forces when no folders are known.
            this.radioButtonNewFolder.Checked = true;

            // 新規フォルダ名
            this.textNewFolder.MaxLength = (int)Constants.MaxSendFolderName_LMP;        // 最大文字数

            // ファイル名
            this.textFileName.MaxLength = (int)Constants.MaxSendFileName_LMP;           // 最大文字数
            // With no current document the text is set to null, which a TextBox shows as an empty
            // string.
            this.textFileName.Text = document?.LocalFileName;                           // 文書から文字列を取得

            this.comboFileType.Items.Clear();                                           // リストをクリア
            this.comboFileType.Items.Add(Resources.FileType_LMP);                      // リストに格納
            this.comboFileType.SelectedIndex = 0;                                       // 一つめを選択
            // LMP is the only file type offered, so the box shows it but cannot be changed.
            this.comboFileType.Enabled = false;

            // ファイルコメント
            this.textFileComment.InputLengthVisible = true;
            this.textFileComment.MaxLength = (int)Constants.MaxFileComment;             // 最大文字数
            this.textFileComment.Text = document?.Comments;                             // 文書から文字列を取得
            this.textFileComment.UpdateLabelContent();                                  // ラベル下の指示文字を更新

            // The folder request talks to the printer, so it runs on the thread pool to keep the
            // form responsive while loading.
            Task.Run(() =>
            {
                this.GetFolderLists();
            });
        }

        /// <summary>
        /// 自動更新ボタンを押したときの処理(DEBUG)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDebugOn_Click(object sender, EventArgs e)
        {
            TimerEnable();
        }

        /// <summary>
        /// 自動更新停止ボタンを押したときの処理(DEBUG)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDebugOff_Click(object sender, EventArgs e)
        {
            TimerDisable();
        }

        /// <summary>
        /// フォルダ一覧を取得する
        /// </summary>
        private void GetFolderLists()
        {
            // Folders are fetched only while the printer is Ready. Otherwise this returns with
            // ListFolders still null, and ChangeStatus starts another fetch once the status
            // becomes Ready.
            if (StatusType != PrinterStatusType.Ready)
            {
                //この時点では取得できないので、ステータスの取得待ちをする
                return;
            }

            LmpPrinter printer = GetLmpPrinter();
            // A non-null ListFolders means the list was already fetched for this printer, so no
            // second request is sent. A null result from the printer leaves it null so a later
            // Ready status can try again.
            if ((null != printer) && (null == ListFolders))
            {
                // A blocking printer request. The result is kept only when it is not null, so a
                // null reply leaves the list unfetched and retryable.
                List<string> folders = printer.GetFolders();
                if (null != folders)
                {
                    //フォルダ一覧を取得
                    ListFolders = folders;
                }
            }
        }

        /// <summary>
        /// フォルダ一覧の表示を更新する
        /// </summary>
        private void UpdateFolderList()
        {
            if (InvokeRequired)
            {
                // Invoke is synchronous, so the ListFolders setter returns only after the combo
                // box has been rebuilt.
                Invoke((MethodInvoker)(UpdateFolderListImplement));
            }
            else
            {
                UpdateFolderListImplement();
            }
        }

        private void UpdateFolderListImplement()
        {
            // Batches the item changes into one repaint and is paired with EndUpdate at the end of
            // the method.
            this.comboSelectFolder.BeginUpdate();
            // An open drop-down is closed before its items are replaced underneath it.
            if (this.comboSelectFolder.DroppedDown)
            {
                // リストボックスが表示されている場合は一旦非表示に
                this.comboSelectFolder.DroppedDown = false;
            }
            // フォルダーリスト
            if ((null == ListFolders) || (1 > ListFolders.Count))
            {
                //フォルダがなければ空っぽ状態にする
                this.comboSelectFolder.Items.Clear();
                // An empty or null list leaves nothing to pick, so the existing-folder choice is
                // disabled and new folder is forced.
                this.comboSelectFolder.Enabled = false;
                this.radioButtonSelectFolder.Enabled = false;
                this.radioButtonNewFolder.Checked = true;
            }
            else
            {
                // リストに格納
                this.comboSelectFolder.Items.Clear();               // リストをクリア
                // Items appear in the order the ListFolders setter sorted them into.
                comboSelectFolder.Items.AddRange(ListFolders.ToArray());
                if (0 < this.comboSelectFolder.Items.Count)
                {
                    this.comboSelectFolder.SelectedIndex = 0;         // 一つめを選択
                }
                this.comboSelectFolder.Enabled = true;
                this.radioButtonSelectFolder.Enabled = true;
            }
            this.comboSelectFolder.EndUpdate();
        }

        /// <summary>
        /// Returns the printer's file count for the folder, or -1 when no LMP printer is selected.
        /// </summary>
        private int GetFileCount(string folder)
        {
            int cnt = -1;
            LmpPrinter printer = GetLmpPrinter();
            if (null != printer)
            {
                cnt = printer.GetFileCount(folder);
            }
            return cnt;
        }

        /// <summary>
        /// 選択プリンター切替時の処理
        /// </summary>
        protected override void ChangeSelectPrinter()
        {
            // The button state is updated first. Resetting ListFolders to null clears the combo
            // box and lets GetFolderLists fetch again, since it only fetches while the list is
            // null.
            ChangeButtonEnabled();
            ListFolders = null;
            Task.Run(() =>
            {
                this.GetFolderLists();
            });
        }

        /// <summary>
        /// データ送信の実行ボタンを押したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            // Without a document or a selected printer, the click does nothing and shows no
            // message.
            Document currentDoc = AppModel.CurrentDoc;
            if (null == currentDoc)
            {
                return;
            }
            var printer = GetSelectPrinter();
            if (null == printer)
            {
                return;
            }

            bool ret = true;

            // 保存先フォルダ
            const int MAX_LENGTH_FOLDERNAME = (int)Constants.MaxSendFolderName_LMP;
            string folderName;
            if (this.radioButtonNewFolder.Checked)
            {
                folderName = textNewFolder.Text;
                // Surrounding spaces are dropped before every check, so " abc " is validated and
                // sent as "abc" (length 3).
                folderName = folderName.Trim();
                if (string.IsNullOrEmpty(folderName))
                {
                    MessageId.Folder_NameEmpty.Show();              // フォルダ名が空
                    ret = false;
                }
                else if (TextHelper.IsValidName(folderName) == false)
                {
                    MessageId.Folder_NameInvalid.Show();              // 使用できない文字
                    ret = false;
                }
                else if (MAX_LENGTH_FOLDERNAME < folderName.Length)
                {
                    // The limit is passed to the message, for example to tell the user how many
                    // characters are allowed when the name is one character too long.
                    MessageId.Folder_NameOver.Show(MAX_LENGTH_FOLDERNAME);
                    ret = false;
                }
                else
                {
                    bool folderExists = false;
                    // The combo items mirror the printer's folder list. The comparison is exact
                    // and case-sensitive, so "Data" does not match an existing "data".
                    foreach (string existing in this.comboSelectFolder.Items)
                    {
                        if (existing == folderName)
                        {
                            folderExists = true;
                            break;
                        }
                    }
                    // Reusing an existing folder needs the user's confirmation. Declining keeps
                    // the form open with the name selected for editing.
                    if (folderExists && (MessageId.Folder_NameExists.Confirm() == false))
                    {
                        ret = false;
                    }
                }

                if (false == ret)
                {
                    textNewFolder.SelectAll();
                    textNewFolder.Focus();
                    return;
                }
            }
            else
            {
                int selIndex = this.comboSelectFolder.SelectedIndex;
                // SelectedIndex is -1 when nothing is selected, for example after the list was
                // cleared.
                if (0 > selIndex)
                {
                    MessageId.Folder_NameEmpty.Show();              // フォルダ名が空
                    return;
                }

                folderName = (string)this.comboSelectFolder.Items[selIndex];
            }

            // ファイル名
            const int MAX_LENGTH_FILENAME = (int)Constants.MaxSendFileName_LMP;
            string fileName;
            fileName = textFileName.Text;
            fileName = fileName.Trim();

            ret = true;
            if (string.IsNullOrEmpty(fileName))
            {
                MessageId.File_NameEmpty.Show();                  // ファイル名が空
                ret = false;
            }
            else if (TextHelper.IsValidName(fileName) == false)
            {
                MessageId.File_NameInvalid.Show();                  // 使用できない文字
                ret = false;
            }
            else if (MAX_LENGTH_FILENAME < fileName.Length)
            {
                MessageId.File_NameOver.Show(MAX_LENGTH_FILENAME);
                ret = false;
            }

            if (false == ret)
            {
                textFileName.SelectAll();
                textFileName.Focus();
                return;
            }

            // コメント
            const int MAX_LENGTH_FILECOMMENT = (int)Constants.MaxFileComment;
            string comment;
            comment = textFileComment.Text;

            // The comment is not trimmed. MaxLength only limits typing, and this box is read-only
            // and filled from the document, so the length is checked again here.
            if (MAX_LENGTH_FILECOMMENT < comment.Length)
            {
                MessageId.Comment_CountOver.Show(MAX_LENGTH_FILECOMMENT);
                return;
            }

            // The status timer's state is remembered and the timer is paused for the transfer,
            // then restored after the dialog closes.
            bool timerWasEnabled = this.StatusTimerEnable;
            this.StatusTimerEnable = false;     //自動更新停止
            this.buttonSend.Enabled = false;
            // The document keeps the new name even when the send later fails or is cancelled.
            currentDoc.LocalFileName = fileName;		// 送信時にファイル名を置き換える

            using (CancellationTokenSource tokenSource = new CancellationTokenSource())
            {
                // The returned task is not awaited. The call returns at its first await, so the
                // status dialog below opens while the transfer runs on the thread pool.
                SendFile(currentDoc, folderName, fileName, tokenSource);

                // The dialog is kept in the shared _statusForm field while it is open and set back
                // to null before disposal.
                using (_statusForm = new StatusForm(CaptionText, CaptionImage))		// 準備中ポップアップ
                {
                    _statusForm.StartPosition = FormStartPosition.CenterParent;		// 親フォームの中心に
                    _statusForm.Owner = this;											// 親フォームをオーナーに

                    _statusForm.SetSendingStatus(StatusForm.SendStatus.Sending);
                    // Blocks until the status dialog closes. OK means success and Cancel means the
                    // user aborted. Any other result leaves this form open.
                    var dresult = _statusForm.ShowDialog();
                    if (dresult == DialogResult.OK)
                    {
                        //プリンター名をセーブする
                        int selIndex = this.printerComboBox.SelectedIndex;
                        if (0 <= selIndex)
                        {
                            // The printer name is saved only after a successful send.
                            SelectPrinterName = ((PrinterBase)printerComboBox.GetItem(selIndex)).Name;
                        }

                        this.DialogResult = DialogResult.OK;                    // 送信成功
                        this.Close();                                           // フォームを閉じる
                    }
                    else if (dresult == DialogResult.Cancel)
                    {
                        // Signals the token passed down to printer.SendFile so the running
                        // transfer can stop.
                        tokenSource.Cancel();
                        this.DialogResult = DialogResult.Cancel;                // キャンセルされたことにしておく
                        this.Close();                                           // フォームを閉じる
                    }

                    _statusForm = null;
                }
            }

            // These lines still run after Close, and they restore the button and timer when the
            // dialog ended with neither OK nor Cancel.
            this.buttonSend.Enabled = true;       //ボタンは使用可に（キャンセルされたとき必要）
            this.StatusTimerEnable = timerWasEnabled;     //自動更新停止状態を回復
        }

        /// <summary>
        /// Always yields 0. Socket errors, including an IOException that wraps one, and access
        /// errors are logged and swallowed; any other exception stays in the returned task.
        /// </summary>
        private async Task<int> SendFile(Document currentDoc, string folderName, string fileName, CancellationTokenSource tokenSource)
        {
            try
            {
                await Task.Run(() =>
                {
                    // Builds the LMP data for the document into a memory stream, which is disposed
                    // once the synchronous send overload returns.
                    using (var ms = Lmp.GetLmpStream(currentDoc, null))
                    {
                        this.SendFile(ms, folderName, fileName, tokenSource.Token);
                    }
                }, tokenSource.Token);
            }
            catch (SocketException ex)
            {
                Logger.Instance.Exception(ex);
            }
            catch (System.IO.IOException ex) when (ex.InnerException is SocketException sx)
            {
                Logger.Instance.Exception(sx);
            }
            catch (UnauthorizedAccessException ex)
            {
                Logger.Instance.Exception(ex);
            }
            return 0;
        }

        /// <summary>
        /// コメント編集ボタンを押したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // On OK the text is read back from the current document's comments, not from the
            // dialog, so the dialog is expected to store the comment there.
            using (CommentForm commentForm = new CommentForm())
            {
                // コメント書式指定ウィンドウ呼び出し
                if (commentForm.ShowDialog(this) == DialogResult.OK)
                {
                    //コメント文字列を格納
                    this.textFileComment.Text = AppModel.CurrentDoc.Comments;
                }
            }
        }

        /// <summary>
        /// プリンター状態を変更したときの処理
        /// </summary>
        protected override void ChangeStatus()
        {
            ChangeButtonEnabled();
            // Only MemoryError and Ready change the folder list. Every other status leaves it as
            // it is.
            switch (StatusType)
            {
                case PrinterStatusType.MemoryError:
                    //空のリストにする
                    if (null == ListFolders)
                    {
                        // A printer without USB memory gets an empty list rather than null. This
                        // disables the existing-folder choice, forces "new folder", and stops any
                        // fetch from being started for it.
                        ListFolders = new List<string>();
                    }
                    break;

                case PrinterStatusType.Ready:
                    // Fetches only while no list is known, so repeated Ready notifications do not
                    // send repeated folder requests.
                    if (null == ListFolders)
                    {
                        //プリンターアイドル時にフォルダ一覧を取得
                        Task.Run(() =>
                        {
                            this.GetFolderLists();
                        });
                    }
                    break;
            }
        }

        /// <summary>
        /// Status changes can arrive off the UI thread, so the button update is wrapped in a
        /// delegate and run through Invoke when needed.
        /// </summary>
        private void ChangeButtonEnabled()
        {
            //別スレッドからの操作を回避する
            MethodInvoker func = new MethodInvoker(() =>
            {
                // Sending is allowed only in the Ready state. Because ChangeStatus calls this on
                // every status change, the button tracks the printer state.
                bool buttonEnabled = StatusType == PrinterStatusType.Ready;
                buttonSend.Enabled = buttonEnabled;
            });
            if (InvokeRequired)
            {
                Invoke(func);
            }
            else
            {
                func();
            }
        }

        /// <summary>
        /// LMPプリンターにファイル送信
        /// </summary>
        /// <param name="ms">送信データ</param>
        /// <param name="folderName">保存先</param>
        /// <param name="fileName">ファイル名</param>
        /// <param name="cancellationToken">キャンセルトークン</param>
        protected void SendFile(System.IO.MemoryStream ms, string folderName, string fileName, CancellationToken cancellationToken)
        {
            // With no LMP printer selected, nothing is sent and UpdateSendResult is not called.
            LmpPrinter printer = GetLmpPrinter();
            if (null != printer)
            {
                //コマンドデータ作成
                byte[] data = LmpCommand.MakeSendFileData(ms, folderName, fileName);
                //送信
                int ret = printer.SendFile(data, cancellationToken);
                //送信結果更新
                UpdateSendResult(ret);
            }
        }

        /// <summary>
        /// Disposes the designer container before the base class releases the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LmpSendForm));
            this.groupSelectPrinter = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.printerComboBox = new Max.LetatwinPro.Controls.PrinterComboBoxWrapper();
            this.groupUSBMemory = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.panelFolder = new System.Windows.Forms.Panel();
            this.radioButtonNewFolder = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.radioButtonSelectFolder = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.buttonEdit = new Max.LetatwinPro.Controls.ColorButton();
            this.textFileComment = new Max.LetatwinPro.Controls.TextBoxEx();
            this.textNewFolder = new System.Windows.Forms.TextBox();
            this.textFileName = new System.Windows.Forms.TextBox();
            this.comboFileType = new Max.LetatwinPro.Controls.ComboBoxEx();
            this.comboSelectFolder = new Max.LetatwinPro.Controls.ComboBoxEx();
            this.labelFileComment = new System.Windows.Forms.Label();
            this.labelFileType = new System.Windows.Forms.Label();
            this.labelFileName = new System.Windows.Forms.Label();
            this.labelFolder = new System.Windows.Forms.Label();
            this.buttonCancel = new Max.LetatwinPro.Controls.ColorButton();
            this.buttonSend = new Max.LetatwinPro.Controls.ColorButton();
            this.buttonDebugOff = new System.Windows.Forms.Button();
            this.buttonDebugOn = new System.Windows.Forms.Button();
            this.panelRoot = new System.Windows.Forms.Panel();
            this.groupSelectPrinter.SuspendLayout();
            this.groupUSBMemory.SuspendLayout();
            this.panelFolder.SuspendLayout();
            this.panelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupSelectPrinter
            // 
            this.groupSelectPrinter.BackColor = System.Drawing.Color.Transparent;
            this.groupSelectPrinter.CaptionHeight = 24;
            this.groupSelectPrinter.Controls.Add(this.printerComboBox);
            resources.ApplyResources(this.groupSelectPrinter, "groupSelectPrinter");
            this.groupSelectPrinter.Name = "groupSelectPrinter";
            this.groupSelectPrinter.TabStop = false;
            // 
            // printerComboBox
            // 
            resources.ApplyResources(this.printerComboBox, "printerComboBox");
            this.printerComboBox.Name = "printerComboBox";
            this.printerComboBox.SelectedIndex = -1;
            this.printerComboBox.SubItemType = Max.LetatwinPro.Controls.ListControlElements.PrinterSubItemType.PrinterStatus;
            // 
            // groupUSBMemory
            // 
            this.groupUSBMemory.BackColor = System.Drawing.Color.Transparent;
            this.groupUSBMemory.CaptionHeight = 24;
            this.groupUSBMemory.Controls.Add(this.panelFolder);
            this.groupUSBMemory.Controls.Add(this.buttonEdit);
            this.groupUSBMemory.Controls.Add(this.textFileComment);
            this.groupUSBMemory.Controls.Add(this.textNewFolder);
            this.groupUSBMemory.Controls.Add(this.textFileName);
            this.groupUSBMemory.Controls.Add(this.comboFileType);
            this.groupUSBMemory.Controls.Add(this.comboSelectFolder);
            this.groupUSBMemory.Controls.Add(this.labelFileComment);
            this.groupUSBMemory.Controls.Add(this.labelFileType);
            this.groupUSBMemory.Controls.Add(this.labelFileName);
            this.groupUSBMemory.Controls.Add(this.labelFolder);
            resources.ApplyResources(this.groupUSBMemory, "groupUSBMemory");
            this.groupUSBMemory.Name = "groupUSBMemory";
            this.groupUSBMemory.TabStop = false;
            // 
            // panelFolder
            // 
            this.panelFolder.Controls.Add(this.radioButtonNewFolder);
            this.panelFolder.Controls.Add(this.radioButtonSelectFolder);
            resources.ApplyResources(this.panelFolder, "panelFolder");
            this.panelFolder.Name = "panelFolder";
            // 
            // radioButtonNewFolder
            // 
            resources.ApplyResources(this.radioButtonNewFolder, "radioButtonNewFolder");
            this.radioButtonNewFolder.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonNewFolder.FlatAppearance.BorderSize = 0;
            this.radioButtonNewFolder.Name = "radioButtonNewFolder";
            this.radioButtonNewFolder.TabStop = true;
            this.radioButtonNewFolder.UseVisualStyleBackColor = true;
            // 
            // radioButtonSelectFolder
            // 
            resources.ApplyResources(this.radioButtonSelectFolder, "radioButtonSelectFolder");
            this.radioButtonSelectFolder.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSelectFolder.FlatAppearance.BorderSize = 0;
            this.radioButtonSelectFolder.Name = "radioButtonSelectFolder";
            this.radioButtonSelectFolder.TabStop = true;
            this.radioButtonSelectFolder.UseVisualStyleBackColor = true;
            // 
            // buttonEdit
            // 
            this.buttonEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // textFileComment
            // 
            resources.ApplyResources(this.textFileComment, "textFileComment");
            this.textFileComment.Name = "textFileComment";
            this.textFileComment.ReadOnly = true;
            this.textFileComment.TabStop = false;
            // 
            // textNewFolder
            // 
            resources.ApplyResources(this.textNewFolder, "textNewFolder");
            this.textNewFolder.Name = "textNewFolder";
            // 
            // textFileName
            // 
            resources.ApplyResources(this.textFileName, "textFileName");
            this.textFileName.Name = "textFileName";
            // 
            // comboFileType
            // 
            this.comboFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboFileType, "comboFileType");
            this.comboFileType.FormattingEnabled = true;
            this.comboFileType.Name = "comboFileType";
            // 
            // comboSelectFolder
            // 
            this.comboSelectFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboSelectFolder, "comboSelectFolder");
            this.comboSelectFolder.FormattingEnabled = true;
            this.comboSelectFolder.Name = "comboSelectFolder";
            // 
            // labelFileComment
            // 
            resources.ApplyResources(this.labelFileComment, "labelFileComment");
            this.labelFileComment.Name = "labelFileComment";
            // 
            // labelFileType
            // 
            resources.ApplyResources(this.labelFileType, "labelFileType");
            this.labelFileType.Name = "labelFileType";
            // 
            // labelFileName
            // 
            resources.ApplyResources(this.labelFileName, "labelFileName");
            this.labelFileName.Name = "labelFileName";
            // 
            // labelFolder
            // 
            resources.ApplyResources(this.labelFolder, "labelFolder");
            this.labelFolder.Name = "labelFolder";
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonSend
            // 
            this.buttonSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(145)))), ((int)(((byte)(167)))));
            this.buttonSend.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(112)))), ((int)(((byte)(112)))));
            this.buttonSend.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(145)))), ((int)(((byte)(167)))));
            this.buttonSend.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(145)))), ((int)(((byte)(167)))));
            resources.ApplyResources(this.buttonSend, "buttonSend");
            this.buttonSend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.buttonSend.Highlighted = true;
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonDebugOff
            // 
            resources.ApplyResources(this.buttonDebugOff, "buttonDebugOff");
            this.buttonDebugOff.Name = "buttonDebugOff";
            this.buttonDebugOff.UseVisualStyleBackColor = true;
            this.buttonDebugOff.Click += new System.EventHandler(this.buttonDebugOff_Click);
            // 
            // buttonDebugOn
            // 
            resources.ApplyResources(this.buttonDebugOn, "buttonDebugOn");
            this.buttonDebugOn.Name = "buttonDebugOn";
            this.buttonDebugOn.UseVisualStyleBackColor = true;
            this.buttonDebugOn.Click += new System.EventHandler(this.buttonDebugOn_Click);
            // 
            // panelRoot
            // 
            this.panelRoot.Controls.Add(this.groupSelectPrinter);
            this.panelRoot.Controls.Add(this.buttonDebugOff);
            this.panelRoot.Controls.Add(this.groupUSBMemory);
            this.panelRoot.Controls.Add(this.buttonDebugOn);
            this.panelRoot.Controls.Add(this.buttonSend);
            this.panelRoot.Controls.Add(this.buttonCancel);
            resources.ApplyResources(this.panelRoot, "panelRoot");
            this.panelRoot.Name = "panelRoot";
            // 
            // LmpSendForm
            // 
            this.AcceptButton = this.buttonSend;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelRoot);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LmpSendForm";
            this.Load += new System.EventHandler(this.SendForm_Load);
            this.Controls.SetChildIndex(this.panelRoot, 0);
            this.groupSelectPrinter.ResumeLayout(false);
            this.groupSelectPrinter.PerformLayout();
            this.groupUSBMemory.ResumeLayout(false);
            this.groupUSBMemory.PerformLayout();
            this.panelFolder.ResumeLayout(false);
            this.panelFolder.PerformLayout();
            this.panelRoot.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBoxEx groupSelectPrinter;
        private PrinterComboBoxWrapper printerComboBox;
        private GroupBoxEx groupUSBMemory;
        private ColorButton buttonCancel;
        private ColorButton buttonSend;
        private Label labelFolder;
        private TextBoxEx textFileComment;
        private TextBox textFileName;
        private ComboBoxEx comboFileType;
        /// <summary>
        /// Its items also serve as the list that new folder names are checked against for
        /// duplicates in buttonSend_Click.
        /// </summary>
        private ComboBoxEx comboSelectFolder;
        private ColorButton buttonEdit;
        private Label labelFileComment;
        private Label labelFileType;
        private Label labelFileName;
        private TextBox textNewFolder;
        private Panel panelFolder;
        private ImageRadioButton radioButtonNewFolder;
        private ImageRadioButton radioButtonSelectFolder;
        private Button buttonDebugOff;
        private Button buttonDebugOn;
        private Panel panelRoot;
    }
}
