/*
 * Lets the user edit one line of text by inserting symbols or diacritic characters picked from an
 * image grid. It keeps a parallel list of numbering entries in step with the numbering codes in
 * the text. Load fills the grid either from the symbol group chosen in the combo box or, when the
 * combo is hidden, from the diacritic set, and then seeds the numbering undo history. Each edit
 * drops the entries whose codes were deleted and records a snapshot, while the text box's undo and
 * redo restore the matching snapshots. OK publishes the edited words and numbering list.
 */
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Controls.ListControlElements;
using Max.LetatwinPro.Controls.RichTextBox;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Max.LetatwinPro.Forms
{
    public class SymbolForm : DialogBase
    {
        /// <summary>
        /// Set only when OK is clicked, so they stay null after Cancel.
        /// </summary>
        public WordList EditedWordList { get; private set; }
        public List<Numbering> EditedNumberingList { get; private set; }

        /// <summary>
        /// Snapshots of the numbering list, kept step for step with the rich text box's own undo
        /// history.
        /// </summary>
        private readonly NumberingUndoList _numberingUndoList = new NumberingUndoList();

        /// <summary>
        /// Entries keep the same order as the numbering codes in the text. The removal logic relies
        /// on this by using the count of codes before an edit as the list index.
        /// </summary>
        protected List<Numbering> _numberingList;
        protected int _maxNumberingCount;

        /// <summary>
        /// Index of the single numbering code inside the current selection, or -1 when the
        /// selection holds none or several.
        /// </summary>
        protected int _selectNumbering = -1;

        private System.ComponentModel.IContainer components = null;
        private Max.LetatwinPro.Controls.ImageListView imageListBox;
        private System.Windows.Forms.Label labelGroup;
        private Max.LetatwinPro.Controls.ComboBoxEx comboBoxGroup;
        private Max.LetatwinPro.Controls.ColorButton buttonOk;
        private Max.LetatwinPro.Controls.ColorButton buttonCancel;
        private Max.LetatwinPro.Controls.ColorButton buttonInsert;
        private Max.LetatwinPro.Controls.RichTextBoxEx richTextBox;
        private Max.LetatwinPro.Controls.SimplePreviewControl previewControl;
        private Max.LetatwinPro.Controls.GroupBoxEx groupBoxEdit;
        private System.Windows.Forms.Panel previewPanel;
        private System.Windows.Forms.Panel textPanel;
        private System.Windows.Forms.Panel panelRoot;

        /// <summary>
        /// The line's numbering list is copied, so removals made here change only this form's list
        /// and not originLine's.
        /// </summary>
        public SymbolForm(Line originLine, int capacity = 0)
        {
            if (originLine == null)
                throw new ArgumentNullException(nameof(originLine), "Parameter cannot be null.");

            InitializeComponent();
            richTextBox.SelectionChangedEx += richTextBox_SelectionChangedEx;
            richTextBox.TextChangedEx += richTextBox_TextChangedEx;

            _numberingList = new List<Numbering>(originLine.NumberingList);
            _maxNumberingCount = capacity + (int)originLine.NumberingCount;

            richTextBox.Text = originLine.RawString;
        }

        public SymbolForm(string str)
        {
            InitializeComponent();
            richTextBox.SelectionChangedEx += richTextBox_SelectionChangedEx;
            richTextBox.TextChangedEx += richTextBox_TextChangedEx;

            _numberingList = new List<Numbering>();
            _maxNumberingCount = 0;

            richTextBox.Text = str;
        }

        private void SymbolForm_Load(object sender, EventArgs e)
        {
            imageListBox.Clear();
            // GroupComboVisible must be set before the form loads, because it chooses between
            // symbol mode and diacritic mode here.
            if (GroupComboVisible)
            {
                IEnumerable<SymbolKind> symbolKinds = AppModel.CurrentDoc.TextHelper.SupportedSymbols.SupportedKinds;
                foreach (SymbolKind kind in symbolKinds)
                {
                    comboBoxGroup.Items.Add(kind);
                }

                // Restores the last saved group when it is still supported and otherwise falls
                // back to the first group. Either assignment raises SelectedIndexChanged, which
                // fills the grid.
                if (0 < comboBoxGroup.Items.Count)
                {
                    SymbolKind userSelect = AppModel.UserSettings.Symbol.SelectGroup;
                    if (symbolKinds.Contains(userSelect))
                        comboBoxGroup.SelectedItem = userSelect;
                    else
                        comboBoxGroup.SelectedIndex = 0;
                }

                Text = Properties.Resources.FormTitle_Symbol;
                CaptionImage = Properties.Resources.TB_SYMBOL;
            }
            else
            {
                SetDiacritic();

                Text = Properties.Resources.FormTitle_Diacritical;
                CaptionImage = Properties.Resources.TB_DIACR;
            }

            // Clears the box's undo history and records the current numbering list, so both
            // histories start from the same point.
            richTextBox.ClearUndo();
            _numberingUndoList.UndoLimit = richTextBox.UndoLimit;

            _numberingUndoList.MakeUndo(_numberingList);

            richTextBox.AutoWordSelection = true;
            richTextBox.AutoWordSelection = false;

            imageListBox.Focus();
        }

        private void comboBoxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = comboBoxGroup.SelectedIndex;
            if (selectedIndex < 0)
                return;

            ChangeSymbol(selectedIndex);
        }

        private void ChangeSymbol(int index)
        {
            Dictionary<SymbolKind, IEnumerable<int>> supportedItems = AppModel.CurrentDoc.TextHelper.SupportedSymbols.SupportedItems;
            var key = (SymbolKind)comboBoxGroup.Items[index];
            // The Dictionary indexer throws KeyNotFoundException if a listed kind has no item
            // entry.
            IEnumerable<int> imagelist = supportedItems[key];
            SetImageList(imagelist);
        }
        
        private void imageListBox_DoubleClick(object sender, EventArgs e)
        {
            var mouseEvent = (MouseEventArgs)e;
            if (imageListBox.IsDoubleClick(mouseEvent.X, mouseEvent.Y))
            {
                InsertSelectedSymbol();
            }
        }

        private void InsertSelectedSymbol()
        {
            int selectedIndex = imageListBox.SelectedIndex;
            if (0 <= selectedIndex)
            {
                // Replaces the current selection, or inserts at the caret, with the symbol's text.
                richTextBox.SelectedText = imageListBox.GetImageCode(selectedIndex);
            }
        }

        public bool GroupComboVisible
        {
            get { return comboBoxGroup.Visible; }
            set
            {
                comboBoxGroup.Visible = value;
                labelGroup.Visible = value;
            }
        }

        private void buttonInsert_Click(object sender, EventArgs e)
        {
            InsertSelectedSymbol();
        }
        
        private void richTextBox_SelectionChangedEx(object sender, RichEditSelectionChangedEventArgs e)
        {
            RichEditString textValue = richTextBox.GetTextEx();
            RichEditCharRange newSelRange = e.NewSelRange;
            (bool containsNumber, var codeIndexes) = textValue.ContainsNumberingCode(newSelRange);
            // While the selection holds exactly one numbering code, the Insert button is disabled
            // and the code's index is recorded.
            if (containsNumber && codeIndexes.Count == 1)
            {
                _selectNumbering = codeIndexes[0];
                buttonInsert.Enabled = false;
            }
            else
            {
                _selectNumbering = -1;
                buttonInsert.Enabled = true;
            }
        }
        
        /// <summary>
        /// Undo and Redo take the snapshot that matches the text box's step, without recomputing.
        /// Every other edit removes the entries whose codes fell inside the replaced text and then
        /// records a snapshot, even when nothing was removed, so both histories stay aligned. For
        /// example, with codes A, B and C and a deletion that starts after A and covers B, one code
        /// lies before the deletion point and one was removed, so RemoveRange(1, 1) leaves A and C.
        /// </summary>
        private void richTextBox_TextChangedEx(object sender, RichEditTextChangedEventArgs e)
        {
            RichEditString textValue = richTextBox.GetTextEx();
            if (e.Kind == RichEditTextChangedKind.Undo)
            {
                _numberingList = _numberingUndoList.Undo();
            }
            else if (e.Kind == RichEditTextChangedKind.Redo)
            {
                _numberingList = _numberingUndoList.Redo();
            }
            else
            {
                var oldTextValue = e.TextDiff.OldTextValue;
                if (oldTextValue.Count > 0)
                {
                    int startIndex = 0, removeCount = 0;
                    int deletedIndex = e.TextDiff.BasePosition.CodeIndex;
                    if (deletedIndex > 0)
                    {
                        (bool hasCodesBefore, var codesBefore) = textValue.ContainsNumberingCode(0, deletedIndex);
                        if (hasCodesBefore)
                            startIndex += codesBefore.Count;
                    }

                    if (oldTextValue != null)
                    {
                        (bool hasRemovedCodes, var removedCodes) = oldTextValue.ContainsNumberingCode();
                        if (hasRemovedCodes)
                            removeCount += removedCodes.Count;
                    }

                    if (removeCount > 0)
                        _numberingList.RemoveRange(startIndex, removeCount);
                }

                _numberingUndoList.MakeUndo(_numberingList);
            }

            // The preview follows the text on every kind of change, including undo and redo.
            previewControl.SetContent(textValue.RealString);
        }

        /// <summary>
        /// The button's DialogResult is OK, so the dialog closes after this handler stores the
        /// results.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            RichEditString text = richTextBox.GetTextEx();
            EditedWordList = new WordList(text.RealString);
            EditedNumberingList = _numberingList;

            if (GroupComboVisible)
                AppModel.UserSettings.Symbol.SelectGroup = (SymbolKind)comboBoxGroup.SelectedItem;
        }
        private void SetDiacritic()
        {
            // Diacritic mode reads SupportedUmlauts, while group mode reads SupportedSymbols.
            IEnumerable<int> imageList = AppModel.CurrentDoc.TextHelper.SupportedUmlauts.SupportedItems[SymbolKind.Diacritic];
            
            SetImageList(imageList);
        }

        private void SetImageList(IEnumerable<int> imageList)
        {
            imageListBox.Clear();

            foreach (int code in imageList)
            {
                // The resource name is the code in uppercase hex padded to at least four digits,
                // so 0xE9 becomes "U_00E9". Codes with no matching bitmap are skipped.
                // Convert.ToChar throws OverflowException for codes above 0xFFFF.
                string resName = $"U_{code:X4}";
                var image = (Bitmap)Properties.Resources.ResourceManager.GetObject(resName, Properties.Resources.Culture);
                if (image != null)
                {
                    imageListBox.Add(image, Convert.ToChar(code).ToString());
                }
            }

            // Refreshed once after all the images are added, and the first entry is selected so
            // Insert has a target.
            imageListBox.UpdateImage();
            imageListBox.SelectTop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbolForm));
            this.labelGroup = new System.Windows.Forms.Label();
            this.comboBoxGroup = new Max.LetatwinPro.Controls.ComboBoxEx();
            this.richTextBox = new Max.LetatwinPro.Controls.RichTextBoxEx();
            this.previewControl = new Max.LetatwinPro.Controls.SimplePreviewControl(this.components);
            this.buttonOk = new Max.LetatwinPro.Controls.ColorButton();
            this.buttonCancel = new Max.LetatwinPro.Controls.ColorButton();
            this.buttonInsert = new Max.LetatwinPro.Controls.ColorButton();
            this.imageListBox = new Max.LetatwinPro.Controls.ImageListView();
            this.groupBoxEdit = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.previewPanel = new System.Windows.Forms.Panel();
            this.textPanel = new System.Windows.Forms.Panel();
            this.panelRoot = new System.Windows.Forms.Panel();
            this.groupBoxEdit.SuspendLayout();
            this.previewPanel.SuspendLayout();
            this.textPanel.SuspendLayout();
            this.panelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelGroup
            // 
            resources.ApplyResources(this.labelGroup, "labelGroup");
            this.labelGroup.Name = "labelGroup";
            // 
            // comboBoxGroup
            // 
            this.comboBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxGroup, "comboBoxGroup");
            this.comboBoxGroup.FormattingEnabled = true;
            this.comboBoxGroup.Name = "comboBoxGroup";
            this.comboBoxGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroup_SelectedIndexChanged);
            // 
            // richTextBox
            // 
            this.richTextBox.AllowDrop = true;
            this.richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.richTextBox, "richTextBox");
            this.richTextBox.HideSelection = false;
            this.richTextBox.Name = "richTextBox";
            // 
            // previewControl
            // 
            resources.ApplyResources(this.previewControl, "previewControl");
            this.previewControl.BackColor = System.Drawing.Color.White;
            this.previewControl.Name = "previewControl";
            this.previewControl.TabStop = false;
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(145)))), ((int)(((byte)(167)))));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(112)))), ((int)(((byte)(112)))));
            this.buttonOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(145)))), ((int)(((byte)(167)))));
            this.buttonOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(145)))), ((int)(((byte)(167)))));
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.buttonOk.Highlighted = true;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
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
            // buttonInsert
            // 
            this.buttonInsert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            resources.ApplyResources(this.buttonInsert, "buttonInsert");
            this.buttonInsert.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.UseVisualStyleBackColor = true;
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
            // 
            // imageListBox
            // 
            resources.ApplyResources(this.imageListBox, "imageListBox");
            this.imageListBox.BackColor = System.Drawing.Color.White;
            this.imageListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imageListBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.imageListBox.Name = "imageListBox";
            this.imageListBox.SelectedIndex = -1;
            this.imageListBox.DoubleClick += new System.EventHandler(this.imageListBox_DoubleClick);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxEdit.CaptionHeight = 24;
            this.groupBoxEdit.Controls.Add(this.previewPanel);
            this.groupBoxEdit.Controls.Add(this.textPanel);
            resources.ApplyResources(this.groupBoxEdit, "groupBoxEdit");
            this.groupBoxEdit.Name = "groupBoxEdit";
            this.groupBoxEdit.TabStop = false;
            // 
            // previewPanel
            // 
            this.previewPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.previewPanel.Controls.Add(this.previewControl);
            resources.ApplyResources(this.previewPanel, "previewPanel");
            this.previewPanel.Name = "previewPanel";
            // 
            // textPanel
            // 
            this.textPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textPanel.Controls.Add(this.richTextBox);
            resources.ApplyResources(this.textPanel, "textPanel");
            this.textPanel.Name = "textPanel";
            // 
            // panelRoot
            // 
            this.panelRoot.Controls.Add(this.labelGroup);
            this.panelRoot.Controls.Add(this.groupBoxEdit);
            this.panelRoot.Controls.Add(this.buttonOk);
            this.panelRoot.Controls.Add(this.buttonInsert);
            this.panelRoot.Controls.Add(this.buttonCancel);
            this.panelRoot.Controls.Add(this.comboBoxGroup);
            this.panelRoot.Controls.Add(this.imageListBox);
            resources.ApplyResources(this.panelRoot, "panelRoot");
            this.panelRoot.Name = "panelRoot";
            // 
            // SymbolForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelRoot);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolForm";
            this.Load += new System.EventHandler(this.SymbolForm_Load);
            this.Controls.SetChildIndex(this.panelRoot, 0);
            this.groupBoxEdit.ResumeLayout(false);
            this.previewPanel.ResumeLayout(false);
            this.textPanel.ResumeLayout(false);
            this.panelRoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
