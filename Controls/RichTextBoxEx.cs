/*
 * Single-line rich edit box that keeps its own character model (the RichEditString in characters)
 * next to the native text, so one model character may show as several display characters and undo
 * is handled by the control itself. Typing, Delete and Backspace, clipboard commands, the Text and
 * SelectedText setters, finished IME input and VK_PACKET bursts all go through ReplaceSelectedText
 * or ClearSelectedText. These change the model first and the native text second, record a diff for
 * undo and raise TextChangedEx. Native display positions are mapped to model positions from
 * prevSelectStart, which OnSelectionChanged keeps current except while events are suspended or an
 * IME composition is open. SuspendControlEvents and ResumeControlEvents bracket multi-step native
 * changes, and ResetTextColors gives runs of symbol, umlaut or numbering characters their own font
 * and color.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.RichTextBox;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Controls
{
    public class RichTextBoxEx : System.Windows.Forms.RichTextBox
    {
        /// <summary>
        /// Rich Edit message that sets the native undo limit; the constructor sends it with zero so
        /// the built-in undo stays off and only undoList and redoList track history.
        /// </summary>
        private const int EM_SETUNDOLIMIT = 0x452;

        /// <summary>
        /// Sets up a borderless single-line box without wrapping, scroll bars or URL detection,
        /// hooks the drag events for forwarding, and outside design mode builds the character
        /// model.
        /// </summary>
        public RichTextBoxEx()
            : base()
        {
            InitializeComponent();
            this.WordWrap = false;
            this.Multiline = false;
            this.ScrollBars = RichTextBoxScrollBars.None;
            this.BorderStyle = BorderStyle.None;
            this.AllowDrop = true;
            this.DetectUrls = false;

            this.DragEnter += RichTextBoxEx_DragEnter;
            this.DragDrop += RichTextBoxEx_DragDrop;
            if (!this.DesignMode)
            {
                TextHelper helper = AppModel.CurrentTextHelper;
                // characters is still unset here, so reading Text (through RealString) gives null;
                // with a text helper present the model comes from FromUtf16, otherwise it starts
                // as an empty RichEditString.
                string source = this.Text;
                if (string.IsNullOrEmpty(source) && helper != null)
                {
                    this.characters = RichEditString.FromUtf16(helper, source, maxLengthLocal, false);
                }
                else
                {
                    this.characters = new RichEditString();
                }
                // Reading Handle creates the native window if needed; a zero wParam turns the
                // native undo buffer off.
                NativeMethods.SendMessage(this.Handle, EM_SETUNDOLIMIT, IntPtr.Zero, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Raised after each model edit, undo or redo with the kind of change and a diff holding
        /// the base position and the removed and inserted characters.
        /// </summary>
        [Category("RichTextBoxEx")]
        public event RichEditTextChangedEventHandler TextChangedEx;
        /// <summary>
        /// Raised with the previous and current selections as model ranges, built from
        /// prevSelectStart/prevSelectLength and SelectionEx.
        /// </summary>
        [Category("RichTextBoxEx")]
        public event RichEditSelectionChangedEventHandler SelectionChangedEx;

        /// <summary>
        /// Forwarding events: DragEnter and DragDrop pass on the original sender, and
        /// KeyDownEventHandler fires only for Tab and Return, alone or with Shift.
        /// </summary>
        [Category("RichTextBoxEx")]
        public event DragEventHandler DragEnterEventHandler;
        [Category("RichTextBoxEx")]
        public event DragEventHandler DragDropEventHandler;
        [Category("RichTextBoxEx")]
        public event KeyEventHandler KeyDownEventHandler;

        #region Fields - Public Properties

        /// <summary>
        /// Counted in model characters, not display characters; zero or less means no limit.
        /// Setting it trims existing text that is too long.
        /// </summary>
        [Category("CustomRichTextBox")]
        [Description("最大入力文字数")]
        [DefaultValue(5000)]
        public int MaxLength
        {
            get { return maxLengthLocal; }
            set { SetMaxLength(value); }
        }
        private int maxLengthLocal = 5000;

        /// <summary>
        /// Both lists act as stacks with the newest diff at First; the undo list is capped at
        /// UndoLimit by dropping its oldest entry, while the redo list has no cap and is emptied by
        /// any new edit.
        /// </summary>
        private LinkedList<RichEditStringDiff> undoList = new LinkedList<RichEditStringDiff>();
        private LinkedList<RichEditStringDiff> redoList = new LinkedList<RichEditStringDiff>();
        /// <summary>
        /// Zero or less stops new edits from being recorded; changing the value at run time
        /// discards all undo and redo history.
        /// </summary>
        [Category("CustomRichTextBox")]
        [Description("Undo回数の上限")]
        [DefaultValue(30)]
        public int UndoLimit
        {
            get { return undoLimitLocal; }
            set { SetUndoLimit(value); }
        }
        private int undoLimitLocal = 30;

        [Browsable(false)]
        public bool CanUndo
        {
            get { return (undoList.Count > 0); }
        }

        [Browsable(false)]
        public bool CanRedo
        {
            get { return (redoList.Count > 0); }
        }

        /// <summary>
        /// When true, OnPreviewKeyDown marks Tab as an input key so it reaches OnKeyDown instead of
        /// moving focus; OnKeyDown still inserts no tab character.
        /// </summary>
        [Browsable(false)]
        public bool UseTabAsInputKey { get; set; }

        /// <summary>
        /// Hidden from the designer; the constructor turns URL detection off.
        /// </summary>
        [Browsable(false)]
        public new bool DetectUrls
        {
            get { return base.DetectUrls; }
            set { base.DetectUrls = value; }
        }

        /// <summary>
        /// Reads come from the model's RealString rather than the native display text. Writes
        /// select everything and replace it as one undoable edit; null or empty clears the box.
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            get { return this.RealString; }
            set
            {
                this.SelectAll();
                this.ReplaceSelectedText(value);
            }
        }

        /// <summary>
        /// The getter returns the native display text of the selection, which may differ from the
        /// model's real text; the setter replaces the selection through the model, so null deletes
        /// it.
        /// </summary>
        [Browsable(false)]
        public override string SelectedText
        {
            get { return base.SelectedText; }
            set { ReplaceSelectedText(value); }
        }

        #endregion

        #region Fields - Public Methods
        /// <summary>
        /// Returns the model instance itself, not a copy, so changing it directly bypasses the
        /// native text, the undo history and the events.
        /// </summary>
        public RichEditString GetTextEx()
        {
            return this.characters;
        }

        /// <summary>
        /// Maps the native display selection onto a model range carrying both code and display
        /// positions.
        /// </summary>
        public RichEditCharRange SelectionEx
        {
            get
            {
                return characters.CharRangeFromDispRange(this.SelectionStart, this.SelectionLength);
            }
        }

        /// <summary>
        /// Copies the selected model characters into a new RichEditString.
        /// </summary>
        public RichEditString SelectedTextEx
        {
            get
            {
                RichEditCharRange range = this.SelectionEx;
                return new RichEditString(characters.GetRange(range.CodeRange.Start, range.CodeRange.Length));
            }
        }

        /// <summary>
        /// The null-conditional matters because the constructor reads Text before characters is
        /// assigned.
        /// </summary>
        public string RealString
        {
            get { return characters?.RealString; }
        }

        public string DispString
        {
            get { return characters.DispString; }
        }

        /// <summary>
        /// Only the plain text and Unicode text clipboard formats are accepted; WndProc answers
        /// EM_CANPASTE with this overload.
        /// </summary>
        public static bool CanPaste(int clipFormatId)
        {
            if (clipFormatId == NativeMethods.CF_TEXT) return true;
            if (clipFormatId == NativeMethods.CF_UNICODETEXT) return true;
            return false;
        }

        public static bool CanPaste(string clipFormatName)
        {
            if (clipFormatName == DataFormats.Text) return true;
            if (clipFormatName == DataFormats.UnicodeText) return true;
            return false;
        }

        /// <summary>
        /// Throws on null, otherwise checks the format's numeric id.
        /// </summary>
        public static bool CanPaste(DataFormats.Format clipFormat)
        {
            if (clipFormat == null)
            {
                throw new ArgumentNullException("clipFormat", @"Parameter cannot be null.");
            }
            return CanPaste(clipFormat.Id);
        }

        /// <summary>
        /// Copies the native display text of the selection, then deletes the selection through the
        /// SelectedText setter, which records an undo step. Nothing happens when disabled,
        /// read-only or without a selection.
        /// </summary>
        public void Cut()
        {
            if (!this.Enabled || this.ReadOnly)
            {
                return;
            }
            if (this.SelectionLength > 0)
            {
                DebugLog("rich.Command.Cut text:(" + this.SelectedText + ")");
                Clipboard.SetText(this.SelectedText);
                this.SelectedText = null;
            }
        }

        /// <summary>
        /// Works even when the box is read-only or disabled, since it leaves the text unchanged.
        /// </summary>
        public void Copy()
        {
            if (this.SelectionLength > 0)
            {
                DebugLog("rich.Command.Copy text:(" + this.SelectedText + ")");
                Clipboard.SetText(this.SelectedText);
            }
        }

        /// <summary>
        /// Inserts clipboard text in place of the selection with control-mark replacement on; an
        /// empty clipboard changes nothing.
        /// </summary>
        public void Paste()
        {
            if (!this.Enabled || this.ReadOnly)
            {
                return;
            }
            string text = Clipboard.GetText();
            if (!string.IsNullOrEmpty(text))
            {
                DebugLog("rich.Command.Paste text:(" + text + ")");
                bool replaceControlMark = true;
                this.ReplaceSelectedText(text, replaceControlMark);
            }
        }

        /// <summary>
        /// Deletes the selection, or the whole text when nothing is selected.
        /// </summary>
        public void Clear()
        {
            if (!this.Enabled || this.ReadOnly)
            {
                return;
            }
            if (this.SelectionLength > 0)
            {
                this.SelectedText = null;
            }
            else
            {
                this.Text = null;
            }
        }

        /// <summary>
        /// Moves the newest diff to the redo stack and applies it in reverse: the inserted
        /// characters are removed and the removed ones put back.
        /// </summary>
        public void Undo()
        {
            if (this.CanUndo)
            {
                RichEditStringDiff stringDiff = this.PopUndoData();
                if (stringDiff != null)
                {
                    this.PushRedoData(stringDiff);
                    this.ProcessUndoData(RichEditTextChangedKind.Undo, stringDiff.BasePosition, stringDiff.NewTextValue, stringDiff.OldTextValue);
                }
            }
        }

        /// <summary>
        /// Moves the newest redo diff back onto the undo stack, subject to its cap, and reapplies
        /// it forward: old characters removed, new ones inserted.
        /// </summary>
        public void Redo()
        {
            if (this.CanRedo)
            {
                RichEditStringDiff stringDiff = this.PopRedoData();
                if (stringDiff != null)
                {
                    this.PushUndoData(stringDiff);
                    this.ProcessUndoData(RichEditTextChangedKind.Redo, stringDiff.BasePosition, stringDiff.OldTextValue, stringDiff.NewTextValue);
                }
            }
        }

        public void ClearUndo()
        {
            this.undoList.Clear();
            this.redoList.Clear();
        }

        #endregion

        #region Fields - Local Members

        /// <summary>
        /// Positions in the model are code indices, while native selection positions are display
        /// indices; the two differ wherever a character's DispCode is longer than one.
        /// </summary>
        RichEditString characters;

        /// <summary>
        /// Last selection seen while events were active. It is the base for mapping edits in
        /// ClearSelectedText and ReplaceSelectedText and the previous range in SelectionChangedEx.
        /// </summary>
        int prevSelectStart;
        int prevSelectLength;
        /// <summary>
        /// Set together by SuspendControlEvents and cleared together by ResumeControlEvents.
        /// </summary>
        bool ignoreSelChangedEvent;
        bool ignoreTextChangedEvent;
        bool ignoreWmPaintMsg;

        /// <summary>
        /// True from the start of an IME composition until HandleImeEndComposition has re-inserted
        /// its result; selection tracking pauses meanwhile.
        /// </summary>
        bool isImeCompositionInProgress;
        /// <summary>
        /// One-shot flag that swallows the next KeyPress after WM_IME_CHAR has already committed
        /// the composition text.
        /// </summary>
        bool doSkipKeyPressEventAtOnce;

        /// <summary>
        /// Characters arriving through VK_PACKET key presses collect in the buffer and are inserted
        /// as one edit when the Packet key is released.
        /// </summary>
        bool isVkPacketKeyInputInProgress;
        string vkPacketKeyInput = string.Empty;

        /// <summary>
        /// The letter font is the control's Font; the symbol and umlaut fonts are created and owned
        /// here.
        /// </summary>
        Font myLetterFont;
        Font mySymbolFont;
        Font myUmlautFont;

        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Most cases only log; the IME cases drive composition tracking, and WM_PAINT and
        /// EM_CANPASTE can keep the message from the base control.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            bool suppressWndProc = false;
            long wParam = (long)m.WParam;
            long lParam = (long)m.LParam;
            switch (m.Msg)
            {
                case NativeMethods.WM_PAINT:
                    // Painting is skipped while events are suspended so intermediate states of a
                    // multi-step edit are not drawn; ResumeControlEvents invalidates afterwards.
                    if (ignoreWmPaintMsg)
                    {
                        suppressWndProc = true;
                    }
                    break;

                case NativeMethods.WM_CLEAR:
                    #region
                    DebugLogV(string.Format("rich.WM_CLEAR message W=0x{0:X} L=0x{1:X}", wParam, lParam));
                    break;
                #endregion
                case NativeMethods.WM_IME_STARTCOMPOSITION:
                    #region
                    DebugLogV(string.Format("rich.WM_IME_STARTCOMPOSITION message W=0x{0:X} L=0x{1:X}", wParam, lParam));
                    HandleImeStartComposition();
                    break;
                #endregion
                case NativeMethods.WM_IME_ENDCOMPOSITION:
                    #region
                    DebugLogV(string.Format("rich.WM_IME_ENDCOMPOSITION message W=0x{0:X} L=0x{1:X}", wParam, lParam));
                    HandleImeEndComposition();
                    break;
#endregion
                // Composition updates also call the start handler, whose guard makes repeated
                // calls harmless, so tracking begins even if no start message was seen.
                case NativeMethods.WM_IME_COMPOSITION:
                    #region
                    DebugLogV(string.Format("rich.WM_IME_COMPOSITION message W=0x{0:X} L=0x{1:X}", wParam, lParam));
                    HandleImeStartComposition();
                    break;
#endregion
                // Checks whether wParam equals the start- or end-composition message value and
                // calls the matching handler.
                case NativeMethods.WM_IME_NOTIFY:
                    #region
                    DebugLogV(string.Format("rich.WM_IME_NOTIFY message W=0x{0:X} L=0x{1:X}", wParam, lParam));
                    if ((int)m.WParam == NativeMethods.WM_IME_STARTCOMPOSITION)
                    {
                        this.HandleImeStartComposition();
                    }
                    if ((int)m.WParam == NativeMethods.WM_IME_ENDCOMPOSITION)
                    {
                        this.HandleImeEndComposition();
                    }
                    break;
#endregion
                // With no composition open, this case only logs and the message goes on to the
                // base control.
                case NativeMethods.WM_IME_CHAR:
                    #region
                    DebugLogV(string.Format("rich.WM_IME_CHAR message W=0x{0:X} L=0x{1:X}", wParam, lParam));
                    if (isImeCompositionInProgress)
                    {
                        this.HandleImeEndComposition();
                        // 上記で文字列が挿入されるのでキー入力にセットされた文字の処理を割愛
                        doSkipKeyPressEventAtOnce = true;
                    }
                    break;
#endregion
                // Answered from this class's CanPaste with wParam as the clipboard format id,
                // returning 1 or 0 without calling the base handler.
                case NativeMethods.EM_CANPASTE:
                    #region
                    var result = CanPaste(m.WParam.ToInt32());
                    m.Result = result ? (IntPtr)1 : (IntPtr)0;
                    suppressWndProc = true;
                    break;
#endregion
                case NativeMethods.EM_GETSELTEXT:
                    #region
                    DebugLogV(string.Format("rich.EM_GETSELTEXT message W=0x{0:X} L=0x{1:X}", wParam, lParam));
                    break;
#endregion
                case NativeMethods.EM_SETCHARFORMAT:
                    #region
                    DebugLogV(string.Format("rich.EM_SETCHARFORMAT message W=0x{0:X} L=0x{1:X}", wParam, lParam));
                    break;
#endregion
                case NativeMethods.EM_GETCHARFORMAT:
                    #region
                    DebugLogV(string.Format("rich.EM_GETCHARFORMAT message W=0x{0:X} L=0x{1:X}", wParam, lParam));
                    break;
#endregion
                case NativeMethods.EM_EXLIMITTEXT:
                    #region
                    DebugLogV(string.Format("rich.EM_EXLIMITTEXT message W=0x{0:X} L=0x{1:X}", wParam, lParam));
                    break;
#endregion
                case NativeMethods.EM_STREAMIN:
                    #region
                    DebugLogV(string.Format("rich.EM_STREAMIN message W=0x{0:X} L=0x{1:X}", wParam, lParam));
                    break;
#endregion
                case NativeMethods.WM_REFLECT + NativeMethods.WM_NOTIFY:
                    #region
                    DebugLogV(string.Format("rich.WM_REFLECT+WM_NOTIFY message W=0x{0:X} L=0x{1:X}", wParam, lParam));
                    break;
#endregion
                case NativeMethods.WM_REFLECT + NativeMethods.WM_COMMAND:
                    #region
                    DebugLogV(string.Format("rich.WM_REFLECT+WM_COMMAND message W=0x{0:X} L=0x{1:X}", wParam, lParam));
                    break;
#endregion
                case NativeMethods.WM_KEYDOWN:
                    #region
                    DebugLogV(string.Format("rich.WM_KEYDOWN message W=0x{0:X} L=0x{1:X}", wParam, lParam));
                    break;
#endregion
            }

            if (!suppressWndProc)
                base.WndProc(ref m);
        }

        /// <summary>
        /// Recreates the symbol and umlaut fonts at the new size and unit, disposing the previous
        /// ones first; the letter font simply follows Font.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            this.myLetterFont = this.Font;
            if (this.mySymbolFont != null)
            {
                this.mySymbolFont.Dispose();
            }
            this.mySymbolFont = new Font("Segoe UI Symbol", this.Font.Size, this.Font.Unit);
            if (this.myUmlautFont != null)
            {
                this.myUmlautFont.Dispose();
            }
            this.myUmlautFont = new Font("Segoe UI", this.Font.Size, this.Font.Unit);
        }

        /// <summary>
        /// The previous selection must be reported before UpdateLocalSelectionState overwrites it.
        /// Both steps are skipped while events are suspended or a composition is open, so
        /// prevSelectStart then keeps the earlier start.
        /// </summary>
        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);

            if (this.ignoreSelChangedEvent)
                return;

            if (this.isImeCompositionInProgress)
                return;

            RunSelectChangedExEvent();

            UpdateLocalSelectionState();
        }

        protected override void OnProtected(EventArgs e)
        {
            base.OnProtected(e);
            DebugLog(string.Format("rich.OnProtected Select:({0}+{1}), selText:({2}), Text:({3})",
                this.SelectionStart, this.SelectionLength, this.SelectedText, this.Text));
        }

        /// <summary>
        /// Each change resets the insertion font to the letter font so new text does not inherit a
        /// symbol or umlaut font from neighbouring characters.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            this.SelectionFont = myLetterFont;

            if (this.ignoreTextChangedEvent)
                return;

            DebugLog(string.Format("rich.TextChanged Select:({0}+{1}), selText:({2}), Text:({3})",
                this.SelectionStart, this.SelectionLength, this.SelectedText, this.Text));
            // Does not run TextChanged events here. Run on KeyPress event handler.
        }

        /// <summary>
        /// Tab becomes an input key only when UseTabAsInputKey is set; otherwise normal dialog
        /// navigation keeps it.
        /// </summary>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e", @"Parameter cannot be null.");
            }
            base.OnPreviewKeyDown(e);

            if (e.KeyCode == Keys.Tab)
            {
                e.IsInputKey = this.UseTabAsInputKey;
            }
        }

        /// <summary>
        /// Outside an IME composition, and not for ProcessKey, which the IME uses, editing keys are
        /// applied to the model here and suppressed so the native control does not change the text
        /// itself.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e", @"Parameter cannot be null.");
            }
            string keyevent = "";
            keyevent += (e.Control ? "Ctrl+" : "");
            keyevent += (e.Modifiers == Keys.Alt ? "Alt+" : "");
            keyevent += (e.Modifiers == Keys.Shift ? "Shift+" : "");
            keyevent += e.KeyCode.ToString();
            DebugLogV("rich.KeyDown: " + keyevent);

            if (!this.isImeCompositionInProgress && e.KeyCode != Keys.ProcessKey)
            {
                // Return is swallowed since the box is single-line.
                if (e.KeyCode == Keys.Return)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else if (KeyInputHelper.IsCopyShortcutKey(e.KeyData))
                {
                    this.Copy();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else if (KeyInputHelper.IsCutShortcutKey(e.KeyData))
                {
                    this.Cut();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else if (KeyInputHelper.IsPasteShortcutKey(e.KeyData))
                {
                    this.Paste();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else if (KeyInputHelper.IsUndoShortcutKey(e.KeyData))
                {
                    this.Undo();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else if (KeyInputHelper.IsRedoShortcutKey(e.KeyData))
                {
                    this.Redo();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    string beforeDisp = base.Text;
                    if (this.SelectionLength == 0)
                    {
                        if (this.SelectionStart < beforeDisp.Length)
                        {
                            var rangedelta = GetNextDispCharRange(this.prevSelectStart);
                            this.Select(rangedelta.Start, rangedelta.Length);
                        }
                    }
                    if (this.SelectionLength > 0)
                    {
                        this.ClearSelectedText();
                    }
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (this.SelectionLength == 0)
                    {
                        if (this.SelectionStart > 0)
                        {
                            var rangedelta = GetPrevDispCharRange(this.prevSelectStart);
                            this.Select(rangedelta.Start, rangedelta.Length);
                        }
                    }
                    if (this.SelectionLength > 0)
                    {
                        this.ClearSelectedText();
                    }
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Packet)
                {
                    this.isVkPacketKeyInputInProgress = true;
                }
                else if (e.KeyCode == Keys.Tab)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }

            }

            // Raises the public KeyDown event after the local handling.
            base.OnKeyDown(e);

            this.SelectionFont = myLetterFont;

            // These keys are forwarded through KeyDownEventHandler even when suppressed above, so
            // a host can still react to them.
            switch (e.KeyData)
            {
                case Keys.Tab:
                case Keys.Return:
                case Keys.Tab | Keys.Shift:
                case Keys.Return | Keys.Shift:
                    RunKeyDownEvent(e);
                    break;
            }
        }

        /// <summary>
        /// Inserts printable characters through the model and marks them handled so the native
        /// control does not add them again.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e", @"Parameter cannot be null.");
            }

            if (this.Enabled && !this.ReadOnly)
            {
                // Set when WM_IME_CHAR ends a composition; cleared after one use.
                if (this.doSkipKeyPressEventAtOnce)
                {
                    DebugLogV("rich.KeyPress: Skipped by flag");
                    e.Handled = true;
                    this.doSkipKeyPressEventAtOnce = false;
                }
                else
                {
                    // Control characters are only logged and left to the base control.
                    if (Char.IsControl(e.KeyChar))
                    {
                        DebugLogV("rich.KeyPress: Control Key Pressed: " + ((int)e.KeyChar).ToString("x2"));
                    }
                    else if (e.KeyChar == '\r')
                    {
                        DebugLogV("rich.KeyPress: Return Key Pressed");
                    }
                    else if (char.IsLetterOrDigit(e.KeyChar) ||
                             char.IsSymbol(e.KeyChar) ||
                             char.IsPunctuation(e.KeyChar) ||
                             char.IsWhiteSpace(e.KeyChar))
                    {
                        DebugLogV(string.Format("rich.KeyPress: Character Entered: {0}", e.KeyChar));
                        ReplaceSelectedText(e.KeyChar.ToString());
                        e.Handled = true;
                    }
                    else
                    {
                        DebugLogV("rich.KeyPress: Non-Character Key Pressed: " + ((int)e.KeyChar).ToString("x2"));
                        if (this.isVkPacketKeyInputInProgress)
                        {
                            e.Handled = true;
                            this.vkPacketKeyInput += e.KeyChar.ToString();
                        }
                    }
                }
            }

            base.OnKeyPress(e);
        }

        /// <summary>
        /// On release of the Packet key, a buffer of two or more characters is inserted as one edit
        /// with control-mark replacement and then emptied; the packet flag is cleared either way.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e", @"Parameter cannot be null.");
            }

            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Packet)
            {
                DebugLogV("rich.KeyUp: Packet");
                if (this.isVkPacketKeyInputInProgress)
                {
                    if (this.vkPacketKeyInput.Length >= 2)
                    {
                        DebugLogV("rich.EndPacket: apply VK_PACKET input");
                        bool replaceControlMark = true;
                        this.ReplaceSelectedText(this.vkPacketKeyInput, replaceControlMark);
                        this.vkPacketKeyInput = string.Empty;
                    }
                    this.isVkPacketKeyInputInProgress = false;
                }
            }
        }
        /// <summary>
        /// Does nothing when no handler is attached; otherwise wraps the change in a
        /// RichEditStringDiff for the event arguments.
        /// </summary>
        private void RunTextChangedExEvent(RichEditTextChangedKind kind, RichEditCharIndex basePosition, IEnumerable<RichEditChar> oldTextValue, IEnumerable<RichEditChar> newTextValue)
        {
            if (TextChangedEx != null)
            {
                var diff = new RichEditStringDiff(basePosition, oldTextValue, newTextValue);
                var evarg = new RichEditTextChangedEventArgs(kind, diff);
                this.TextChangedEx(this, evarg);
            }
        }

        /// <summary>
        /// The previous range comes from prevSelectStart and prevSelectLength, so this must run
        /// before UpdateLocalSelectionState.
        /// </summary>
        private void RunSelectChangedExEvent()
        {
            if (SelectionChangedEx != null)
            {
                RichEditCharRange prevSel = this.characters.CharRangeFromDispRange(prevSelectStart, prevSelectLength);
                RichEditCharRange currSel = this.SelectionEx;
                var evarg = new RichEditSelectionChangedEventArgs(prevSel, currSel);
                this.SelectionChangedEx(this, evarg);
            }
        }

        private void RunKeyDownEvent(KeyEventArgs e)
        {
            KeyDownEventHandler?.Invoke(this, e);
        }

        private void RichTextBoxEx_DragEnter(object sender, DragEventArgs e)
        {
            DragEnterEventHandler?.Invoke(sender, e);
        }

        private void RichTextBoxEx_DragDrop(object sender, DragEventArgs e)
        {
            DragDropEventHandler?.Invoke(sender, e);
        }

        /// <summary>
        /// Trims model characters past the new limit through ClearSelectedText, which records an
        /// undo step and raises TextChangedEx. Example: a limit of 10 with 13 characters gives
        /// delCnt 3 and removes code range (10,3). A limit of zero or less trims nothing.
        /// </summary>
        private void SetMaxLength(int maxLength)
        {
            this.maxLengthLocal = maxLength;
            if (this.maxLengthLocal > 0 && this.characters.Count > this.maxLengthLocal)
            {
                int delCnt = this.characters.Count - this.maxLengthLocal;
                var newcharrange = this.characters.CharRangeFromCodeRange(this.maxLengthLocal, delCnt);
                this.Select(newcharrange.DispRange.Start, newcharrange.DispRange.Length);
                this.ClearSelectedText();
            }
        }
        /// <summary>
        /// Selects the display range and applies the font and color for the word type. A start
        /// outside the text, or a length greater than the whole display text, changes nothing; a
        /// length of zero or less means up to the end.
        /// </summary>
        private void SetTextFormatInternal(WordType type, int dispIndex, int dispLength)
        {
            string disptext = base.Text;
            int _start = dispIndex;
            if (_start < 0 || disptext.Length <= _start)
            {
                return;
            }
            int _length = dispLength;
            if (_length <= 0)
            {
                _length = disptext.Length - _start;
            }
            if (_length <= 0 || disptext.Length < _length)
            {
                return;
            }
            this.Select(_start, _length);
            Font font = this.myLetterFont;
            Color color = RichTextBoxConstants.NormalTextColor;
            // Undef keeps the letter font and normal color; Numbering shares the symbol font but
            // has its own color.
            switch (type)
            {
                case WordType.Symbol:
                    font = this.mySymbolFont;
                    color = RichTextBoxConstants.SymbolTextColor;
                    break;
                case WordType.Umlaut:
                    font = this.myUmlautFont;
                    color = RichTextBoxConstants.UmlautTextColor;
                    break;
                case WordType.Numbering:
                    font = this.mySymbolFont;
                    color = RichTextBoxConstants.NumSeqTextColor;
                    break;
                case WordType.Undef:
                    break;
            }
            // Fonts stay null until OnFontChanged has run, and a Color.Empty constant leaves the
            // color alone.
            if (font != null)
            {
                this.SelectionFont = font;
            }
            if (color != Color.Empty)
            {
                this.SelectionColor = color;
            }
            // Clears the protected flag on the formatted text.
            this.SelectionProtected = false;
        }

        private void SetTextFormatInternal(WordType type, CharRange dispRange)
        {
            SetTextFormatInternal(type, dispRange.Start, dispRange.Length);
        }

        /// <summary>
        /// Resets the whole range to the plain style, then walks it grouping consecutive characters
        /// of equal type and styles each non-Undef run. Example: types Undef, Symbol, Symbol,
        /// Undef, Umlaut at codes 0 to 4 style Symbol over (1,2) and Umlaut over (4,1). The
        /// selection moves as a side effect, so callers restore it.
        /// </summary>
        private void ResetTextColors(int codeIndex, int codeLength)
        {
            if (codeLength == 0 || this.characters.Count == 0)
                return;
            var range = this.characters.CharRangeFromCodeRange(codeIndex, codeLength);
            SetTextFormatInternal(WordType.Undef, range.DispRange);

            int chartype_start = codeIndex;
            int chartype_length = 0;
            var chartype = WordType.Undef;
            for (int i = 0; i < codeLength; i++)
            {
                var elem = this.characters[codeIndex + i];
                if (chartype != elem.Type)
                {
                    if (chartype != WordType.Undef)
                    {
                        var _dispRange = this.characters.CharRangeFromCodeRange(chartype_start, chartype_length);
                        SetTextFormatInternal(chartype, _dispRange.DispRange);
                    }
                    chartype = elem.Type;
                    chartype_start = codeIndex + i;
                    chartype_length = 1;
                }
                else
                {
                    chartype_length++;
                }
            }

            // The last run is still open when the loop ends.
            if (chartype != WordType.Undef)
            {
                var _dispRange = this.characters.CharRangeFromCodeRange(chartype_start, chartype_length);
                SetTextFormatInternal(chartype, _dispRange.DispRange);
            }
        }

        private void UpdateLocalSelectionState()
        {
            prevSelectStart = this.SelectionStart;
            prevSelectLength = this.SelectionLength;
        }

        /// <summary>
        /// Returns the display range of the model character at the given display position, or an
        /// empty range at the end of the text.
        /// </summary>
        private CharRange GetNextDispCharRange(int dispIndex)
        {
            var _index = this.characters.CharIndexFromDispIndex(dispIndex);
            if (_index.CodeIndex < this.characters.Count)
            {
                var p = this.characters[_index.CodeIndex];
                return new CharRange(_index.DispIndex, p.DispCode.Length);
            }
            return new CharRange(dispIndex, 0);
        }

        /// <summary>
        /// Returns the display range of the model character just before the position. Example:
        /// position 5 after a character with a 2-long DispCode gives (3,2); at the start an empty
        /// range comes back.
        /// </summary>
        private CharRange GetPrevDispCharRange(int dispIndex)
        {
            var _index = this.characters.CharIndexFromDispIndex(dispIndex);
            if (0 < _index.CodeIndex)
            {
                var p = this.characters[_index.CodeIndex - 1];
                return new CharRange(_index.DispIndex - p.DispCode.Length, p.DispCode.Length);
            }
            return new CharRange(dispIndex, 0);
        }

        /// <summary>
        /// Must be paired with ResumeControlEvents; in between, paint, text-changed and
        /// selection-changed handling is skipped.
        /// </summary>
        protected void SuspendControlEvents()
        {
            this.ignoreWmPaintMsg = true;
            this.ignoreTextChangedEvent = true;
            this.ignoreSelChangedEvent = true;
        }

        /// <summary>
        /// Invalidate repaints what the WM_PAINT suppression skipped.
        /// </summary>
        public void ResumeControlEvents()
        {
            this.ignoreWmPaintMsg = false;
            this.ignoreTextChangedEvent = false;
            this.ignoreSelChangedEvent = false;
            this.Invalidate();
        }

        /// <summary>
        /// Maps the selection to model positions, removes those characters from the model, then
        /// from the native text, and records the removal as an undo step with nothing inserted.
        /// Without a selection there is no change and no event.
        /// </summary>
        private void ClearSelectedText()
        {
            DebugLogV(string.Format("rich.Clear.0 Select:({0}+{1}), replace:({2})-->()",
                this.SelectionStart, this.SelectionLength, this.SelectedText));
            if (this.SelectionLength > 0)
            {
                RichEditCharRange range = this.characters.CharRangeFromDispRange(prevSelectStart, this.SelectionLength);
                RichEditCharIndex _index = range.Start;

                IEnumerable<RichEditChar> _removeElems = this.characters.GetRange(range.CodeRange.Start, range.CodeRange.Length);
                this.characters.RemoveRange(range.CodeRange.Start, range.CodeRange.Length);

                base.SelectedText = string.Empty;

                MakeUndoData(_index, _removeElems, null);
                RunTextChangedExEvent(RichEditTextChangedKind.Clear, _index, _removeElems, null);
            }
            DebugLogV(string.Format("rich.Clear.X Select:({0}+{1}), replace:({2})-->()",
                this.SelectionStart, this.SelectionLength, this.SelectedText));
        }

        /// <summary>
        /// Removes the selected model characters, converts the new text with FromUtf16, trims it to
        /// fit MaxLength and inserts it into model and native text, then records one undo step and
        /// raises TextChangedEx. Null or empty text becomes a plain deletion.
        /// </summary>
        private void ReplaceSelectedText(string newText, bool replaceControlMark = false)
        {
            if (string.IsNullOrEmpty(newText))
            {
                ClearSelectedText();
                return;
            }

            DebugLogV(string.Format("rich.Replace.0 Select:({0}+{1}), replace:({2})-->({3})",
                this.SelectionStart, this.SelectionLength, this.SelectedText, newText));

            // The range is computed on the model before anything is removed, so its code start is
            // also the insert position.
            RichEditCharRange range = this.characters.CharRangeFromDispRange(prevSelectStart, this.SelectionLength);
            RichEditCharIndex _index = range.Start;

            IEnumerable<RichEditChar> _removeElems = null;
            if (this.SelectionLength > 0)
            {
                _removeElems = this.characters.GetRange(range.CodeRange.Start, range.CodeRange.Length);
                this.characters.RemoveRange(range.CodeRange.Start, range.CodeRange.Length);
            }

            var _insertElems = RichEditString.FromUtf16(AppModel.CurrentTextHelper, newText, maxLengthLocal, replaceControlMark);
            // Example: limit 10, 8 characters left after removal and 5 to insert gives diffCnt 2,
            // so 3 are dropped and 2 inserted; a diffCnt of zero or less drops them all.
            if (maxLengthLocal > 0)
            {
                int diffCnt = maxLengthLocal - this.characters.Count;
                if (diffCnt <= 0)
                {
                    _insertElems.Clear();
                }
                else if (diffCnt < _insertElems.Count)
                {
                    _insertElems.RemoveRange(diffCnt, _insertElems.Count - diffCnt);
                }
            }

            if (_insertElems.Count > 0)
            {
                this.characters.InsertRange(range.CodeRange.Start, _insertElems);

                // Setting base.SelectedText leaves the caret after the inserted text; that caret
                // is saved before ResetTextColors moves the selection and restored once events
                // resume.
                this.SuspendControlEvents();
                base.SelectedText = _insertElems.DispString;
                int caretStart = this.SelectionStart;
                int caretLength = this.SelectionLength;
                ResetTextColors(_index.CodeIndex, _insertElems.Count);
                this.ResumeControlEvents();
                this.Select(caretStart, caretLength);
            }
            else
            {
                // Nothing fits, so only the native selection is deleted and the undo step records
                // no insertion.
                base.SelectedText = string.Empty;
                _insertElems = null;
            }

            MakeUndoData(_index, _removeElems, _insertElems);

            DebugLogV(string.Format("rich.Replace.X Select:({0}+{1}), replace:({2})-->({3})",
                this.SelectionStart, this.SelectionLength, this.SelectedText, newText));

            RunTextChangedExEvent(RichEditTextChangedKind.Changed, _index, _removeElems, _insertElems);
        }

        /// <summary>
        /// Deletes any selection before the IME writes, so the composition replaces it and
        /// prevSelectStart marks where the composed text begins. Repeated calls return at once.
        /// </summary>
        protected void HandleImeStartComposition()
        {
            if (isImeCompositionInProgress)
                return;

            DebugLogV(string.Format("rich.ImeStart.0 Select({0}+{1}), selText:({2}), Text:({3})",
                this.SelectionStart, this.SelectionLength, this.SelectedText, this.Text));

            isImeCompositionInProgress = true;
            ClearSelectedText();

            DebugLogV(string.Format("rich.ImeStart.X Select({0}+{1}), selText:({2}), Text:({3})",
                this.SelectionStart, this.SelectionLength, this.SelectedText, this.Text));
        }

        /// <summary>
        /// The native control has already put the composed text between prevSelectStart and the
        /// caret. It is cut out of the native text and inserted again through ReplaceSelectedText
        /// so model, colors, undo and events include it. Example: prevSelectStart 3 with the caret
        /// at 7 takes Substring(3,4).
        /// </summary>
        protected void HandleImeEndComposition()
        {
            if (!isImeCompositionInProgress)
                return;

            DebugLogV(string.Format("rich.ImeEnd.0 Select({0}+{1}), selText:({2}), Text:({3})",
                this.SelectionStart, this.SelectionLength, this.SelectedText, this.Text));

            string text = string.Empty;
            if (prevSelectStart < this.SelectionStart)
            {
                string _disp = base.Text;
                int _len = this.SelectionStart - prevSelectStart;
                text = _disp.Substring(prevSelectStart, _len);
                this.Select(prevSelectStart, _len);
                base.SelectedText = "";
            }
            // ReplaceSelectedText maps from prevSelectStart, which must now equal the cut position
            // because selection tracking was paused during the composition.
            this.UpdateLocalSelectionState();

            DebugLogV(string.Format("rich.ImeEnd.1 Select({0}+{1}), selText:({2}), Text:({3})",
                this.SelectionStart, this.SelectionLength, this.SelectedText, this.Text));

            if (!string.IsNullOrEmpty(text))
            {
                bool replaceControlMark = true;
                this.ReplaceSelectedText(text, replaceControlMark);
                this.UpdateLocalSelectionState();
            }

            DebugLogV(string.Format("rich.ImeEnd.X Select({0}+{1}), selText:({2}), Text:({3})",
                this.SelectionStart, this.SelectionLength, this.SelectedText, this.Text));

            // Cleared only after the re-insertion, so selection changes it made were not tracked.
            isImeCompositionInProgress = false;
        }

        /// <summary>
        /// Queries the IME context twice: first for the size, then for the text into a buffer of
        /// that capacity. The text is re-encoded with Encoding.Default, cut to size bytes and
        /// decoded again. Returns true only for non-empty text; the context is released whenever
        /// one was obtained.
        /// </summary>
        protected bool TryGetImeCompositionString(out string text, int gcsCode)
        {
            string ret = null;
            int hImc = NativeMethods.ImmGetContext(this.Handle);
            if (hImc != 0)
            {
                int size = NativeMethods.ImmGetCompositionString(hImc, gcsCode, null, 0);
                if (size > 0)
                {
                    var buf = new StringBuilder(size);
                    if (NativeMethods.ImmGetCompositionString(hImc, gcsCode, buf, buf.Capacity) > 0)
                    {
                        var bytes = Encoding.Default.GetBytes(buf.ToString());
                        var truncated = new byte[size];
                        Array.Copy(bytes, 0, truncated, 0, size);
                        ret = Encoding.Default.GetString(truncated);
                    }
                    DebugLogV(@"rich.GCS input:" + ret);
                }
                else
                {
                    DebugLogV(@"rich.GCS No-input string");
                }
                NativeMethods.ImmReleaseContext(this.Handle, hImc);
            }

            text = ret;
            return (!string.IsNullOrEmpty(ret));
        }

        /// <summary>
        /// Applies a diff while events are suspended: removal by model count and display length,
        /// then insertion at the same index with colors reset. Undo leaves the restored text
        /// selected, Redo puts the caret after it. It records no undo data itself. Example: typing
        /// "ab" at display 2 is undone by removing those two characters; redo inserts them with the
        /// caret at 4.
        /// </summary>
        private void ProcessUndoData(RichEditTextChangedKind kind, RichEditCharIndex index, RichEditString removeWords, RichEditString insertWords)
        {
            SuspendControlEvents();
            if (removeWords != null)
            {
                this.characters.RemoveRange(index.CodeIndex, removeWords.Count);
                this.Select(index.DispIndex, removeWords.DispLength);
                base.SelectedText = string.Empty;
            }
            if (insertWords != null)
            {
                this.characters.InsertRange(index.CodeIndex, insertWords);
                this.Select(index.DispIndex, 0);
                base.SelectedText = insertWords.DispString;
                this.ResetTextColors(index.CodeIndex, insertWords.Count);
                int _start = index.DispIndex;
                int _length = insertWords.DispLength;
                if (kind == RichEditTextChangedKind.Undo)
                {
                    this.Select(_start, _length);
                }
                else
                {
                    this.Select(_start + _length, 0);
                }
            }
            ResumeControlEvents();

            // Events and the local selection state are updated here because tracking was paused
            // during the changes above.
            RunTextChangedExEvent(kind, index, removeWords, insertWords);
            RunSelectChangedExEvent();
            UpdateLocalSelectionState();
        }

        /// <summary>
        /// Does nothing when UndoLimit is zero or less; otherwise a new edit also empties the redo
        /// stack.
        /// </summary>
        private void MakeUndoData(RichEditCharIndex index, IEnumerable<RichEditChar> removeElems, IEnumerable<RichEditChar> insertElems)
        {
            if (undoLimitLocal > 0)
            {
                PushUndoData(new RichEditStringDiff(index, removeElems, insertElems));
                redoList.Clear();
            }
        }

        /// <summary>
        /// Drops the oldest entry once the count exceeds UndoLimit.
        /// </summary>
        private void PushUndoData(RichEditStringDiff data)
        {
            undoList.AddFirst(data);
            if (undoList.Count > undoLimitLocal)
            {
                undoList.RemoveLast();
            }
        }
        private void PushRedoData(RichEditStringDiff data)
        {
            redoList.AddFirst(data);
        }
        /// <summary>
        /// Returns null when the stack is empty; PopRedoData works the same way on the redo stack.
        /// </summary>
        private RichEditStringDiff PopUndoData()
        {
            LinkedList<RichEditStringDiff> _list = undoList;
            RichEditStringDiff ret = null;
            if (0 < _list.Count)
            {
                ret = _list.First.Value;
                _list.RemoveFirst();
            }
            return ret;
        }
        private RichEditStringDiff PopRedoData()
        {
            LinkedList<RichEditStringDiff> _list = redoList;
            RichEditStringDiff ret = null;
            if (0 < _list.Count)
            {
                ret = _list.First.Value;
                _list.RemoveFirst();
            }
            return ret;
        }

        /// <summary>
        /// Outside design mode both histories are discarded whenever the limit changes.
        /// </summary>
        private void SetUndoLimit(int newLimit)
        {
            this.undoLimitLocal = newLimit;
            if (!this.DesignMode)
            {
                this.ClearUndo();
            }
        }

        /// <summary>
        /// Both loggers use Debug.Print, which writes only in builds with DEBUG defined.
        /// </summary>
        private static void DebugLog(string log)
        {
            Debug.Print(log);
        }
        private static void DebugLogV(string log)
        {
            Debug.Print(log);
        }

        /// <summary>
        /// The letter font is the control's own Font and is not disposed here; the two created
        /// fonts are.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (this.mySymbolFont != null)
                {
                    this.mySymbolFont.Dispose();
                }
                if (this.myUmlautFont != null)
                {
                    this.myUmlautFont.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
