/*
 * Hosts the body of a file Open, Save and Import dialog. It lists the subfolders and the
 * type-matching files of one current folder, lets the user pick a row or type a name, and decides
 * whether OK may close the parent form. SetFileSelectMode must run first: it fixes the mode, loads
 * the remembered folders, fills the type, encoding and printer combos and sets the title. The
 * current folder lives in _initialDirectory, and a change of type, folder, printer or an entered
 * folder all pass through UpdateFileList, which relists the folder and rechecks the name limit and
 * the OK button. On OK, TryAcceptSelectedFile resolves the full path into FileName and applies the
 * checks for the mode; the folder history goes back to user settings when the handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using ListControlElements = Max.LetatwinPro.Controls.ListControlElements;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Files;
using Max.LetatwinPro.Forms;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Layers
{
    /// <summary>
    /// Works inside a parent form whose title, AcceptButton and DialogResult it sets; ChangeLayout
    /// is its IControlLayout part.
    /// </summary>
    public class FileSelectControl : UserControl, IControlLayout
    {
        /// <summary>
        /// The mode decides which type lists apply, whether the printer combo or the read-only
        /// printer label shows, and which checks OK runs: only Save builds a path from typed text,
        /// while Open and Import need an existing file.
        /// </summary>
        public enum FileSelectMode : int
        {
            Open,
            Save,
            Import,
        }

        #region Constants

        /// <summary>
        /// Win32 SHGetFileInfo flags combined in GetTypeName: type name, icon, small icon, and
        /// use-file-attributes, which lets the shell answer from the extension alone without the
        /// file having to exist.
        /// </summary>
        private const uint SHGFI_SMALLICON = 1;
        private const uint SHGFI_TYPENAME = 1024;
        private const uint SHGFI_ICON = 256;
        private const uint SHGFI_USEFILEATTRIBUTES = 16;

        /// <summary>
        /// Layout numbers derived from the header offset of 14: rows are indented 16, each row is
        /// 34 high, and icons are 24 by 24 pixels.
        /// </summary>
        private const int FileListHeadOffsetX = 14;
        private const int FileListItemOffsetX = FileListHeadOffsetX + 2;
        private const int FileListItemSpacing = 10;
        private const int FileListItemHeight = FileListHeadOffsetX + 20;
        private const int FileListIconWidth = FileListHeadOffsetX + 10;
        private const int FileListIconHeight = FileListHeadOffsetX + 10;

        /// <summary>
        /// Exact USB folder depths checked in CheckSaveFolder, counted as non-empty path segments
        /// with the drive as one, so E:\A is 2 and E:\A\B is 3.
        /// </summary>
        private const int MaxFolderDepthLMP = 3;
        private const int MaxFolderDepthLMF = 2;

        /// <summary>
        /// One key for three jobs: the folder entry in the type-name cache, the ImageKey of folder
        /// rows, and the marker FileItemComparer uses to sort folders first.
        /// </summary>
        private const string FolderMark = "folder";
        #endregion

        #region Fields

        private FileSelectMode _fileSelectMode;
        /// <summary>
        /// Recreated on every listing; holds one icon per extension key and must stay in step with
        /// _fileExtDic.
        /// </summary>
        private ImageList _imageListFileIcon;
        /// <summary>
        /// Maps an extension (or FolderMark) to the shell's type name, so the shell is asked once
        /// per key per listing.
        /// </summary>
        private Dictionary<string, string> _fileExtDic;

        #endregion

        #region Controls

        private IContainer components;
        private Label labelPrinter;
        private Label labelProduct;
        private ColorButton buttonComment;
        private TextBoxEx textBoxComment;
        private Label labelComment;
        private ComboBoxEx comboBoxType;
        private Label labelType;
        private TextBoxEx textBoxFile;
        private Label labelFile;
        private ListViewEx listViewFileList;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderDate;
        private ColumnHeader columnHeaderType;
        private Label labelFolder;
        private ComboBoxEx comboBoxPrinter;
        private ColorButton buttonFolder;
        private ComboBoxEx comboBoxFolder;
        private ColorButton buttonCancel;
        private ColorButton buttonOK;
        private Label labelEncode;
        private ComboBoxEx comboBoxEncode;

        #endregion

        /// <summary>
        /// No selection gives Undef.
        /// </summary>
        [Browsable(false), DefaultValue(typeof(FileType), "Undef")]
        public FileType FileType
        {
            get
            {
                var fileType = (FileTypeInfo)comboBoxType.SelectedItem;
                return fileType?.Type ?? FileType.Undef;
            }
        }

        /// <summary>
        /// Unboxes the selected enum value, which exists only after SetFileSelectMode has filled
        /// the combo; before that SelectedItem is null and the cast throws.
        /// </summary>
        [Browsable(false), DefaultValue(typeof(FileEncoding), "UTF8")]
        public FileEncoding FileEncoding => (FileEncoding)comboBoxEncode.SelectedItem;

        /// <summary>
        /// After TrySelectFile this holds the resolved full path, or "" when a folder or nothing
        /// was chosen.
        /// </summary>
        [Browsable(false), DefaultValue("")]
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// Read through the ValueMember "PrinterModel" set in UpdateFileSelectMode; an unfilled
        /// combo or no selection gives Undef.
        /// </summary>
        [Browsable(false), DefaultValue(typeof(PrinterModel), "Undef")]
        public PrinterModel PrinterModel
        {
            get
            {
                var item = comboBoxPrinter.SelectedValue;
                return item != null ? (PrinterModel)item : PrinterModel.Undef;
            }
        }

        /// <summary>
        /// Types offered in Open and Import, and in Save for printers that are neither 5XX nor SDP;
        /// ResetFileTypeComboBox binds copies of these lists.
        /// </summary>
        private readonly List<FileTypeInfo> _fileTypesALL = new List<FileTypeInfo>()
        {
            new FileTypeInfo(FileType.LMP),
            new FileTypeInfo(FileType.LMF),
            new FileTypeInfo(FileType.CSV),
        };


        /// <summary>
        /// Save types for 5XX printers, without LMP.
        /// </summary>
        private readonly List<FileTypeInfo> _fileTypes5XX = new List<FileTypeInfo>()
        {
            new FileTypeInfo(FileType.LMF),
            new FileTypeInfo(FileType.CSV),
        };

        /// <summary>
        /// Save types for SDP printers, without LMF.
        /// </summary>
        private readonly List<FileTypeInfo> _fileTypesSDP = new List<FileTypeInfo>()
        {
            new FileTypeInfo(FileType.LMP),
            new FileTypeInfo(FileType.CSV),
        };
        /// <summary>
        /// Current folder; the listing, the folder history, the save checks and the built path all
        /// work from it. It starts at the user's Personal folder.
        /// </summary>
        private string _initialDirectory = "";
        private string _fileName = "";

        [Browsable(false), DefaultValue(typeof(ThemeColor), "Gray4")]
        public Color BackgroundColor { get; set; } = ThemeColor.Gray4;

        public FileSelectControl()
        {
            // The theme colors below run after InitializeComponent so they replace the designer's
            // list colors, and the header font is rebuilt at 20 bold from the control's own font.
            InitializeComponent();
            //見出しのフォントサイズは20
            listViewFileList.HeaderFont = new Font(Font.Name, 20.0f, FontStyle.Bold, Font.Unit);

            listViewFileList.HeaderBackColor = ListControlElements.ListViewConstants.HeaderBackColor;
            listViewFileList.HeaderForeColor = ListControlElements.ListViewConstants.HeaderForeColor;
            listViewFileList.HeaderGridColor = listViewFileList.HeaderForeColor;
            listViewFileList.BackColor = ListControlElements.ListViewConstants.ItemBackColor;
            listViewFileList.ForeColor = ListControlElements.ListViewConstants.ItemTextColor;
            listViewFileList.GridColor = listViewFileList.ForeColor;
            listViewFileList.HighlightBackColor = ListControlElements.ListViewConstants.SelectedItemBackColor;
            listViewFileList.HighlightForeColor = listViewFileList.ForeColor;
            listViewFileList.HighlightGridColor = ListControlElements.ListViewConstants.SelectedItemBorderColor;

            _fileExtDic = new Dictionary<string, string>();
            _initialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // Keeps folders above files; UpdateFileList triggers the sort with FirstSort once all
            // rows are in.
            listViewFileList.ListViewItemSorter = new FileItemComparer();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Takes the host form's background and applies the comment length limit once loaded,
            // then redraws the counter so it reflects the new limit.
            base.OnLoad(e);
            if (ParentForm != null)
            {
                BackColor = ParentForm.BackColor;
            }

            textBoxComment.MaxLength = (int)Constants.MaxFileComment;  // MAX 50文字(全角)
            textBoxComment.UpdateLabelContent(); // 文字数を再描画
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Each time the control is shown, Enter on the host form presses OK; ParentForm is
            // dereferenced, so the control has to sit inside a form when it becomes visible.
            base.OnVisibleChanged(e);
            if (Visible)
            {
                ParentForm.AcceptButton = buttonOK;
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Folder history is persisted when the handle goes away, so it is kept however the
            // dialog closes; designer instances return early so design time touches no user
            // settings.
            base.OnHandleDestroyed(e);
            if (DesignMode)
            {
                return;
            }

            SaveCurrentPath();
        }

        /// <summary>
        /// Returns the shell type name for an extension and puts its icon into _imageListFileIcon
        /// under the same key; an empty extension means a folder and uses FolderMark. The first
        /// item with a key calls SHGetFileInfo, later ones are served from _fileExtDic. A failing
        /// shell call returns "" and caches nothing, so the next item with that key asks again.
        /// </summary>
        private string GetTypeName(string fullpath, string fileExtension = "")
        {
            string key = fileExtension;
            if (string.IsNullOrEmpty(key))
            {
                key = FolderMark;
            }

            if (_fileExtDic.ContainsKey(key))
            {
                // A cached name is returned only while an icon with the same key is in the image
                // list; otherwise the result is "".
                return _imageListFileIcon.Images.ContainsKey(key) ? _fileExtDic[key] : "";
            }

            // Kept as the icon when the shell returns no icon handle.
            Icon icon = SystemIcons.WinLogo;
            NativeMethods.SHFILEINFO shinfo;
            shinfo = new NativeMethods.SHFILEINFO();
            // Buffers match the native struct's fixed strings: 260 characters for the display name
            // and 80 for the type name.
            shinfo.szDisplayName = new string(Convert.ToChar(0), 260);
            shinfo.szTypeName = new string(Convert.ToChar(0), 80);
            shinfo.hIcon = IntPtr.Zero;
            uint optFlag = SHGFI_TYPENAME | SHGFI_ICON | SHGFI_SMALLICON;
            // Folders are queried as real paths so the shell reports that folder's own icon; files
            // add the attribute flag so only the extension counts. All folders share one key, so
            // the first folder's icon and name serve every folder row.
            if (key != FolderMark)
            {
                optFlag |= SHGFI_USEFILEATTRIBUTES;
            }

            if (NativeMethods.SHGetFileInfo(fullpath, 0, ref shinfo,
                (uint)Marshal.SizeOf(shinfo), optFlag) == IntPtr.Zero)
            {
                return "";
            }

            if (shinfo.hIcon != IntPtr.Zero)
            {
                icon = Icon.FromHandle(shinfo.hIcon);
            }

            var typeName = shinfo.szTypeName;

            // Name and icon go in under the same key, which AddItemToListView also uses as the
            // row's ImageKey.
            _fileExtDic.Add(key, typeName);
            _imageListFileIcon.Images.Add(key, icon);

            // The shell-allocated handle is destroyed only after the icon has been added to the
            // image list.
            if (shinfo.hIcon != IntPtr.Zero)
            {
                NativeMethods.DestroyIcon(shinfo.hIcon);
            }

            return typeName;
        }

        private void comboBoxType_SelectedValueChanged(object sender, EventArgs e)
        {
            //SelectedIndexChangedだと、プログラムからインデックスを変更した時にもイベントが発生してしまう
            //フォームを開いた直後には呼ばれないのでLoadのタイミングでもどうような処理をしないといけない
            UpdateFileList();
        }

        /// <summary>
        /// Only Save on a removable drive gets a name limit: LMP and LMF use their constants, CSV
        /// stays 0 for no limit. TrySelectFile reads MaxLength back to reject longer names, and an
        /// unknown type throws, so a new FileType needs a case here.
        /// </summary>
        private void UpdateMaxLength()
        {
            var fileType = (FileTypeInfo)comboBoxType.SelectedItem;
            if (fileType != null)
            {
                //ファイル名の最大バイト数、0は制限なし
                int nameLimit = 0;

                //USBはSDコンパチなのでファイル名を制限
                if ((_fileSelectMode == FileSelectMode.Save) && IsUSB(_initialDirectory))
                {
                    switch (fileType.Type)
                    {
                        case FileType.CSV:
                            break;

                        case FileType.LMP:
                            nameLimit = (int)Constants.MaxSaveFileName_LMP;
                            break;

                        case FileType.LMF:
                            nameLimit = (int)Constants.MaxSaveFileName_LMF;
                            break;

                        default:
                            throw new NotSupportedException($"FileType={fileType.Type}");
                    }
                }

                textBoxFile.MaxLength = nameLimit;
                //TextBoxExを使っている
                textBoxFile.InputLengthVisible = textBoxFile.MaxLength > 0;
                textBoxFile.UpdateLabelContent(); // 文字数を再描画
            }
        }

        private void UpdateFileList()
        {
            // With no type selected, only the OK button state is refreshed.
            if (comboBoxType.SelectedIndex != -1)
            {
                var fileType = (FileTypeInfo)comboBoxType.SelectedItem;
                // 処理速度を考慮してフィルターする拡張子だけ取得
                if (fileType != null)
                {
                    // Passes the type's search pattern so only matching files are read from disk.
                    UpdateFileList(fileType.Extension);

                    // TEXT選択時はエンコード選択を有効化
                    comboBoxEncode.Enabled = (fileType.Type == FileType.CSV);

                    // With an SDP as the current printer, choosing CSV locks the printer combo and
                    // any other type unlocks it.
                    if (AppModel.CurrentPrinterModel.IsSDP())
                        comboBoxPrinter.Enabled = !(fileType.Type == FileType.CSV);

                }
                UpdateMaxLength();
            }

            UpdateAcceptButton();
        }

        /// <summary>
        /// Fresh image lists are built on each call, then rows, icons and the type-name cache are
        /// cleared together so cached keys always have icons. Folders are added with "*" before
        /// files matching filter; a folder that no longer exists leaves the list empty.
        /// </summary>
        private void UpdateFileList(string filter)
        {
            //listViewFileListの行間を調整するためにImageListの高さで調整する
            listViewFileList.StateImageList = new ImageList() { ImageSize = new Size(1, FileListItemHeight) };

            //描画パディングの調整
            var padding = listViewFileList.DrawHeaderPadding;
            listViewFileList.DrawHeaderPadding = new Padding(FileListHeadOffsetX, padding.Top, padding.Right, padding.Bottom);
            padding = listViewFileList.DrawItemPadding;
            listViewFileList.DrawItemPadding = new Padding(FileListItemOffsetX, padding.Top, padding.Right, padding.Bottom);
            //ファイル名とファイルの日時のスペースを調整する
            listViewFileList.DrawItemContentsSpacing = FileListItemSpacing;

            //ListViewにイメージリストを追加
            _imageListFileIcon = new ImageList()
            {
                ImageSize = new Size(FileListIconWidth, FileListIconHeight),
                ColorDepth = ColorDepth.Depth32Bit
            };
            listViewFileList.SmallImageList = _imageListFileIcon;

            //ファイル名取得
            if (string.IsNullOrEmpty(_initialDirectory))
            {
                return;
            }

            if (0 < listViewFileList.SelectedItems.Count)
            {
                listViewFileList.SelectedItems[0].Selected = false;
            }

            listViewFileList.BeginUpdate();
            listViewFileList.Items.Clear();
            _imageListFileIcon.Images.Clear();
            _fileExtDic.Clear();

            var directory = new DirectoryInfo(_initialDirectory);
            if (directory.Exists)
            {
                //フォルダを追加
                AddItemToListView(directory, "*", true);

                //ファイルを追加
                AddItemToListView(directory, filter, false);
            }

            // Sorts once, through FileItemComparer, after all rows are added.
            listViewFileList.FirstSort();

            listViewFileList.EndUpdate();
        }

        private void AddItemToListView(DirectoryInfo dir, string filter, bool isFolder)
        {
            // One row per non-hidden entry: name, last-write time, shell type name. Tag is the
            // full path for files and "" for folders, and that empty Tag is how selection,
            // double-click and TrySelectFile tell folder rows apart. A missing or denied folder is
            // logged, and rows added before the failure stay.
            try
            {
                FileSystemInfo[] items = null;

                if (isFolder)
                {
                    var dirs = dir.GetDirectories(filter);
                    items = dirs;
                }
                else
                {
                    var files = dir.GetFiles(filter);
                    items = files;
                }

                foreach (var item in items)
                {
                    //隠し属性の場合は表示しない
                    if (item.Attributes.HasFlag(FileAttributes.Hidden))
                    {
                        continue;
                    }

                    //拡張子 フォルダはEmpty
                    string fileExt = item.Attributes.HasFlag(FileAttributes.Directory) ? string.Empty : item.Extension;
                    var typeName = GetTypeName(item.FullName, fileExt);
                    var lastUpdate = FormatDateTime(item.LastWriteTime);

                    var viewItem = new ListViewItem(item.Name);
                    viewItem.SubItems.Add(lastUpdate);
                    viewItem.SubItems.Add(typeName);
                    viewItem.Tag = isFolder ? "" : item.FullName;

                    // ImageKey has to equal the key GetTypeName stored the icon under; for files
                    // both are the extension as the file system reports it.
                    viewItem.ImageKey = isFolder ? FolderMark : item.Extension;

                    listViewFileList.Items.Add(viewItem);
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                Logger.Instance.Exception(ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                Logger.Instance.Exception(ex);
            }
        }

        private static string FormatDateTime(DateTime dateTime)
        {
            // Short date and short time in the current culture, joined by one space.
            var date = dateTime.ToShortDateString();
            var time = dateTime.ToShortTimeString();
            return date + " " + time;
        }

        private void listViewFileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            //リストのファイルを選択するとファイル名に表示する
            string path = "";
            // A file row puts its name without extension into the name box; folder rows and no
            // selection clear it.
            if (0 < listViewFileList.SelectedItems.Count)
            {
                path = (string)listViewFileList.SelectedItems[0].Tag;
                if (string.IsNullOrEmpty(path))
                {
                    //フォルダの時は選択できない
                    textBoxFile.Text = "";
                }
                else
                {
                    textBoxFile.Text = Path.GetFileNameWithoutExtension(listViewFileList.SelectedItems[0].Text);
                }
            }
            else
            {
                textBoxFile.Text = "";
            }

            // Outside Save, the comment and printer fields follow the selection, and path ""
            // clears them.
            if (_fileSelectMode != FileSelectMode.Save)
            {
                //選択したファイルのコメントを取得
                ReadFileComment(path);

                //選択したファイルの印刷機種を取得
                ReadPrinterModel(path);
            }
        }

        private void ReadFileComment(string filepath)
        {
            // Only LMP files have a comment read here; other types, an empty path, or a null
            // result leave the box empty.
            textBoxComment.Text = string.Empty;
            if (string.IsNullOrEmpty(filepath))
            {
                return;
            }

            var fileType = (FileTypeInfo)comboBoxType.SelectedItem;
            if (fileType.Type == FileType.LMP)
            {
                var comment = Lmp.ReadFileComment(filepath);
                if (comment != null)
                {
                    textBoxComment.Text = comment;
                }
            }
        }

        private void ReadPrinterModel(string filepath)
        {
            // LMP and LMF each have their own reader for the printer model; CSV and paths that do
            // not exist, including "", leave the label empty.
            labelPrinter.Text = string.Empty;
            if (File.Exists(filepath))
            {
                var fileType = (FileTypeInfo)comboBoxType.SelectedItem;
                if (fileType.Type == FileType.LMP)
                {
                    labelPrinter.Text = Lmp.ReadPrinterModel(filepath);
                }
                else if (fileType.Type == FileType.LMF)
                {
                    labelPrinter.Text = BFile.ReadPrinterModel(filepath);
                }
            }
        }

        private void buttonReference_Click(object sender, EventArgs e)
        {
            // After a folder pick, Save with LMP on a removable drive may create and switch to a
            // printer-named folder at the drive root. The final folder then goes to the top of the
            // history, the name box is cleared and the list rebuilt.
            using (var pickDialog = new FolderBrowserDialog())
            {
                pickDialog.SelectedPath = _initialDirectory;
                pickDialog.ShowNewFolderButton = true;
                if (pickDialog.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(pickDialog.SelectedPath))
                {
                    _initialDirectory = pickDialog.SelectedPath;

                    if ((_fileSelectMode == FileSelectMode.Save) &&
                        FileType == FileType.LMP && IsUSB(_initialDirectory) &&
                        TryMakeUsbFolder(_initialDirectory, out var path))
                    {
                        _initialDirectory = path;
                    }

                    AddPathToComboBox(_initialDirectory);
                    textBoxFile.Text = "";
                    UpdateFileList();
                }
            }
        }

        private bool TryMakeUsbFolder(string selectedPath, out string newFolderPath)
        {
            // USB直下に選択されている場合にデータ保存用のフォルダを作成しようとする
            bool ret = false;
            newFolderPath = string.Empty;
            if (PrinterModel.Is5XX())
            {
                return ret;
            }

            var region = AppModel.Region;
            var printer = PrinterModel;
            var printerName = PrinterTableFactory.GetPrinterName(region, printer);

            newFolderPath = Path.Combine(Path.GetPathRoot(selectedPath), printerName);
            if (Directory.Exists(newFolderPath))
            {
                return ret;
            }

            if (!MessageId.FileSave_MakeUsbFolder.Confirm())
            {
                return ret;
            }

            try
            {
                Directory.CreateDirectory(newFolderPath);
                ret = true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("FileSave: Failed to create USB root folder.");
                Logger.Instance.Exception(ex);
            }

            return ret;
        }

        // External
        public void SetFileSelectMode(FileSelectMode fileSelectMode)
        {
            // The host has to call this before showing the control. The mode is set first because
            // ResetFileTypeComboBox and later checks read it. LoadSavedPaths empties the folder
            // combo, so selecting index 0 afterwards changes the index and makes the first
            // remembered folder current through ComboBoxFolder_SelectedIndexChanged. Save then
            // takes folder, name, type and comment from the current document; other modes start
            // with the first type and no name.
            _fileSelectMode = fileSelectMode;
            LoadSavedPaths();
            comboBoxFolder.SelectedIndex = 0;
            ResetFileTypeComboBox(AppModel.CurrentPrinterModel);

            //FileEncoding表示
            comboBoxEncode.DataSource = Enum.GetValues(typeof(FileEncoding));
            // The first FileEncoding value is the default.
            comboBoxEncode.SelectedIndex = 0;

            if (_fileSelectMode == FileSelectMode.Save)
            {
                var doc = AppModel.CurrentDoc;
                if (!string.IsNullOrEmpty(doc.FolderPath))
                {
                    _initialDirectory = doc.FolderPath;
                    AddPathToComboBox(_initialDirectory);
                }

                textBoxFile.Text = doc.FileName;
                comboBoxType.SelectedValue = doc.FileType;
                textBoxComment.Text = doc.Comments;
            }
            else
            {
                textBoxFile.Text = "";
                comboBoxType.SelectedIndex = 0;
            }

            UpdateFileSelectMode();
        }

        private void UpdateFileSelectMode()
        {
            // Save shows the printer combo and the comment counter, Open and Import the read-only
            // printer label; the comment button works only in Save with an SDP printer. The title
            // and OK text are written to Parent, so the control must already be placed in its
            // host.
            bool isSaveMode = (_fileSelectMode == FileSelectMode.Save);

            buttonComment.Enabled = isSaveMode && AppModel.CurrentPrinterModel.IsSDP();
            comboBoxPrinter.Visible = isSaveMode;
            labelPrinter.Visible = !isSaveMode;
            textBoxComment.InputLengthVisible = isSaveMode;

            //印刷機種の選択
            if (isSaveMode)
            {
                var pTable = PrinterTableFactory.GetPrinterTable(AppModel.Region);
                comboBoxPrinter.DisplayMember = "DisplayName";
                comboBoxPrinter.ValueMember = "PrinterModel";

                var currentPrinterModel = AppModel.CurrentPrinterModel;
                // Only SDP offers the whole supported-printer list. Every other model gets
                // just its own entry, and the combo is locked.
                if (currentPrinterModel == PrinterModel.SDP)
                {
                    comboBoxPrinter.DataSource = pTable.SupportedPrinters;
                    comboBoxPrinter.SelectedValue = currentPrinterModel;
                }
                else
                {
                    // For other models only the matching entry is added, so the combo holds at
                    // most one item.
                    foreach (var item in pTable.SupportedPrinters)
                    {
                        if (currentPrinterModel == item.PrinterModel)
                        {
                            comboBoxPrinter.Items.Add(item);
                            break;
                        }
                    }

                    //一つしかない印刷機種は変更不可
                    comboBoxPrinter.SelectedIndex = 0;
                    comboBoxPrinter.Enabled = false;
                }

                // Removing before adding keeps a single subscription when SetFileSelectMode runs
                // more than once.
                comboBoxPrinter.SelectedIndexChanged -= comboBoxPrinter_SelectedIndexChanged;
                comboBoxPrinter.SelectedIndexChanged += comboBoxPrinter_SelectedIndexChanged;
            }
            else
            {
                labelPrinter.Text = string.Empty;
            }

            switch (_fileSelectMode)
            {
                case FileSelectMode.Open:
                    Parent.Text = Resources.FormTitle_Open;
                    buttonOK.Text = Resources.ButtonText_Open;
                    break;
                case FileSelectMode.Save:
                    Parent.Text = Resources.FormTitle_Save;
                    buttonOK.Text = Resources.ButtonText_Save;
                    break;
                case FileSelectMode.Import:
                    Parent.Text = Resources.FormTitle_Import;
                    buttonOK.Text = Resources.ButtonText_Import;
                    break;
                default:
                    throw new NotImplementedException($"FileSelectMode={_fileSelectMode}");
            }
        }

        private void buttonComment_Click(object sender, EventArgs e)
        {
            //コメント編集
            using (var f = new CommentForm())
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    // コメント編集画面から、コメントを取得
                    textBoxComment.Text = AppModel.CurrentDoc.Comments;
                }
            }
        }

        private void listViewFileList_DoubleClick(object sender, EventArgs e)
        {
            // A file row acts like OK when OK is enabled. For a folder row the name is cleared and
            // TryAcceptSelectedFile runs, whose TrySelectFile finds no typed name and a folder
            // Tag, moves into that folder and returns false, so the dialog stays open.
            bool isFile = (0 < listViewFileList.SelectedItems.Count) &&
               !string.IsNullOrEmpty((string)listViewFileList.SelectedItems[0].Tag);

            if (isFile)
            {
                if (buttonOK.Enabled)
                {
                    //ファイルを選択した時にOKアクティブならOKを押す
                    buttonOK.PerformClick();
                }
            }
            else
            {
                textBoxFile.Text = "";
                TryAcceptSelectedFile();
            }
        }

        private bool TrySelectFile()
        {
            // Resolves the choice into _fileName and returns true only for a file path. Save with
            // a typed name checks validity, length and, for LMF on USB, ASCII, then adds the
            // extension and joins the folder; existence is checked later. Otherwise a selected
            // file row gives its Tag path and a folder row enters that folder and returns false.
            // Save with neither text nor selection shows an error.
            bool ret = false;

            string selectedPath = string.Empty;
            bool isSaveMode = (_fileSelectMode == FileSelectMode.Save);

            if (isSaveMode && string.IsNullOrEmpty(textBoxFile.Text) && listViewFileList.SelectedItems.Count == 0)
            {
                MessageId.File_NameEmpty.Show();
                return false;
            }

            if (isSaveMode && !string.IsNullOrEmpty(textBoxFile.Text))
            {
                //新規保存時の名前はファイル名入力からファイル名生成
                var fileName = textBoxFile.Text;

                if (!TextHelper.IsValidName(fileName))
                {
                    MessageId.File_NameInvalid.Show();
                    return false;
                }

                int nameMax = textBoxFile.MaxLength;    //制限なしの場合は0
                if ((0 < nameMax) && (nameMax < fileName.Length))
                {
                    MessageId.File_NameOver.Show(nameMax);
                    return false;
                }

                if (IsUSB(_initialDirectory) && (FileType == FileType.LMF))
                {
                    //USB上の新規ファイル名チェック
                    // 半角英数字か
                    if (fileName.Any(ch => (ch < ' ') || ('~' < ch)))
                    {
                        MessageId.File_NameAscii.Show();
                        return false;
                    }
                }

                //拡張子を補完
                var inputExt = Path.GetExtension(fileName).ToUpper();
                var fileExt = FileType.GetFileExtension().ToUpper();
                if (inputExt != fileExt)
                {
                    // The extension as the file type names it: the upper-cased one is only for
                    // the comparison, and the list's "*.lmp" filter would miss a ".LMP" file
                    // where names are case-sensitive.
                    fileName += FileType.GetFileExtension();
                }

                selectedPath = Path.Combine(_initialDirectory, fileName);

                ret = true;
            }
            else if (0 < listViewFileList.SelectedItems.Count)
            {
                //フォルダを選択した時は階層を1段下に下がった一覧画面に遷移するのみ
                selectedPath = (string)listViewFileList.SelectedItems[0].Tag;
                // An empty Tag marks a folder row.
                ret = !string.IsNullOrEmpty(selectedPath);
                if (!ret)
                {
                    var folderName = listViewFileList.SelectedItems[0].Text;
                    _initialDirectory = Path.Combine(_initialDirectory, folderName);
                    AddPathToComboBox(_initialDirectory);
                    UpdateFileList();
                }
            }
            // Every path that reaches here sets this, so a folder row or no selection leaves it
            // "".
            _fileName = selectedPath;
            return ret;
        }

        private void AddPathToComboBox(string path)
        {
            //OpenFileDialogのような動作

            // 重複を消す
            // 選択パス記憶数を超えた分削除
            if (comboBoxFolder.Items.Contains(path))
            {
                comboBoxFolder.Items.Remove(path);
            }

            comboBoxFolder.Items.Insert(0, path);    //先頭に入れる
            while (Settings.Default.FileSelectCount_Maximum < comboBoxFolder.Items.Count)
            {
                comboBoxFolder.Items.RemoveAt(comboBoxFolder.Items.Count - 1);
            }

            // Selects the entry just put on top.
            comboBoxFolder.SelectedIndex = 0;
        }

        private void buttonResult_Click(object sender, EventArgs e)
        {
            //ダイアログ終了時にファイル名取得
            if ((sender == buttonOK) && TryAcceptSelectedFile())
            {
                // OK closes the dialog only once the file is accepted; otherwise it stays open.
                ParentForm.DialogResult = DialogResult.OK;
            }
        }

        private bool TryAcceptSelectedFile()
        {
            // Runs after TrySelectFile as the last gate. Open and Import need the file to exist.
            // Save requires LmfConverter.CanConvert for LMF to a 5XX printer other than the
            // document's, an overwrite confirmation for an existing file, and for a new LMP on a
            // removable drive fewer than MaxUsbMemoryFileCount LMP files already in the folder:
            // with a limit of N and N present, the save is refused.
            bool ret = false;

            if (TrySelectFile())
            {
                string fullPath = _fileName;
                switch (_fileSelectMode)
                {
                    case FileSelectMode.Open:
                    case FileSelectMode.Import:
                        ret = File.Exists(fullPath);
                        break;

                    case FileSelectMode.Save:
                        ret = true;
                        //レイアウトデータ(.LMF)保存時の変換可否の確認
                        if ((FileType == FileType.LMF) &&
                            PrinterModel.Is5XX() &&
                            (AppModel.CurrentDoc.Printer != PrinterModel))
                        {
                            ret = LmfConverter.CanConvert(AppModel.CurrentDoc, PrinterModel);
                        }

                        if (ret)
                        {
                            if (File.Exists(fullPath))
                            {
                                if (!MessageId.FileSave_Overwrite.Confirm(fullPath))
                                {
                                    //ファイル自体存在すればあとのチェック不要
                                    ret = false;
                                }
                            }
                            else if (IsUSB(_initialDirectory) && FileType == FileType.LMP)
                            {
                                //新規保存した時に100検証する
                                var files = Directory.GetFiles(_initialDirectory, "*" + Resources.FileExtension_LMP);
                                if (Constants.MaxUsbMemoryFileCount <= files.Length)
                                {
                                    MessageId.File_CountOver.Show(Constants.MaxUsbMemoryFileCount);
                                    ret = false;
                                }
                            }
                        }
                        break;
                    default:
                        throw new NotImplementedException($"FileSelectMode={_fileSelectMode}");
                }
            }

            return ret;
        }

        private void ComboBoxFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items.Clear raises this with -1, which is ignored; any real selection makes that
            // folder current and relists it.
            if (comboBoxFolder.SelectedIndex != -1)
            {
                _initialDirectory = comboBoxFolder.SelectedItem.ToString();
                UpdateFileList();
            }
        }

        private void LoadSavedPaths()
        {
            // The saved list replaces the history, or only the current folder is kept when nothing
            // is saved; either way index 0 is what SetFileSelectMode selects.
            var savedPaths = AppModel.UserSettings.FileSelect.PathNames;
            if (savedPaths != null && savedPaths.Count > 0)
            {
                comboBoxFolder.Items.Clear();
                comboBoxFolder.Items.AddRange(savedPaths.ToArray());
            }
            else
            {
                comboBoxFolder.Items.Clear();
                comboBoxFolder.Items.Add(_initialDirectory);
            }
        }

        public void SaveCurrentPath()
        {
            //一応保存する前に重複削除を確認 一応
            AddPathToComboBox(_initialDirectory);

            var pathNames = new List<string>();
            foreach (var item in comboBoxFolder.Items)
            {
                pathNames.Add(item.ToString());
            }

            AppModel.UserSettings.FileSelect.PathNames = pathNames;
        }

        public void ResetFileTypeComboBox(PrinterModel printer)
        {
            // The type list depends on mode and printer: Save with 5XX gives LMF and CSV, Save
            // with SDP gives LMP and CSV, everything else all three. Binding a copied array keeps
            // the field lists themselves out of the combo, and selecting index 0 starts from the
            // first type.
            var data = _fileTypesALL.ToArray(); //参照渡しを防ぐ

            string displayMemberName = nameof(FileTypeInfo.Description);
            string valueMemberName = nameof(FileTypeInfo.Type);

            if (_fileSelectMode == FileSelectMode.Save)
            {
                if (printer.Is5XX())
                {
                    data = _fileTypes5XX.ToArray();
                }
                else if (printer.IsSDP())
                {
                    data = _fileTypesSDP.ToArray();
                }
            }

            comboBoxType.DisplayMember = displayMemberName;
            comboBoxType.ValueMember = valueMemberName;
            comboBoxType.DataSource = data;
            comboBoxType.SelectedIndex = 0;
        }

        private void comboBoxPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In Save, a new printer swaps the type list, so a 5XX printer drops LMP.
            var printer = PrinterModel;
            ResetFileTypeComboBox(printer);
        }

        private void UpdateAcceptButton()
        {
            // In Save the OK button tracks CheckSaveFolder; other modes leave it enabled.
            if (_fileSelectMode == FileSelectMode.Save)
            {
                //保存ならフォルダを選択するとボタンが使用可能になる
                buttonOK.Enabled = CheckSaveFolder();
            }
            else
            {
                //それ以外ならボタンは常に使用可能
                buttonOK.Enabled = true;
            }
        }

        private bool CheckSaveFolder()
        {
            // The folder must exist; non-removable folders then pass. On a removable drive the
            // depth must match exactly: 3 for SDP, 2 otherwise, judged by the combo's printer or
            // the current printer if none is chosen. E:\ counts 1 and fails, E:\A counts 2 and
            // passes for non-SDP, E:\A\B counts 3 and passes only for SDP.
            if (!Directory.Exists(_initialDirectory)) return false;

            if (IsUSB(_initialDirectory))
            {
                //USB直下にはファイルを保存できない
                string[] splitPaths = _initialDirectory.Split(Path.DirectorySeparatorChar);
                int currentFolderDepth = 0;
                foreach (string item in splitPaths)
                {
                    if (!string.IsNullOrEmpty(item.Trim())) { currentFolderDepth++; }
                }

                var printer = PrinterModel;
                if (printer == PrinterModel.Undef)
                {
                    //印刷機種選択なし時は現在対象機種で判定する
                    printer = AppModel.CurrentPrinterModel;
                }
                // SDP needs depth 3 (MaxFolderDepthLMP). Every other model needs depth 2
                // (MaxFolderDepthLMF).
                if (printer == PrinterModel.SDP)
                {
                    if (currentFolderDepth == MaxFolderDepthLMP)
                    {
                        return true;
                    }
                }
                else
                {
                    if (currentFolderDepth == MaxFolderDepthLMF)
                    {
                        return true;
                    }
                }

                return false;
            }

            return true;
        }

        private static bool IsUSB(string folder)
        {
            // True when the path's root, such as E:\, equals the name of a drive reported as
            // Removable; roots with no matching drive, such as network paths, give false.
            var drive = Path.GetPathRoot(folder);

            if ((drive != null) && (DriveInfo.GetDrives().Any(di => di.Name.Equals(drive) && (di.DriveType == DriveType.Removable))))  // 指定されたドライブが、取り外し可能なドライブであるか
            {
                return true;
            }

            return false;
        }

        // IControlLayout
        public void ChangeLayout(Size offset)
        {
            //ファイルオープン画面のキャンセル、OKボタンをDPI係数とフォルダボタンの左端からの距離から調整する
            buttonOK.Location += offset;
            // Both buttons move by the same offset, so their spacing stays as designed.
            buttonCancel.Location += offset;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: texts, positions and sizes come from the resource file per control.
        /// Handlers for the type, folder, list, OK, comment and folder controls are wired here,
        /// while the printer combo is wired in UpdateFileSelectMode; the list colors and header
        /// font set here are replaced by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileSelectControl));
            this.labelPrinter = new System.Windows.Forms.Label();
            this.labelProduct = new System.Windows.Forms.Label();
            this.labelComment = new System.Windows.Forms.Label();
            this.comboBoxType = new Max.LetatwinPro.Controls.ComboBoxEx();
            this.labelType = new System.Windows.Forms.Label();
            this.labelFile = new System.Windows.Forms.Label();
            this.labelFolder = new System.Windows.Forms.Label();
            this.comboBoxPrinter = new Max.LetatwinPro.Controls.ComboBoxEx();
            this.comboBoxFolder = new Max.LetatwinPro.Controls.ComboBoxEx();
            this.labelEncode = new System.Windows.Forms.Label();
            this.comboBoxEncode = new Max.LetatwinPro.Controls.ComboBoxEx();
            this.buttonCancel = new Max.LetatwinPro.Controls.ColorButton();
            this.buttonOK = new Max.LetatwinPro.Controls.ColorButton();
            this.buttonComment = new Max.LetatwinPro.Controls.ColorButton();
            this.textBoxComment = new Max.LetatwinPro.Controls.TextBoxEx();
            this.textBoxFile = new Max.LetatwinPro.Controls.TextBoxEx();
            this.listViewFileList = new Max.LetatwinPro.Controls.ListViewEx();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.buttonFolder = new Max.LetatwinPro.Controls.ColorButton();
            this.SuspendLayout();
            // 
            // labelPrinter
            // 
            resources.ApplyResources(this.labelPrinter, "labelPrinter");
            this.labelPrinter.Name = "labelPrinter";
            // 
            // labelProduct
            // 
            resources.ApplyResources(this.labelProduct, "labelProduct");
            this.labelProduct.Name = "labelProduct";
            // 
            // labelComment
            // 
            resources.ApplyResources(this.labelComment, "labelComment");
            this.labelComment.Name = "labelComment";
            // 
            // comboBoxType
            // 
            resources.ApplyResources(this.comboBoxType, "comboBoxType");
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.SelectedValueChanged += new System.EventHandler(this.comboBoxType_SelectedValueChanged);
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";
            // 
            // labelFile
            // 
            resources.ApplyResources(this.labelFile, "labelFile");
            this.labelFile.Name = "labelFile";
            // 
            // labelFolder
            // 
            resources.ApplyResources(this.labelFolder, "labelFolder");
            this.labelFolder.Name = "labelFolder";
            // 
            // comboBoxPrinter
            // 
            resources.ApplyResources(this.comboBoxPrinter, "comboBoxPrinter");
            this.comboBoxPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrinter.Name = "comboBoxPrinter";
            // 
            // comboBoxFolder
            // 
            resources.ApplyResources(this.comboBoxFolder, "comboBoxFolder");
            this.comboBoxFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFolder.Name = "comboBoxFolder";
            this.comboBoxFolder.SelectedIndexChanged += new System.EventHandler(this.ComboBoxFolder_SelectedIndexChanged);
            // 
            // labelEncode
            // 
            resources.ApplyResources(this.labelEncode, "labelEncode");
            this.labelEncode.Name = "labelEncode";
            // 
            // comboBoxEncode
            // 
            resources.ApplyResources(this.comboBoxEncode, "comboBoxEncode");
            this.comboBoxEncode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEncode.FormattingEnabled = true;
            this.comboBoxEncode.Name = "comboBoxEncode";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            this.buttonOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.buttonOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            this.buttonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            this.buttonOK.ForeColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonOK.Highlighted = true;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonResult_Click);
            // 
            // buttonComment
            // 
            this.buttonComment.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            resources.ApplyResources(this.buttonComment, "buttonComment");
            this.buttonComment.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.buttonComment.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonComment.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonComment.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.buttonComment.Name = "buttonComment";
            this.buttonComment.UseVisualStyleBackColor = true;
            this.buttonComment.Click += new System.EventHandler(this.buttonComment_Click);
            // 
            // textBoxComment
            // 
            resources.ApplyResources(this.textBoxComment, "textBoxComment");
            this.textBoxComment.Name = "textBoxComment";
            // 
            // textBoxFile
            // 
            resources.ApplyResources(this.textBoxFile, "textBoxFile");
            this.textBoxFile.Name = "textBoxFile";
            // 
            // listViewFileList
            // 
            resources.ApplyResources(this.listViewFileList, "listViewFileList");
            this.listViewFileList.BackColor = System.Drawing.Color.White;
            this.listViewFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderDate,
            this.columnHeaderType});
            this.listViewFileList.ForeColor = System.Drawing.Color.Black;
            this.listViewFileList.FullRowSelect = true;
            this.listViewFileList.GridColor = System.Drawing.Color.DarkGray;
            this.listViewFileList.GridStyle = Max.LetatwinPro.Controls.ListViewEx.CustomGridStyle.Vertical;
            this.listViewFileList.HeaderBackColor = System.Drawing.Color.DimGray;
            this.listViewFileList.HeaderFont = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.listViewFileList.HeaderForeColor = System.Drawing.Color.White;
            this.listViewFileList.HeaderGridColor = System.Drawing.Color.DarkGray;
            this.listViewFileList.HeaderMinimumHeight = 40;
            this.listViewFileList.HideSelection = false;
            this.listViewFileList.HighlightBackColor = System.Drawing.Color.MediumAquamarine;
            this.listViewFileList.HighlightForeColor = System.Drawing.Color.Blue;
            this.listViewFileList.HighlightGridColor = System.Drawing.Color.RoyalBlue;
            this.listViewFileList.MultiSelect = false;
            this.listViewFileList.Name = "listViewFileList";
            this.listViewFileList.UseCompatibleStateImageBehavior = false;
            this.listViewFileList.View = System.Windows.Forms.View.Details;
            this.listViewFileList.SelectedIndexChanged += new System.EventHandler(this.listViewFileList_SelectedIndexChanged);
            this.listViewFileList.DoubleClick += new System.EventHandler(this.listViewFileList_DoubleClick);
            // 
            // columnHeaderName
            // 
            resources.ApplyResources(this.columnHeaderName, "columnHeaderName");
            // 
            // columnHeaderDate
            // 
            resources.ApplyResources(this.columnHeaderDate, "columnHeaderDate");
            // 
            // columnHeaderType
            // 
            resources.ApplyResources(this.columnHeaderType, "columnHeaderType");
            // 
            // buttonFolder
            // 
            resources.ApplyResources(this.buttonFolder, "buttonFolder");
            this.buttonFolder.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonFolder.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.buttonFolder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonFolder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonFolder.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.buttonFolder.Name = "buttonFolder";
            this.buttonFolder.UseVisualStyleBackColor = true;
            this.buttonFolder.Click += new System.EventHandler(this.buttonReference_Click);
            // 
            // FileSelectControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.comboBoxFolder);
            this.Controls.Add(this.comboBoxPrinter);
            this.Controls.Add(this.labelPrinter);
            this.Controls.Add(this.labelProduct);
            this.Controls.Add(this.buttonComment);
            this.Controls.Add(this.textBoxComment);
            this.Controls.Add(this.labelComment);
            this.Controls.Add(this.comboBoxEncode);
            this.Controls.Add(this.labelEncode);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.textBoxFile);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.listViewFileList);
            this.Controls.Add(this.buttonFolder);
            this.Controls.Add(this.labelFolder);
            resources.ApplyResources(this, "$this");
            this.Name = "FileSelectControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One choice in comboBoxType: Description is shown, Type is the selected value, and
        /// Extension is a search pattern passed to GetFiles.
        /// </summary>
        private class FileTypeInfo
        {
            public FileType Type { get; }
            public string Description { get; }
            public string Extension { get; }

            public FileTypeInfo(FileType type)
            {
                Type = type;
                Description = type.GetFileDescription();
                // The leading "*" turns the extension into a pattern, so the file list matches
                // every name ending in it.
                Extension = "*" + type.GetFileExtension();
            }
        }

        /// <summary>
        /// Orders rows with folders above files; within each group the base comparer decides. Null
        /// rows throw.
        /// </summary>
        private class FileItemComparer : ListViewItemComparer
        {
            /// <summary>
            /// <see cref="FileItemComparer"/>クラスの新しいインスタンスを初期化します。
            /// </summary>
            public FileItemComparer() : base()
            {
            }

            /// <summary>
            /// 2つのListViewItemを比較し、値を返します。
            /// </summary>
            /// <param name="item1">比較する1つ目のListViewItem</param>
            /// <param name="item2">比較する2つ目のListViewItem</param>
            /// <returns>item1がitem2よりも小さい時は負の数
            /// item1がitem2と等しい時は0
            /// item1がitem2よりも大きい時は正の数</returns>
            protected override int CompareListViewItem(ListViewItem item1, ListViewItem item2)
            {
                if (item1 == null)
                {
                    throw new ArgumentNullException(nameof(item1), "Parameter cannot be null.");
                }
                if (item2 == null)
                {
                    throw new ArgumentNullException(nameof(item2), "Parameter cannot be null.");
                }

                // Folder rows are recognised by ImageKey, which AddItemToListView sets to
                // FolderMark only for folders.
                bool isFolder1 = (item1.ImageKey == FolderMark);
                bool isFolder2 = (item2.ImageKey == FolderMark);

                if (isFolder1 != isFolder2)
                {
                    //フォルダは上
                    return (isFolder1 ? -1 : 1);
                }
                else
                {
                    return base.CompareListViewItem(item1, item2);
                }
            }
        }
    }

}
