using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Forms;
using Max.LetatwinPro.Files;
using Max.LetatwinPro.Layers;
using Max.LetatwinPro.Printer;
using Max.LetatwinPro.Preview;
using Max.LetatwinPro.Properties;
using Max.LetatwinPro.Controls.DialogBaseElements;

namespace Max.LetatwinPro
{
    /// <summary>
    /// MainForm
    /// </summary>
    public partial class MainForm : Form
    {
        private System.ComponentModel.IContainer components;
        private SplitContainer splitterPreview;
        private SplitContainer splitterProperty;

        private MenuStrip menuStrip;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem menuFileNew;
        private ToolStripMenuItem menuFileOpen;
        private ToolStripMenuItem menuFileClose;
        private ToolStripMenuItem menuFileSave;
        private ToolStripMenuItem menuFileSaveAs;
        private ToolStripMenuItem menuFileImport;
        private ToolStripMenuItem menuFileProduct;
        private ToolStripMenuItem menuFileSupply;
        private ToolStripMenuItem menuFileFormat;
        private ToolStripMenuItem menuFileDuplex;
        private ToolStripMenuItem menuFileComment;
        private ToolStripMenuItem menuFileSend;
        private ToolStripMenuItem menuFilePrint;
        private ToolStripMenuItem menuFilePreview;
        private ToolStripMenuItem menuFileConfig;
        private ToolStripMenuItem menuFilePrinter;
        private ToolStripMenuItem menuFileUnit;
        private ToolStripMenuItem menuFileLanguage;
        private ToolStripMenuItem menuFileLanguageJA;
        private ToolStripMenuItem menuFileLanguageKO;
        private ToolStripMenuItem menuFileLanguageCN;
        private ToolStripMenuItem menuFileLanguageTW;
        private ToolStripMenuItem menuFileLanguageEN;
        private ToolStripMenuItem menuFileLanguageDE;
        private ToolStripMenuItem menuFileLanguageFR;
        private ToolStripMenuItem menuFileLanguageES;
        private ToolStripMenuItem menuFileLanguageIT;
        private ToolStripMenuItem menuFileLanguageRU;
        private ToolStripMenuItem menuFileLanguageTR;
        private ToolStripMenuItem menuFileLanguagePL;
        private ToolStripMenuItem menuFileLanguageVI;
        private ToolStripMenuItem menuFileExit;
        private ToolStripMenuItem menuEdit;
        private ToolStripMenuItem menuEditUndo;
        private ToolStripMenuItem menuEditRedo;
        private ToolStripMenuItem menuEditCut;
        private ToolStripMenuItem menuEditCopy;
        private ToolStripMenuItem menuEditPaste;
        private ToolStripMenuItem menuEditPasteText;
        private ToolStripMenuItem menuEditPasteFormat;
        private ToolStripMenuItem menuEditNumbering;
        private ToolStripMenuItem menuEditFrame;
        private ToolStripMenuItem menuEditPeriod;
        private ToolStripMenuItem menuEditPeriodAdd;
        private ToolStripMenuItem menuEditPeriodDelete;
        private ToolStripMenuItem menuEditCell;
        private ToolStripMenuItem menuEditCellMerge;
        private ToolStripMenuItem menuEditCellUnmerge;
        private ToolStripMenuItem menuEditEndPlate;
        private ToolStripMenuItem menuEditSymbol;
        private ToolStripMenuItem menuEditDiacritical;
        private ToolStripMenuItem menuEditSort;
        private ToolStripMenuItem menuEditClear;
        private ToolStripMenuItem menuEditChange;
        private ToolStripMenuItem menuEditChangeTextSize;
        private ToolStripMenuItem menuEditChangeTextWidth;
        private ToolStripMenuItem menuEditChangeRepeat;
        private ToolStripMenuItem menuEditChangePitchLength;
        private ToolStripMenuItem menuEditChangeUnderline;
        private ToolStripMenuItem menuEditChangeInversion;
        private ToolStripMenuItem menuEditChangeRotation;
        private ToolStripMenuItem menuBlock;
        private ToolStripMenuItem menuBlockImport;
        private ToolStripMenuItem menuBlockDelete;
        private ToolStripMenuItem menuHelp;
        private ToolStripMenuItem menuHelpManual;
        private ToolStripMenuItem menuHelpWeb;
        private ToolStripMenuItem menuHelpLicense;
        private ToolStripMenuItem menuHelpAbout;

        private ToolStrip toolStrip;
        private ToolStripButton toolFileNew;
        private ToolStripButton toolFileOpen;
        private ToolStripButton toolFileSave;
        private ToolStripButton toolFileSend;
        private ToolStripButton toolFilePrint;
        private ToolStripButton toolFilePreview;
        private ToolStripButton toolEditUndo;
        private ToolStripButton toolEditRedo;
        private ToolStripButton toolEditCut;
        private ToolStripButton toolEditCopy;
        private ToolStripButton toolEditPasteText;
        private ToolStripButton toolEditPasteFormat;
        private ToolStripButton toolEditNumbering;
        private ToolStripButton toolEditFrame;
        private ToolStripButton toolEditSymbol;
        private ToolStripButton toolEditDiacritical;
        private ToolStripButton toolEditMerge;
        private ToolStripButton toolEditUnmerge;
        private ToolStripButton toolEditEndPlate;
        private ToolStripButton toolEditSort;
        private ToolStripButton toolFileConfig;

        private BlockPreviewControl blockPreviewControl;
        private AppTitleBar titleBar;
        private TableLayoutPanel tableLayoutPanel1;
        private PropertyCellControl propertyCellControl1;
        private PropertySettingsControl propertySettingsControl1;
        private FileTabControl tabFileNames;
        private DataGridViewEx dataGridViewEx1;
        private TableLayoutPanel panelDocument;
        private Panel panelFileNames;

        /// メニュー用
        private ContextMenuStrip richTextContextMenuStrip;
        private ToolStripMenuItem richTextMenuCut;
        private ToolStripMenuItem richTextMenuCopy;
        private ToolStripMenuItem richTextMenuPaste;
        private ToolStripMenuItem richTextMenuClear;
        private ToolStripSeparator richTextMenuSeparator1;
        private ToolStripMenuItem richTextMenuSelectAll;
        private ToolStripSeparator richTextMenuSeparator2;
        private ToolStripMenuItem richTextMenuNumbering;
        private ToolStripMenuItem richTextMenuSymbol;
        private ToolStripMenuItem richTextMenuDiacritical;
        private ContextMenuStrip dataGridContextMenuStrip;
        private ToolStripMenuItem dataGridMenuCut;
        private ToolStripMenuItem dataGridMenuCopy;
        private ToolStripMenuItem dataGridMenuPaste;
        private ToolStripMenuItem dataGridMenuPasteText;
        private ToolStripMenuItem dataGridMenuPasteFormat;
        private ToolStripMenuItem dataGridMenuClear;
        private ToolStripSeparator dataGridMenuSeparator1;
        private ToolStripMenuItem dataGridMenuBlockImport;
        private ToolStripMenuItem dataGridMenuBlockDelete;
        private ToolStripSeparator dataGridMenuSeparator2;
        private ToolStripMenuItem dataGridMenuCell;
        private ToolStripMenuItem dataGridMenuCellMerge;
        private ToolStripMenuItem dataGridMenuCellUnmerge;
        private ToolStripMenuItem dataGridMenuEndPlate;
        private ToolStripMenuItem dataGridMenuNumbering;
        private ToolStripMenuItem dataGridMenuSymbol;
        private ToolStripMenuItem dataGridMenuDiacritical;


        const int FileTabFixedHeight = 36;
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            panelDocument = new TableLayoutPanel();
            splitterProperty = new SplitContainer();
            panelFileNames = new Panel();
            tabFileNames = new FileTabControl();
            dataGridViewEx1 = new DataGridViewEx();
            tableLayoutPanel1 = new TableLayoutPanel();
            propertyCellControl1 = new PropertyCellControl();
            propertySettingsControl1 = new PropertySettingsControl();
            ToolStripSeparator s1 = new ToolStripSeparator();
            ToolStripSeparator s2 = new ToolStripSeparator();
            ToolStripSeparator s3 = new ToolStripSeparator();
            ToolStripSeparator s4 = new ToolStripSeparator();
            ToolStripSeparator s5 = new ToolStripSeparator();
            ToolStripSeparator sf1 = new ToolStripSeparator();
            ToolStripSeparator sf2 = new ToolStripSeparator();
            ToolStripSeparator sf3 = new ToolStripSeparator();
            ToolStripSeparator sf4 = new ToolStripSeparator();
            ToolStripSeparator sf5 = new ToolStripSeparator();
            ToolStripSeparator sf6 = new ToolStripSeparator();
            ToolStripSeparator se1 = new ToolStripSeparator();
            ToolStripSeparator se2 = new ToolStripSeparator();
            ToolStripSeparator sh1 = new ToolStripSeparator();
            ToolStripSeparator sh2 = new ToolStripSeparator();
            ToolStripSeparator sh3 = new ToolStripSeparator();
            toolStrip = new ToolStrip();
            toolFileNew = new ToolStripButton();
            toolFileOpen = new ToolStripButton();
            toolFileSave = new ToolStripButton();
            toolFileSend = new ToolStripButton();
            toolFilePrint = new ToolStripButton();
            toolFilePreview = new ToolStripButton();
            toolEditUndo = new ToolStripButton();
            toolEditRedo = new ToolStripButton();
            toolEditCut = new ToolStripButton();
            toolEditCopy = new ToolStripButton();
            toolEditPasteText = new ToolStripButton();
            toolEditPasteFormat = new ToolStripButton();
            toolEditNumbering = new ToolStripButton();
            toolEditFrame = new ToolStripButton();
            toolEditSymbol = new ToolStripButton();
            toolEditDiacritical = new ToolStripButton();
            toolEditMerge = new ToolStripButton();
            toolEditUnmerge = new ToolStripButton();
            toolEditEndPlate = new ToolStripButton();
            toolEditSort = new ToolStripButton();
            toolFileConfig = new ToolStripButton();
            splitterPreview = new SplitContainer();
            blockPreviewControl = new BlockPreviewControl();
            menuStrip = new MenuStrip();
            menuFile = new ToolStripMenuItem();
            menuFileNew = new ToolStripMenuItem();
            menuFileOpen = new ToolStripMenuItem();
            menuFileClose = new ToolStripMenuItem();
            menuFileSave = new ToolStripMenuItem();
            menuFileSaveAs = new ToolStripMenuItem();
            menuFileImport = new ToolStripMenuItem();
            menuFileProduct = new ToolStripMenuItem();
            menuFileSupply = new ToolStripMenuItem();
            menuFileFormat = new ToolStripMenuItem();
            menuFileDuplex = new ToolStripMenuItem();
            menuFileComment = new ToolStripMenuItem();
            menuFileSend = new ToolStripMenuItem();
            menuFilePrint = new ToolStripMenuItem();
            menuFilePreview = new ToolStripMenuItem();
            menuFileConfig = new ToolStripMenuItem();
            menuFilePrinter = new ToolStripMenuItem();
            menuFileUnit = new ToolStripMenuItem();
            menuFileLanguage = new ToolStripMenuItem();
            menuFileLanguageJA = new ToolStripMenuItem();
            menuFileLanguageKO = new ToolStripMenuItem();
            menuFileLanguageCN = new ToolStripMenuItem();
            menuFileLanguageTW = new ToolStripMenuItem();
            menuFileLanguageEN = new ToolStripMenuItem();
            menuFileLanguageDE = new ToolStripMenuItem();
            menuFileLanguageFR = new ToolStripMenuItem();
            menuFileLanguageES = new ToolStripMenuItem();
            menuFileLanguageIT = new ToolStripMenuItem();
            menuFileLanguageRU = new ToolStripMenuItem();
            menuFileLanguageTR = new ToolStripMenuItem();
            menuFileLanguagePL = new ToolStripMenuItem();
            menuFileLanguageVI = new ToolStripMenuItem();
            menuFileExit = new ToolStripMenuItem();
            menuEdit = new ToolStripMenuItem();
            menuEditUndo = new ToolStripMenuItem();
            menuEditRedo = new ToolStripMenuItem();
            menuEditCut = new ToolStripMenuItem();
            menuEditCopy = new ToolStripMenuItem();
            menuEditPaste = new ToolStripMenuItem();
            menuEditPasteText = new ToolStripMenuItem();
            menuEditPasteFormat = new ToolStripMenuItem();
            menuEditNumbering = new ToolStripMenuItem();
            menuEditFrame = new ToolStripMenuItem();
            menuEditPeriod = new ToolStripMenuItem();
            menuEditPeriodAdd = new ToolStripMenuItem();
            menuEditPeriodDelete = new ToolStripMenuItem();
            menuEditCell = new ToolStripMenuItem();
            menuEditCellMerge = new ToolStripMenuItem();
            menuEditCellUnmerge = new ToolStripMenuItem();
            menuEditEndPlate = new ToolStripMenuItem();
            menuEditSymbol = new ToolStripMenuItem();
            menuEditDiacritical = new ToolStripMenuItem();
            menuEditSort = new ToolStripMenuItem();
            menuEditClear = new ToolStripMenuItem();
            menuEditChange = new ToolStripMenuItem();
            menuEditChangeTextSize = new ToolStripMenuItem();
            menuEditChangeTextWidth = new ToolStripMenuItem();
            menuEditChangeRepeat = new ToolStripMenuItem();
            menuEditChangePitchLength = new ToolStripMenuItem();
            menuEditChangeUnderline = new ToolStripMenuItem();
            menuEditChangeInversion = new ToolStripMenuItem();
            menuEditChangeRotation = new ToolStripMenuItem();
            menuBlock = new ToolStripMenuItem();
            menuBlockImport = new ToolStripMenuItem();
            menuBlockDelete = new ToolStripMenuItem();
            menuHelp = new ToolStripMenuItem();
            menuHelpManual = new ToolStripMenuItem();
            menuHelpWeb = new ToolStripMenuItem();
            menuHelpAbout = new ToolStripMenuItem();
            menuHelpLicense = new ToolStripMenuItem();
            richTextContextMenuStrip = new ContextMenuStrip(components);
            richTextMenuCut = new ToolStripMenuItem();
            richTextMenuCopy = new ToolStripMenuItem();
            richTextMenuPaste = new ToolStripMenuItem();
            richTextMenuClear = new ToolStripMenuItem();
            richTextMenuSeparator1 = new ToolStripSeparator();
            richTextMenuSelectAll = new ToolStripMenuItem();
            richTextMenuSeparator2 = new ToolStripSeparator();
            richTextMenuNumbering = new ToolStripMenuItem();
            richTextMenuSymbol = new ToolStripMenuItem();
            richTextMenuDiacritical = new ToolStripMenuItem();
            dataGridContextMenuStrip = new ContextMenuStrip(components);
            dataGridMenuCut = new ToolStripMenuItem();
            dataGridMenuCopy = new ToolStripMenuItem();
            dataGridMenuPaste = new ToolStripMenuItem();
            dataGridMenuPasteText = new ToolStripMenuItem();
            dataGridMenuPasteFormat = new ToolStripMenuItem();
            dataGridMenuClear = new ToolStripMenuItem();
            dataGridMenuSeparator1 = new ToolStripSeparator();
            dataGridMenuBlockImport = new ToolStripMenuItem();
            dataGridMenuBlockDelete = new ToolStripMenuItem();
            dataGridMenuSeparator2 = new ToolStripSeparator();
            dataGridMenuCell = new ToolStripMenuItem();
            dataGridMenuCellMerge = new ToolStripMenuItem();
            dataGridMenuCellUnmerge = new ToolStripMenuItem();
            dataGridMenuEndPlate = new ToolStripMenuItem();
            dataGridMenuNumbering = new ToolStripMenuItem();
            dataGridMenuSymbol = new ToolStripMenuItem();
            dataGridMenuDiacritical = new ToolStripMenuItem();
            titleBar = new AppTitleBar();
            ((System.ComponentModel.ISupportInitialize)splitterProperty).BeginInit();
            splitterProperty.Panel1.SuspendLayout();
            splitterProperty.Panel2.SuspendLayout();
            splitterProperty.SuspendLayout();
            panelDocument.SuspendLayout();
            panelFileNames.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitterPreview).BeginInit();
            splitterPreview.Panel1.SuspendLayout();
            splitterPreview.Panel2.SuspendLayout();
            splitterPreview.SuspendLayout();
            menuStrip.SuspendLayout();
            richTextContextMenuStrip.SuspendLayout();
            dataGridContextMenuStrip.SuspendLayout();
            SuspendLayout();
            // 
            // panelDocument
            // 
            resources.ApplyResources(panelDocument, "panelDocument");
            panelDocument.BackColor = Color.DarkGray;
            panelDocument.Controls.Add(panelFileNames, 0, 0);
            panelDocument.Controls.Add(dataGridViewEx1, 0, 1);
            panelDocument.Name = "panelDocument";
            // 
            // panelFileNames
            // 
            resources.ApplyResources(panelFileNames, "panelFileNames");
            panelFileNames.Controls.Add(tabFileNames);
            panelFileNames.Name = "panelFileNames";
            // 
            // splitterProperty
            // 
            resources.ApplyResources(splitterProperty, "splitterProperty");
            splitterProperty.FixedPanel = FixedPanel.Panel2;
            splitterProperty.Name = "splitterProperty";
            splitterProperty.Panel1.Controls.Add(panelDocument);
            // 
            // splitterProperty.Panel2
            //
            resources.ApplyResources(splitterProperty.Panel2, "splitterProperty.Panel2");
            splitterProperty.Panel2.BackColor = Color.White;
            splitterProperty.Panel2.Controls.Add(tableLayoutPanel1);
            splitterProperty.TabStop = false;
            // 
            // tabFileNames
            // 
            resources.ApplyResources(tabFileNames, "tabFileNames");
            tabFileNames.BackColor = Color.DarkGray;
            tabFileNames.MaximumTabCount = 10;
            tabFileNames.MinimumActiveTabWidthPercent = 25F;
            tabFileNames.MinimumTabCount = 2;
            tabFileNames.Name = "tabFileNames";
            tabFileNames.SelectedIndex = -1;
            tabFileNames.TabStop = false;
            tabFileNames.UseToolTip = true;
            tabFileNames.SelectedItemChanged += DocFileTabs_SelectedItemChanged;
            tabFileNames.ImageClicked += DocFileTabs_IconClick;
            tabFileNames.ItemRemoving += DocFileTabs_ItemRemoving;
            // 
            // dataGridViewEx1
            // 
            dataGridViewEx1.BackColor = Color.White;
            dataGridViewEx1.DataGridViewContextMenuStrip = null;
            resources.ApplyResources(dataGridViewEx1, "dataGridViewEx1");
            dataGridViewEx1.Name = "dataGridViewEx1";
            dataGridViewEx1.RichTextBoxContextMenuStrip = null;
            dataGridViewEx1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(propertyCellControl1, 0, 0);
            tableLayoutPanel1.Controls.Add(propertySettingsControl1, 0, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // propertyCellControl1
            // 
            propertyCellControl1.BackColor = Color.FromArgb(246, 247, 247);
            resources.ApplyResources(propertyCellControl1, "propertyCellControl1");
            propertyCellControl1.Name = "propertyCellControl1";
            propertyCellControl1.TabStop = false;
            // 
            // propertySettingsControl1
            // 
            propertySettingsControl1.BackColor = Color.FromArgb(246, 247, 247);
            resources.ApplyResources(propertySettingsControl1, "propertySettingsControl1");
            propertySettingsControl1.Name = "propertySettingsControl1";
            propertySettingsControl1.TabStop = false;
            // 
            // toolSeparator1
            //
            s1.Name = "toolSeparator1";
            resources.ApplyResources(s1, "toolSeparator1");
            //
            // toolSeparator2
            // 
            s2.Name = "toolSeparator2";
            resources.ApplyResources(s2, "toolSeparator2");
            //
            // toolSeparator3
            // 
            s3.Name = "toolSeparator3";
            resources.ApplyResources(s3, "toolSeparator3");
            //
            // toolSeparator4
            // 
            s4.Name = "toolSeparator4";
            resources.ApplyResources(s4, "toolSeparator4");
            //
            // toolSeparator5
            // 
            s5.Name = "toolSeparator5";
            resources.ApplyResources(s5, "toolSeparator5");
            //
            // menuFileSeparator1
            //
            sf1.Name = "menuFileSeparator1";
            resources.ApplyResources(sf1, "menuFileSeparator1");
            //
            // menuFileSeparator2
            // 
            sf2.Name = "menuFileSeparator2";
            resources.ApplyResources(sf2, "menuFileSeparator2");
            //
            // menuFileSeparator3
            // 
            sf3.Name = "menuFileSeparator3";
            resources.ApplyResources(sf3, "menuFileSeparator3");
            //
            // menuFileSeparator4
            // 
            sf4.Name = "menuFileSeparator4";
            resources.ApplyResources(sf4, "menuFileSeparator4");
            //
            // menuFileSeparator5
            // 
            sf5.Name = "menuFileSeparator5";
            resources.ApplyResources(sf5, "menuFileSeparator5");
            //
            // menuFileSeparator6
            // 
            sf6.Name = "menuFileSeparator6";
            resources.ApplyResources(sf6, "menuFileSeparator6");
            //
            // menuEditSeparator1
            // 
            se1.Name = "menuEditSeparator1";
            resources.ApplyResources(se1, "menuEditSeparator1");
            //
            // menuEditSeparator2
            // 
            se2.Name = "menuEditSeparator2";
            resources.ApplyResources(se2, "menuEditSeparator2");
            //
            // menuHelpSeparator1
            // 
            sh1.Name = "menuHelpSeparator1";
            resources.ApplyResources(sh1, "menuHelpSeparator1");
            //
            // menuHelpSeparator2
            // 
            sh2.Name = "menuHelpSeparator2";
            resources.ApplyResources(sh2, "menuHelpSeparator2");
            //
            // menuHelpSeparator3
            // 
            sh3.Name = "menuHelpSeparator3";
            resources.ApplyResources(sh3, "menuHelpSeparator3");
            //
            // toolStrip
            //
            resources.ApplyResources(toolStrip, "toolStrip");
            toolStrip.Items.AddRange(new ToolStripItem[] {

                toolFileNew, toolFileOpen, toolFileSave, s1, toolFileSend, toolFilePrint, toolFilePreview, s2,

                toolEditUndo, toolEditRedo, s3, toolEditCut, toolEditCopy, toolEditPasteText, toolEditPasteFormat, s4,
                toolEditNumbering, toolEditFrame, toolEditSymbol, toolEditDiacritical, toolEditMerge, toolEditUnmerge, toolEditEndPlate, toolEditSort,s5,
                toolFileConfig});
            toolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            toolStrip.Name = "toolStrip";
            toolStrip.ItemClicked += new ToolStripItemClickedEventHandler(ToolStrip_ItemClicked);
            //
            // toolFileNew
            //
            toolFileNew.Image = Resources.NEW;
            resources.ApplyResources(toolFileNew, "toolFileNew");
            toolFileNew.Name = "toolFileNew";
            //
            // toolFileOpen
            //
            toolFileOpen.Image = Resources.OPEN;
            resources.ApplyResources(toolFileOpen, "toolFileOpen");
            toolFileOpen.Name = "toolFileOpen";
            //
            // toolFileSave
            //
            toolFileSave.Image = Resources.SAVE;
            resources.ApplyResources(toolFileSave, "toolFileSave");
            toolFileSave.Name = "toolFileSave";
            //
            // toolFileSend
            //
            toolFileSend.Image = Resources.SEND;
            resources.ApplyResources(toolFileSend, "toolFileSend");
            toolFileSend.Name = "toolFileSend";
            //
            // toolFilePrint
            //
            toolFilePrint.Image = Resources.PRINT;
            resources.ApplyResources(toolFilePrint, "toolFilePrint");
            toolFilePrint.Name = "toolFilePrint";
            //
            // toolFilePreview
            //
            toolFilePreview.Image = Resources.PREVIEW;
            resources.ApplyResources(toolFilePreview, "toolFilePreview");
            toolFilePreview.Name = "toolFilePreview";
            //
            // toolEditUndo
            //
            toolEditUndo.Image = Resources.UNDO;
            resources.ApplyResources(toolEditUndo, "toolEditUndo");
            toolEditUndo.Name = "toolEditUndo";
            //
            // toolEditRedo
            //
            toolEditRedo.Image = Resources.REDO;
            resources.ApplyResources(toolEditRedo, "toolEditRedo");
            toolEditRedo.Name = "toolEditRedo";
            //
            // toolEditCut
            // 
            toolEditCut.Image = Resources.CUT;
            resources.ApplyResources(toolEditCut, "toolEditCut");
            toolEditCut.Name = "toolEditCut";
            //
            // toolEditCopy
            // 
            toolEditCopy.Image = Resources.COPY;
            resources.ApplyResources(toolEditCopy, "toolEditCopy");
            toolEditCopy.Name = "toolEditCopy";
            //
            // toolEditPasteText
            // 
            toolEditPasteText.Image = Resources.PASTE_TEXT;
            resources.ApplyResources(toolEditPasteText, "toolEditPasteText");
            toolEditPasteText.Name = "toolEditPasteText";
            //
            // toolEditPasteFormat
            // 
            toolEditPasteFormat.Image = Resources.PASTE_FORMAT;
            resources.ApplyResources(toolEditPasteFormat, "toolEditPasteFormat");
            toolEditPasteFormat.Name = "toolEditPasteFormat";
            //
            // toolEditNumbering
            //
            toolEditNumbering.Image = Resources.NUMBERING;
            resources.ApplyResources(toolEditNumbering, "toolEditNumbering");
            toolEditNumbering.Name = "toolEditNumbering";
            //
            // toolEditFrame
            // 
            toolEditFrame.Image = Resources.FRAME;
            resources.ApplyResources(toolEditFrame, "toolEditFrame");
            toolEditFrame.Name = "toolEditFrame";
            //
            // toolEditSymbol
            // 
            toolEditSymbol.Image = Resources.SYMBOL;
            resources.ApplyResources(toolEditSymbol, "toolEditSymbol");
            toolEditSymbol.Name = "toolEditSymbol";
            //
            // toolEditDiacritical
            // 
            toolEditDiacritical.Image = Resources.DIACR;
            resources.ApplyResources(toolEditDiacritical, "toolEditDiacritical");
            toolEditDiacritical.Name = "toolEditDiacritical";
            //
            // toolEditMerge
            // 
            toolEditMerge.Image = Resources.MERGE;
            resources.ApplyResources(toolEditMerge, "toolEditMerge");
            toolEditMerge.Name = "toolEditMerge";
            //
            // toolEditUnmerge
            // 
            toolEditUnmerge.Image = Resources.UNMERGE;
            resources.ApplyResources(toolEditUnmerge, "toolEditUnmerge");
            toolEditUnmerge.Name = "toolEditUnmerge";
            //
            // toolEditEndPlate
            // 
            toolEditEndPlate.Image = Resources.ENDPLATE;
            resources.ApplyResources(toolEditEndPlate, "toolEditEndPlate");
            toolEditEndPlate.Name = "toolEditEndPlate";
            //
            // toolEditSort
            // 
            toolEditSort.Image = Resources.SORT;
            resources.ApplyResources(toolEditSort, "toolEditSort");
            toolEditSort.Name = "toolEditSort";
            //
            // toolFileConfig
            //
            toolFileConfig.Image = Resources.CONFIG;
            resources.ApplyResources(toolFileConfig, "toolFileConfig");
            toolFileConfig.Name = "toolFileConfig";
            //
            // splitterPreview
            //
            resources.ApplyResources(splitterPreview, "splitterPreview");
            splitterPreview.FixedPanel = FixedPanel.Panel2;
            splitterPreview.Name = "splitterPreview";
            splitterPreview.Panel1.Controls.Add(splitterProperty);
            splitterPreview.Panel2.Controls.Add(blockPreviewControl);
            splitterPreview.TabStop = false;
            // 
            // blockPreviewControl
            //
            resources.ApplyResources(blockPreviewControl, "blockPreviewControl");
            blockPreviewControl.BackColor = SystemColors.ControlDark;
            blockPreviewControl.Magnification = 1F;
            blockPreviewControl.Name = "blockPreviewControl";
            blockPreviewControl.TabStop = false;
            //
            // menuStrip
            //
            resources.ApplyResources(menuStrip, "menuStrip");
            menuStrip.Items.AddRange(new ToolStripItem[] {
                menuFile,
                menuEdit,
                menuBlock,
                menuHelp});
            menuStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            menuStrip.Name = "menuStrip";
            //
            // menuFile
            //
            menuFile.DropDownItems.AddRange(new ToolStripItem[] {
                menuFileNew,
                menuFileOpen,
                menuFileClose,
                sf1,
                menuFileSave,
                menuFileSaveAs,
                sf2,
                menuFileImport,
                sf3,
                menuFileProduct,
                menuFileSupply,
                menuFileFormat,
                menuFileDuplex,
                menuFileComment,
                sf4,
                menuFileSend,
                menuFilePrint,
                menuFilePreview,
                sf5,
                menuFileConfig,
                menuFilePrinter,
                menuFileUnit,
                menuFileLanguage,
                sf6,
                menuFileExit});
            menuFile.Name = "menuFile";
            resources.ApplyResources(menuFile, "menuFile");
            menuFile.DropDownOpening += OnFileDropDownOpening;
            //
            // menuFileNew
            //
            menuFileNew.Name = "menuFileNew";
            resources.ApplyResources(menuFileNew, "menuFileNew");
            menuFileNew.Click += OnFileNew;
            //
            // menuFileOpen
            //
            menuFileOpen.Name = "menuFileOpen";
            resources.ApplyResources(menuFileOpen, "menuFileOpen");
            menuFileOpen.Click += OnFileOpen;
            //
            // menuFileClose
            //
            menuFileClose.Name = "menuFileClose";
            resources.ApplyResources(menuFileClose, "menuFileClose");
            menuFileClose.Click += OnFileClose;
            //
            // menuFileSave
            //
            menuFileSave.Name = "menuFileSave";
            resources.ApplyResources(menuFileSave, "menuFileSave");
            menuFileSave.Click += OnFileSave;
            //
            // menuFileSaveAs
            //
            menuFileSaveAs.Name = "menuFileSaveAs";
            resources.ApplyResources(menuFileSaveAs, "menuFileSaveAs");
            menuFileSaveAs.Click += OnFileSaveAs;
            //
            // menuFileImport
            //
            menuFileImport.Name = "menuFileImport";
            resources.ApplyResources(menuFileImport, "menuFileImport");
            menuFileImport.Click += OnFileImport;
            //
            // menuFileProduct
            //
            menuFileProduct.Name = "menuFileProduct";
            resources.ApplyResources(menuFileProduct, "menuFileProduct");
            menuFileProduct.Click += OnFileProduct;
            //
            // menuFileSupply
            //
            menuFileSupply.Name = "menuFileSupply";
            resources.ApplyResources(menuFileSupply, "menuFileSupply");
            menuFileSupply.Click += OnFileSupply;
            //
            // menuFileFormat
            //
            menuFileFormat.Name = "menuFileFormat";
            resources.ApplyResources(menuFileFormat, "menuFileFormat");
            menuFileFormat.Click += OnFileFormat;
            // 
            // menuFileDuplex
            // 
            menuFileDuplex.Name = "menuFileDuplex";
            resources.ApplyResources(menuFileDuplex, "menuFileDuplex");
            menuFileDuplex.Click += OnFileDuplex;
            // 
            // menuFileComment
            // 
            menuFileComment.Name = "menuFileComment";
            resources.ApplyResources(menuFileComment, "menuFileComment");
            menuFileComment.Click += OnFileComment;
            //
            // menuFileSend
            //
            menuFileSend.Name = "menuFileSend";
            resources.ApplyResources(menuFileSend, "menuFileSend");
            menuFileSend.Click += OnFileSend;
            //
            // menuFilePrint
            //
            menuFilePrint.Name = "menuFilePrint";
            resources.ApplyResources(menuFilePrint, "menuFilePrint");
            menuFilePrint.Click += OnFilePrint;
            //
            // menuFilePreview
            //
            menuFilePreview.Name = "menuFilePreview";
            resources.ApplyResources(menuFilePreview, "menuFilePreview");
            menuFilePreview.Click += OnFilePreview;
            //
            // menuFileConfig
            //
            menuFileConfig.Name = "menuFileConfig";
            resources.ApplyResources(menuFileConfig, "menuFileConfig");
            menuFileConfig.Click += OnFileConfig;
            //
            // menuFilePrinter
            //
            menuFilePrinter.Name = "menuFilePrinter";
            resources.ApplyResources(menuFilePrinter, "menuFilePrinter");
            menuFilePrinter.Click += OnFilePrinter;
            //
            // menuFileUnit
            //
            menuFileUnit.Name = "menuFileUnit";
            resources.ApplyResources(menuFileUnit, "menuFileUnit");
            menuFileUnit.Click += OnFileUnit;
            //
            // menuFileLanguage
            //
            menuFileLanguage.DropDownItems.AddRange(new ToolStripItem[] {
                menuFileLanguageJA,
                menuFileLanguageKO,
                menuFileLanguageCN,
                menuFileLanguageTW,
                menuFileLanguageEN,
                menuFileLanguageDE,
                menuFileLanguageFR,
                menuFileLanguageES,
                menuFileLanguageIT,
                menuFileLanguageRU,
                menuFileLanguageTR,
                menuFileLanguagePL,
                menuFileLanguageVI,
            });
            menuFileLanguage.Name = "menuFileLanguage";
            resources.ApplyResources(menuFileLanguage, "menuFileLanguage");
            menuFileLanguage.DropDownItemClicked += new ToolStripItemClickedEventHandler(OnFileLanguages);
            //
            // menuFileLanguageJA
            //
            menuFileLanguageJA.Name = "menuFileLanguageJA";
            menuFileLanguageJA.Tag = "ja";
            resources.ApplyResources(menuFileLanguageJA, "menuFileLanguageJA");
            //
            // menuFileLanguageKO
            //
            menuFileLanguageKO.Name = "menuFileLanguageKO";
            menuFileLanguageKO.Tag = "ko";
            resources.ApplyResources(menuFileLanguageKO, "menuFileLanguageKO");
            //
            // menuFileLanguageCN
            //
            menuFileLanguageCN.Name = "menuFileLanguageCN";
            menuFileLanguageCN.Tag = "zh-CN";
            resources.ApplyResources(menuFileLanguageCN, "menuFileLanguageCN");
            //
            // menuFileLanguageTW
            //
            menuFileLanguageTW.Name = "menuFileLanguageTW";
            menuFileLanguageTW.Tag = "zh-TW";
            resources.ApplyResources(menuFileLanguageTW, "menuFileLanguageTW");
            //
            // menuFileLanguageEN
            //
            menuFileLanguageEN.Name = "menuFileLanguageEN";
            menuFileLanguageEN.Tag = "en";
            resources.ApplyResources(menuFileLanguageEN, "menuFileLanguageEN");
            //
            // menuFileLanguageDE
            //
            menuFileLanguageDE.Name = "menuFileLanguageDE";
            menuFileLanguageDE.Tag = "de";
            resources.ApplyResources(menuFileLanguageDE, "menuFileLanguageDE");
            //
            // menuFileLanguageFR
            //
            menuFileLanguageFR.Name = "menuFileLanguageFR";
            menuFileLanguageFR.Tag = "fr";
            resources.ApplyResources(menuFileLanguageFR, "menuFileLanguageFR");
            //
            // menuFileLanguageES
            //
            menuFileLanguageES.Name = "menuFileLanguageES";
            menuFileLanguageES.Tag = "es";
            resources.ApplyResources(menuFileLanguageES, "menuFileLanguageES");
            //
            // menuFileLanguageIT
            //
            menuFileLanguageIT.Name = "menuFileLanguageIT";
            menuFileLanguageIT.Tag = "it";
            resources.ApplyResources(menuFileLanguageIT, "menuFileLanguageIT");
            //
            // menuFileLanguageRU
            //
            menuFileLanguageRU.Name = "menuFileLanguageRU";
            menuFileLanguageRU.Tag = "ru";
            resources.ApplyResources(menuFileLanguageRU, "menuFileLanguageRU");
            //
            // menuFileLanguageTR
            //
            menuFileLanguageTR.Name = "menuFileLanguageTR";
            menuFileLanguageTR.Tag = "tr";
            resources.ApplyResources(menuFileLanguageTR, "menuFileLanguageTR");
            //
            // menuFileLanguagePL
            //
            menuFileLanguagePL.Name = "menuFileLanguagePL";
            menuFileLanguagePL.Tag = "pl";
            resources.ApplyResources(menuFileLanguagePL, "menuFileLanguagePL");
            //
            // menuFileLanguageVI
            //
            menuFileLanguageVI.Name = "menuFileLanguageVI";
            menuFileLanguageVI.Tag = "vi";
            resources.ApplyResources(menuFileLanguageVI, "menuFileLanguageVI");
            //
            // menuFileExit
            //
            menuFileExit.Name = "menuFileExit";
            resources.ApplyResources(menuFileExit, "menuFileExit");
            menuFileExit.Click += OnFileExit;
            //
            // menuEdit
            //
            menuEdit.DropDownItems.AddRange(new ToolStripItem[] {
                menuEditUndo,
                menuEditRedo,
                se1,
                menuEditCut,
                menuEditCopy,
                menuEditPaste,
                se2,
                menuEditNumbering,
                menuEditFrame,
                menuEditPeriod,
                menuEditCell,
                menuEditEndPlate,
                menuEditSymbol,
                menuEditDiacritical,
                menuEditSort,
                menuEditClear,
                menuEditChange,
            });
            menuEdit.Name = "menuEdit";
            resources.ApplyResources(menuEdit, "menuEdit");
            menuEdit.DropDownOpening += OnEditDropDownOpening;
            //
            // menuEditUndo
            //
            menuEditUndo.Name = "menuEditUndo";
            resources.ApplyResources(menuEditUndo, "menuEditUndo");
            menuEditUndo.Click += OnEditUndo;
            // 
            // menuEditRedo
            // 
            menuEditRedo.Name = "menuEditRedo";
            resources.ApplyResources(menuEditRedo, "menuEditRedo");
            menuEditRedo.Click += OnEditRedo;
            // 
            // menuEditCut
            // 
            menuEditCut.Name = "menuEditCut";
            resources.ApplyResources(menuEditCut, "menuEditCut");
            menuEditCut.Click += OnEditCut;
            //
            // menuEditCopy
            // 
            menuEditCopy.Name = "menuEditCopy";
            resources.ApplyResources(menuEditCopy, "menuEditCopy");
            menuEditCopy.Click += OnEditCopy;
            //
            // menuEditPaste
            //
            menuEditPaste.DropDownItems.AddRange(new ToolStripItem[] {
                menuEditPasteText,
                menuEditPasteFormat,
            });
            menuEditPaste.Name = "menuEditPaste";
            resources.ApplyResources(menuEditPaste, "menuEditPaste");
            // 
            // menuEditPasteText
            // 
            menuEditPasteText.Name = "menuEditPasteText";
            resources.ApplyResources(menuEditPasteText, "menuEditPasteText");
            menuEditPasteText.Click += OnEditPasteText;
            // 
            // menuEditPasteFormat
            // 
            menuEditPasteFormat.Name = "menuEditPasteFormat";
            resources.ApplyResources(menuEditPasteFormat, "menuEditPasteFormat");
            menuEditPasteFormat.Click += OnEditPasteFormat;
            //
            // menuEditNumbering
            //
            menuEditNumbering.Name = "menuEditNumbering";
            resources.ApplyResources(menuEditNumbering, "menuEditNumbering");
            menuEditNumbering.Click += OnEditNumbering;
            //
            // menuEditFrame
            //
            menuEditFrame.Name = "menuEditFrame";
            resources.ApplyResources(menuEditFrame, "menuEditFrame");
            menuEditFrame.Click += OnEditFrame;
            //
            // menuEditPeriod
            //
            menuEditPeriod.DropDownItems.AddRange(new ToolStripItem[] {
                menuEditPeriodAdd,
                menuEditPeriodDelete,
            });
            menuEditPeriod.Name = "menuEditPeriod";
            resources.ApplyResources(menuEditPeriod, "menuEditPeriod");
            // 
            // menuEditPeriodAdd
            // 
            menuEditPeriodAdd.Name = "menuEditPeriodAdd";
            resources.ApplyResources(menuEditPeriodAdd, "menuEditPeriodAdd");
            menuEditPeriodAdd.Click += OnEditPeriodAdd;
            // 
            // menuEditPeriodDelete
            // 
            menuEditPeriodDelete.Name = "menuEditPeriodDelete";
            resources.ApplyResources(menuEditPeriodDelete, "menuEditPeriodDelete");
            menuEditPeriodDelete.Click += OnEditPeriodDelete;
            //
            // menuEditCell
            //
            menuEditCell.DropDownItems.AddRange(new ToolStripItem[] {
                menuEditCellMerge,
                menuEditCellUnmerge
            });
            menuEditCell.Name = "menuEditCell";
            resources.ApplyResources(menuEditCell, "menuEditCell");
            // 
            // menuEditCellMerge
            // 
            menuEditCellMerge.Name = "menuEditCellMerge";
            resources.ApplyResources(menuEditCellMerge, "menuEditCellMerge");
            menuEditCellMerge.Click += OnEditCellMerge;
            // 
            // menuEditCellUnmerge
            // 
            menuEditCellUnmerge.Name = "menuEditCellUnmerge";
            resources.ApplyResources(menuEditCellUnmerge, "menuEditCellUnmerge");
            menuEditCellUnmerge.Click += OnEditCellUnmerge;
            //
            // menuEditEndPlate
            //
            menuEditEndPlate.Name = "menuEditEndPlate";
            resources.ApplyResources(menuEditEndPlate, "menuEditEndPlate");
            menuEditEndPlate.Click += OnEditEndPlate;
            //
            // menuEditSymbol
            //
            menuEditSymbol.Name = "menuEditSymbol";
            resources.ApplyResources(menuEditSymbol, "menuEditSymbol");
            menuEditSymbol.Click += OnEditSymbol;
            // 
            // menuEditDiacritical
            // 
            menuEditDiacritical.Name = "menuEditDiacritical";
            resources.ApplyResources(menuEditDiacritical, "menuEditDiacritical");
            menuEditDiacritical.Click += OnEditDiacritical;
            //
            // menuEditSort
            // 
            menuEditSort.Name = "menuEditSort";
            resources.ApplyResources(menuEditSort, "menuEditSort");
            menuEditSort.Click += OnEditSort;
            //
            // menuEditClear
            //
            menuEditClear.Name = "menuEditClear";
            resources.ApplyResources(menuEditClear, "menuEditClear");
            menuEditClear.Click += OnEditClear;
            //
            // menuEditChange
            //
            menuEditChange.DropDownItems.AddRange(new ToolStripItem[] {
                menuEditChangeTextSize,
                menuEditChangeTextWidth,
                menuEditChangeRepeat,
                menuEditChangePitchLength,
                menuEditChangeUnderline,
                menuEditChangeInversion,
                menuEditChangeRotation,
            });
            menuEditChange.Name = "menuEditChange";
            resources.ApplyResources(menuEditChange, "menuEditChange");
            menuEditChange.DropDownItemClicked += new ToolStripItemClickedEventHandler(OnEditChanges);
            //
            // menuEditChangeTextSize
            //
            menuEditChangeTextSize.Name = "menuEditChangeTextSize";
            resources.ApplyResources(menuEditChangeTextSize, "menuEditChangeTextSize");
            //
            // menuEditChangeTextWidth
            //
            menuEditChangeTextWidth.Name = "menuEditChangeTextWidth";
            resources.ApplyResources(menuEditChangeTextWidth, "menuEditChangeTextWidth");
            //
            // menuEditChangeRepeat
            //
            menuEditChangeRepeat.Name = "menuEditChangeRepeat";
            resources.ApplyResources(menuEditChangeRepeat, "menuEditChangeRepeat");
            //
            // menuEditChangePitchLength
            //
            menuEditChangePitchLength.Name = "menuEditChangePitchLength";
            resources.ApplyResources(menuEditChangePitchLength, "menuEditChangePitchLength");
            //
            // menuEditChangeUnderline
            //
            menuEditChangeUnderline.Name = "menuEditChangeUnderline";
            resources.ApplyResources(menuEditChangeUnderline, "menuEditChangeUnderline");
            //
            // menuEditChangeInversion
            //
            menuEditChangeInversion.Name = "menuEditChangeInversion";
            resources.ApplyResources(menuEditChangeInversion, "menuEditChangeInversion");
            //
            // menuEditChangeRotation
            //
            menuEditChangeRotation.Name = "menuEditChangeRotation";
            resources.ApplyResources(menuEditChangeRotation, "menuEditChangeRotation");
            //
            // menuBlock
            //
            menuBlock.DropDownItems.AddRange(new ToolStripItem[] {
                menuBlockImport,
                menuBlockDelete,
            });
            menuBlock.Name = "menuBlock";
            resources.ApplyResources(menuBlock, "menuBlock");
            menuBlock.DropDownOpening += OnBlockDropDownOpening;
            // 
            // menuBlockImport
            // 
            menuBlockImport.Name = "menuBlockImport";
            resources.ApplyResources(menuBlockImport, "menuBlockImport");
            menuBlockImport.Click += OnBlockImport;
            //
            // menuBlockDelete
            // 
            menuBlockDelete.Name = "menuBlockDelete";
            resources.ApplyResources(menuBlockDelete, "menuBlockDelete");
            menuBlockDelete.Click += OnBlockDelete;
            //
            // menuHelp
            //
            menuHelp.DropDownItems.AddRange(new ToolStripItem[] {
                menuHelpManual,
                sh1,
                menuHelpWeb,
                sh2,
                menuHelpAbout,
                sh3,
                menuHelpLicense,
            });
            menuHelp.Name = "menuHelp";
            resources.ApplyResources(menuHelp, "menuHelp");
            // 
            // menuHelpManual
            // 
            menuHelpManual.Name = "menuHelpManual";
            resources.ApplyResources(menuHelpManual, "menuHelpManual");
            menuHelpManual.Click += OnHelpManual;
            // 
            // menuHelpWeb
            // 
            menuHelpWeb.Name = "menuHelpWeb";
            resources.ApplyResources(menuHelpWeb, "menuHelpWeb");
            menuHelpWeb.Click += OnHelpWeb;
            // 
            // menuHelpAbout
            // 
            menuHelpAbout.Name = "menuHelpAbout";
            resources.ApplyResources(menuHelpAbout, "menuHelpAbout");
            menuHelpAbout.Click += OnHelpAbout;
            // 
            // menuHelpLicense
            // 
            menuHelpLicense.Name = "menuHelpLicense";
            resources.ApplyResources(menuHelpLicense, "menuHelpLicense");
            menuHelpLicense.Click += OnHelpLicense;
            //
            // richTextContextMenuStrip
            //
            resources.ApplyResources(richTextContextMenuStrip, "richTextContextMenuStrip");
            richTextContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                richTextMenuCut,
                richTextMenuCopy,
                richTextMenuPaste,
                richTextMenuClear,
                richTextMenuSeparator1,
                richTextMenuSelectAll,
                richTextMenuSeparator2,
                richTextMenuNumbering,
                richTextMenuSymbol,
                richTextMenuDiacritical,
            });
            richTextContextMenuStrip.Name = "richTextContextMenuStrip";
            // 
            // richTextMenuCut
            //
            richTextMenuCut.Name = "richTextMenuCut";
            resources.ApplyResources(richTextMenuCut, "richTextMenuCut");
            // 
            // richTextMenuCopy
            //
            richTextMenuCopy.Name = "richTextMenuCopy";
            resources.ApplyResources(richTextMenuCopy, "richTextMenuCopy");
            // 
            // richTextMenuPaste
            //
            richTextMenuPaste.Name = "richTextMenuPaste";
            resources.ApplyResources(richTextMenuPaste, "richTextMenuPaste");
            // 
            // richTextMenuClear
            //
            richTextMenuClear.Name = "richTextMenuClear";
            resources.ApplyResources(richTextMenuClear, "richTextMenuClear");
            // 
            // richTextMenuSeparator1
            //
            richTextMenuSeparator1.Name = "richTextMenuSeparator1";
            resources.ApplyResources(richTextMenuSeparator1, "richTextMenuSeparator1");
            // 
            // richTextMenuSelectAll
            //
            richTextMenuSelectAll.Name = "richTextMenuSelectAll";
            resources.ApplyResources(richTextMenuSelectAll, "richTextMenuSelectAll");
            // 
            // richTextMenuSeparator2
            //
            richTextMenuSeparator2.Name = "richTextMenuSeparator2";
            resources.ApplyResources(richTextMenuSeparator2, "richTextMenuSeparator2");
            // 
            // richTextMenuNumbering
            //
            richTextMenuNumbering.Name = "richTextMenuNumbering";
            resources.ApplyResources(richTextMenuNumbering, "richTextMenuNumbering");
            // 
            // richTextMenuSymbol
            //
            richTextMenuSymbol.Name = "richTextMenuSymbol";
            resources.ApplyResources(richTextMenuSymbol, "richTextMenuSymbol");

            // 
            // richTextMenuDiacritical
            //
            richTextMenuDiacritical.Name = "richTextMenuDiacritical";
            resources.ApplyResources(richTextMenuDiacritical, "richTextMenuDiacritical");
            //
            // dataGridContextMenuStrip
            //
            resources.ApplyResources(dataGridContextMenuStrip, "dataGridContextMenuStrip");
            dataGridContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                dataGridMenuCut,
                dataGridMenuCopy,
                dataGridMenuPaste,
                dataGridMenuClear,
                dataGridMenuSeparator1,
                dataGridMenuBlockImport,
                dataGridMenuBlockDelete,
                dataGridMenuSeparator2,
                dataGridMenuCell,
                dataGridMenuEndPlate,
                dataGridMenuNumbering,
                dataGridMenuSymbol,
                dataGridMenuDiacritical,
            });
            dataGridContextMenuStrip.Name = "dataGridContextMenuStrip";
            //
            // dataGridMenuCut
            //
            dataGridMenuCut.Name = "dataGridMenuCut";
            resources.ApplyResources(dataGridMenuCut, "dataGridMenuCut");
            //
            // dataGridMenuCopy
            //
            dataGridMenuCopy.Name = "dataGridMenuCopy";
            resources.ApplyResources(dataGridMenuCopy, "dataGridMenuCopy");
            //
            // dataGridMenuPaste
            //
            dataGridMenuPaste.DropDownItems.AddRange(new ToolStripItem[] {
                dataGridMenuPasteText,
                dataGridMenuPasteFormat,
            });
            dataGridMenuPaste.Name = "dataGridMenuPaste";
            resources.ApplyResources(dataGridMenuPaste, "dataGridMenuPaste");
            // 
            // dataGridMenuPasteText
            //
            dataGridMenuPasteText.Name = "dataGridMenuPasteText";
            resources.ApplyResources(dataGridMenuPasteText, "dataGridMenuPasteText");
            // 
            // dataGridMenuPasteFormat
            //
            dataGridMenuPasteFormat.Name = "dataGridMenuPasteFormat";
            resources.ApplyResources(dataGridMenuPasteFormat, "dataGridMenuPasteFormat");
            // 
            // dataGridMenuClear
            //
            dataGridMenuClear.Name = "dataGridMenuClear";
            resources.ApplyResources(dataGridMenuClear, "dataGridMenuClear");
            //
            // dataGridMenuSeparator1
            // 
            dataGridMenuSeparator1.Name = "dataGridMenuSeparator1";
            resources.ApplyResources(dataGridMenuSeparator1, "dataGridMenuSeparator1");
            //
            // dataGridMenuBlockImport
            //
            dataGridMenuBlockImport.Name = "dataGridMenuBlockImport";
            resources.ApplyResources(dataGridMenuBlockImport, "dataGridMenuBlockImport");
            //
            // dataGridMenuBlockDelete
            //
            dataGridMenuBlockDelete.Name = "dataGridMenuBlockDelete";
            resources.ApplyResources(dataGridMenuBlockDelete, "dataGridMenuBlockDelete");
            //
            // dataGridMenuSeparator2
            // 
            dataGridMenuSeparator2.Name = "dataGridMenuSeparator2";
            resources.ApplyResources(dataGridMenuSeparator2, "dataGridMenuSeparator2");
            //
            // dataGridMenuCell
            //
            dataGridMenuCell.DropDownItems.AddRange(new ToolStripItem[] {
                dataGridMenuCellMerge,
                dataGridMenuCellUnmerge
            });
            dataGridMenuCell.Name = "dataGridMenuCell";
            resources.ApplyResources(dataGridMenuCell, "dataGridMenuCell");
            //
            // dataGridMenuCellMerge
            // 
            dataGridMenuCellMerge.Name = "dataGridMenuCellMerge";
            resources.ApplyResources(dataGridMenuCellMerge, "dataGridMenuCellMerge");
            //
            // dataGridMenuCellUnmerge
            // 
            dataGridMenuCellUnmerge.Name = "dataGridMenuCellUnmerge";
            resources.ApplyResources(dataGridMenuCellUnmerge, "dataGridMenuCellUnmerge");
            //
            // dataGridMenuEndPlate
            // 
            dataGridMenuEndPlate.Name = "dataGridMenuEndPlate";
            resources.ApplyResources(dataGridMenuEndPlate, "dataGridMenuEndPlate");
            //
            // dataGridMenuNumbering
            //
            dataGridMenuNumbering.Name = "dataGridMenuNumbering";
            resources.ApplyResources(dataGridMenuNumbering, "dataGridMenuNumbering");
            //
            // dataGridMenuSymbol
            //
            dataGridMenuSymbol.Name = "dataGridMenuSymbol";
            resources.ApplyResources(dataGridMenuSymbol, "dataGridMenuSymbol");
            //
            // dataGridMenuDiacritical
            // 
            dataGridMenuDiacritical.Name = "dataGridMenuDiacritical";
            resources.ApplyResources(dataGridMenuDiacritical, "dataGridMenuDiacritical");
            // 
            // titleBar
            // 
            titleBar.BackColor = Color.FromArgb(51 ,51 ,51);
            titleBar.ForeColor = Color.Transparent;
            resources.ApplyResources(titleBar, "titleBar");
            titleBar.Name = "titleBar";
            titleBar.TabStop = false;
            titleBar.UseCloseButton = true;
            titleBar.UseMaximizeButton = true;
            titleBar.UseMinimizeButton = true;
            //
            // MainFrom
            //
            AllowDrop = true;
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = SystemColors.ControlDark;
            resources.ApplyResources(this, "$this");
            Controls.Add(splitterPreview);
            Controls.Add(toolStrip);
            Controls.Add(menuStrip);
            Controls.Add(titleBar);
            MainMenuStrip = menuStrip;
            Name = "MainForm";
            DragDrop += MainForm_DragDrop;
            DragEnter += MainForm_DragEnter;
            splitterProperty.Panel1.ResumeLayout(false);
            splitterProperty.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitterProperty).EndInit();
            splitterProperty.ResumeLayout(false);
            panelDocument.ResumeLayout(false);
            panelFileNames.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            splitterPreview.Panel1.ResumeLayout(false);
            splitterPreview.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitterPreview).EndInit();
            splitterPreview.ResumeLayout(false);
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            richTextContextMenuStrip.ResumeLayout(false);
            dataGridContextMenuStrip.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        // ビット演算時のマスク値比較用
        private static bool HasBitFlag(DocumentParts value, DocumentParts mask) => (value & mask) == mask;

        private static bool HasBitFlag(BlockOptions value, BlockOptions mask) => (value & mask) == mask;

        private static bool HasBitFlag(MenuItemPart value, MenuItemPart mask) => (value & mask) == mask;

        // Event handling must not change content
        private void HandleOnDocumentSelectionChanged()
        {
            Logger.Instance.Debug($"Main.HandleOnDocumentSelectionChanged");

            using (m_LocalStates.SetFlagInBlock(StateManager.Flags.DataGridUpdating))
            {
                Logger.Instance.Debug($"Main.ResetDataGridViewAll");
                dataGridViewEx1.ClearDataGridViewSource();

                var doc = AppModel.CurrentDoc;
                if (doc != null)
                {
                    dataGridViewEx1.ResetDataGridViewColumnStyles();
                    dataGridViewEx1.ResetDataGridViewSource();
                    dataGridViewEx1.ResetDataGridViewRowStyles();

                    dataGridViewEx1.SetSelectionInfo(doc.RestoreSelectionRange());
                }
                Logger.Instance.Debug($"Main.ResetDataGridViewAll.End");
            }

            ResetPropertyPanel(DocumentParts.All);
            ResetBlockPreview();
            ResetMenuItemStates(MenuItemPart.All);

            Logger.Instance.Debug($"Main.HandleOnDocumentSelectionChanged.End");
        }

        // Event handling must not change content
        private void HandleOnSettingChanged(Document doc, DocumentParts part, BlockOptions options = BlockOptions.All)
        {
            if (doc == null)
                return;

            Logger.Instance.Debug($"Main.OnSettingChanged type={part}");

            if (HasBitFlag(options, BlockOptions.Correct))
            {
                if (CorrectBlockData(doc))
                {
                    // updated
                    options |= BlockOptions.Refresh;
                }
            }

            ValidateDocumentData(doc);

            doc.MakeUndo();

            if (HasBitFlag(options, BlockOptions.Refresh))
            {
                ResetDataGridViewItems();
            }

            using (m_LocalStates.SetFlagInBlock(StateManager.Flags.DataGridUpdating))
            {
                // グリッドの表示を更新する
                // ※書式を切り替える可能性がある。
                Logger.Instance.Debug($"Main.ResetDataGridViewStyles");
                dataGridViewEx1.ResetDataGridViewColumnStyles();
                dataGridViewEx1.ResetDataGridViewRowStyles();
                Logger.Instance.Debug($"Main.ResetDataGridViewStyles.End");
            }

            ResetPropertyPanel(DocumentParts.All);
            ResetBlockPreview();
            ResetMenuItemStates(MenuItemPart.All);
            Logger.Instance.Debug($"Main.OnSettingChanged.End");
        }

        private void HandleOnBlockListChanged(Document doc, int rowIndex = 0, int rowCount = -1, BlockOptions options = BlockOptions.All)
        {
            Logger.Instance.Debug($"Main.OnBlockListChanged idx={rowIndex} num={rowCount}");
            if (HasBitFlag(options, BlockOptions.Correct))
            {
                if (CorrectBlockData(doc, rowIndex, rowCount))
                {
                    // updated
                    options |= BlockOptions.Refresh;
                }
            }

            ValidateDocumentData(doc);

            doc.MakeUndo();

            if (HasBitFlag(options, BlockOptions.Refresh))
            {
                ResetDataGridViewItems(rowIndex, rowCount);
            }

            using (m_LocalStates.SetFlagInBlock(StateManager.Flags.DataGridUpdating))
            {
                // グリッドの表示を更新する
                Logger.Instance.Debug($"Main.ResetDataGridViewStyles");
                dataGridViewEx1.ResetDataGridViewRowStyles();
                Logger.Instance.Debug($"Main.ResetDataGridViewStyles.End");
            }

            ResetPropertyPanel(DocumentParts.BlockData);
            ResetBlockPreview();
            ResetMenuItemStates(MenuItemPart.All);
            Logger.Instance.Debug($"Main.OnBlockListChanged.End");
        }

        // Event handling must not change content
        private void HandleOnLengthUnitChanged()
        {
            Logger.Instance.Debug($"Main.OnLengthUnitChanged");

            using (m_LocalStates.SetFlagInBlock(StateManager.Flags.DataGridUpdating))
            {
                Logger.Instance.Debug($"GridEx.ResetDataGridViewUnitString.End");
                dataGridViewEx1.ResetDataGridViewUnitString();
            }

            ResetPropertyPanel(DocumentParts.BlockData);
            ResetBlockPreview();

            Logger.Instance.Debug($"Main.OnLengthUnitChanged.End");
        }

        // Event handling must not change content
        private void HandleOnCurrentCellAddressChanged(int rowIndex, int columnIndex)
        {
            if (m_LocalStates.HasFlag(StateManager.Flags.DataGridUpdating))
                return;
            Logger.Instance.Debug($"Main.OnCurrentCellAddressChanged row={rowIndex}, col={columnIndex}");

            bool changedBlockIndex = false;
            if (0 <= rowIndex)
            {
                Document doc = AppModel.CurrentDoc;
                if (doc != null)
                {
                    int oldBlockIndex = doc.BlockList.CurrentBlockIndex;
                    doc.BlockList.CurrentBlockIndex = rowIndex;
                    doc.BlockList.CurrentSubItemIndex = columnIndex;
                    changedBlockIndex = (rowIndex != oldBlockIndex);
                }
            }

            // The variable pitch length may change when the cell is being dropped
            if (!dataGridViewEx1.InDrag())
            {
                ResetPropertyPanel(DocumentParts.BlockData);
                if (changedBlockIndex)
                {
                    ResetBlockPreview();
                }
            }
            ResetMenuItemStates(MenuItemPart.All);
            Logger.Instance.Debug($"Main.OnCurrentCellAddressChanged.End");
        }

        // Event handling must not change content
        private void HandleOnNumberingSelectionChanged()
        {
            if (m_LocalStates.HasFlag(StateManager.Flags.DataGridUpdating))
                return;
            Logger.Instance.Debug($"Main.OnNumberingSelectionChanged");

            ResetPropertyPanel(DocumentParts.BlockData);
        }

        // Event handling must not change content
        private void HandleOnOnFileCommentChanged()
        {
            Logger.Instance.Debug($"Main.OnFileCommentChanged");

            AppModel.CurrentDoc.MakeUndo();
            ResetPropertyPanel(DocumentParts.Comment);
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            blockPreviewControl.UpdateIfMonitorChanged();
        }

        // Correct the block fields of the given rows
        private static bool CorrectBlockData(Document doc, int rowStart = 0, int rowCount = -1)
        {
            bool corrected = false;
            Logger.Instance.Debug($"Main.AdjustBlockData idx={rowStart} num={rowCount}");

            if (rowCount < 0)
            {
                rowCount = doc.BlockList.MaxCount - rowStart;
            }
            int rowEnd = Math.Min(rowStart + rowCount, doc.BlockList.MaxCount - 1);
            for (int index = rowStart; index <= rowEnd; index++)
            {
                Block block = doc.BlockList.GetBlock(index);
                if (block == null)
                    break;

                Block.CorrectTypes type = doc.ProcessingCsvOpen
                    ? Block.CorrectTypes.ForceDefault
                    : doc.ProcessingCsvImport
                        ? Block.CorrectTypes.Default
                        : Block.CorrectTypes.Normal;
                if (block.CorrectFields(type))
                {
                    corrected = true;
                }
                if (doc.ProcessingCsvOpen && block.CorrectLineText())
                {
                    corrected = true;
                }
            }

            Logger.Instance.Debug($"Main.AdjustBlockData.End");
            return corrected;
        }

        // Check the document fields and update the layout errors
        private static bool ValidateDocumentData(Document doc)
        {
            bool valid = false;
            Logger.Instance.Debug($"Main.ValidateDoc");
            try
            {
                valid = (doc.DoFieldCheck() == 0);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error($"Main.ValidateDoc Exception");
                Logger.Instance.Exception(ex);
                valid = false;
            }
            Logger.Instance.Debug($"Main.ValidateDoc.End");
            return valid;
        }

        private void ResetBlockPreview()
        {
            Document doc = AppModel.CurrentDoc;
            if (doc == null)
                return;

            Logger.Instance.Debug($"Main.ResetPreview");
            using (m_LocalStates.SetFlagInBlock(StateManager.Flags.PreviewUpdating))
            {
                bool isTableMode = doc.PrintFormat.IsTableMode;
                blockPreviewControl.UpdatePreview(isTableMode);
            }
            Logger.Instance.Debug($"Main.ResetPreview.End");
        }

        private void ResetPropertyPanel(DocumentParts part = DocumentParts.All)
        {
            Logger.Instance.Debug($"Main.ResetProperty type={part}");

            if (HasBitFlag(part, DocumentParts.BlockData))
            {
                (int rowIndex, int columnIndex) = dataGridViewEx1.GetCurrentCellAddress();
                int numberingIndex = dataGridViewEx1.SelectedNumberingIndex;
                bool topEditFocused = dataGridViewEx1.IsTopEditFocused();
                bool inEditMode = dataGridViewEx1.IsCurrentCellInEditMode;
                string cellText = dataGridViewEx1.CurrentCellString;
                PropertyCellControl.CellUpdateParam param = PropertyCellControl.CellUpdateParam.None;
                if (!topEditFocused && !inEditMode)
                {
                    param |= PropertyCellControl.CellUpdateParam.NoEditMode;
                }
                if (dataGridViewEx1.IsMultiSelectedCells())
                {
                    param |= PropertyCellControl.CellUpdateParam.NoSingleSelect;
                }
                propertyCellControl1.UpdateSetPropetyCell(cellText, rowIndex, columnIndex, numberingIndex, param);
            }

            if (HasBitFlag(part, DocumentParts.Settings))
            {
                propertySettingsControl1.UpdateSetPropetySetting();
            }
            else
            {
                if (HasBitFlag(part, DocumentParts.Printer))
                {
                    propertySettingsControl1.UpdatePrinterModel();
                }
                if (HasBitFlag(part, DocumentParts.Media))
                {
                    propertySettingsControl1.SetMedia();
                }
                if (HasBitFlag(part, DocumentParts.Formats))
                {
                    propertySettingsControl1.SetFormat();
                }
                if (HasBitFlag(part, DocumentParts.Comment))
                {
                    propertySettingsControl1.SetFileComment();
                }
            }
            Logger.Instance.Debug($"Main.ResetProperty.End");
        }

        private void ResetDataGridViewItems(int rowIndex = 0, int rowCount = -1)
        {
            Document doc = AppModel.CurrentDoc;
            if (doc == null)
                return;

            Logger.Instance.Debug($"Main.ResetDataGridView idx={rowIndex} num={rowCount}");
            using (m_LocalStates.SetFlagInBlock(StateManager.Flags.DataGridUpdating))
            {
                SelectionInfo selection = dataGridViewEx1.GetSelectionInfo();
                if (rowIndex == 0 && rowCount < 0)
                {
                    doc.RefreshBindingItems();
                }
                else
                {
                    if (rowCount < 0)
                    {
                        rowCount = doc.BlockList.UsedCount - rowIndex;
                    }
                    doc.RefreshBindingItem(rowIndex, rowCount);
                }
                dataGridViewEx1.SetSelectionInfo(selection);
                dataGridViewEx1.RefreshBindingItem(rowIndex, rowCount);
            }
            Logger.Instance.Debug($"Main.ResetDataGridView.End");
        }

        private void ResetMenuItemStates(MenuItemPart menuPart = MenuItemPart.All)
        {
            Logger.Instance.Debug($"Main.ResetMenuStates type={menuPart}");

            Document doc = AppModel.CurrentDoc;
            bool hasDoc = (doc != null);
            bool editing = hasDoc && dataGridViewEx1.IsCurrentCellInEditMode;

            using (m_LocalStates.SetFlagInBlock(StateManager.Flags.MenuItemUpdating))
            {
                if (HasBitFlag(menuPart, MenuItemPart.File))
                {
                    menuFileNew.Enabled = !editing;
                    menuFileOpen.Enabled = !editing;
                    menuFileConfig.Enabled = !editing;
                    menuFileUnit.Enabled = !editing;
                    menuFileLanguage.Enabled = !editing;
                    menuFileExit.Enabled = true;
                    toolFileNew.Enabled = menuFileNew.Enabled;
                    toolFileOpen.Enabled = menuFileOpen.Enabled;
                    toolFileConfig.Enabled = menuFileConfig.Enabled;

                    menuFileClose.Enabled = hasDoc;
                    menuFileSave.Enabled = hasDoc && !editing;
                    menuFileSaveAs.Enabled = hasDoc && !editing;
                    menuFileImport.Enabled = hasDoc && !editing && dataGridViewEx1.CanInsertRows(true);
                    toolFileSave.Enabled = menuFileSave.Enabled;

                    menuFileProduct.Enabled = hasDoc && !editing;
                    menuFileSupply.Enabled = hasDoc && !editing;
                    menuFileFormat.Enabled = hasDoc && !editing;
                    menuFileDuplex.Enabled = hasDoc && !editing &&
                        !doc.Printer.Is5XX() &&
                        doc.MediaOption.MediaType.IsDuplexPrintingSupport();
                    menuFileComment.Enabled = hasDoc && !editing && !doc.Printer.Is5XX();
                    menuFilePrinter.Enabled = hasDoc && !editing && !doc.Printer.Is5XX();

                    menuFileSend.Enabled = hasDoc && !editing;
                    menuFilePrint.Enabled = hasDoc && !editing;
                    menuFilePreview.Enabled = hasDoc && !editing;
                    toolFileSend.Enabled = menuFileSend.Enabled;
                    toolFilePrint.Enabled = menuFilePrint.Enabled;
                    toolFilePreview.Enabled = menuFilePreview.Enabled;
                }

                if (HasBitFlag(menuPart, MenuItemPart.Edit))
                {
                    bool isTable = hasDoc && doc.IsTableMode;
                    bool isVariablePitch = hasDoc && doc.ConfigSubItems.IsVariablePitchLength;
                    bool isFixCharSize = hasDoc && doc.PrintFormat.AutoCharSize == AutoCharSize.Off;
                    bool isFixPitch = hasDoc && doc.PrintFormat.AutoPitch == AutoPitch.Off;
                    int blockIndex = doc?.BlockList.CurrentBlockIndex ?? -1;
                    int subItemIndex = doc?.BlockList.CurrentSubItemIndex ?? -1;
                    uint lineCount = isTable ? Constants.MaxLinesInTableMode : Constants.MaxLines;
                    bool validBlock = hasDoc && (0 <= blockIndex && blockIndex < doc.BlockList.UsedCount + 1);
                    bool validLine = hasDoc && validBlock && (0 <= subItemIndex && subItemIndex < lineCount);
                    bool isEndPlate = BlockList.IsEndPlateBlock(blockIndex);

                    menuEditUndo.Enabled = hasDoc && !editing && doc.CanUndo;
                    menuEditRedo.Enabled = hasDoc && !editing && doc.CanRedo;
                    toolEditUndo.Enabled = menuEditUndo.Enabled;
                    toolEditRedo.Enabled = menuEditRedo.Enabled;

                    menuEditCut.Enabled = hasDoc && dataGridViewEx1.CanUseEditCutCommand();
                    menuEditCopy.Enabled = hasDoc && dataGridViewEx1.CanUseEditCopyCommand();
                    menuEditPasteText.Enabled = hasDoc && dataGridViewEx1.CanUseEditPasteCommand();
                    menuEditPasteFormat.Enabled = hasDoc && !editing && dataGridViewEx1.CanUseEditPasteSpecialCommand();
                    menuEditClear.Enabled = hasDoc && dataGridViewEx1.CanUseEditClearCommand();
                    toolEditCut.Enabled = menuEditCut.Enabled;
                    toolEditCopy.Enabled = menuEditCopy.Enabled;
                    toolEditPasteText.Enabled = menuEditPasteText.Enabled;
                    toolEditPasteFormat.Enabled = menuEditPasteFormat.Enabled;

                    menuEditNumbering.Enabled = !isTable && validLine;
                    menuEditSymbol.Enabled = validLine && !isEndPlate;
                    menuEditDiacritical.Enabled = validLine && !isEndPlate && doc.TextHelper.IsUmlautSupported;
                    toolEditNumbering.Enabled = menuEditNumbering.Enabled;
                    toolEditSymbol.Enabled = menuEditSymbol.Enabled;
                    toolEditDiacritical.Enabled = menuEditDiacritical.Enabled;

                    menuBlockImport.Enabled = hasDoc && !editing && dataGridViewEx1.CanInsertRows(false);
                    menuBlockDelete.Enabled = hasDoc && !editing && dataGridViewEx1.CanRemoveRows();

                    bool useBlockFrame = hasDoc && doc.PrintFormat.UseBlockFrame;
                    menuEditFrame.Enabled = hasDoc && !isTable && !editing;
                    toolEditFrame.Enabled = menuEditFrame.Enabled;
                    menuEditFrame.Checked = useBlockFrame;
                    toolEditFrame.Checked = menuEditFrame.Checked;

                    menuEditPeriodAdd.Enabled = hasDoc && !editing;
                    menuEditPeriodDelete.Enabled = hasDoc && !editing;

                    menuEditSort.Enabled = !isTable && isVariablePitch && isFixPitch && !editing;
                    toolEditSort.Enabled = menuEditSort.Enabled;

                    menuEditChangeTextSize.Enabled = isFixCharSize && !editing;
                    menuEditChangeTextWidth.Enabled = isFixCharSize && !editing;
                    menuEditChangeRepeat.Enabled = hasDoc && !editing && doc.ConfigSubItems.CanUseRepeat;
                    menuEditChangePitchLength.Enabled = !isTable && isVariablePitch && !editing && isFixPitch;
                    menuEditChangeUnderline.Enabled = hasDoc && !editing && doc.ConfigSubItems.CanUseUnderline;
                    menuEditChangeInversion.Enabled = hasDoc && !editing && doc.ConfigSubItems.CanUseInvertBW;
                    menuEditChangeRotation.Enabled = hasDoc && !editing && doc.ConfigSubItems.CanUseRotate180;

                    menuEditCellMerge.Enabled = hasDoc && !editing && isTable;
                    menuEditCellUnmerge.Enabled = hasDoc && !editing && isTable;
                    menuEditCell.Enabled = menuEditCellMerge.Enabled || menuEditCellUnmerge.Enabled;
                    menuEditEndPlate.Enabled = hasDoc && !editing && isTable;
                    toolEditMerge.Enabled = menuEditCellMerge.Enabled;
                    toolEditUnmerge.Enabled = menuEditCellUnmerge.Enabled;
                    toolEditEndPlate.Enabled = menuEditEndPlate.Enabled;
                }
            }
            Logger.Instance.Debug($"Main.ResetMenuStates.End");
        }
    }
}
