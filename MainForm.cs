/*
 * Runs the main editing window: it creates, opens, imports, saves, sends, prints and closes
 * documents, and routes menu, toolbar, context-menu, file-tab, drag-drop and grid events to
 * handlers. Toolbar buttons have no handlers of their own; ToolStrip_ItemClicked uses
 * dicToolCommands to map each one to its menu item. Edits flow into HandleOnSettingChanged or
 * HandleOnBlockListChanged, which correct and validate the document, record an undo step, then
 * refresh the grid, property panel, block preview and menu states. The StateManager in
 * m_LocalStates holds scoped flags that make grid events raised during those refreshes return
 * early. Many dialogs open through BeginInvoke, after the event that triggered them has returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.DataGridViewHelper;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Files;
using Max.LetatwinPro.Layers;
using Max.LetatwinPro.Printer;
using Max.LetatwinPro.Preview;
using Max.LetatwinPro.Properties;
using Max.LetatwinPro.Forms;

namespace Max.LetatwinPro
{
    /// <summary>
    /// MainForm
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Bit flags that choose which areas ResetPropertyPanel refreshes. BlockData refreshes the
        /// cell panel. The other parts refresh the settings panel. All sets the low eight bits, so
        /// it contains every named part, including the Settings group.
        /// </summary>
        [Flags]
        private enum DocumentParts
        {
            None = 0,
            /// <summary>
            /// Printer is not part of Settings. A value such as Printer | Media | Formats lacks
            /// Comment, so ResetPropertyPanel calls UpdatePrinterModel, SetMedia and SetFormat one
            /// by one instead of taking the full settings refresh.
            /// </summary>
            Printer = 1 << 0,
            Media = 1 << 1,
            Formats = 1 << 2,
            /// <summary>
            /// Asks ResetPropertyPanel to reread the grid's current cell, numbering selection and
            /// edit state, and pass them to the cell property control.
            /// </summary>
            BlockData = 1 << 3,
            Comment = 1 << 4,
            All = 0xff,

            /// <summary>
            /// Group that ResetPropertyPanel tests with HasBitFlag. Any value that holds all three
            /// of Media, Formats and Comment, All included, takes the single
            /// UpdateSetPropetySetting call. For example, Formats alone misses Media and Comment,
            /// so only SetFormat runs.
            /// </summary>
            Settings = Media | Formats | Comment,
        }

        /// <summary>
        /// Options for HandleOnSettingChanged and HandleOnBlockListChanged. Correct runs
        /// CorrectBlockData before validation. Refresh rebuilds the bound grid rows from the
        /// document. When correction changes any block, the handler adds Refresh itself, so callers
        /// that pass only Correct still get the rows rebuilt.
        /// </summary>
        [Flags]
        private enum BlockOptions
        {
            /// <summary>
            /// None still validates the document, records an undo step and resets grid styles, the
            /// property panel, the preview and the menus. It only skips correction and the row
            /// rebuild.
            /// </summary>
            None = 0,
            Correct = 1 << 0,
            Refresh = 1 << 1,
            All = 0xff,
        }

        /// <summary>
        /// Selects the groups that ResetMenuItemStates updates. Block menu items (import and
        /// delete) are set inside the Edit group, so the Block menu's opening handler asks for
        /// Edit.
        /// </summary>
        [Flags]
        private enum MenuItemPart
        {
            File = 1 << 0,
            Edit = 1 << 1,
            All = 0xff,
        }

        /// <summary>
        /// StateMan
        /// </summary>
        private class StateManager
        {
            // Member variables
            // -----------------------
            // state flag
            [Flags]
            public enum Flags
            {
                None = 0,
                /// <summary>
                /// Set while the form rebuilds the grid source, rows or styles.
                /// HandleOnCurrentCellAddressChanged and HandleOnNumberingSelectionChanged return
                /// at once while it is set, so cell moves caused by a rebuild do not overwrite the
                /// document's current block or sub-item index.
                /// </summary>
                DataGridUpdating = 1 << 0,
                /// <summary>
                /// Held by ResetBlockPreview for the duration of blockPreviewControl.UpdatePreview.
                /// </summary>
                PreviewUpdating = 1 << 1,
                PropertyUpdating = 1 << 2,
                /// <summary>
                /// Held by ResetMenuItemStates while it assigns Enabled and Checked on the menu and
                /// toolbar items.
                /// </summary>
                MenuItemUpdating = 1 << 3,
            }
            /// <summary>
            /// Current set of active flags. A flag is either on or off, with no count, so it is
            /// shared by every scope that sets the same bit.
            /// </summary>
            private Flags m_Flags = Flags.None;

            // flag state
            public bool HasFlag(Flags flag) => (m_Flags & flag) == flag;

            // LocalStates
            // -----------------------
            // Flag setting - scope for operation.
            // local class that implements IDisposable and can be automatically removed by using
            public IDisposable SetFlagInBlock(Flags flag)
            {
                // The flag is added before the remover is built, so it is already on when the
                // using body starts. Because flags are not counted, an inner scope that sets a
                // flag already held by an outer scope clears it on exit, and the outer scope
                // finishes with that flag off.
                AppendFlag(flag);
                return new AutoFlagRemover(this, flag);
            }

            /// <summary>
            /// Bitwise OR, so adding a flag that is already set changes nothing.
            /// </summary>
            private void AppendFlag(Flags flag) => m_Flags |= flag;

            /// <summary>
            /// Clears only the given bits. For example, with DataGridUpdating | MenuItemUpdating
            /// set (binary 1001), removing MenuItemUpdating leaves 0001.
            /// </summary>
            private void RemoveFlag(Flags flag) => m_Flags &= ~flag;

            /// <summary>
            /// Handed out by SetFlagInBlock as an IDisposable, so callers wrap work in a using
            /// block. The flag is then cleared even if the block leaves through an exception.
            /// </summary>
            private class AutoFlagRemover : IDisposable
            {
                private StateManager m_Owner;
                private Flags m_SavedFlag;
                /// <summary>
                /// Makes Dispose one-shot, so a repeated Dispose cannot clear the same flag after a
                /// later scope has set it again.
                /// </summary>
                private bool m_Disposed = false;

                public AutoFlagRemover(StateManager owner, Flags flag)
                {
                    m_Owner = owner;
                    m_SavedFlag = flag;
                }

                public void Dispose()
                {
                    if (!m_Disposed)
                    {
                        m_Owner.RemoveFlag(m_SavedFlag);
                        m_Disposed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Maps each toolbar button to the menu item it mirrors. It is filled by InitToolButton in
        /// OnLoad, and ToolStrip_ItemClicked indexes it directly, so clicks before OnLoad or on an
        /// unmapped button would throw.
        /// </summary>
        private Dictionary<ToolStripButton, ToolStripMenuItem> dicToolCommands;
        /// <summary>
        /// Maps each language to its menu item. OnFileLanguages uses it in reverse to find the
        /// language of a clicked item, so each menu item must appear exactly once.
        /// </summary>
        private Dictionary<Language, ToolStripMenuItem> dicLanguages;
        /// <summary>
        /// Created at field initialization, so its flags exist before InitializeComponent and
        /// before any event handler can run.
        /// </summary>
        private StateManager m_LocalStates = new StateManager();

        /// <summary>
        /// MainForm コンストラクタ
        /// </summary>
        public MainForm()
        {
            // Must come first: both setup calls attach handlers to the context menus and items
            // that InitializeComponent creates.
            InitializeComponent();
            // Attaches the grid context menu and its click handlers, which reuse the Edit and
            // Block menu handlers.
            SetupDataGridViewContextMenuStrip();
            SetupRichTextBoxContextMenuStrip();
        }

        /// <summary>
        /// ウィンドウプロシージャ
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // overrides the default implementation of the method when form is not DesignMode
            if (!DesignMode && titleBar.HandleFormWndProc(ref m))
            {
                // When the custom title bar consumes the message, base.WndProc is skipped entirely
                // and no further handling runs.
                return;
            }

            try
            {
                // Default processing runs first, so the WM_COPYDATA branch below only adds
                // behavior on top of it.
                base.WndProc(ref m);

                if (m.Msg == NativeMethods.WM_COPYDATA)
                {
                    // WM_COPYDATA carries a COPYDATASTRUCT in LParam. Its lpData is read as a
                    // null-terminated UTF-16 string holding a file path.
                    NativeMethods.COPYDATASTRUCT cds = (NativeMethods.COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(NativeMethods.COPYDATASTRUCT));
                    string path = Marshal.PtrToStringUni(cds.lpData);
                    // Paths that do not exist are ignored without a message. Existing ones go
                    // through OpenFileProcess, which shows its own alert on failure.
                    if (File.Exists(path))
                    {
                        var fileType = path.GetFileType();
                        OpenFileProcess(fileType, path);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from message handling or file opening are logged and swallowed, so a
                // failing message does not escape the window procedure.
                Logger.Instance.Exception(ex);
            }
        }

        /// <summary>
        /// ウィンドウのライフサイクルにおけるロード
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            // The title bar uses the form font in bold. ChangeResources later replaces the form
            // font, but not this one.
            titleBar.Font = new Font(this.Font, this.Font.Style | FontStyle.Bold);

            // initializes the toolbar button
            InitToolButton();
            // initializes the menu items
            InitMenuItem();
            // control visibility switching
            SetFileTabVisibility();
            // initializes the window position
            var formState = SetFormState();

            // The splash form is skipped in test mode. ShowDialog blocks OnLoad until the splash
            // closes.
            if (!AppModel.IsTestMode)
            {
                // Splash window
                using (SplashForm form = new SplashForm((int)Constants.SplashDisplayTime))
                {
                    form.ShowDialog(this);
                }
            }

            // SetFormState only returns the state. It is applied here, after the splash has
            // closed, so a saved or default maximized state takes effect on the visible main
            // window.
            WindowState = formState;

            // Hides the editing area until SelectCurrentFile selects a document. It also refreshes
            // every menu state once, with no document open.
            SwitchControlVisibility(false);

            // EventHandler setup
            propertySettingsControl1.EditButtonClicked += MenuFile_PerformClick;
            // Grid and property-panel events are subscribed only now, after the window state,
            // splitter distances and column widths have been set, so setup does not run the change
            // handlers.
            propertyCellControl1.ComboBoxSelectedValueChanged += CellControl_ComboBoxSelectedValueChanged;
            dataGridViewEx1.ColumnHeaderMouseDoubleClick += DataGridViewEx1_ColumnHeaderMouseDoubleClick;
            // Drag-and-drop over the grid uses the same handlers as the form, so files dropped on
            // either are checked and opened the same way.
            dataGridViewEx1.DragEnterEventHandler += MainForm_DragEnter;
            dataGridViewEx1.DragDropEventHandler += MainForm_DragDrop;
            dataGridViewEx1.NumberingSelectionChanged += DataGridViewEx1_NumberingSelectionChanged;
            dataGridViewEx1.CurrentCellAddressChanged += DataGridViewEx1_CurrentCellAddressChanged;
            dataGridViewEx1.CellEditingStateChanged += DataGridViewEx1_CellEditingStateChanged;
            dataGridViewEx1.RowsChanged += DataGridViewEx1_RowsChanged;
            dataGridViewEx1.UpdatePropertyCell += DataGridViewEx1_UpdatePropertyCell;

            // Load subscribers run last, after all handlers are attached.
            base.OnLoad(e);
        }

        /// <summary>
        /// ウィンドウのライフサイクルにおける表示
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // Runs after the form is first shown, so startup errors and the first dialog appear
            // over a visible window.
            base.OnShown(e);

            // start standby file creation when starting the app.
            if (AppModel.RegionData == null ||
                !AppModel.LoadAllSupplyTables())
            {
                // Missing region data or a failed supply-table load is fatal: the user is told and
                // the form closes before any document is created.
                Logger.Instance.Error("RunApp failure");
                MessageIdExtension.Show(MessageId.AppLaunch_LoadError);
                Close();
                return;
            }

            // load by explorer.exe opening a csv or lmp or lmf file from the context menu
            string[] cmd = Environment.GetCommandLineArgs();
            // Element 0 of the command-line arguments is the program itself. For example,
            // arguments {"app.exe", "tags.lmf"} open tags.lmf. With only the program name, no file
            // is opened.
            Document newDoc = null;
            if (1 < cmd.Count())
            {
                var path = cmd[1];
                var fileType = path.GetFileType();
                newDoc = OpenFileProcess(fileType, path);
            }
            if (newDoc == null)
            {
                // When no file was opened, File > New is simulated. That shows the start dialog
                // through BeginInvoke, after OnShown returns.
                menuFileNew.PerformClick();
            }

            propertySettingsControl1.UpdateSetPropetySetting();
        }

        /// <summary>
        /// ウィンドウのライフサイクルにおける終了前処理
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing is refused if the user cancels any document's close.
            if (e == null) 
                throw new ArgumentNullException(nameof(e), @"Parameter cannot be null.");

            // Each successful TryCloseFileLocal removes the current document and selects whichever
            // tab remains, so the loop ends when no document is left. One cancelled save prompt,
            // or a failed save, stops the whole application close.
            while (AppModel.CurrentDoc != null)
            {
                if (!TryCloseFileLocal(AppModel.CurrentDoc))
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Window geometry is saved only after all documents closed successfully.
            base.OnClosing(e);

            // save the current state of the form
            var state = this.WindowState;
            // RestoreBounds gives the normal-state rectangle when the window is maximized or
            // minimized, so the next launch restores sensible bounds.
            var r = (state == FormWindowState.Normal) ? Bounds : RestoreBounds;

            // A minimized window is stored as Normal, so the application never starts minimized.
            if (state == FormWindowState.Minimized)
            {
                state = FormWindowState.Normal;
            }
            var mainWindow = AppModel.UserSettings.MainWindow;
            mainWindow.Location = r.Location;
            mainWindow.Size = r.Size;
            mainWindow.WindowState = state;

            // A Size is used as a pair of values: Width holds the property splitter distance and
            // Height the preview splitter distance. SetFormState reads them back in the same
            // order.
            var gridData = new Size(splitterProperty.SplitterDistance, splitterPreview.SplitterDistance);
            AppModel.UserSettings.GridView.AreaSize = gridData;

            dataGridViewEx1.SaveColumnsWidth();
        }

        /// <summary>
        ///  MenuFileの実行
        /// </summary>
        private void MenuFile_PerformClick(object sender, PropertyChangedEventArgs e)
        {
            // The event's PropertyName is used as a menu item Name, such as nameof(menuFileSend),
            // which matches the Name set in InitializeComponent. An unknown name gives null from
            // the indexer, and nothing is clicked.
            menuFile.DropDownItems[e.PropertyName]?.PerformClick();
        }

        /// <summary>
        /// CellControlの変更
        /// </summary>
        private void CellControl_ComboBoxSelectedValueChanged(object sender, EventArgs e)
        {
            // A combo change in the cell panel is treated as a change to the whole block list:
            // rowIndex 0 with the default count of -1 means every row, with correction and
            // refresh.
            HandleOnBlockListChanged(AppModel.CurrentDoc, options: BlockOptions.All);
        }

        /// <summary>
        /// ToolStripスクリック時処理
        /// </summary>
        private void ToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Separators also raise ItemClicked but are not ToolStripButtons, so they are ignored.
            // Buttons are forwarded to their menu item.
            if (e.ClickedItem is ToolStripButton item)
            {
                // PerformClick runs the menu item's Click handler, so the button and menu entry
                // share one implementation.
                dicToolCommands[item].PerformClick();
            }
        }

        /// <summary>
        /// ショートカットメニュー
        /// </summary>
        private void InitToolButton()
        {
            // Every button placed on the toolbar in InitializeComponent must have an entry here.
            // ToolStrip_ItemClicked throws KeyNotFoundException for a missing one.
            dicToolCommands = new Dictionary<ToolStripButton, ToolStripMenuItem>()
            {
                { toolFileNew, menuFileNew },
                { toolFileOpen, menuFileOpen },
                { toolFileSave, menuFileSave },
                { toolFileSend, menuFileSend },
                { toolFilePrint, menuFilePrint },
                { toolFilePreview, menuFilePreview },
                { toolFileConfig, menuFileConfig },
                
                { toolEditUndo, menuEditUndo },
                { toolEditRedo, menuEditRedo },
                { toolEditCut, menuEditCut },
                { toolEditCopy, menuEditCopy },
                { toolEditPasteText, menuEditPasteText },
                { toolEditPasteFormat, menuEditPasteFormat },
                { toolEditNumbering, menuEditNumbering },
                { toolEditFrame, menuEditFrame },
                { toolEditSymbol, menuEditSymbol },
                { toolEditDiacritical, menuEditDiacritical },
                { toolEditMerge, menuEditCellMerge },
                { toolEditUnmerge, menuEditCellUnmerge },
                { toolEditEndPlate, menuEditEndPlate },
                { toolEditSort, menuEditSort },
            };
            // Button sizes are applied after the map is built, and before the first layout of the
            // visible form.
            SetToolButtonSize();
        }

        /// <summary>
        /// ツールボタンのサイズ設定
        /// </summary>
        private void SetToolButtonSize()
        {
            // A single configured size is applied to every button, and its height to every
            // separator.
            var size = Settings.Default.ToolButtonSize;
            toolStrip.SuspendLayout();
            foreach (var item in toolStrip.Items)
            {
                if (item is ToolStripButton button)
                {
                    // AutoSize must be off, or the toolbar would size the button from its image
                    // and text and ignore the assigned Size.
                    button.AutoSize = false;
                    button.Size = size;
                    continue;
                }
                if (item is ToolStripSeparator separator)
                {
                    separator.AutoSize = false;
                    // Separators get only the height, so they line up with the buttons in the flow
                    // layout while keeping their own width.
                    separator.Height = size.Height;
                    continue;
                }
            }
            // Layout stays suspended for the loop and runs once at the end, not once per item.
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
        }

        /// <summary>
        /// ファイルメニューの開閉
        /// </summary>
        private void OnFileDropDownOpening(object sender, EventArgs e)
        {
            // Menu states are not tracked continuously. They are recomputed just before a menu
            // opens, so they reflect the current document and cell edit state.
            ResetMenuItemStates(MenuItemPart.File);
        }

        /// <summary>
        /// 編集メニューの開閉
        /// </summary>
        private void OnEditDropDownOpening(object sender, EventArgs e)
        {
            ResetMenuItemStates(MenuItemPart.Edit);
        }

        /// <summary>
        /// ブロックメニューの開閉
        /// </summary>
        private void OnBlockDropDownOpening(object sender, EventArgs e)
        {
            // Block import and delete are enabled from the Edit group of ResetMenuItemStates, so
            // opening the Block menu refreshes that group.
            ResetMenuItemStates(MenuItemPart.Edit);
        }

        /// <summary>
        /// 設定
        /// メニューを初期化する
        /// </summary>
        private void InitMenuItem()
        {
            // Builds dicLanguages and checks the current language. Duplex visibility depends on
            // the region, while its Enabled state is set later by ResetMenuItemStates.
            InitMenuLanguages();
            menuFileDuplex.Visible = AppModel.Region.IsDuplexPrintingSupport();
        }

        /// <summary>
        /// ファイルを新規作成する
        /// </summary>
        private void OnFileNew(object sender, EventArgs e)
        {
            // AppModel refuses new documents once its document limit is reached. The user gets the
            // limit message and no dialog opens.
            if (!AppModel.CanCreateDocument)
            {
                ShowFileOpenLimitAlert();
                return;
            }

            // The start dialog opens after the menu or toolbar click has finished. This also lets
            // OnShown complete before the dialog appears when New is simulated at startup.
            BeginInvoke(new Action(()=> 
            {
                using (var form = new StartForm())
                {
                    if (form.ShowDialog(this) != DialogResult.OK)
                        return;

                    // The start dialog either names a file to open or supplies settings for a new
                    // document. Either path returns null on failure, which leaves focus and
                    // selection untouched.
                    if (form.Result == StartForm.FormResult.Open)
                    {
                        if (OpenFileProcess(form.SelectedType, form.SelectedPath, form.SelectedEncoding) == null)
                            return;
                    }
                    else if(CreateFileLocal(form.SelectedData) == null)
                    {
                        return;
                    }
                    // Runs only on success, to place the cursor at the grid's top-left cell of the
                    // selected document.
                    dataGridViewEx1.SetCurrentLeftTop();
                    dataGridViewEx1.Focus();
                }
            }));
        }

        /// <summary>
        /// Create a new Document
        /// </summary>
        protected Document CreateFileLocal(SwitchingData data = null)
        {
            // Returns the new document, already appended to AppModel, placed in a tab and
            // selected, or null on any failure. With data null, the document is built from
            // defaults only, which is how the CSV open path gets an empty document.
            Document doc;
            try
            {
                // new
                var printer = data?.PrinterModel ?? PrinterTableFactory.DefaultPrinterModel;
                // Printer comes from the start dialog data when given, otherwise the default
                // printer model. The media follows the same rule.
                var media = data?.MediaOption;
                if (media == null)
                {
                    // for Media dialog - dummy media
                    Logger.Instance.Warn($"Document.New - create dummy media");
                    // With no media supplied, a fixed placeholder media is built for the chosen
                    // printer so the document can exist before the media dialog runs.
                    var type = MediaType.MaxTube;
                    var size = MediaSize.MaxTube032;
                    media = new MediaOption(printer, type, size, MediaColor.White);
                }
                if (media == null)
                {
                    Logger.Instance.Error($"Document.New - media is null");
                    throw new Exception(@"MediaOption is null");
                }
                // User defaults are per printer. A null result aborts creation through the
                // exception path.
                var defaults = AppModel.GetUserDefaults(printer);
                if (defaults == null)
                {
                    Logger.Instance.Error($"UserDefaults.Load failed");
                    throw new Exception(@"UserDefaults is null");
                }
                // A format from the start dialog wins. Otherwise the printer's default format is
                // cloned.
                var format = data?.PrintFormat ?? defaults.PrintFormat.Clone();

                /// この位置で、陽に指示してテーブル作成すると、GridViewColumnResized が連鎖して、
                /// 色々と渋滞するので、AdjustBlockCount は、少し後に回す
                /// 逆に、陽に指示しない方が、待たずに、次の指示が生成される。
                doc = AppModel.CreateDocument(printer, media, defaults, format);

                // Every failure is turned into an exception, so the single catch below logs it and
                // returns null.
                if (doc == null)
                {
                    Logger.Instance.Error($"CreateDocument failed");
                    throw new Exception(@"CreateDocument failed");
                }

                // A generated name is used for the file name, the local name and the tab label,
                // until a save gives the document a real path.
                var name = AppModel.GetNewDocumentName();
                doc.FileName = name;
                doc.LocalFileName = name;
                doc.FileTabName = name;

                if (!AppModel.AppendDocument(doc))
                {
                    Logger.Instance.Error($"AppendDocument failed");
                    throw new Exception(@"AppendDocument failed");
                }

                if (doc != null)
                {
                    // The block count is adjusted after the document is appended. The explanatory
                    // comment above explains why this step is not done inside CreateDocument.
                    doc.AdjustBlockCountToLimit();

                    // The tab is inserted at the front without selecting it. SelectCurrentFile
                    // below makes it current and syncs the tab selection.
                    AppendFileTab(doc, doc.FileTabName, false);
                    if (data != null)
                    {
                        // Only documents created from start dialog data get a new block inserted
                        // at index 0.
                        doc.BlockList.InsertNewBlock(0);
                    }
                    // The undo history starts fresh with this state as its base. Modified is set
                    // so that closing an unsaved new document asks whether to save.
                    doc.ClearUndo();
                    doc.MakeUndo(makeModifled: true);
                    doc.Modified = true;

                    SelectCurrentFile(doc);
                }
            }
            catch (Exception ex)
            {
                // Any exception yields null, and the callers show their own alerts.
                Logger.Instance.Exception(ex);
                doc = null;
            }
            return doc;
        }

        /// <summary>
        /// ファイルを開く
        /// </summary>
        private void OnFileOpen(object sender, EventArgs e)
        {
            if (!AppModel.CanCreateDocument)
            {
                ShowFileOpenLimitAlert();
                return;
            }

            BeginInvoke(new Action(() =>
            {
                using (FileSelectForm form = new FileSelectForm(FileSelectControl.FileSelectMode.Open))
                {
                    if (form.ShowDialog(this) != DialogResult.OK)
                        return;
                    
                    if (OpenFileProcess(form.FileType, form.FileName, form.FileEncoding) == null)
                        return;

                    dataGridViewEx1.SetCurrentLeftTop();
                    dataGridViewEx1.Focus();
                }
            }));
        }
        /// <summary>
        /// SJIS is the default encoding for callers that pass no encoding, such as command-line,
        /// WM_COPYDATA and drag-drop opens. It only affects CSV reads.
        /// </summary>
        private Document OpenFileProcess(FileType fileType, string filePath, FileEncoding fileEncoding = FileEncoding.SJIS)
        {
            Document doc = null;

            // The default message covers both an undefined file type and a read that returned
            // null. Only the unsupported-printer case changes it.
            MessageId msgId = MessageId.FileOpen_Corrupted;
            if (fileType != FileType.Undef)
            {
                // LMP and LMF files must name a printer supported in the current region. CSV files
                // carry no printer name for ReadPrinterModel to read, so they skip this check.
                if (IsSupportedFile(filePath) ||
                    fileType == FileType.CSV)
                {
                    doc = OpenFileLocal(fileType, filePath, fileEncoding);
                }
                else
                {
                    msgId = MessageId.FileOpen_NotSupported;
                }
            }

            if (doc == null)
            {
                // Every failure shows exactly one alert here, including failures inside
                // OpenFileLocal that were logged and swallowed.
                ShowFileNotOpenAlert(msgId);
            }
            return doc;
        }

        private Document OpenFileLocal(FileType fileType, string filePath, FileEncoding fileEncoding)
        {
            Document doc;
            try
            {
                // Opening a path that is already open does not reload it. The existing document is
                // selected and returned as if newly opened.
                doc = AppModel.FindDocument(filePath);
                if (doc != null)
                {
                    SelectCurrentFile(doc);
                    // the document is already open, so it is only selected
                    return doc;
                }

                // Captured by the invalid-character callback, so only the first invalid character
                // shows a message while later ones are only counted.
                int invalidCount = 0;
                switch (fileType)
                {
                    case FileType.LMP:
                        doc = Lmp.ReadLmp(filePath);
                        break;

                    case FileType.LMF:
                        doc = BFile.ReadLmf(filePath);
                        break;

                    case FileType.CSV:
                        // For CSV, the target is a fresh default document from CreateFileLocal.
                        // That document is already appended, in a tab and selected before the CSV
                        // is read into it.
                        doc = CreateFileLocal();

                        bool readOk = Csv.ReadCsv(doc, filePath, fileEncoding, () =>
                        {
                            if (invalidCount == 0)
                            {
                                MessageIdExtension.Show(MessageId.BlockEdit_CharInvalid);
                            }
                            invalidCount += 1;
                        });

                        // A failed CSV read undoes what CreateFileLocal did: the document leaves
                        // AppModel and its tab, and the remaining selected tab's document becomes
                        // current.
                        if (!readOk)
                        {
                            AppModel.RemoveDocument(doc);
                            RemoveFileTab(doc);
                            Document current = GetFileTabSelection();
                            SelectCurrentFile(current);
                            doc = null;
                        }
                        break;

                    default:
                        throw new NotSupportedException($"FileType={fileType}");
                }

                // Only LMP and LMF documents still need adding to AppModel; the CSV document was
                // added by CreateFileLocal. A failed append becomes an exception and a null
                // result.
                if (doc != null)
                {
                    /// append to DocumentCollection
                    if (fileType != FileType.CSV &&
                        !AppModel.AppendDocument(doc))
                    {
                        Logger.Instance.Error($"AppendDocument failed");
                        throw new Exception(@"AppendDocument failed");
                    }

                    doc.AdjustBlockCountToLimit();

                    // Only LMP and LMF take the opened path as their own. A CSV document keeps its
                    // generated name, so a later Save goes to Save As.
                    if (fileType != FileType.CSV)
                    {
                        doc.FilePath = filePath;
                        doc.FileTabName = doc.FileNameWithExtension;
                    }
                    // AppendFileTab ignores documents that already have a tab, so the CSV
                    // document, which already has one, is not added twice.
                    AppendFileTab(doc, doc.FileTabName, false);
                    if (fileType == FileType.CSV)
                    {
                        // After a CSV open, the product dialog is shown through BeginInvoke. If
                        // the user cancels it while ProcessingCsvOpen is set,
                        // ShowFileSettingsDialogLocal closes the new document.
                        MessageIdExtension.Show(MessageId.CsvOpen_SetProduct);
                        // getting the setting after importing the template
                        SetProduct();
                    }
                    // The opened content becomes the undo base and is not marked modified.
                    // Validation then sets the layout errors that Save, Send, Print and Preview
                    // check.
                    doc.ClearUndo();
                    // makeModifled is false for opened files and true for new ones.
                    doc.MakeUndo(makeModifled: false);
                    ValidateDocumentData(doc);

                    SelectCurrentFile(doc);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
                doc = null;
            }
            return doc;
        }

        /// <summary>
        /// ファイルを保存する
        /// </summary>
        private void OnFileSave(object sender, EventArgs e)
        {
            // The document is captured before BeginInvoke, so the save applies to the document
            // that was current at click time, even if the selection changes first.
            Document doc = AppModel.CurrentDoc;
	        if (doc == null)
	            return;

            BeginInvoke(new Action(() =>
            {
                ProcessFileSave(doc);
            }));
        }

        /// <summary>
        /// 名前を付けてファイルを保存する
        /// </summary>
        private void OnFileSaveAs(object sender, EventArgs e)
        {
            Document doc = AppModel.CurrentDoc;
            if (doc == null)
                return;

            BeginInvoke(new Action(() =>
            {
                ProcessFileSaveAs(doc);
            }));
        }

        /// <summary>
        /// 上書き保存、保存先が無い場合は名前を付けて保存
        /// </summary>
        private bool ProcessFileSave(Document doc)
        {
            bool result;
            // A document with no folder has never been saved to a path, so Save falls back to Save
            // As.
            if (string.IsNullOrEmpty(doc.FolderPath))
            {
                result = ProcessFileSaveAs(doc);
            }
            else
            {
                // Overwrites using the document's own type and path, with the default encoding.
                result = TrySaveFileLocal(doc, doc.FileType, doc.FilePath);
            }
            return result;
        }

        /// <summary>
        /// 保存先を選択して保存
        /// </summary>
        private bool ProcessFileSaveAs(Document doc)
        {
            using (FileSelectForm form = new FileSelectForm(FileSelectControl.FileSelectMode.Save))
            {
                // The dialog can edit the file comment, so the comment field is refreshed even
                // when the dialog is cancelled.
                DialogResult dialogResult = form.ShowDialog(this);
                propertySettingsControl1.SetFileComment();
                if (dialogResult != DialogResult.OK)
                    return false;

                FileType fileType = form.FileType;
                string filePath = form.FileName;
                PrinterModel printer = form.PrinterModel;
                FileEncoding fileEncoding = form.FileEncoding;

                // convert to the printer model selected for the lmf file
                if (printer != PrinterModel.Undef &&
                    fileType == FileType.LMF &&
                    printer != doc.Printer)
                {
                    // Saving as LMF for a different printer converts the document first. The
                    // converted document is what gets written, and the caller's reference is not
                    // reassigned.
                    doc = LmfConverter.Convert(doc, printer);
                }

                if (!TrySaveFileLocal(doc, fileType, filePath, fileEncoding))
                    return false;
            }
            return true;
        }

        private bool TrySaveFileLocal(Document doc, FileType fileType, string filePath, FileEncoding fileEncoding = FileEncoding.SJIS)
        {
            bool result = true;
            try
            {
                // Character-count errors stop the save first, with a save-specific message and a
                // style refresh, before any format-specific check.
                if (!HasValidLineData(doc, menuFileSave))
                    return false;

                // The layout errors a format tolerates are cleared from the mask. Any bit left
                // blocks the save. For example, EmptyTableCellError blocks LMP, but LMF allows it.
                LayoutError mask = doc.BlockList.LayoutError;
                LayoutError allowed = LayoutError.CodeCountError;
                switch (fileType)
                {
                    case FileType.LMP:
                        if ((mask & ~allowed) != 0)
                        {
                            // The grid cursor jumps to row 0 of the first column holding an error
                            // that is not in the allowed set, so the user sees where to fix the
                            // layout.
                            int columnIndex = doc.BlockList.SearchColumnLayoutError(allowed);
                            MessageIdExtension.Show(MessageId.Save_LayoutError);
                            dataGridViewEx1.SetCurrent(0, columnIndex);
                            return false;
                        }
                        Lmp.WriteLmp(filePath, doc);
                        break;

                    case FileType.LMF:
                        allowed |= LayoutError.EmptyTableCellError;
                        allowed |= LayoutError.MergedCellReferenceBlockError;
                        if ((mask & ~allowed) != 0)
                        {
                            int columnIndex = doc.BlockList.SearchColumnLayoutError(allowed);
                            MessageIdExtension.Show(MessageId.Save_LayoutError);
                            dataGridViewEx1.SetCurrent(0, columnIndex);
                            return false;
                        }
                        BFile.WriteLmf(filePath, doc);
                        break;

                    // CSV export runs no layout-error check beyond the character-count check
                    // above.
                    case FileType.CSV:
                        Csv.WriteCsv(filePath, doc, fileEncoding);
                        break;

                    default:
                        throw new NotSupportedException($"FileType={fileType}");
                }

                // update the file name shown in the tab
                if (fileType != FileType.CSV &&
                    fileType == doc.FileType &&
                    doc.FilePath != filePath)
                {
                    // The path and tab label follow the new file only when it is not CSV, has the
                    // same type as the document and has a different path. A CSV export or a save
                    // to the other binary format leaves them as they were.
                    doc.FilePath = filePath;
                    doc.FileTabName = doc.FileNameWithExtension;
                    RenameFileTab(doc, doc.FileTabName);
                }
                // Modified is cleared after every successful write, CSV export included, so
                // closing afterwards will not prompt.
                doc.Modified = false;
            }
            catch (Exception ex)
            {
                // Write failures are logged, the user is told, and false is returned, so
                // TryCloseFileLocal keeps the document open.
                Logger.Instance.Exception(ex);
                MessageIdExtension.Show(MessageId.FileSave_Failed);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// ファイルを取り込む
        /// </summary>
        private void OnFileImport(object sender, EventArgs e)
        {
            Document doc = AppModel.CurrentDoc;
            if (doc == null)
                return;

            // The import dialog opens after the menu click has finished. Cancelling it changes
            // nothing.
            BeginInvoke(new Action(() =>
            {
                using (FileSelectForm form = new FileSelectForm(FileSelectControl.FileSelectMode.Import))
                {
                    if (form.ShowDialog(this) != DialogResult.OK)
                    {
                        Logger.Instance.Debug($"Import: FileImport canceled");
                        return; // cancel
                    }

                    FileType fileType = form.FileType;
                    string filePath = form.FileName;
                    FileEncoding fileEncoding = form.FileEncoding;

                    // LMP and LMF imports must name a supported printer. CSV imports skip that
                    // check, as in OpenFileProcess.
                    if (fileType == FileType.CSV ||
                        IsSupportedFile(filePath))
                    {
                        if (!TryImportFileLocal(doc, fileType, filePath, fileEncoding))
                            return;  // done
                    }
                    else
                    {
                        MessageIdExtension.Show(MessageId.FileOpen_NotSupported);
                    }
                }
            }));
        }

        private bool TryImportFileLocal(Document doc, FileType fileType, string filePath, FileEncoding fileEncoding)
        {
            bool result = true;
            int startIndex = 0;
            try
            {
                // Imported blocks are placed starting at the current block.
                startIndex = doc.BlockList.CurrentBlockIndex;
                // In table mode the start moves up to the nearest row whose lines are all merge
                // tops or unmerged. For example, from row 5 inside a merge that starts at row 3,
                // the start becomes 3. If no such row is found down to 0, the start is not
                // changed.
                if (AppModel.CurrentIsTableMode)
                {
                    // start at a row that is not in the middle of merged cells
                    for (int index = startIndex; index >= 0; index--)
                    {
                        if (doc.BlockList[index].Lines.All(l =>
                            l.CellMergeType == CellMergeType.Top ||
                            l.CellMergeType == CellMergeType.None))
                        {
                            startIndex = index;
                            break;
                        }
                    }
                }

                bool imported = false;
                // The import runs into a clone, so a file that would exceed pitch or numbering
                // limits leaves the real document untouched.
                Document trial = doc.Clone();
                int invalidCount = 0;
                Action onInvalidData = () =>
                {
                    if (invalidCount == 0)
                    {
                        MessageIdExtension.Show(MessageId.BlockEdit_CharInvalid);
                    }
                    invalidCount += 1;
                };

                switch (fileType)
                {
                    case FileType.LMP:
                        Lmp.Import(filePath, trial, startIndex, onInvalidData);
                        break;

                    case FileType.LMF:
                        BFile.Import(filePath, trial, startIndex, onInvalidData);
                        break;

                    case FileType.CSV:
                        Csv.Import(filePath, trial, startIndex, fileEncoding, onInvalidData);
                        break;

                    default:
                        throw new NotSupportedException($"FileType={fileType}");
                }

                // The pitch check depends on layout mode: tabulation mode uses
                // CheckTabulationPitchCount, and the other modes use CheckNormalPitchCount.
                if ((trial.PrintFormat.LayoutMode == LayoutMode.Tabulation && !trial.CheckTabulationPitchCount(null)) ||
                    (trial.PrintFormat.LayoutMode != LayoutMode.Tabulation && !trial.CheckNormalPitchCount(null)))
                {
                    MessageIdExtension.Show(MessageId.Import_PitchOver);
                }
                else if (!trial.CheckNumberingCount(null) ||
                    trial.BlockList.UsedItems.Any(b => !b.CheckNumberingCount(trial.ConfigSubItems)))
                {
                    // Numbering is checked against the document total and against each used
                    // block's own limit from ConfigSubItems.
                    MessageIdExtension.Show(MessageId.Import_NumberingOver);
                }
                else
                {
                    // The checked blocks replace the real block list. ProcessingCsvImport is
                    // copied so that CorrectBlockData chooses the Default correction type during
                    // the refresh below.
                    doc.BlockList.Replace(trial.BlockList);
                    doc.ProcessingCsvImport = trial.ProcessingCsvImport;
                    imported = true;
                }

                if (imported)
                {
                    // Correction, validation, undo and grid refresh run from the start row to the
                    // end of the list (a count of -1). The CSV flag is then cleared, so later
                    // edits use Normal correction.
                    doc.AdjustBlockCountToLimit();
                    HandleOnBlockListChanged(doc, startIndex, -1, BlockOptions.All);
                    doc.ProcessingCsvImport = false;
                }
            }
            catch (Exception ex)
            {
                // Any import exception reports the file as corrupted and returns false. The real
                // document is unchanged unless the failure happened after Replace.
                Logger.Instance.Exception(ex);
                MessageIdExtension.Show(MessageId.FileOpen_Corrupted);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 製品を設定する
        /// </summary>
        private void OnFileProduct(object sender, EventArgs e)
        {
            if (AppModel.CurrentDoc == null)
                return;

            // Product settings are refused for SDP printers, which get their own message.
            if (PrinterModelExtension.IsSDP(AppModel.CurrentPrinterModel))
            {
                MessageIdExtension.Show(MessageId.LETA_815);
                return;
            }

            SetProduct();
        }
        /// <summary>
        /// Also called after a CSV open. The dialog opens through BeginInvoke, so this method
        /// returns before the user answers.
        /// </summary>
        private void SetProduct()
        {
            BeginInvoke(new Action(() =>
            {
                using (SettingsForm form = new SettingsForm(SettingMode.Product))
                {
                    // A product change can alter printer, media and format, so those three parts
                    // are refreshed. Comment is excluded.
                    ShowFileSettingsDialogLocal(form, DocumentParts.Printer | DocumentParts.Media | DocumentParts.Formats);
                }
            }));
        }

        /// <summary>
        /// 消耗品を設定する
        /// </summary>
        private void OnFileSupply(object sender, EventArgs e)
        {
            BeginInvoke(new Action(() =>
            {
                using (SettingsForm form = new SettingsForm(SettingMode.Supply))
                {
                    // Only the media part is refreshed after the supply dialog.
                    ShowFileSettingsDialogLocal(form, DocumentParts.Media);
                }
            }));
        }

        /// <summary>
        /// 書式を設定する
        /// </summary>
        private void OnFileFormat(object sender, EventArgs e)
        {
            BeginInvoke(new Action(() =>
            {
                using (SettingsForm form = new SettingsForm(SettingMode.Format))
                {
                    ShowFileSettingsDialogLocal(form, DocumentParts.Formats);
                }
            }));
        }

        /// <summary>
        /// 両面合紙など
        /// </summary>
        private void OnFileDuplex(object sender, EventArgs e)
        {
            // The document is captured before BeginInvoke. The dialog starts from its current
            // duplex setting.
            Document doc = AppModel.CurrentDoc;
            BeginInvoke(new Action(() =>
            {
                using (DuplexForm form = new DuplexForm())
                {
                    form.DuplexPrinting = doc.PrintFormat.DuplexPrinting;
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        // Nothing changes unless the duplex value actually changed. Then the
                        // format is merged with the config table and media, the print options are
                        // reset for the new mode, and everything is refreshed.
                        if (form.DuplexPrinting != doc.PrintFormat.DuplexPrinting)
                        {
                            doc.PrintFormat.DuplexPrinting = form.DuplexPrinting;
                            doc.PrintFormat.Merge(doc.ConfigTable, doc.MediaOption);
                            doc.PrintOption.Clear(
                                doc.ConfigTable,
                                doc.PrintFormat.LayoutMode,
                                doc.PrintFormat.DuplexPrinting,
                                doc.MediaOption);

                            HandleOnSettingChanged(doc, DocumentParts.All, BlockOptions.All);
                        }
                    }
                }
            }));
        }
        /// <summary>
        /// The dialog edits the current document directly. Layout mode and auto-pitch are read
        /// before it opens, so the changes can be detected after OK.
        /// </summary>
        private void ShowFileSettingsDialogLocal(Form targetForm, DocumentParts targetFlag)
        {
            Document doc = AppModel.CurrentDoc;
            LayoutMode currentMode = doc.PrintFormat.LayoutMode;
            bool useAutoPitch = doc.PrintFormat.AutoPitch == AutoPitch.On;

            // On OK the tab label is redrawn and the block count is recomputed before comparing
            // the layout modes.
            if (targetForm.ShowDialog(this) == DialogResult.OK)
            {
                // OK
                /// ファイルの表示名が隠れてしまう場合があるので、表示更新
                RenameFileTab(doc, doc.FileTabName);
                // recalc block count by limit value
                doc.AdjustBlockCountToLimit();

                // A layout mode change runs SwitchTableMode, which either sets up table structures
                // or clears merges and end plates.
                LayoutMode newMode = doc.PrintFormat.LayoutMode;
                // Layout mode switching
                if (currentMode != newMode)
                {
                    SwitchTableMode(newMode);
                }
                // automatic pitch switched to fixed pitch
                if (useAutoPitch && doc.PrintFormat.AutoPitch == AutoPitch.Off)
                {
                    // apply the template length to all blocks
                    decimal length = doc.BlockList.Template.Length;
                    // When auto pitch was switched to fixed, every block takes the template
                    // length. For example, a template length of 20 gives every block a pitch
                    // length of 20.
                    doc.BlockList.ChangeAllPitchLength(length);
                }
                // Update UI on status changes
                HandleOnSettingChanged(doc, targetFlag, BlockOptions.All);

                // CsvRowCount is reset once the settings are accepted.
                doc.CsvRowCount = 0;
            }
            else
            {
                // Cancel
                if (doc.ProcessingCsvOpen)
                {
                    // Cancelling during a CSV open clears Modified, so TryCloseFileLocal closes
                    // the half-opened document without asking to save.
                    doc.Modified = false;
                    TryCloseFileLocal(doc);
                }
            }
        }

        /// <summary>
        /// ファイル付帯情報
        /// </summary>
        private void OnFileComment(object sender, EventArgs e)
        {
            BeginInvoke(new Action(() =>
            {
                using (CommentForm form = new CommentForm())
                {
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        // Only an accepted comment dialog records an undo step and refreshes the
                        // comment panel.
                        HandleOnOnFileCommentChanged();
                    }
                }
            }));
        }

        /// <summary>
        /// 送信する
        /// </summary>
        private void OnFileSend(object sender, EventArgs e)
        {
            Document doc = AppModel.CurrentDoc;
            // Character-count errors stop sending with a send-specific message.
            if (!HasValidLineData(doc, menuFileSend))
                return;

            LayoutError mask = doc.BlockList.LayoutError;
            PrinterModel printer = AppModel.CurrentPrinterModel;
            // SDP sending tolerates no layout error at all: passing 0 as the allowed set makes any
            // error the search target.
            if (printer.IsSDP())
            {
                if (mask != 0)
                {
                    int columnIndex = doc.BlockList.SearchColumnLayoutError(0);
                    MessageIdExtension.Show(MessageId.Send_LayoutError);
                    dataGridViewEx1.SetCurrent(0, columnIndex);
                    return;
                }

                BeginInvoke(new Action(() =>
                {
                    using (LmpSendForm form = new LmpSendForm())
                    {
                        // The send dialog can edit the file comment. A change is detected by
                        // comparing before and after, and then it is recorded as an undo step.
                        string commentsBefore = doc.Comments;
                        form.ShowDialog(this);
                        if (commentsBefore != doc.Comments)
                        {
                            HandleOnOnFileCommentChanged();
                        }
                    }
                }));
            }
            else if (printer.Is5XX())
            {
                // 5XX printers tolerate empty table cells and merged-cell reference errors. Any
                // other error bit blocks sending.
                const LayoutError letterBlock = LayoutError.EmptyTableCellError | LayoutError.MergedCellReferenceBlockError;
                if ((mask & ~letterBlock) != 0)
                {
                    int columnIndex = doc.BlockList.SearchColumnLayoutError(letterBlock);
                    MessageIdExtension.Show(MessageId.Send_LayoutError);
                    dataGridViewEx1.SetCurrent(0, columnIndex);
                    return;
                }


                BeginInvoke(new Action(() =>
                {
                    using (LmfSendForm form = new LmfSendForm())
                    {
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            // Builds the send data with false and the document number from the
                            // dialog and no print parameters, then sends it to the current printer
                            // model. The stream is disposed after sending.
                            using (MemoryStream mem = LmfCommand.CreateSendData(doc, false, form.DocumentNo, null))
                            {
                                LmfCommand.SendFile(printer, mem);
                            }
                        }
                    }
                }));
            }
            else
            {
                throw new NotSupportedException($"Printer={printer}");
            }
        }

        /// <summary>
        /// 印刷する
        /// </summary>
        private void OnFilePrint(object sender, EventArgs e)
        {
            Document doc = AppModel.CurrentDoc;
            if (!HasValidLineData(doc, menuFilePrint))
                return;

            // Printing tolerates the same two table-related errors for every printer type, before
            // the printer type is checked.
            LayoutError mask = doc.BlockList.LayoutError;
            const LayoutError letterBlock = LayoutError.EmptyTableCellError | LayoutError.MergedCellReferenceBlockError;
            if ((mask & ~letterBlock) != 0)
            {
                int columnIndex = doc.BlockList.SearchColumnLayoutError(letterBlock);
                MessageIdExtension.Show(MessageId.Print_LayoutError);
                dataGridViewEx1.SetCurrent(0, columnIndex);
                return;
            }


            PrinterModel printer = AppModel.CurrentPrinterModel;
            if (printer.IsSDP())
            {
                // Heat transfer paper only shows a notice. Printing still goes ahead.
                if (doc.MediaOption.MediaType == MediaType.HeatTransferPaper)
                {
                    MessageIdExtension.Show(MessageId.LETA_841);
                }

                BeginInvoke(new Action(() =>
                {
                    using (LmpPrintForm form = new LmpPrintForm())
                    {
                        form.ShowDialog(this);
                    }
                }));
            }
            else if (printer.Is5XX())
            {
                BeginInvoke(new Action(() =>
                {
                    using (LmfPrintForm form = new LmfPrintForm())
                    {
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            LmfPrintParam param = form.PrinterOption;
                            // A null parameter object from the dialog means nothing is printed,
                            // even after OK.
                            if (param != null)
                            {
                                using (MemoryStream mem = LmfCommand.CreateSendData(doc, true, 0, param))
                                {
                                    LmfCommand.PrintFile(printer, mem);
                                }
                            }
                        }
                    }
                }));
            }
            else
            {
                throw new NotSupportedException($"Printer={printer}");
            }
        }

        /// <summary>
        /// プレビューする
        /// </summary>
        private void OnFilePreview(object sender, EventArgs e)
        {
            Document doc = AppModel.CurrentDoc;
            if (!HasValidLineData(doc, menuFilePreview))
                return;

            LayoutError mask = doc.BlockList.LayoutError;
            // Preview requires a document with no layout errors at all.
            if (mask != 0)
            {
                int columnIndex = doc.BlockList.SearchColumnLayoutError(0);
                MessageIdExtension.Show(MessageId.Preview_LayoutError);
                dataGridViewEx1.SetCurrent(0, columnIndex);
                return;
            }

            BeginInvoke(new Action(() =>
            {
                // The preview dialog can change the numbering order, so it is read before the
                // dialog opens and compared after it closes.
                NumberingOrder currentNumbering = doc.PrintFormat.NumberingOrder;
                using (PreviewForm form = new PreviewForm())
                {
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        switch (form.Command)
                        {
                            case PreviewCommand.Send:
                                // Send and Print are started through their File menu items, so
                                // they run their own validation and dialogs.
                                MenuFile_PerformClick(this, new PropertyChangedEventArgs(nameof(menuFileSend)));
                                break;
                            case PreviewCommand.Print:
                                MenuFile_PerformClick(this, new PropertyChangedEventArgs(nameof(menuFilePrint)));
                                break;
                        }
                    }
                }

                // A changed numbering order marks the document modified and refreshes the format
                // panel. The block preview is redrawn only when the current block uses numbering.
                if (currentNumbering != doc.PrintFormat.NumberingOrder)
                {
                    doc.Modified = true;
                    propertySettingsControl1.SetFormat();

                    if (doc.BlockList.CurrentBlock.NumberingCount > 0)
                    {
                        ResetBlockPreview();
                    }
                }
            }));
        }

        /// <summary>
        /// 印刷条件設定
        /// </summary>
        private void OnFileConfig(object sender, EventArgs e)
        {
            // Deferred like the other dialogs. OpenConfigDialog does the work.
            BeginInvoke(new Action(OpenConfigDialog));
        }

        /// <summary>
        /// 印刷条件ダイアログを開く
        /// </summary>
        private void OpenConfigDialog()
        {
            Document doc = AppModel.CurrentDoc;
            // The template length is only tracked under auto pitch. A value of 0 means no
            // follow-up is needed, and this also covers the case with no document.
            decimal length = (doc != null && doc.PrintFormat.AutoPitch == AutoPitch.On)
                ? doc.BlockList.Template.Length
                : 0m;
            using (ConfigForm form = new ConfigForm())
            {
                form.ShowDialog(this);
                // If the config dialog changed the auto-pitch template length, the block data is
                // revalidated and recorded, without correction or row refresh.
                if (length > 0m && length != doc.BlockList.Template.Length)
                {
                    HandleOnSettingChanged(doc, DocumentParts.BlockData, BlockOptions.None);
                }
            }
        }

        /// <summary>
        /// プリンタ
        /// </summary>
        private void OnFilePrinter(object sender, EventArgs e)
        {
            BeginInvoke(new Action(() =>
            {
                using (PrinterForm form = new PrinterForm())
                {
                    form.ShowDialog(this);
                }
            }));
        }

        /// <summary>
        /// 単位切り替え
        /// </summary>
        private void OnFileUnit(object sender, EventArgs e)
        {
            // Only units and their display change, so the grid's unit strings, the block data
            // panel and the preview are refreshed. No undo step is recorded.
            AppModel.SwitchLengthUnit();
            HandleOnLengthUnitChanged();
        }

        /// <summary>
        /// 言語
        /// </summary>
        private void OnFileLanguages(object sender, ToolStripItemClickedEventArgs e)
        {
            // Every language item is re-checked so that exactly the clicked one stays checked.
            // Resources are reloaded only if the clicked item was not already checked. For
            // example, clicking the checked English item leaves isChanged false.
            bool isChanged = false;
            foreach (ToolStripMenuItem item in menuFileLanguage.DropDownItems)
            {
                bool current = item.Checked;
                bool selected = (item == e.ClickedItem);
                if (selected)
                {
                    isChanged = !current;
                }
                item.Checked = selected;
            }

            if (isChanged)
            {
                // Single requires the clicked item to appear in dicLanguages exactly once.
                Language language = dicLanguages.Single(x => x.Value == e.ClickedItem).Key;
                ChangeResources(language);
            }
        }

        /// <summary>
        /// 終了
        /// </summary>
        private void OnFileExit(object sender, EventArgs e)
        {
            // Close raises OnClosing, which asks about each modified document.
            Close();
        }

        /// <summary>
        /// ファイルを閉じる
        /// </summary>
        private void OnFileClose(object sender, EventArgs e)
        {
            if (AppModel.CurrentDoc == null)
                return;

            var currentDoc = AppModel.CurrentDoc;
            TryCloseFileLocal(currentDoc);
        }

        /// <summary>
        /// 指定した文書を閉じる
        /// </summary>
        private bool TryCloseFileLocal(Document targetDoc)
        {
            if (targetDoc != null)
            {
                // A cell still in edit mode is committed first, so its text is part of the
                // document before Modified is checked.
                if (dataGridViewEx1.IsCurrentCellInEditMode)
                {
                    dataGridViewEx1.EndCellEditMode(true);
                }
                if (targetDoc.Modified)
                {
                    // Cancel keeps the document. Yes saves it, and a failed or cancelled save also
                    // keeps it. No closes without saving.
                    DialogResult answer = ConfirmFileClosingToUser();
                    if (answer == DialogResult.Cancel)
                        return false;
                    if (answer == DialogResult.Yes && !ProcessFileSave(targetDoc))
                        return false;
                }
                // After removal, the selected tab's document becomes current. If no tab remains,
                // this is null, which hides the editing area.
                AppModel.RemoveDocument(targetDoc);
                RemoveFileTab(targetDoc);
                Document current = GetFileTabSelection();
                SelectCurrentFile(current);
            }
            return true;
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEditUndo(object sender, EventArgs e)
        {
            if (AppModel.CurrentDoc == null)
                return;

            // The grid selection is saved before the undo and restored after, because
            // HandleOnDocumentSelectionChanged rebuilds the grid and applies the document's stored
            // selection.
            var selection = dataGridViewEx1.GetSelectionInfo();
            AppModel.CurrentDoc.Undo();
            HandleOnDocumentSelectionChanged();
            // The tab label is rewritten from the document after the undo.
            RenameFileTab(AppModel.CurrentDoc, AppModel.CurrentDoc.FileTabName);
            dataGridViewEx1.SetSelectionInfo(selection);
        }

        /// <summary>
        /// やり直し
        /// </summary>
        private void OnEditRedo(object sender, EventArgs e)
        {
            if (AppModel.CurrentDoc == null)
                return;

            // Same flow as undo: save the selection, redo, rebuild everything, relabel the tab,
            // restore the selection.
            var selection = dataGridViewEx1.GetSelectionInfo();
            AppModel.CurrentDoc.Redo();
            HandleOnDocumentSelectionChanged();
            RenameFileTab(AppModel.CurrentDoc, AppModel.CurrentDoc.FileTabName);
            dataGridViewEx1.SetSelectionInfo(selection);
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        private void OnEditCut(object sender, EventArgs e)
        {
            if (AppModel.CurrentDoc == null)
                return;

            // Cut is done entirely by the grid.
            dataGridViewEx1.HandleEditCutCommand();
        }

        /// <summary>
        /// コピー
        /// </summary>
        private void OnEditCopy(object sender, EventArgs e)
        {
            if (AppModel.CurrentDoc == null)
                return;

            dataGridViewEx1.HandleEditCopyCommand();
        }

        /// <summary>
        /// 文字列として貼り付け
        /// </summary>
        private void OnEditPasteText(object sender, EventArgs e)
        {
            if (AppModel.CurrentDoc == null)
                return;

            // Plain-text paste is done by the grid. The special paste below has its own command.
            dataGridViewEx1.HandleEditPasteCommand();
        }

        /// <summary>
        /// 特別な形式で貼り付け
        /// </summary>
        private void OnEditPasteFormat(object sender, EventArgs e)
        {
            if (AppModel.CurrentDoc == null)
                return;

            dataGridViewEx1.HandleEditPasteSpecialCommand();
        }

        /// <summary>
        /// Shared by Numbering, Symbol and Diacritical. The dialog callback gets the document,
        /// current block, a copy of the current line, the line index and how many more numberings
        /// fit. It returns true when it changed the block.
        /// </summary>
        private void ShowTextEditDialogLocal(Func<Document, Block, Line, int, int, bool> userProc)
        {
            Document doc = AppModel.CurrentDoc;
            (int rowIndex, int columnIndex) = dataGridViewEx1.GetCurrentCellAddress();
            // The grid's current row and column are used as block index and line index.
            Block target = doc.BlockList.GetBlock(rowIndex);
            // The dialog works on a copy that carries the cell's text as currently shown in the
            // grid, including text not yet committed, and leaves the stored line as it is until
            // SetLine.
            Line oldLine = target.Lines[columnIndex].Clone();
            oldLine.EditingText = dataGridViewEx1.GetCurrentCellValue();
            int maxCount = doc.ConfigSubItems.MaxDocumentNumberingCount;
            uint currentCount = doc.BlockList.NumberingCount;
            long remainCount = maxCount - currentCount;
            int maxBlockCount = doc.ConfigSubItems.MaxBlockNumberingCount;
            uint blockCount = target.NumberingCount;
            // Capacity is the smaller of the room left in the block and in the document. For
            // example, a document limit of 10 with 7 used, and a block limit of 4 with 1 used,
            // gives min(3, 3) = 3.
            int count = (int)Math.Min(maxBlockCount - blockCount, remainCount);
            if (userProc(doc, target, oldLine, columnIndex, count))
            {
                // Only the edited row is refreshed, with no correction pass.
                HandleOnBlockListChanged(doc, rowIndex, 1, BlockOptions.Refresh);
            }
        }

        /// <summary>
        /// ナンバリング
        /// </summary>
        private void OnEditNumbering(object sender, EventArgs e)
        {
            ShowTextEditDialogLocal((doc, block, line, lineIndex, capacity) =>
            {
                bool result = false;
                using (NumberingForm form = new NumberingForm(line, capacity))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // On OK the dialog's edited words and numbering replace the line at its
                        // index in the real block.
                        block.SetLine(lineIndex, form.EditedWordList, form.EditedNumberingList);
                        result = true;
                    }
                }
                return result;
            });
        }

        /// <summary>
        /// 記号
        /// </summary>
        private void OnEditSymbol(object sender, EventArgs e)
        {
            ShowTextEditDialogLocal((doc, block, line, lineIndex, capacity) =>
            {
                bool result = false;
                using (SymbolForm form = new SymbolForm(line, capacity))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        block.SetLine(lineIndex, form.EditedWordList, form.EditedNumberingList);
                        result = true;
                    }
                }
                return result;
            });
        }

        /// <summary>
        /// ダイアクリティカル
        /// </summary>
        private void OnEditDiacritical(object sender, EventArgs e)
        {
            ShowTextEditDialogLocal((doc, block, line, lineIndex, capacity) =>
            {
                bool result = false;
                using (SymbolForm form = new SymbolForm(line, capacity))
                {
                    // Diacritical editing reuses the symbol dialog with the group selector hidden.
                    form.GroupComboVisible = false;
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        block.SetLine(lineIndex, form.EditedWordList, form.EditedNumberingList);
                        result = true;
                    }
                }
                return result;
            });
        }

        /// <summary>
        /// 枠の有無
        /// </summary>
        private void OnEditFrame(object sender, EventArgs e)
        {
            Document doc = AppModel.CurrentDoc;
            // Frame use is a format setting. The toggle refreshes the Formats part with no block
            // correction or row refresh.
            doc.PrintFormat.SwitchUseBlockFrame();
            HandleOnSettingChanged(doc, DocumentParts.Formats, BlockOptions.None);
        }

        /// <summary>
        /// ピリオド列を追加
        /// </summary>
        private void OnEditPeriodAdd(object sender, EventArgs e)
        {
            Document doc = AppModel.CurrentDoc;
            // Adds a period column to every block, then corrects, validates, records undo and
            // refreshes the whole list.
            doc.BlockList.AddPeriod();
            HandleOnBlockListChanged(doc);
        }

        /// <summary>
        /// ピリオド列を削除
        /// </summary>
        private void OnEditPeriodDelete(object sender, EventArgs e)
        {
            Document doc = AppModel.CurrentDoc;
            doc.BlockList.DeletePeriod();
            HandleOnBlockListChanged(doc);
        }

        /// <summary>
        /// セルを結合
        /// </summary>
        private void OnEditCellMerge(object sender, EventArgs e)
        {
            // Merging is done by the grid. Nothing else runs here.
            dataGridViewEx1.TryMergeSelectedCells();
        }

        /// <summary>
        /// セルを分割 
        /// </summary>
        private void OnEditCellUnmerge(object sender, EventArgs e)
        {
            dataGridViewEx1.TrySplitSelectedCells();
        }

        /// <summary>
        /// 巻き止め
        /// </summary>
        private void OnEditEndPlate(object sender, EventArgs e)
        {
            dataGridViewEx1.TryChangeEndPlateSelectedCells();
        }

        /// <summary>
        /// ソート
        /// </summary>
        private void OnEditSort(object sender, EventArgs e)
        {
            Document doc = AppModel.CurrentDoc;
            // Reorders blocks in place, then runs the full list refresh with correction.
            doc.BlockList.Sort();
            HandleOnBlockListChanged(doc);
        }

        /// <summary>
        /// クリア
        /// </summary>
        private void OnEditClear(object sender, EventArgs e)
        {
            // Clears through the grid, as the context menu's Clear does.
            dataGridViewEx1.HandleEditClearCommand();
        }

        /// <summary>
        /// 文字属性変更
        /// </summary>
        private void OnEditChanges(object sender, ToolStripItemClickedEventArgs e)
        {
            // The clicked item's Name is read now, because the dialog runs later through
            // BeginInvoke. It is matched against the nameof values below, which equal the Names
            // set in InitializeComponent.
            string menuItemName = (e.ClickedItem as ToolStripMenuItem)?.Name ?? string.Empty;

            BeginInvoke(new Action(() =>
            {
                Document doc = AppModel.CurrentDoc;
                bool modified = false;
                // Each case opens a value dialog and applies the value to every block. An
                // unmatched name leaves modified false and changes nothing.
                switch (menuItemName)
                {
                    case nameof(menuEditChangeTextSize):
                        using (ChangeTextSizeForm form = new ChangeTextSizeForm())
                        {
                            if (form.ShowDialog(this) == DialogResult.OK)
                            {
                                // The dialog's Value is cast to the enum the BlockList method
                                // expects.
                                doc.BlockList.ChangeAllTextSize((CharSize)form.Value);
                                modified = true;
                            }
                        }
                        break;

                    case nameof(menuEditChangeTextWidth):
                        using (ChangeTextWidthForm form = new ChangeTextWidthForm())
                        {
                            if (form.ShowDialog(this) == DialogResult.OK)
                            {
                                doc.BlockList.ChangeAllTextWidth((CharWidth)form.Value);
                                modified = true;
                            }
                        }
                        break;

                    case nameof(menuEditChangeRepeat):
                        using (ChangeRepeatForm form = new ChangeRepeatForm())
                        {
                            if (form.ShowDialog(this) == DialogResult.OK)
                            {
                                // Repeat and pitch length are numeric, so Value is converted
                                // rather than cast.
                                doc.BlockList.ChangeAllRepeat(Convert.ToInt32(form.Value));
                                modified = true;
                            }
                        }
                        break;

                    case nameof(menuEditChangePitchLength):
                        using (ChangePitchLengthForm form = new ChangePitchLengthForm())
                        {
                            if (form.ShowDialog(this) == DialogResult.OK)
                            {
                                doc.BlockList.ChangeAllPitchLength(Convert.ToDecimal(form.Value));
                                modified = true;
                            }
                        }
                        break;

                    case nameof(menuEditChangeUnderline):
                        using (ChangeUnderlineForm form = new ChangeUnderlineForm())
                        {
                            if (form.ShowDialog(this) == DialogResult.OK)
                            {
                                doc.BlockList.ChangeAllUnderline((Underline)form.Value);
                                modified = true;
                            }
                        }
                        break;

                    case nameof(menuEditChangeInversion):
                        using (ChangeInversionForm form = new ChangeInversionForm())
                        {
                            if (form.ShowDialog(this) == DialogResult.OK)
                            {
                                doc.BlockList.ChangeAllInversion((InvertBW)form.Value);
                                modified = true;
                            }
                        }
                        break;

                    case nameof(menuEditChangeRotation):
                        using (ChangeRotationForm form = new ChangeRotationForm())
                        {
                            if (form.ShowDialog(this) == DialogResult.OK)
                            {
                                doc.BlockList.ChangeAllRotation((Rotate180)form.Value);
                                modified = true;
                            }
                        }
                        break;
                }

                // Only an accepted dialog triggers the full list refresh with correction and an
                // undo step.
                if (modified)
                {
                    HandleOnBlockListChanged(doc);
                }
            }));
        }

        /// <summary>
        /// ブロックを取り込む
        /// </summary>
        private void OnBlockImport(object sender, EventArgs e)
        {
            // Row insertion is done by the grid. A false result shows the insert-failed message.
            if (!dataGridViewEx1.TryInsertNewRows())
            {
                MessageIdExtension.Show(MessageId.Block_InsertFailed);
            }
        }

        /// <summary>
        /// ブロックを削除
        /// </summary>
        private void OnBlockDelete(object sender, EventArgs e)
        {
            if (!dataGridViewEx1.TryRemoveRows())
            {
                MessageIdExtension.Show(MessageId.Block_DeleteFailed);
            }
        }

        /// <summary>
        /// マニュアルを開く
        /// </summary>
        private void OnHelpManual(object sender, EventArgs e)
        {
            // The manual path depends on the current language. Nothing happens if that file does
            // not exist.
            string file = FilePathHelper.GetManualPath(AppModel.Language);
            if (File.Exists(file))
            {
                System.Diagnostics.Process.Start(file);
            }
        }

        /// <summary>
        /// webページを開く
        /// </summary>
        private void OnHelpWeb(object sender, EventArgs e)
        {
            // Starts the region's web link with no existence check.
            System.Diagnostics.Process.Start(AppModel.Region.GetWebLink());
        }

        /// <summary>
        /// ソフトウェア使用許諾を開く
        /// </summary>
        private void OnHelpLicense(object sender, EventArgs e)
        {
            string file = FilePathHelper.GetLicensePath(AppModel.Language);
            if (File.Exists(file))
            {
                System.Diagnostics.Process.Start(file);
            }
        }

        /// <summary>
        /// ヘルプ
        /// </summary>
        private void OnHelpAbout(object sender, EventArgs e)
        {
            BeginInvoke(new Action(() =>
            {
                using (AboutForm form = new AboutForm())
                {
                    form.ShowDialog(this);
                }
            }));
        }

        /// <summary>
        /// DataGridViewの右メニューの初期化
        /// </summary>
        private void SetupDataGridViewContextMenuStrip()
        {
            // The grid gets this menu through its DataGridViewContextMenuStrip property. Each item
            // reuses the Edit or Block menu handler.
            dataGridViewEx1.DataGridViewContextMenuStrip = dataGridContextMenuStrip;
            dataGridContextMenuStrip.Opening += GridViewContextMenuStrip_Opening;

            dataGridMenuCut.Click += OnEditCut;
            dataGridMenuCopy.Click += OnEditCopy;
            dataGridMenuPasteText.Click += OnEditPasteText;
            dataGridMenuPasteFormat.Click += OnEditPasteFormat;
            dataGridMenuClear.Click += OnEditClear;
            dataGridMenuBlockImport.Click += OnBlockImport;
            dataGridMenuBlockDelete.Click += OnBlockDelete;
            dataGridMenuCellMerge.Click += OnEditCellMerge;
            dataGridMenuCellUnmerge.Click += OnEditCellUnmerge;
            dataGridMenuEndPlate.Click += OnEditEndPlate;
            dataGridMenuNumbering.Click += OnEditNumbering;
            dataGridMenuSymbol.Click += OnEditSymbol;
            dataGridMenuDiacritical.Click += OnEditDiacritical;
        }

        /// <summary>
        /// 右メニュー表示
        /// </summary>
        private void GridViewContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // handle all menu item
            ResetMenuItemStates(MenuItemPart.All);

            // ResetMenuItemStates has just computed the main menu states. The context items copy
            // them, so both menus always agree when this one opens.
            dataGridMenuCut.Enabled = menuEditCut.Enabled;
            dataGridMenuCopy.Enabled = menuEditCopy.Enabled;
            dataGridMenuPaste.Enabled = menuEditPaste.Enabled;
            dataGridMenuPasteText.Enabled = menuEditPasteText.Enabled;
            dataGridMenuPasteFormat.Enabled = menuEditPasteFormat.Enabled;
            dataGridMenuClear.Enabled = menuEditClear.Enabled;
            dataGridMenuBlockImport.Enabled = menuBlockImport.Enabled;
            dataGridMenuBlockDelete.Enabled = menuBlockDelete.Enabled;

            dataGridMenuCell.Enabled = menuEditCell.Enabled;
            dataGridMenuCellMerge.Enabled = menuEditCellMerge.Enabled;
            dataGridMenuCellUnmerge.Enabled = menuEditCellUnmerge.Enabled;
            dataGridMenuEndPlate.Enabled = menuEditEndPlate.Enabled;
            dataGridMenuNumbering.Enabled = menuEditNumbering.Enabled;
            dataGridMenuSymbol.Enabled = menuEditSymbol.Enabled;
            dataGridMenuDiacritical.Enabled = menuEditDiacritical.Enabled;

            // These items are shown every time, even when disabled.
            dataGridMenuEndPlate.Visible = true;
            dataGridMenuNumbering.Visible = true;
            dataGridMenuSymbol.Visible = true;
            dataGridMenuDiacritical.Visible = true;
        }

        /// <summary>
        /// RichTextBoxの右メニュー
        /// </summary>
        private void SetupRichTextBoxContextMenuStrip()
        {
            // The grid shows this menu for its rich text editor. Cut, Copy, Paste, Clear and
            // Select All act on the control that opened the menu.
            dataGridViewEx1.RichTextBoxContextMenuStrip = richTextContextMenuStrip;
            richTextContextMenuStrip.Opening += RichTextContextMenuStrip_Opening;

            // SourceControl is the control the menu was opened on. Anything that is not a
            // RichTextBoxEx makes the action a no-op.
            richTextMenuCut.Click += (s, e) =>
            {
                (richTextContextMenuStrip.SourceControl as RichTextBoxEx)?.Cut();
            };
            richTextMenuCopy.Click += (s, e) =>
            {
                (richTextContextMenuStrip.SourceControl as RichTextBoxEx)?.Copy();
            };
            richTextMenuPaste.Click += (s, e) =>
            {
                (richTextContextMenuStrip.SourceControl as RichTextBoxEx)?.Paste();
            };
            richTextMenuClear.Click += (s, e) =>
            {
                (richTextContextMenuStrip.SourceControl as RichTextBoxEx)?.Clear();
            };
            richTextMenuSelectAll.Click += (s, e) =>
            {
                (richTextContextMenuStrip.SourceControl as RichTextBoxEx)?.SelectAll();
            };
            // Numbering, Symbol and Diacritical open the same dialogs as the Edit menu, acting on
            // the grid's current cell.
            richTextMenuNumbering.Click += OnEditNumbering;
            richTextMenuSymbol.Click += OnEditSymbol;
            richTextMenuDiacritical.Click += OnEditDiacritical;
        }

        /// <summary>
        /// 右メニュー表示
        /// </summary>
        private void RichTextContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // No control, or a control that is not a RichTextBoxEx, gives null, and that disables
            // every item below.
            RichTextBoxEx rtb = (sender as ContextMenuStrip).SourceControl as RichTextBoxEx;

            bool editable = ((rtb != null) && rtb.Enabled && !rtb.ReadOnly);
            bool hasText = ((rtb != null) && (0 < rtb.TextLength));
            // A selection counts only when the box has text and the selection length is positive.
            bool selected = (hasText && rtb?.SelectionLength > 0);
            bool canPaste = false;
            if (editable) // Paste
            {
                // Paste is enabled only if some clipboard format can be pasted into the rich text
                // box. An empty clipboard may give no data object at all.
                foreach (string formatText in Clipboard.GetDataObject()?.GetFormats() ?? Array.Empty<string>())
                {
                    // A single supported clipboard format is enough to enable Paste.
                    if (RichTextBoxEx.CanPaste(formatText))
                    {
                        canPaste = true;
                    }
                }
            }

            richTextMenuCut.Enabled = (editable && selected);
            // Copy needs only a selection, so it works on read-only boxes too.
            richTextMenuCopy.Enabled = (selected);
            richTextMenuPaste.Enabled = (editable && canPaste);
            richTextMenuClear.Enabled = (editable && selected);
            richTextMenuSelectAll.Enabled = hasText;
            // These items also need the main Edit menu items enabled. This handler does not
            // recompute those states, so it uses whatever ResetMenuItemStates set last.
            richTextMenuNumbering.Enabled = (editable && menuEditNumbering.Enabled);
            richTextMenuSymbol.Enabled = (editable && menuEditSymbol.Enabled);
            richTextMenuDiacritical.Enabled = (editable && menuEditDiacritical.Enabled);
        }

        /// <summary>
        /// 言語メニューの初期化
        /// </summary>
        private void InitMenuLanguages()
        {
            // Defines the thirteen selectable languages. Items outside AppModel.SupportedLanguages
            // are hidden, not removed.
            dicLanguages = new Dictionary<Language, ToolStripMenuItem>()
            {
                { Language.Japanese, menuFileLanguageJA },
                { Language.Korean, menuFileLanguageKO },
                { Language.ChineseSimplified, menuFileLanguageCN },
                { Language.ChineseTraditional, menuFileLanguageTW },
                { Language.English, menuFileLanguageEN },
                { Language.German, menuFileLanguageDE },
                { Language.French, menuFileLanguageFR },
                { Language.Spanish, menuFileLanguageES },
                { Language.Italian, menuFileLanguageIT },
                { Language.Russian, menuFileLanguageRU },
                { Language.Turkish, menuFileLanguageTR },
                { Language.Polish, menuFileLanguagePL },
                { Language.Vietnamese, menuFileLanguageVI },
            };

            foreach (var pair in dicLanguages)
            {
                Language language= pair.Key;
                bool visible = AppModel.SupportedLanguages.Contains(language);
                pair.Value.Visible = visible;
            }
            // With one supported language or none, the whole Language submenu is hidden.
            menuFileLanguage.Visible = (1 < AppModel.SupportedLanguages.Count);
            // AppModel.Language must be one of the keys above, or the indexer throws.
            dicLanguages[AppModel.Language].Checked = true;
        }

        /// <summary>
        /// 言語切替
        /// </summary>
        /// <param name="lang"></param>
        private void ChangeResources(Language lang)
        {
            // The model language is switched before any resource is read. A new
            // ComponentResourceManager then reloads the form font and every text.
            AppModel.SwitchLanguage(lang);
            ComponentResourceManager resources = new ComponentResourceManager(GetType());
            this.Font = (Font)resources.GetObject("$this.Font");

            // Context menus are not in the form's Controls tree, so their item texts are applied
            // separately.
            ApplyResourcesList(resources, Controls);
            ApplyResourcesList(resources, dataGridContextMenuStrip.Items);
            ApplyResourcesList(resources, richTextContextMenuStrip.Items);

            Document doc = AppModel.CurrentDoc;
            Block currentBlock = doc?.BlockList.CurrentBlock;
            if (currentBlock != null)
            {
                // The block preview is redrawn after a language change only when the current block
                // has layout errors.
                if (currentBlock.LayoutError != 0)
                {
                    // redraw the preview
                    ResetBlockPreview();
                }
            }
        }

        /// <summary>
        /// 言語切替イベント
        /// </summary>
        private static void ApplyResourcesList(ComponentResourceManager res, System.Collections.IList list)
        {
            // Recursive over menus, toolbars and controls. For every element it looks up the
            // Name.Text, Name.ToolTipText and Name.Font resources.
            if (res == null) 
                throw new ArgumentNullException(nameof(res), @"Parameter cannot be null.");
            if (list == null) 
                throw new ArgumentNullException(nameof(list), @"Parameter cannot be null.");

            foreach (object element in list)
            {
                Type elementType = element.GetType();
                // Uses reflection on a public Name property, which every Control and ToolStripItem
                // has. A null Name builds the key ".Text".
                string name = (string)elementType.GetProperty(@"Name").GetValue(element);
                string titleText = res.GetString(name + @".Text");
                string tipText =res.GetString(name + @".ToolTipText");
                Font objFont = (Font)res.GetObject(name + @".Font");

                // ToolStripDropDownItem is tested before ToolStripItem because it derives from it.
                // Drop-down items get only Text, and their sub-items are applied recursively.
                if (element is ToolStripDropDownItem itemDrop)
                {
                    itemDrop.Text = titleText;
                    if (itemDrop.HasDropDownItems)
                    {
                        ApplyResourcesList(res, itemDrop.DropDownItems);
                    }
                }
                else if (element is ToolStripItem item)
                {
                    // Plain items also get the tooltip. Toolbar buttons rely on this branch.
                    item.Text = titleText;
                    item.ToolTipText = tipText;
                }
                else if (element is ToolStrip bar)
                {
                    // ToolStrip derives from Control, so it must be matched before the generic
                    // Control branch. Its font changes only when a font resource exists.
                    bar.Text = titleText;
                    if (objFont != null)
                    {
                        bar.Font = objFont;
                    }
                    if (0 < bar.Items.Count)
                    {
                        ApplyResourcesList(res, bar.Items);
                    }
                }
                else if (element is Control ctrl)
                {
                    // Controls that implement IApplyResources refresh themselves, and their
                    // children are not visited here.
                    if (elementType.GetInterface("IApplyResources") != null)
                    {
                        ((IApplyResources)element).ApplyResources();
                        continue;
                    }
                    if (objFont != null)
                    {
                        ctrl.Font = objFont;
                    }
                    // Other controls get the font if one is defined, and their children are
                    // processed recursively.
                    if (ctrl.HasChildren)
                    {
                        ApplyResourcesList(res, ctrl.Controls);
                    }
                }
                else continue;
            }
        }

        /// <summary>
        /// データグリッド: ナンバリング選択変更
        /// </summary>
        private void DataGridViewEx1_NumberingSelectionChanged(object sender, EventArgs e)
        {
            // Ignored while DataGridUpdating is set. Otherwise only the cell property panel is
            // refreshed.
            HandleOnNumberingSelectionChanged();
        }

        /// <summary>
        /// データグリッド: カレントセル変更
        /// </summary>
        public void DataGridViewEx1_CurrentCellAddressChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e == null) 
                throw new ArgumentNullException(nameof(e), @"Parameter cannot be null.");
            // Row and column become the document's current block and sub-item, unless the grid is
            // being rebuilt.
            HandleOnCurrentCellAddressChanged(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// データグリッド: セル編集状態変更
        /// </summary>
        public void DataGridViewEx1_CellEditingStateChanged(object sender, EventArgs e)
        {
            // Starting or ending a cell edit changes which commands are allowed, so every menu
            // state is recomputed.
            ResetMenuItemStates(MenuItemPart.All);
        }

        /// <summary>
        /// データグリッド行変更
        /// </summary>
        public void DataGridViewEx1_RowsChanged(object sender, DataGridViewExRowsChangedEventArgs e)
        {
            if (e == null) 
                throw new ArgumentNullException(nameof(e), @"Parameter cannot be null.");
            Document doc = AppModel.CurrentDoc;
            // Grid row changes get correction only when the grid asks for it. Refresh is never
            // passed here, so the rows are rebuilt only if correction changed data.
            BlockOptions options = BlockOptions.None;
            if (e.NeedCorrection)
            {
                options |= BlockOptions.Correct;
            }
            // The grid's row index and count are passed on, so correction and refresh cover only
            // the affected rows.
            HandleOnBlockListChanged(doc, e.RowIndex, e.RowCount, options);
        }

        /// <summary>
        /// データグリッド: カラムダブルクリック
        /// </summary>
        public void DataGridViewEx1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e == null) 
                throw new ArgumentNullException(nameof(e), @"Parameter cannot be null.");

            // The clicked column index is read as a BlockDataId. Five columns open the matching
            // Change dialog through its menu item, and other columns do nothing.
            switch ((BlockDataId)e.ColumnIndex)
            {
                default:
                    return;
                case BlockDataId.Repeat:
                    menuEditChangeRepeat.PerformClick();
                    return;
                case BlockDataId.Length:
                    menuEditChangePitchLength.PerformClick();
                    return;
                case BlockDataId.Underline:
                    menuEditChangeUnderline.PerformClick();
                    return;
                case BlockDataId.InvertBW:
                    menuEditChangeInversion.PerformClick();
                    return;
                case BlockDataId.Rotate180:
                    menuEditChangeRotation.PerformClick();
                    return;
            }
        }

        /// <summary>
        /// データストア変更時
        /// </summary>
        private void DataGridViewEx1_UpdatePropertyCell(object sender, EventArgs e)
        {
            // Raised by the grid when the cell data changes. Only the block data part of the
            // property panel is refreshed.
            ResetPropertyPanel(DocumentParts.BlockData);
        }

        /// <summary>
        /// メインフォーム: ドラッグエンター
        /// ファイルのドラッグを受け付ける
        /// </summary>
        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            DragDropEffects effect = DragDropEffects.None;

            // The copy cursor is shown only for a file drop that IsValidOpenFile accepts as a
            // whole. Otherwise the drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) &&
                IsValidOpenFile((string[])e.Data.GetData(DataFormats.FileDrop)))
            {
                effect = DragDropEffects.Copy;
            }

            e.Effect = effect;
        }

        /// <summary>
        /// メインフォーム: ドラッグドロップ
        /// ドロップしたファイルを開く
        /// </summary>
        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            string[] inputElements = (string[])e.Data.GetData(DataFormats.FileDrop);

            // Files are opened in order, and the first failure stops the rest. Each failure has
            // already shown its alert.
            foreach (var path in inputElements)
            {
                var fileType = path.GetFileType();
                if (OpenFileProcess(fileType, path) == null)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// フォームの状態を設定する。
        /// </summary>
        private FormWindowState SetFormState()
        {
            // for final result of location and size and state
            bool inBounds = false;
            // Restores the saved window geometry when it fits on a screen. Otherwise it centres a
            // default-size window and returns Maximized. The caller applies the returned state.
            var data = AppModel.UserSettings.MainWindow;
            // An empty saved size means no geometry was stored, so the defaults below are used.
            var noSavedSize = data.Size.IsEmpty;
            var formState = data.WindowState;

            if (!noSavedSize)
            {
                // アプリケーションの再起動前の値
                Location = data.Location;
                // Saved splitter distances are applied only when both are positive, so a zero in
                // either keeps the designer values.
                Size = data.Size;

                var gridData = AppModel.UserSettings.GridView;
                if (0 < gridData.AreaSize.Width &&
                    0 < gridData.AreaSize.Height)
                {
                    splitterProperty.SplitterDistance = gridData.AreaSize.Width;
                    splitterPreview.SplitterDistance = gridData.AreaSize.Height;
                }

                dataGridViewEx1.LoadColumnsWidth();

                // The saved bounds must lie entirely inside a single screen. A window spanning two
                // monitors, or on a disconnected one, falls back to the defaults.
                foreach (var item in Screen.AllScreens)
                {
                    inBounds = item.Bounds.Contains(Bounds);
                    if (inBounds)
                        break;
                }
            }
            if (!inBounds)
            {
                // apply default ratio
                uint sizeRatio = Settings.Default.WindowSize_Default;
                Rectangle screenBounds = Screen.PrimaryScreen.Bounds;
                // The default size is a percentage of the primary screen. For example, 80 on a
                // 1920x1080 screen gives 1536x864, and the centring below puts it at left 192, top
                // 108.
                int width = (int)Math.Round((screenBounds.Width * sizeRatio) / 100.0);
                int height = (int)Math.Round((screenBounds.Height * sizeRatio) / 100.0);
                // calculate center
                int posLeft = (int)Math.Round((screenBounds.Width - width) / 2.0);
                int posTop = (int)Math.Round((screenBounds.Height - height) / 2.0);
                //apply location and size
                SetBounds(posLeft, posTop, width, height);

                // A fallback placement always starts maximized. The centred bounds become its
                // restore size.
                formState = FormWindowState.Maximized;

                var propertyWidth = Settings.Default.GridViewAreaWidth_Default;
                var previewHeight = Settings.Default.GridViewAreaHeight_Default;
                // The splitter defaults are percentages of the new width and height. For example,
                // 70 percent of 1536 gives a property splitter distance of 1075.
                splitterProperty.SplitterDistance = (int)Math.Round(width * propertyWidth / 100.0);
                splitterPreview.SplitterDistance = (int)Math.Round(height * previewHeight / 100.0);

                dataGridViewEx1.ResetColumnsWidth();
            }

            // common
            StartPosition = FormStartPosition.Manual; 
            // StartPosition is Manual, so the Location set above is kept when the form shows.
            return formState;
        }

        /// <summary>
        /// コントロールの表示制御
        /// </summary>
        private void SwitchControlVisibility(bool isShow)
        {
            // Shows or hides the whole editing area, then recomputes every menu state.
            splitterPreview.Visible = isShow;

            // menu, button
            ResetMenuItemStates(MenuItemPart.All);
        }

        /// <summary>
        /// 指定した文書を選択する
        /// </summary>
        private void SelectCurrentFile(Document targetDoc)
        {
            // Runs on a real change of document, and also for null, so closing the last document
            // still clears the view. Reselecting the current document only updates visibility.
            if (AppModel.CurrentDoc != targetDoc ||
                targetDoc == null)
            {
                // The outgoing document's open edit is committed and its selection is stored, so
                // switching back restores where the user was.
                if (dataGridViewEx1.IsCurrentCellInEditMode)
                {
                    dataGridViewEx1.EndCellEditMode(true);
                }
                AppModel.CurrentDoc?.StoreSelectionRange(dataGridViewEx1.GetSelectionInfo());
                AppModel.SelectDocument(targetDoc);
                HandleOnDocumentSelectionChanged();
                // Selecting the tab can raise SelectedItemChanged. That handler runs later through
                // BeginInvoke, finds this document already current, and skips the rebuild.
                SelectFileTab(targetDoc);
            }

            SwitchControlVisibility(AppModel.CurrentDoc != null);
        }

        /// <summary>
        /// 表示モードの切替
        /// </summary>
        private void SwitchTableMode(LayoutMode newMode)
        {
            Document doc = AppModel.CurrentDoc;
            if (doc == null)
                return;

            // The layout mode is written before the branch, so IsTableMode reflects the new mode.
            doc.PrintFormat.LayoutMode = newMode;
            if (doc.PrintFormat.IsTableMode)
            {
                // Entering table mode sets up the block list for tables and end-plate lines.
                // Leaving it clears every merge and end plate in the grid.
                doc.BlockList.TableModeSetup();
                dataGridViewEx1.EndPlateSetLine();
                return;
            }
            dataGridViewEx1.ClearAllMergeAndEndPlate();
        }

        /// <summary>
        /// 開く処理が有効なファイルか判定
        /// </summary>
        private static bool IsValidOpenFile(string[] pathNames)
        {
            // The whole drop is refused if opening that many documents would pass AppModel's
            // limit, or if any path is missing.
            if (!AppModel.CanLoadDocument(pathNames.Length))
            {
                return false;
            }
            if (!pathNames.All(p => File.Exists(p)))
            {
                return false;
            }
            // A single CSV file is accepted. Otherwise every file must be LMP or LMF. For example,
            // [a.lmp, b.csv] is refused, because a CSV is allowed only alone.
            if (pathNames.Length == 1 &&
                pathNames[0].GetFileType() == FileType.CSV)
            {
                return true;       //Csvのとき、取り込みexecute
            }
            foreach (string path in pathNames)
            {
                FileType fileType = path.GetFileType();
                if (fileType != FileType.LMP &&
                    fileType != FileType.LMF)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 指定のプリンタが対応しているかの判定
        /// </summary>
        private static bool IsSupportedFile(string filepath)
        {
            // Supported printers come from the region's printer table. The printer name read from
            // the file must equal a DisplayName exactly, case included.
            PrinterInfo[] PrinterTable = PrinterTableFactory.GetPrinterTable(AppModel.Region).SupportedPrinters;
            string printerName = ReadPrinterModel(filepath);
            if (PrinterTable.Any(pi => pi.DisplayName.Equals(printerName)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ファイルから読み取るプリンタ情報
        /// </summary>
        private static string ReadPrinterModel(string filepath)
        {
            // Returns an empty string for a missing file or any type other than LMP and LMF.
            string result = string.Empty;
            if (File.Exists(filepath))
            {
                FileType fileType = filepath.GetFileType();
                if (fileType == FileType.LMP)
                {
                    result = Lmp.ReadPrinterModel(filepath);
                }
                else if (fileType == FileType.LMF)
                {
                    result = BFile.ReadPrinterModel(filepath);
                }
                else
                {
                    // ignore other format
                }
            }
            return result;
        }

        /// <summary>
        /// ファイルを開けない場合のメッセージ
        /// </summary>
        private static void ShowFileNotOpenAlert(MessageId messageId)
        {
            MessageIdExtension.Show(messageId);
        }

        /// <summary>
        /// 最大で10個を越えてファイルを開こうとしているためメッセージ
        /// </summary>
        private static void ShowFileOpenLimitAlert()
        {
            // The document limit is passed as a message argument, so the text shows the actual
            // limit.
            MessageIdExtension.Show(MessageId.FileOpen_CountOver, Constants.MaxDocuments);
        }

        /// <summary>
        /// 編集途中に保存中断の警告
        /// </summary>
        private static DialogResult ConfirmFileClosingToUser()
        {
            return MessageIdExtension.Show(MessageId.FileSave_Confirm);
        }

        // If there is any data that exceeds the range of the settings, further processing is unnecessary.
        // Therefore, this process checks for any out-of-range data and returns a failure, if found.
        private bool HasValidLineData(Document doc, ToolStripMenuItem menuItem)
        {
            // Validates first so the layout errors are current. Only CodeCountError is checked
            // here, and the callers check the other errors afterwards.
            if (doc == null)
                throw new ArgumentNullException(nameof(doc), @"Parameter cannot be null.");

            ValidateDocumentData(doc);

            if (doc.BlockList.LayoutError.HasFlag(LayoutError.CodeCountError))
            {
                // The message depends on which command asked. Other menu items fail without a
                // message.
                var name = menuItem.Name;
                switch (name)
                {
                    case nameof(menuFileSave):
                        MessageIdExtension.Show(MessageId.Save_CharEmpty);
                        break;
                    case nameof(menuFileSend):
                        MessageIdExtension.Show(MessageId.Send_CharEmpty);
                        break;
                    case nameof(menuFilePrint):
                        MessageIdExtension.Show(MessageId.Print_CharEmpty);
                        break;
                    case nameof(menuFilePreview):
                        MessageIdExtension.Show(MessageId.Preview_CharEmpty);
                        break;

                    default:
                        break;
                }
                // Column and row styles are reset so the failing cells show their error styling,
                // and the block preview is redrawn.
                using (m_LocalStates.SetFlagInBlock(StateManager.Flags.DataGridUpdating))
                {
                    Logger.Instance.Debug($"Main.ResetDataGridViewStyles");
                    dataGridViewEx1.ResetDataGridViewColumnStyles();
                    dataGridViewEx1.ResetDataGridViewRowStyles(0, -1);
                    Logger.Instance.Debug($"Main.ResetDataGridViewStyles.End");
                }
                ResetBlockPreview();
                return false;
            }
            return true;
        }

        // control visibility switching
        // Called when loading, document count changes
        protected void SetFileTabVisibility()
        {
            // file selection area by number of documents
            bool available = (0 < tabFileNames.Count);
            // With no tabs, both the tab strip and the grid are hidden and row 0 collapses to
            // height 0. Otherwise row 0 is fixed at FileTabFixedHeight.
            tabFileNames.Visible = available;
            panelDocument.RowStyles[0].SizeType = SizeType.Absolute;
            panelDocument.RowStyles[0].Height = (available) ? FileTabFixedHeight : 0;
            dataGridViewEx1.Visible = available;
        }

        // The insertion order is important. i.e.
        //      Insert new document to first
        protected void AppendFileTab(Document doc, string fileName, bool selectNewItem)
        {
            // A document already in a tab is not added again. New tabs always go in at index 0, so
            // the newest document comes first.
            if (tabFileNames.ContainsValue(doc))
            {
                // item is already contained
                Logger.Instance.Debug($"AppendFileTab: doc is already contained in tabs");
                return;
            }
            if (!tabFileNames.InsertItem(0, fileName, doc, selectNewItem))
            {
                Logger.Instance.Debug($"AppendFileTab: failed to insert doc to tabs");
                return;
            }
            // control visibility switching
            SetFileTabVisibility();
        }

        protected void RemoveFileTab(Document doc)
        {
            // A document without a tab is only logged. After removal, visibility is recomputed,
            // which hides the grid when no tab remains.
            int index = tabFileNames.FindValue(doc);
            if (index < 0)
            {
                // item is not contained
                Logger.Instance.Debug($"RemoveFileTab: doc is not contained in tabs");
                return;
            }
            tabFileNames.RemoveItem(index);
            // control visibility switching
            SetFileTabVisibility();
        }

        protected Document GetFileTabSelection()
        {
            // Null when no tab is selected or its value is not a Document.
            return tabFileNames.SelectedItem as Document;
        }

        protected void SelectFileTab(Document doc)
        {
            // The tab control selects a tab by index, so the document is first located by value.
            int index = tabFileNames.FindValue(doc);
            if (index < 0)
            {
                // item is not contained
                Logger.Instance.Debug($"SelectFileTab: doc is not contained in tabs");
                return;
            }
            tabFileNames.SelectItem(index);
        }

        private void DocFileTabs_SelectedItemChanged(object sender, EventArgs e)
        {
            // The switch is deferred, so the tab control finishes its own selection handling
            // first.
            BeginInvoke(new Action(() =>
            {
                var doc = GetFileTabSelection();
                SelectCurrentFile(doc);
            }));
        }

        private void DocFileTabs_IconClick(object sender, FileTabControl.FileTabHandledEventArgs e)
        {
            // Async operation clarifies selection switching behavior
            // And it keeps eventhadler usable
            BeginInvoke(new Action(() =>
            {
                // The close button closes through TryCloseFileLocal, which can ask to save and can
                // be cancelled. Marking the event handled tells the tab control not to act on the
                // click itself.
                TryCloseFileLocal(e.ItemValue as Document);
            }));
            e.Handled = true;
        }

        private void DocFileTabs_ItemRemoving(object sender, FileTabControl.FileTabCancelEventArgs e)
        {
            // Standard removal is canceled
            e.Cancel = true;
        }

        protected void RenameFileTab(Document doc, string newName)
        {
            // This compares against the selected tab's label, not the label of doc's own tab. If
            // the selected tab already shows newName, no tab is renamed.
            if (tabFileNames.GetSelectedItemLabel() == newName)
            {
                // item is already selected
                return;
            }

            int index = tabFileNames.FindValue(doc);
            if (index < 0)
            {
                // item is not contained
                Logger.Instance.Debug($"RenameFileTab: doc is not contained in tabs");
                return;
            }
            // Renames the label at doc's tab index; the stored document value stays the same.
            tabFileNames.RenameItemLabel(index, newName);
        }
    }
}
