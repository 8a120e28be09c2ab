/*
 * Extends the WinForms ListView with owner-drawn column headers, rows and sub-items, custom grid
 * lines, a header whose height is recalculated when titles word-wrap, and painting of the empty
 * areas right of the last column and below the last row. Draw events from the base control go to
 * the Handle* methods. Each one offers the draw to a public callback first and falls back to the
 * matching DrawDefault* method. A nested NativeWindow subclass of the native header intercepts its
 * paint and layout messages, while this class's WndProc routes reflected scroll-end and
 * custom-draw notifications. The header subclass exists only between handle creation and handle
 * destruction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Controls.ListControlElements;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// Draw events arrive only because InitializeComponent turns OwnerDraw on. The custom grid and
    /// header borders appear only while native GridLines stays off, because both Use*GridLines
    /// properties return false when it is on.
    /// </summary>
    public class ListViewEx : ListView
    {
        #region Constants

        /// <summary>
        /// Initial value and designer default of HighlightBorderWidth, which is applied as padding
        /// on all four sides of a selected row's border and also as the inset that clips the row's
        /// content.
        /// </summary>
        public const int HighlightBorderWidthDefault = 2;

        /// <summary>
        /// Initial value of DrawItemContentsSpacing, the gap in pixels left after a check box image
        /// and after an item icon before the next element is drawn.
        /// </summary>
        public const int DrawItemContentsSpacingDefault = 2;

        /// <summary>
        /// The Padding order is left, top, right, bottom, so header text is inset 3 px left and
        /// right and 2 px at the bottom. The same padding is used when measuring wrapped titles, so
        /// the measured height matches the width the text is later drawn in.
        /// </summary>
        public static readonly Padding DrawHeaderPaddingDefault = new Padding(3, 0, 3, 2);

        /// <summary>
        /// Item and sub-item text and images are laid out inside the cell bounds deflated by this
        /// padding: 3 px left and right, 2 px top and bottom.
        /// </summary>
        public static readonly Padding DrawItemPaddingDefault = new Padding(3, 2, 3, 2);

        /// <summary>
        /// WM_NOTIFY reflected back to the control.
        /// </summary>
        private const int OCM_NOTIFY = 0x204E;

        /// <summary>
        /// Notification codes are negative; this one is matched against NMHDR.code inside the
        /// reflected OCM_NOTIFY branch of WndProc.
        /// </summary>
        private const int LVN_ENDSCROLL = -181;

        /// <summary>
        /// Handled explicitly by the header subclass's WndProc, but it only passes the message
        /// through to the native header.
        /// </summary>
        private const int WM_ERASEBKGND = 0x14;

        #endregion

        #region Fields

        /// <summary>
        /// True only while the base control processes WM_PAINT. HandleCustomDraw uses it to swallow
        /// custom-draw notifications that arrive outside a paint cycle.
        /// </summary>
        private bool isInWmPaintMsg;

        /// <summary>
        /// Created in OnHandleCreated and released and set to null in OnHandleDestroyed, so it is
        /// null whenever no window handle exists. The Invalidate* methods check for null;
        /// HeaderHeight does not, so it needs a created handle.
        /// </summary>
        private NativeListViewHeader headerControl;

        /// <summary>
        /// Null means "use the control's Font"; the HeaderFont getter performs that fallback, so
        /// readers never see null from the property.
        /// </summary>
        private Font headerFont;

        /// <summary>
        /// Lazily built by the HeaderStringFormat getter and reset to null only by the
        /// HeaderWordWrap setter, which forces a rebuild on the next read.
        /// </summary>
        private StringFormat headerStringFormat;

        /// <summary>
        /// Read only when ItemStringFormatBase is built; while it is false, the item format gets
        /// the NoWrap flag.
        /// </summary>
        private bool itemWordWrap;

        /// <summary>
        /// Cached base format for item and sub-item text. Drawing code copies it with new
        /// StringFormat(base) before changing Alignment, so the cached instance itself is never
        /// altered.
        /// </summary>
        private StringFormat itemStringFormatBase;

        private IContainer components;

        /// <summary>
        /// Starts at -1 so that the first OnDrawItem sees a difference from any real index and
        /// raises TopItemChanged once.
        /// </summary>
        private int previousTopItemIndex = -1;

        #endregion

        #region Properties

        #region Flags
        /// <summary>
        /// Owner drawing is controlled by this class.
        /// Overrides native OwnerDraw
        /// </summary>
        [Browsable(false)]
        public new bool OwnerDraw
        {
            // The setter is protected, so only this class and subclasses can change it. Turning it
            // off makes HandleCustomDraw return false and stops the base control raising draw
            // events, so none of the custom drawing runs.
            get { return base.OwnerDraw; }
            protected set { base.OwnerDraw = value; }
        }

        /// <summary>
        /// Native grid lines are replaced by the custom grid lines.
        /// Overrides native GridLines
        /// </summary>
        [Browsable(false)]
        public new bool GridLines
        {
            // While this is true, UseHeaderGridLines and UseItemGridLines both return false, so a
            // subclass that turns native grid lines on disables all custom grid and header border
            // drawing.
            get
            {
                return base.GridLines;
            }
            protected set
            {
                base.GridLines = value;
            }
        }

        /// <summary>
        /// A CustomGridStyle combination tested with &amp; in item, sub-item and extra-area
        /// drawing. The auto-property alone would start at None (0); the constructor sets it to
        /// Both.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("リスト項目の枠線")]
        [DefaultValue(Max.LetatwinPro.Controls.ListViewEx.CustomGridStyle.Both)]
        public CustomGridStyle GridStyle { get; set; }

        /// <summary>
        /// Number of 1 px lines stacked for each vertical grid line. They grow leftwards from the
        /// column boundary, and sub-item backgrounds are inset by this width on the right so they
        /// do not cover it. Zero makes the line methods return without drawing.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("リスト項目の枠線(縦)")]
        [DefaultValue(1)]
        public int VerticalGridWidth { get; set; } = 1;

        /// <summary>
        /// Number of 1 px lines stacked for each horizontal grid line, growing upwards from a row's
        /// bottom edge. Row backgrounds are deflated by this value minus one at the bottom; with
        /// the default 1 nothing is deflated and the line is painted over the last pixel row.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("リスト項目の枠線(横)")]
        [DefaultValue(1)]
        public int HorizontalGridWidth { get; set; } = 1;

        /// <summary>
        /// Used as uniform padding for the selected-row border, both when filling the border ring
        /// and when building the clip rectangle for the row's content.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("リスト項目の枠線太さ")]
        [DefaultValue(HighlightBorderWidthDefault)]
        public int HighlightBorderWidth { get; set; } = HighlightBorderWidthDefault;

        /// <summary>
        /// Colour of the item grid lines, used for rows and for the continuation lines in the empty
        /// areas. The constructor sets it from ListViewConstants.HeaderGridColor.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("リスト項目の枠線色")]
        [DefaultValue(typeof(Color), "Silver")]
        public Color GridColor
        {
            get;
            set;
        }

        /// <summary>
        /// Border colour of a selected row when FullRowSelect is on, or of a selected sub-item
        /// otherwise; HighlightBorderWidth gives its thickness.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("選択中アイテムの枠線色")]
        [DefaultValue(typeof(Color), "Blue")]
        public Color HighlightGridColor { get; set; }

        /// <summary>
        /// Fill colour for a selected row or sub-item; it is drawn inside the highlight border ring
        /// by FillItemBackgroundEx.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("選択中アイテムの背景色")]
        [DefaultValue(typeof(Color), "Blue")]
        public Color HighlightBackColor { get; set; }

        /// <summary>
        /// Text colour for every cell of a selected item, replacing the item's and sub-items' own
        /// ForeColor.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("選択中アイテムの文字色")]
        [DefaultValue(typeof(Color), "White")]
        public Color HighlightForeColor { get; set; }

        /// <summary>
        /// After a check box image or icon is drawn, the content bounds move right by the image
        /// width plus this spacing. For example, a 16 px icon with spacing 2 starts the text 18 px
        /// further right.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("リスト項目内の画像/テキストの間隔")]
        [DefaultValue(DrawItemContentsSpacingDefault)]
        public int DrawItemContentsSpacing { get; set; } = DrawItemContentsSpacingDefault;

        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("列タイトル文字列の折り返し")]
        [DefaultValue(true)]
        public bool HeaderWordWrap
        {
            get
            {
                return headerWordWrap;
            }
            set
            {
                // Equal values are ignored so the cached format survives. A real change drops the
                // cache, so the next HeaderStringFormat read rebuilds it with or without NoWrap;
                // the header's NeedsCustomLayout also reads this value at the next layout.
                if (this.headerWordWrap != value)
                {
                    this.headerWordWrap = value;
                    this.headerStringFormat = null;
                }
            }
        }
        /// <summary>
        /// Starts true; the constructor assigns true again, which the setter treats as no change.
        /// </summary>
        private bool headerWordWrap = true; // refered from native's

        /// <summary>
        /// A public field read every time a header is measured or drawn. Changing it invalidates
        /// nothing, so it takes effect at the next paint or header layout.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("ヘッダーの描画領域内のマージン値")]
        public Padding DrawHeaderPadding = DrawHeaderPaddingDefault;

        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("アイテムの描画領域内のマージン値")]
        public Padding DrawItemPadding = DrawItemPaddingDefault;

        /// <summary>
        /// CalculateSize caps the header height at this value when it is zero or more. A negative
        /// value means no cap: the height fits the tallest title.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("ヘッダーの高さの最大値")]
        [DefaultValue(ListViewConstants.HeaderMaximumHeight)]
        public int HeaderMaximumHeight { get; set; }

        /// <summary>
        /// Floor for the computed header height; CalculateSize treats a negative value as 0.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("ヘッダーの高さの最小値")]
        [DefaultValue(ListViewConstants.HeaderMinimumHeight)]
        public int HeaderMinimumHeight { get; set; }

        [Browsable(false)]
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("ヘッダーのフォント指定")]
        [DefaultValue(null)]
        public Font HeaderFont
        {
            // Falls back to the control's Font while no header font has been set. The setter
            // neither invalidates nor resets the string format, so a new font affects height only
            // at the next header layout.
            get
            {
                return headerFont != null ?
                    headerFont : this.Font;
            }
            set
            {
                if (this.headerFont != value)
                {
                    this.headerFont = value;
                }
            }
        }

        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("ヘッダーの枠線")]
        [DefaultValue(Max.LetatwinPro.Controls.ListViewEx.CustomGridStyle.Both)]
        public CustomGridStyle HeaderGridStyle { get; set; }

        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("ヘッダーの枠線色")]
        [DefaultValue(typeof(Color), "Black")]
        public Color HeaderGridColor { get; set; }

        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("ヘッダーの背景色")]
        [DefaultValue(typeof(Color), "White")]
        public Color HeaderBackColor { get; set; }

        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("ヘッダーの文字色")]
        [DefaultValue(typeof(Color), "Black")]
        public Color HeaderForeColor { get; set; }

        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("ヘッダー内の列タイトルの位置")]
        [DefaultValue(ContentAlignment.MiddleLeft)]
        public ContentAlignment HeaderTextAlignment { get; set; }

        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("アイコンの描画位置")]
        [DefaultValue(ContentAlignment.MiddleLeft)]
        public ContentAlignment ItemIconAlignment { get; set; } = ContentAlignment.MiddleLeft;

        /// <summary>
        /// Enforced in OnColumnWidthChanged after a width change completes, by writing the clamped
        /// width back to the column.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("列幅の最小値")]
        [DefaultValue(ListViewConstants.MinimumColumnWidth)]
        public int MinimumColumnWidth { get; set; }

        /// <summary>
        /// Enforced in OnColumnWidthChanged only when it is greater than zero; zero or a negative
        /// value leaves widths unbounded above.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("列幅の最大値")]
        [DefaultValue(ListViewConstants.MaximumColumnWidth)]
        public int MaximumColumnWidth { get; set; }

        /// <summary>
        /// When false, OnDrawColumnHeader runs neither the callback nor default drawing. Whether
        /// the header is then drawn natively depends on e.DrawDefault as left by DrawColumnHeader
        /// event handlers.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("クラス内カスタム描画の有効化")]
        [DefaultValue(true)]
        public bool CustomDrawHeader { get; set; }

        /// <summary>
        /// Same switch for whole-row drawing in OnDrawItem: background, column 0 content and grid
        /// lines.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("クラス内カスタム描画の有効化")]
        [DefaultValue(true)]
        public bool CustomDrawItem { get; set; }

        /// <summary>
        /// Same switch for OnDrawSubItem; sub-item 0 is never drawn there in any case, because row
        /// drawing covers column 0.
        /// </summary>
        [Category(nameof(Max.LetatwinPro.Controls.ListViewEx))]
        [Description("クラス内カスタム描画の有効化")]
        [DefaultValue(true)]
        public bool CustomDrawSubItem { get; set; }

        /// <summary>
        /// Read when WM_NCCALCSIZE arrives. If false, the WS_HSCROLL style bit is stripped before
        /// the base computes the non-client area, so changes take effect at the next non-client
        /// recalculation.
        /// </summary>
        [Browsable(false)]
        public bool ShowHorizontalScrollBar = true;

        /// <summary>
        /// Vertical counterpart, handled in the same WM_NCCALCSIZE branch; it has no effect unless
        /// Scrollable is true.
        /// </summary>
        [Browsable(false)]
        public bool ShowVerticalScrollBar = true;
        #endregion // Flags

        #region Custom Draw Callbacks
        /// <summary>
        /// Callback handler for column header.
        /// </summary>
        /// <param name="target">Target items of column header</param>
        /// <param name="e">Blush and point of column headers</param>
        public delegate bool DrawHeaderCallback(ListViewEx target, DrawListViewColumnHeaderEventArgs e);

        /// <summary>
        /// Callback for HandleDrawHeaderItem()
        /// </summary>
        public DrawHeaderCallback CustomDrawHeaderCallback;

        /// <summary>
        /// Callback handler for (whole line) item.
        /// </summary>
        /// <param name="target">Target item of default item</param>
        /// <param name="e">Point of items</param>
        public delegate bool DrawItemCallback(ListViewEx target, DrawListViewItemEventArgs e);

        /// <summary>
        /// Callback for HandleDrawItem()
        /// </summary>
        public DrawItemCallback CustomDrawItemCallback;

        /// <summary>
        /// Callback handler for sub item in one of lines.
        /// </summary>
        /// <param name="target">Target items</param>
        /// <param name="e">The flag of drawing default, and structure of subitems</param>
        public delegate bool DrawSubItemCallback(ListViewEx target, DrawListViewSubItemEventArgs e);

        /// <summary>
        /// Callback for HandleDrawSubItem()
        /// </summary>
        public DrawSubItemCallback CustomDrawSubItemCallback;

        /// <summary>
        /// Callback handler for the list's extra area.
        /// </summary>
        /// <param name="target">Target items</param>
        /// <param name="graphics">The cavass structure of drawing</param>
        /// <param name="rightBounds">Empty area right of the last column</param>
        /// <param name="bottomBounds">Empty area below the last item</param>
        public delegate bool DrawExtraCallback(ListViewEx target, Graphics graphics, Rectangle rightBounds, Rectangle bottomBounds);

        /// <summary>
        /// Callback for HandleDrawExtraArea()
        /// </summary>
        public DrawExtraCallback CustomDrawExtraCallback;

        #endregion //Custom Draw Callbacks

        #region Event
        /// <summary>
        /// Raised from OnDrawItem, not from scroll messages, when the top item's index differs from
        /// the last one recorded. Setting TopItem through this class records the new index first,
        /// so that change does not raise the event.
        /// </summary>
        public event EventHandler TopItemChanged;

        #endregion

        #region Specifications
        /// <summary>
        /// Header borders are drawn only in Details view, with native grid lines off and
        /// HeaderGridStyle not None; otherwise header backgrounds are filled without borders.
        /// </summary>
        [Browsable(false)]
        public virtual bool UseHeaderGridLines
        {
            get
            {
                if (this.View != View.Details)
                    return false;
                if (this.GridLines)
                    return false;
                if (this.HeaderGridStyle == CustomGridStyle.None)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Item grid lines, sub-item background insets and extra-area lines all depend on this. It
        /// has the same three conditions as the header version but tests GridStyle.
        /// </summary>
        [Browsable(false)]
        public virtual bool UseItemGridLines
        {
            get
            {
                if (this.View != View.Details)
                    return false;
                if (this.GridLines)
                    return false;
                if (this.GridStyle == CustomGridStyle.None)
                    return false;
                return true;
            }
        }

        [Browsable(false)]
        public virtual StringFormat HeaderStringFormat
        {
            get
            {
                // Built once and cached. HeaderTextAlignment and RightToLeftLayout are read only
                // here, so the cache reflects their values at build time until HeaderWordWrap
                // changes. For example, MiddleLeft gives Alignment Near and LineAlignment Center.
                // Trimming by word with an ellipsis and HotkeyPrefix.None make an '&' in a title
                // draw literally.
                if (headerStringFormat == null)
                {
                    var formatFlags = (StringFormatFlags)0;
                    if (!this.HeaderWordWrap)
                        formatFlags |= StringFormatFlags.NoWrap;
                    if (this.RightToLeftLayout)
                        formatFlags |= StringFormatFlags.DirectionRightToLeft;

                    headerStringFormat = new StringFormat(formatFlags)
                    {
                        Alignment = GetHorizontalHeaderStringAlignment(this.HeaderTextAlignment),
                        LineAlignment = GetVerticalHeaderStringAlignment(this.HeaderTextAlignment),
                        Trimming = StringTrimming.EllipsisWord,
                        HotkeyPrefix = HotkeyPrefix.None,
                    };
                }
                return headerStringFormat;
            }
        }

        [Browsable(false)]
        public virtual StringFormat ItemStringFormatBase
        {
            get
            {
                // Items always start left-aligned and vertically centred; callers copy this format
                // and override Alignment per cell. Character ellipsis trimming cuts long text
                // inside a cell.
                if (itemStringFormatBase == null)
                {
                    var formatFlags = (StringFormatFlags)0;
                    if (!this.itemWordWrap)
                        formatFlags |= StringFormatFlags.NoWrap;
                    if (this.RightToLeftLayout)
                        formatFlags |= StringFormatFlags.DirectionRightToLeft;

                    itemStringFormatBase = new StringFormat(formatFlags)
                    {
                        Alignment = StringAlignment.Near,
                        LineAlignment = StringAlignment.Center,
                        Trimming = StringTrimming.EllipsisCharacter,
                        HotkeyPrefix = HotkeyPrefix.None,
                    };
                }
                return itemStringFormatBase;
            }
        }

        [Browsable(false)]
        public int HeaderHeight
        {
            get
            {
                // PreferredSize is written in HandleLayoutMessage, so this is 0 until the first
                // header layout. It reads headerControl directly and therefore needs a created
                // handle.
                return headerControl.PreferredSize.Height;
            }
        }

        [Browsable(false)]
        public int HorizontalScrollOffset
        {
            get
            {
                // A non-scrollable list reports 0 without querying the window. Otherwise the
                // current thumb position is read from the native scroll bar.
                if (!this.Scrollable) return 0;
                return NativeMethods.GetScrollPos(this.Handle, NativeMethods.SB_HORZ);
            }
        }

        [Browsable(false)]
        public int VerticalScrollOffset
        {
            get
            {
                if (!this.Scrollable) return 0;
                // Vertical position in the scroll bar's own units, read the same way; 0 when
                // Scrollable is false.
                return NativeMethods.GetScrollPos(this.Handle, NativeMethods.SB_VERT);
            }
        }

        [Browsable(false)]
        public bool HasHorizontalScrollBar
        {
            get
            {
                NativeMethods.SCROLLINFO si;
                // A bar counts as present when the range exceeds one page. For example, nMin 0,
                // nMax 99 and nPage 50 gives 99 > 50, so true. A failed GetScrollInfo call gives
                // false.
                return TryGetScrollInfo(NativeMethods.SB_HORZ, NativeMethods.SIF_PAGE | NativeMethods.SIF_RANGE, out si)
                    && (si.nMax - si.nMin) > si.nPage;
            }
        }

        [Browsable(false)]
        public bool HasVerticalScrollBar
        {
            get
            {
                NativeMethods.SCROLLINFO si;
                // Same range-versus-page test on the vertical bar.
                return TryGetScrollInfo(NativeMethods.SB_VERT, NativeMethods.SIF_PAGE | NativeMethods.SIF_RANGE, out si)
                    && (si.nMax - si.nMin) > si.nPage;
            }
        }

        [Browsable(false)]
        public new ListViewItem TopItem
        {
            get
            {
                return base.TopItem;
            }

            set
            {
                // Recording the index here keeps OnDrawItem from treating a programmatic change as
                // a scroll and raising TopItemChanged. A null value leaves the recorded index
                // unchanged.
                base.TopItem = value;
                if (value != null)
                {
                    previousTopItemIndex = value.Index;
                }
            }
        }
        #endregion //Specifications

        #endregion // Properties

        #region Methods
        public ListViewEx()
        {
            // InitializeComponent runs first so that OwnerDraw and FullRowSelect are set before
            // any other property. Details view is required by both Use*GridLines properties and by
            // the header subclass's layout.
            InitializeComponent();

            // Double buffering reduces flicker, because each row is painted in several passes:
            // background, content and grid lines.
            this.DoubleBuffered = true;

            this.View = View.Details;

            // Each drawing stage starts enabled with no callback, so the DrawDefault* methods draw
            // everything until a caller assigns a callback.
            this.CustomDrawHeader = true;
            this.CustomDrawHeaderCallback = null;
            this.CustomDrawItem = true;
            this.CustomDrawItemCallback = null;
            this.CustomDrawSubItem = true;
            this.CustomDrawSubItemCallback = null;

            this.HeaderGridStyle = CustomGridStyle.Both;
            this.HeaderGridColor = ListViewConstants.HeaderGridColor;
            this.HeaderBackColor = ListViewConstants.HeaderBackColor;
            this.HeaderForeColor = ListViewConstants.HeaderForeColor;
            // This matches the field's initial value, so the setter sees no change and the cached
            // string format is not touched.
            this.HeaderWordWrap = true;
            this.HeaderTextAlignment = ContentAlignment.MiddleLeft;

            this.GridStyle = CustomGridStyle.Both;
            this.BackColor = ListViewConstants.ItemBackColor;
            this.ForeColor = ListViewConstants.ItemTextColor;
            // The item grid colour is initialised from the header grid constant, so header and row
            // lines share a colour unless either is changed.
            this.GridColor = ListViewConstants.HeaderGridColor;
            this.HighlightBackColor = ListViewConstants.SelectedItemBackColor;
            this.HighlightForeColor = ListViewConstants.SelectedItemTextColor;
            this.HighlightGridColor = ListViewConstants.SelectedItemBorderColor;

            // These seed the header height clamp used in CalculateSize and the column width clamp
            // used in OnColumnWidthChanged.
            this.HeaderMinimumHeight = ListViewConstants.HeaderMinimumHeight;
            this.HeaderMaximumHeight = ListViewConstants.HeaderMaximumHeight;

            this.MinimumColumnWidth = ListViewConstants.MinimumColumnWidth;
            this.MaximumColumnWidth = ListViewConstants.MaximumColumnWidth;

        }

        /// <summary>
        /// FullRowSelect on makes DrawDefaultItemBackground paint the whole-row highlight, and
        /// DrawDefaultSubItemBackground then skips its own highlight. OwnerDraw on enables the draw
        /// events; GridLines off enables the custom grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.FullRowSelect = true;
            this.MultiSelect = false;
            this.OwnerDraw = true;
            this.GridLines = false;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disposes the component container only when disposing from code and when one exists, then
        /// always lets the base release the native control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A flags enum: Both (3) equals Vertical (1) | Horizontal (2), so each drawing test uses
        /// &amp; and Both passes both tests.
        /// </summary>
        [Flags]
        public enum CustomGridStyle : int
        {
            None = 0,
            Vertical = 1,
            Horizontal = 2,
            Both = 3,
        }

        /// <summary>
        /// Subclasses the native header window through NativeWindow. It adds painting of the area
        /// right of the last column after each WM_PAINT and, when word wrap is on, takes over
        /// HDM_LAYOUT to set the header height. All settings are read live from the owning
        /// ListViewEx.
        /// </summary>
        private class NativeListViewHeader : NativeWindow
        {
            /// <summary>
            /// Extra height added to the measured column title.
            /// </summary>
            const int ColumnHeightFudge = 9;

            ListViewEx ListView;

            /// <summary>
            /// Needs the list's handle to exist, since the header handle is fetched from it;
            /// OnHandleCreated constructs it right after base creation.
            /// </summary>
            public NativeListViewHeader(ListViewEx parent)
            {
                this.ListView = parent;
                this.AssignHandle(NativeMethods.ListView_GetHeader(parent.Handle));
            }

            public int MaximumHeight
            {
                get
                {
                    return ListView.HeaderMaximumHeight;
                }
            }

            public int MinimumHeight
            {
                get
                {
                    return ListView.HeaderMinimumHeight;
                }
            }

            public bool WordWrap
            {
                get
                {
                    return ListView.HeaderWordWrap;
                }
            }

            protected StringFormat StringFormat
            {
                get
                {
                    return ListView.HeaderStringFormat;
                }
            }

            public Size PreferredSize
            {
                get;
                private set;
            }

            protected bool NeedsCustomLayout
            {
                // The header height is recalculated only when the titles are word wrapped.
                get { return WordWrap; }
            }

            protected static bool NeedsCustomPostPaint
            {
                // The area right of the last column is always drawn after painting.
                get { return true; }
            }

            /// <summary>
            /// Client area of the header window itself, read with GetClientRect on every access and
            /// converted from the native RECT.
            /// </summary>
            public Rectangle ClientRectangle
            {
                get
                {
                    var rect = new NativeMethods.RECT();
                    NativeMethods.GetClientRect(Handle, ref rect);
                    return (Rectangle)rect;
                }
            }

            /// <summary>
            /// The area right of the last column when the columns do not fill the whole header.
            /// </summary>
            public Rectangle ExtraBounds
            {
                // The left edge is the sum of all column widths, or 0 if no owner or list is
                // available. When that sum reaches the client right edge the result is empty. For
                // example, columns of 100 and 150 in a 400 px header give an area starting at x =
                // 250.
                get
                {
                    var rect = ClientRectangle;
                    var left = ListView?.GetColumnWidthList()?.Sum();
                    var headerWidth = left ?? 0;
                    return (headerWidth < rect.Right) ?
                        new Rectangle(headerWidth, rect.Top, rect.Right, rect.Bottom)
                        : Rectangle.Empty;
                }
            }


            protected Padding DrawHeaderPadding
            {
                get
                {
                    return ListView.DrawHeaderPadding;
                }
            }

            /// <summary>
            /// Invalidates the whole header client area with background erase, so the next paint
            /// redraws every column and the extra area.
            /// </summary>
            public void Invalidate()
            {
                NativeMethods.InvalidateRect(Handle, true);
            }

            /// <summary>
            /// Item rectangle of header column index in header client coordinates, used to get the
            /// width available for a wrapped title.
            /// </summary>
            public Rectangle GetItemRect(int index)
            {
                return (Rectangle)NativeMethods.Header_GetItemRect(Handle, index);
            }

            /// <summary>
            /// Calculate the height appropriate for the column header.
            /// </summary>
            /// <returns>The value of height</returns>
            /// <param name="column">Parameters containing the column headers.</param>
            private int CalculateColumnHeight(Graphics g, ColumnHeader column, int itemIndex, StringFormat format)
            {
                // Without word wrap, the height is the font height plus the fudge: a 15 px font
                // gives 24. With wrap, the title is measured at the column's padded width; a
                // measured height of 29.3 is rounded up to 30 and gives 39.
                var font = ListView.HeaderFont;
                var headerHeight = font.Height;

                if (this.NeedsCustomLayout)
                {
                    // The processing by Word Wrap is implemented.
                    var bounds = GetItemRect(itemIndex);
                    RectangleExtension.Deflate(ref bounds, DrawHeaderPadding);
                    headerHeight = (int)Math.Ceiling(g.MeasureString(column.Text, font, bounds.Width, format).Height);
                }

                return headerHeight + ColumnHeightFudge;
            }

            /// <summary>
            /// Calculate the size of the whole column header.
            /// </summary>
            /// <returns>The size of the header</returns>
            /// <param name="graphics">The parameter of Graphics.</param>
            protected Size CalculateSize(Graphics graphics)
            {
                // The height starts at the floor, becomes the tallest column height, then is
                // capped. For example, floor 20 and columns needing 24 and 43 give 43; with
                // MaximumHeight 40 the result is 40. The width is the plain sum of the column
                // widths.
                var format = StringFormat;

                var width = 0;
                var height = Math.Max(0, this.MinimumHeight);
                for (int i = 0; i < ListView.Columns.Count; i++)
                {
                    var column = ListView.Columns[i];

                    var columnHeight = CalculateColumnHeight(graphics, column, i, format);
                    height = Math.Max(height, columnHeight);

                    width += column.Width;
                }

                // MaximumHeight ( < 0 : Fit )
                if (MaximumHeight >= 0)
                {
                    height = Math.Min(height, MaximumHeight);
                }

                return new Size(width, height);
            }

            /// <summary>
            /// Only the strip right of the last column is invalidated, and nothing happens when the
            /// columns fill the header.
            /// </summary>
            public void InvalidateExtraArea()
            {
                var rect = ExtraBounds;
                if (!rect.IsEmpty)
                {
                    var nativeRect = new NativeMethods.RECT(rect);
                    NativeMethods.InvalidateRect(Handle, ref nativeRect, true);
                }
            }

            /// <summary>
            /// Called after each native header paint. A device context is taken with GetDC, wrapped
            /// in a Graphics that is disposed before ReleaseDC. ReleaseDC returns 0 on failure, and
            /// that case is only logged.
            /// </summary>
            public virtual void DrawExtraArea()
            {
                var bounds = ExtraBounds;
                if (!bounds.IsEmpty)
                {
                    var hDc = NativeMethods.GetDC(Handle);
                    using (var graphics = System.Drawing.Graphics.FromHdc(hDc))
                    {
                        ListView.HandleDrawHeaderExtraArea(graphics, bounds);
                    }
                    const Int32 FAILED = 0;
                    if (NativeMethods.ReleaseDC(Handle, hDc) == FAILED)
                    {
                        Logger.Instance.Debug(
                            $"ReleaseDC error : hWnd={Handle}, hDC={hDc}");
                    }
                }
            }

            /// <summary>
            /// It extends the custom drawing that is not available by .Net.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                // Background erase and all other messages go to the native header unchanged.
                // WM_PAINT is handled natively first so that the extra-area drawing lands on top.
                // HDM_LAYOUT reaches the native header only when HandleLayoutMessage declines it.
                switch (m.Msg)
                {
                    case WM_ERASEBKGND: // 0x14
                        base.WndProc(ref m);
                        break;
                    case NativeMethods.WM_PAINT: // 0xF
                        base.WndProc(ref m);
                        if (NeedsCustomPostPaint)
                        {
                            this.DrawExtraArea();
                        }
                        break;
                    case NativeMethods.HDM_LAYOUT: // 0x1205
                        if (!this.HandleLayoutMessage(ref m))
                        {
                            base.WndProc(ref m);
                        }
                        break;
                    default:
                        base.WndProc(ref m);
                        break;
                }
            }

            /// <summary>
            /// Handles the Layout message. This allows the height of the column header to be modified.
            /// </summary>
            /// <param name="m">The parameters of message.</param>
            protected bool HandleLayoutMessage(ref Message m)
            {
                // With the header hidden, returns false so native layout runs, and PreferredSize
                // keeps whatever value it had.
                if (ListView.HeaderStyle == ColumnHeaderStyle.None)
                {
                    return false;
                }

                // lParam points to an HDLAYOUT whose members point to a RECT and a WINDOWPOS owned
                // by the sender. They are read into copies here, changed, and written back to the
                // same memory below.
                var hdl = (NativeMethods.HDLAYOUT)m.GetLParam(typeof(NativeMethods.HDLAYOUT));

                var rect = (NativeMethods.RECT)Marshal.PtrToStructure(hdl.prc, typeof(NativeMethods.RECT));
                var wpos = (NativeMethods.WINDOWPOS)Marshal.PtrToStructure(hdl.pwpos, typeof(NativeMethods.WINDOWPOS));

                if (this.NeedsCustomLayout)
                {
                    // The height of the column header is calculated from the font used, depending on the word wrap.
                    using (var g = ListView.CreateGraphics())
                    {
                        // use system's TextRenderingHint
                        g.TextRenderingHint = TextRenderingHint.SystemDefault;

                        // The Graphics uses the system text rendering hint so that measurement
                        // matches the header's own text output as closely as this code arranges.
                        this.PreferredSize = CalculateSize(g);

                        // Places the header at the top-left of the offered rectangle, at its full
                        // width and at the computed height.
                        wpos.hwnd = Handle;
                        wpos.hwndInsertAfter = IntPtr.Zero;
                        wpos.flags = NativeMethods.SWP_FRAMECHANGED;
                        wpos.x = rect.Left;
                        wpos.y = rect.Top;
                        wpos.cx = rect.Right - rect.Left;
                        wpos.cy = PreferredSize.Height;

                        // The list area starts below the header.
                        rect.Top = PreferredSize.Height;

                        // The changed structures are copied back into the sender's memory, which
                        // is how HDM_LAYOUT returns its results; false means no old structure
                        // contents at those addresses are freed first.
                        Marshal.StructureToPtr(rect, hdl.prc, false);
                        Marshal.StructureToPtr(wpos, hdl.pwpos, false);
                    }

                    // The repaint is posted rather than done inline, so it runs after the layout
                    // message has finished and the new header height is in effect.
                    ListView.BeginInvoke((MethodInvoker)(() => {
                        Invalidate();
                        ListView.Invalidate();
                    }));
                }
                else
                {
                    // Without word wrap the native header computes its own layout, and
                    // PreferredSize records the size of the rectangle offered to it.
                    this.PreferredSize = rect.Size;
                    return false;
                }
                // True tells WndProc that the layout was answered here, so the native header's own
                // calculation is skipped.
                return true;
            }
        }

        /// <summary>
        /// WM_NCCALCSIZE strips unwanted scroll bar styles before the base computes the frame.
        /// WM_PAINT is bracketed by isInWmPaintMsg. Reflected notifications are routed by their
        /// NMHDR code, and a true return from a handler skips the base for that message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case NativeMethods.WM_NCCALCSIZE: // 0x83
                    // Hides the vertical scroll bar when it is not wanted.
                    if (this.Scrollable && this.ShowVerticalScrollBar == false)
                    {
                        // Each check reads the current style, so the horizontal check sees any
                        // change the vertical check just made. The style is written only when the
                        // bit is actually set.
                        var currentStyle = NativeMethods.GetWindowLong(this.Handle, NativeMethods.GWL_STYLE);
                        if ((currentStyle & NativeMethods.WS_VSCROLL) == NativeMethods.WS_VSCROLL)
                        {
                            var newStyle = currentStyle & (~NativeMethods.WS_VSCROLL);
                            NativeMethods.SetWindowLong(Handle, NativeMethods.GWL_STYLE, newStyle);
                        }
                    }
                    // Hides the horizontal scroll bar when it is not wanted.
                    if (this.Scrollable && this.ShowHorizontalScrollBar == false)
                    {
                        var currentStyle = NativeMethods.GetWindowLong(this.Handle, NativeMethods.GWL_STYLE);
                        if ((currentStyle & NativeMethods.WS_HSCROLL) == NativeMethods.WS_HSCROLL)
                        {
                            var newStyle = currentStyle & (~NativeMethods.WS_HSCROLL);
                            NativeMethods.SetWindowLong(Handle, NativeMethods.GWL_STYLE, newStyle);
                        }
                    }
                    base.WndProc(ref m);
                    break;

                case NativeMethods.WM_PAINT: // 0xF
                    // The flag is raised only for the duration of the base paint, during which the
                    // native control sends its custom-draw notifications.
                    this.isInWmPaintMsg = true;
                    base.WndProc(ref m);
                    this.isInWmPaintMsg = false;
                    break;

                case OCM_NOTIFY: // 0x204E
                    {
                        // The reflected WM_NOTIFY carries an NMHDR at lParam; its code selects
                        // scroll-end or custom-draw handling.
                        var nhdr = (NativeMethods.NMHDR)m.GetLParam(typeof(NativeMethods.NMHDR));
                        switch (nhdr.code)
                        {
                            case LVN_ENDSCROLL: // -181
                                if (this.HandleEndScroll(ref m))
                                    break;
                                base.WndProc(ref m);
                                break;
                            case NativeMethods.NM_CUSTOMDRAW: // -12
                                if (this.HandleCustomDraw(ref m))
                                    break;
                                base.WndProc(ref m);
                                break;
                            default:
                                base.WndProc(ref m);
                                break;
                        }
                    }
                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// A header subclass is attached each time a handle is created, including when the control
        /// recreates its handle.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (this.IsHandleCreated)
            {
                this.headerControl = new NativeListViewHeader(this);
            }
        }

        /// <summary>
        /// The header handle is released while the window still exists, before the base finishes
        /// destruction, and the field is cleared so the Invalidate* methods stop using it.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.headerControl.ReleaseHandle();
                this.headerControl = null;
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Runs repeatedly while a column is being dragged. The header strip right of the last
        /// column and, with item grid lines, the whole list are invalidated so the extra-area lines
        /// follow the moving edge. The Created check skips this before the control exists.
        /// </summary>
        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            base.OnColumnWidthChanging(e);
            if (this.Created)
            {
                // Redraw the header area right of the last column.
                InvalidateHeaderExtraArea(-1);
                if (this.UseItemGridLines)
                {
                    // Redraw the list area outside the items.
                    InvalidateExtraArea();
                }
            }
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");

            base.OnColumnWidthChanged(e);
            // Clamps the column that just changed. With a minimum of 30 and a maximum of 200, a
            // width of 10 becomes 30 and 250 becomes 200; a maximum of 0 skips the upper clamp.
            if (Columns[e.ColumnIndex].Width < MinimumColumnWidth)
            {
                Columns[e.ColumnIndex].Width = MinimumColumnWidth;
            }
            if (MaximumColumnWidth > 0 && Columns[e.ColumnIndex].Width > MaximumColumnWidth)
            {
                Columns[e.ColumnIndex].Width = MaximumColumnWidth;
            }

            // Same invalidation as during dragging, for the final width.
            if (this.Created)
            {
                // Redraw the header area right of the last column.
                InvalidateHeaderExtraArea(-1);
                if (this.UseItemGridLines)
                {
                    // Redraw the list area outside the items.
                    InvalidateExtraArea();
                }
            }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");

            // The base raises DrawColumnHeader first; a handler that sets DrawDefault keeps native
            // drawing. A false return from an overriding HandleDrawHeaderItem also hands the
            // header back to native drawing.
            base.OnDrawColumnHeader(e);
            if (!e.DrawDefault && this.CustomDrawHeader)
            {
                if (!HandleDrawHeaderItem(e))
                {
                    e.DrawDefault = true;
                }
            }
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");

            base.OnDrawItem(e);
            // Each row draw compares the current top index with the recorded one, so a scroll is
            // reported during the next paint, and only once per change.
            if (previousTopItemIndex != TopItem.Index)
            {
                TopItemChanged?.Invoke(this, EventArgs.Empty);

                previousTopItemIndex = TopItem.Index;
            }

            // Same pattern as the header: a handler-set DrawDefault or a false return from
            // HandleDrawItem leaves the row to native drawing.
            if (!e.DrawDefault && this.CustomDrawItem)
            {
                if (!HandleDrawItem(e))
                {
                    e.DrawDefault = true;
                }
            }
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");

            base.OnDrawSubItem(e);
            // Sub-item drawing follows the same handoff rules through HandleDrawSubItem.
            if (!e.DrawDefault && this.CustomDrawSubItem)
            {
                if (!HandleDrawSubItem(e))
                {
                    e.DrawDefault = true;
                }
            }
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");

            base.OnColumnClick(e);
            // Sorting on header click only happens when the sorter is a ListViewItemComparer.
            // Clicking the sorted column toggles the order; clicking another column sorts it
            // ascending. For example, column 2 ascending becomes descending on a second click, and
            // clicking column 3 then gives column 3 ascending.
            var sorter = this.ListViewItemSorter as ListViewItemComparer;
            if (sorter != null)
            {
                // sort(ascending/descending)
                if (e.Column == sorter.Column)
                {
                    sorter.Order =
                        (sorter.Order == SortOrder.Ascending) ?
                            SortOrder.Descending : SortOrder.Ascending;
                }
                else
                {
                    sorter.Column = e.Column;
                    sorter.Order = SortOrder.Ascending;
                }

                this.Sort();
            }
        }

        /// <summary>
        /// After a scroll ends, the whole list is invalidated and repainted at once with Update, so
        /// the grid lines in the empty areas match the new offsets. It returns false so the base
        /// still processes the notification.
        /// </summary>
        protected virtual bool HandleEndScroll(ref Message m)
        {
            // If you want to enable the grid lines of extra area should redraw when it has finished scrolling.
            if (this.UseItemGridLines)
            {
                this.InvalidateExtraArea();
                this.Update();
            }
            return false;
        }

        protected virtual bool HandleCustomDraw(ref Message m)
        {
            // Without owner drawing, every custom-draw notification goes to the base control.
            if (!this.OwnerDraw)
            {
                return false;
            }
            // Notifications outside a WM_PAINT are reported as handled without setting m.Result,
            // so the base never sees them.
            if (!this.isInWmPaintMsg)
            {
                return true;
            }

            var item = (NativeMethods.NMCUSTOMDRAW)m.GetLParam(typeof(NativeMethods.NMCUSTOMDRAW));


            var handled = false;
            int result = 0;

            switch (item.dwDrawStage)
            {
                // At the start of painting, post-paint and per-item notifications are requested.
                // This is what later brings the CDDS_POSTPAINT stage here.
                case NativeMethods.CDDS_PREPAINT:
                    result = NativeMethods.CDRF_NOTIFYPOSTPAINT | NativeMethods.CDRF_NOTIFYITEMDRAW;
                    handled = true;
                    break;
                // After the control has painted, the empty areas are drawn on the paint DC within
                // the notification's rectangle. handled stays false, so the base also processes
                // this stage.
                case NativeMethods.CDDS_POSTPAINT:
                    using (var graphics = Graphics.FromHdc(item.hdc))
                    {
                        this.HandleDrawExtraArea(graphics, (Rectangle)item.rc);
                    }
                    break;
            }

            if (handled)
            {
                m.Result = (IntPtr)result;
            }

            return handled;
        }

        /// <summary>
        /// The callback returning true means it drew the header; otherwise, or without a callback,
        /// default drawing runs. The method always returns true, so OnDrawColumnHeader never sets
        /// DrawDefault from this implementation.
        /// </summary>
        protected virtual bool HandleDrawHeaderItem(DrawListViewColumnHeaderEventArgs e)
        {
            bool handled = false;
            if (CustomDrawHeaderCallback != null)
                handled = CustomDrawHeaderCallback(this, e);
            if (!handled)
                DrawDefaultHeaderItem(e);
            return true;
        }

        /// <summary>
        /// Same contract as HandleDrawHeaderItem, for whole rows.
        /// </summary>
        protected virtual bool HandleDrawItem(DrawListViewItemEventArgs e)
        {
            bool handled = false;
            if (CustomDrawItemCallback != null)
                handled = CustomDrawItemCallback(this, e);
            if (!handled)
                DrawDefaultItem(e);
            return true;
        }

        /// <summary>
        /// Same contract again, for individual sub-items.
        /// </summary>
        protected virtual bool HandleDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            bool handled = false;
            if (CustomDrawSubItemCallback != null)
                handled = CustomDrawSubItemCallback(this, e);
            if (!handled)
                DrawDefaultSubItem(e);
            return true;
        }

        /// <summary>
        /// Draw the extra area of the header.
        /// </summary>
        /// <param name="graphics">Contains information about the vessel entry of The graphic image.</param>
        /// <param name="extraBounds">A vacancy in the region of the column header.</param>
        protected virtual void HandleDrawHeaderExtraArea(Graphics graphics, Rectangle extraBounds)
        {
            // With header grid lines, the strip right of the last column gets a 1 px bottom border
            // when Horizontal is set and a left border of VerticalGridWidth when Vertical is set,
            // so the last column's separator continues into the strip. Without grid lines it is
            // only filled.
            if (this.UseHeaderGridLines)
            {
                var padding = new Padding();
                if ((this.HeaderGridStyle & CustomGridStyle.Horizontal) != 0)
                {
                    padding.Bottom = 1;
                }
                if ((this.HeaderGridStyle & CustomGridStyle.Vertical) != 0)
                {
                    padding.Left = VerticalGridWidth;
                }
                FillItemBackgroundEx(graphics, extraBounds, this.HeaderBackColor, this.HeaderGridColor, padding);
            }
            else
            {
                FillItemBackground(graphics, extraBounds, this.HeaderBackColor);
            }
        }

        /// <summary>
        /// Draw the extra area of the item area.
        /// </summary>
        /// <param name="graphics">Contains information about the vessel entry of The graphic image.</param>
        /// <param name="bounds">A vacancy in the region of the item columns.</param>
        protected virtual void HandleDrawExtraArea(Graphics graphics, Rectangle bounds)
        {
            // Sums the heights of every item, not only visible ones. For example, 5 rows of 20 px
            // in a 300 px area leave an empty band starting 100 px below the top, shifted left by
            // the horizontal scroll offset; if the rows fill the area, the band stays empty.
            Rectangle bottomExtraBounds = Rectangle.Empty;
            var itemHeight = this.GetItemHeightList().Sum();
            if (0 <= itemHeight && itemHeight < bounds.Height)
            {
                var left = bounds.Left - this.HorizontalScrollOffset;
                var top = bounds.Top + itemHeight;
                bottomExtraBounds = new Rectangle(left, top, bounds.Right, bounds.Bottom);
            }

            Rectangle rightExtraBounds = Rectangle.Empty;
            // Column widths are summed the same way: columns totalling 250 px in a 400 px area
            // give a right band starting 250 px from the left.
            var columnWidth = this.GetColumnWidthList().Sum();
            if (0 <= columnWidth && columnWidth < bounds.Width)
            {
                var left = bounds.Left + columnWidth;
                var top = bounds.Top;
                rightExtraBounds = new Rectangle(left, top, bounds.Right, bounds.Bottom);
            }

            bool handled = false;
            // Passed as Color.Empty, so default extra-area drawing never fills, only continues
            // grid lines. A callback returning true replaces all of that drawing.
            Color extraFillColor = Color.Empty;
            if (CustomDrawExtraCallback != null)
                handled = CustomDrawExtraCallback(this, graphics, rightExtraBounds, bottomExtraBounds);
            if (!handled)
                DrawDefaultExtraArea(graphics, rightExtraBounds, bottomExtraBounds, extraFillColor);
        }

        /// <summary>
        /// Fill the background color of the specified area.
        /// </summary>
        /// <param name="graphics">Contains information about the vessel entry of The graphic image.</param>
        /// <param name="bounds">A vacancy in the region of the item columns.</param>
        /// <param name="fillColor">After drawing the background.</param>
        /// <param name="borderColor">The outside of the basic area</param>
        /// <param name="borderSizes">Draw a border placed outside the size.</param>
        /// <param name="maskRegion">Support Area of region.</param>
        public static void FillItemBackgroundEx(Graphics graphics, Rectangle bounds, Color fillColor, Color borderColor, Padding borderSizes, Region maskRegion = null)
        {
            // A null Graphics throws, but an empty rectangle silently draws nothing.
            if (graphics == null)
                throw new ArgumentNullException(nameof(graphics), "Parameter cannot be null.");
            if (bounds.IsEmpty)
                return;

            // A border is drawn only when its colour is visible and at least one side of the
            // padding is nonzero; otherwise the whole bounds are filled.
            var hasBorder = borderColor != Color.Empty && borderColor != Color.Transparent && borderSizes != Padding.Empty;

            var baseBounds = hasBorder ? RectangleExtension.Deflate(bounds, borderSizes) : bounds;
            if (hasBorder)
            {
                Region baseRegion = null, borderRegion = null;
                try
                {
                    baseRegion = new Region(baseBounds);
                    borderRegion = new Region(bounds);
                    // The border is the part of bounds outside the deflated base rectangle, minus
                    // the optional mask; both temporary regions are disposed even if filling
                    // fails.
                    borderRegion.Exclude(baseRegion);
                    if (maskRegion != null)
                    {
                        borderRegion.Exclude(maskRegion);
                    }

                    using (var border = new SolidBrush(borderColor))
                    {
                        graphics.FillRegion(border, borderRegion);
                    }
                }
                finally
                {
                    baseRegion?.Dispose();
                    borderRegion?.Dispose();
                }
            }

            // The fill covers the base rectangle only, so it never overdraws the border ring; an
            // empty or transparent fill colour leaves just the border.
            if (fillColor != Color.Empty && fillColor != Color.Transparent)
            {
                using (var fillRegion = new Region(baseBounds))
                {
                    if (maskRegion != null)
                    {
                        fillRegion.Exclude(maskRegion);
                    }

                    using (var fill = new SolidBrush(fillColor))
                    {
                        graphics.FillRegion(fill, fillRegion);
                    }
                }
            }
        }

        /// <summary>
        /// Fill the background color of the specified area.
        /// </summary>
        /// <param name="graphics">Contains information about the vessel entry of The graphic image.</param>
        /// <param name="bounds">A vacancy in the region of the item columns.</param>
        /// <param name="fillColor">After drawing the background.</param>
        /// <param name="maskRegion">Support Area of region.</param>
        public static void FillItemBackground(Graphics graphics, Rectangle bounds, Color fillColor, Region maskRegion = null)
        {
            // Fill without a border: an empty border colour makes hasBorder false, so the whole
            // bounds are filled, minus the optional mask.
            FillItemBackgroundEx(graphics, bounds, fillColor, Color.Empty, Padding.Empty, maskRegion);
        }

        /// <summary>
        /// Draw the text.
        /// </summary>
        /// <param name="graphics">he parameter of Graphics.</param>
        /// <param name="text">Text to draw.</param>
        /// <param name="font">Parameters is for describing the font of the text.</param>
        /// <param name="bounds">DrawString: Specifies the location of the drawing area of text.</param>
        /// <param name="textColor">Color of the text.</param>
        /// <param name="format">Layout of the text.</param>
        public static void DrawItemText(Graphics graphics,
            string text, Font font, Rectangle bounds, Color textColor, StringFormat format)
        {
            // Nothing is drawn for empty bounds, an empty or transparent colour, or text that is
            // null, empty or only whitespace.
            if (bounds.IsEmpty || textColor == Color.Empty || textColor == Color.Transparent)
                return;

            if (string.IsNullOrEmpty(text) || string.IsNullOrWhiteSpace(text))
                return;

            using (var textBrush = new SolidBrush(textColor))
            {
                graphics.DrawStringAntiAlias(text, font, textBrush, bounds, format);
            }
        }

        /// <summary>
        /// Draw the image.
        /// </summary>
        /// <param name="graphics">Parameters is for culture writing, parameters defining the bounds to be obtained</param>
        /// <param name="image">The image to draw.</param>
        /// <param name="bounds">Parameters containing the size of the rectangle will be drawing.</param>
        /// <param name="alignment">Position of the image within the bounds.</param>
        public static void DrawItemImage(Graphics graphics, Image image, Rectangle bounds, ContentAlignment alignment = ContentAlignment.TopLeft)
        {
            if (graphics == null)
                throw new ArgumentNullException(nameof(graphics), "Parameter cannot be null.");
            if (image == null)
                throw new ArgumentNullException(nameof(image), "Parameter cannot be null.");

            // Offsets are the leftover space, halved for centre alignments. For example, a 16x16
            // image in a 100x20 box at (10,5) with MiddleRight goes to (94,7). An image larger
            // than the box gives negative leftovers, so it starts left of or above the box.
            int x = bounds.X;
            int y = bounds.Y;
            var baseWidth = bounds.Width - image.Width;
            var baseHeight = bounds.Height - image.Height;

            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                    x += 0;
                    y += 0;
                    break;
                case ContentAlignment.TopCenter:
                    x += (baseWidth / 2);
                    y += 0;
                    break;
                case ContentAlignment.TopRight:
                    x += baseWidth;
                    y += 0;
                    break;
                case ContentAlignment.MiddleLeft:
                    x += 0;
                    y += (baseHeight / 2);
                    break;
                case ContentAlignment.MiddleCenter:
                    x += (baseWidth / 2);
                    y += (baseHeight / 2);
                    break;
                case ContentAlignment.MiddleRight:
                    x += baseWidth;
                    y += (baseHeight / 2);
                    break;
                case ContentAlignment.BottomLeft:
                    x += 0;
                    y += baseHeight;
                    break;
                case ContentAlignment.BottomCenter:
                    x += (baseWidth / 2);
                    y += baseHeight;
                    break;
                case ContentAlignment.BottomRight:
                    x += baseWidth;
                    y += baseHeight;
                    break;
            }

            graphics.DrawImage(image, x, y);
        }

        /// <summary>
        /// Draw a gridline to the list more than one for vertical direction.
        /// </summary>
        /// <param name="graphics">Contains information about the vessel entry of the graphic image.</param>
        /// <param name="lineColor">color of grid lines.</param>
        /// <param name="lineWidth">Line width of grid lines</param>
        /// <param name="baseBounds">Area to draw the lines in.</param>
        /// <param name="listOfWidths">Widths of the columns.</param>
        public static void DrawVerticalMultiLines(Graphics graphics, Color lineColor, int lineWidth, Rectangle baseBounds, ICollection<int> listOfWidths)
        {
            // Lines are placed at the running sum of widths, starting at the left edge. With Left
            // 0, Right 250 and widths 100, 80 and 120, lines go at 100 and 180; 300 lies past the
            // right edge and is skipped.
            if (listOfWidths == null || listOfWidths.Count == 0 || lineWidth == 0)
                return;

            var totalWidth = baseBounds.Left;
            foreach (var width in listOfWidths)
            {
                totalWidth += width;
                if (0 < totalWidth && totalWidth <= baseBounds.Right)
                {
                    DrawVerticalGridLine(graphics, lineColor, lineWidth, totalWidth, baseBounds.Top, baseBounds.Bottom);
                }
            }
        }

        /// <summary>
        /// Lines: draws single-line grid.
        /// </summary>
        /// <param name="graphics">Contains information about the vessel entry of the graphic image.</param>
        /// <param name="lineColor">Line color of grid lines.</param>
        /// <param name="lineWidth">Line width of grid lines.</param>
        /// <param name="baseX">X coordinate of the line.</param>
        /// <param name="startY">Line of the origin coordinates.</param>
        /// <param name="endY">Line of end coordinates.</param>
        public static void DrawVerticalGridLine(Graphics graphics, Color lineColor, int lineWidth, int baseX, int startY, int endY)
        {
            if (graphics == null)
                throw new ArgumentNullException(nameof(graphics), "Parameter cannot be null.");
            if (lineColor.IsEmpty || lineWidth == 0)
                return;

            // A 1 px pen is drawn lineWidth times, moving left each time: width 2 at x = 100 draws
            // at 100 and 99. A negative width draws nothing, because the loop does not run.
            using (Pen penPen = new Pen(lineColor, 1.00f))
            {
                var posX = baseX;

                for (var i = 0; i < lineWidth; i++)
                    graphics.DrawLine(penPen, posX - i, startY, posX - i, endY);
            }
        }

        /// <summary>
        /// Draw a gridline to the list more than one for the horizontal direction.
        /// </summary>
        /// <param name="graphics">Contains information about the vessel entry of the graphic image..</param>
        /// <param name="lineColor">color of grid lines.</param>
        /// <param name="lineWidth">Line width of grid lines.</param>
        /// <param name="baseBounds">Area to draw the lines in.</param>
        /// <param name="listOfHeights">Heights of the items.</param>
        public static void DrawHorizontalMultiLines(Graphics graphics, Color lineColor, int lineWidth, Rectangle baseBounds, ICollection<int> listOfHeights)
        {
            // Same running-sum placement as the vertical version, measured from the top edge and
            // bounded by the bottom.
            if (listOfHeights == null || listOfHeights.Count == 0 || lineWidth == 0)
                return;

            var totalHeight = baseBounds.Top;
            foreach (var height in listOfHeights)
            {
                totalHeight += height;
                if (0 < totalHeight && totalHeight <= baseBounds.Bottom)
                {
                    DrawHorizontalGridLine(graphics, lineColor, lineWidth, totalHeight, baseBounds.Left, baseBounds.Right);
                }
            }
        }

        /// <summary>
        /// Lines: draws single-line grid.
        /// </summary>
        /// <param name="graphics">Contains information about the vessel entry of the graphic image.</param>
        /// <param name="lineColor">Line color of grid lines.</param>
        /// <param name="lineWidth">Line width of grid lines.</param>
        /// <param name="baseY">Y coordinate of the line.</param>
        /// <param name="startX">Line of the origin coordinates.</param>
        /// <param name="endX">Line of end coordinates.</param>
        public static void DrawHorizontalGridLine(Graphics graphics, Color lineColor, int lineWidth, int baseY, int startX, int endX)
        {
            if (graphics == null)
                throw new ArgumentNullException(nameof(graphics), "Parameter cannot be null.");
            if (lineColor.IsEmpty || lineWidth == 0)
                return;

            using (Pen linePen = new Pen(lineColor, 1.00f))
            {
                // The check keeps baseY - 1 from wrapping around below int.MinValue.
                if (baseY < int.MinValue + 1)
                {
                    throw new OverflowException("Below the minimum value of int.");
                }
                // The first line sits one pixel above baseY and later ones move up: baseY 40 with
                // width 2 draws rows 39 and 38, inside a row whose bottom edge is 40.
                var posY = baseY - 1;
                for (var i = 0; i < lineWidth; i++)
                    graphics.DrawLine(linePen, startX, posY - i, endX, posY - i);
            }
        }

        /// <summary>
        /// Draw the column header default.
        /// </summary>
        /// <param name="e">Parameters to draw the column header. Defines the blush.</param>
        public virtual void DrawDefaultHeaderItem(DrawListViewColumnHeaderEventArgs e)
        {
            // The background goes first so the title text is drawn over it.
            var normalTextColor = HeaderForeColor;
            var normalBackColor = HeaderBackColor;
            var normalGridColor = HeaderGridColor;

            DrawDefaultHeaderItemBackground(e, normalBackColor, normalGridColor);
            DrawDefaultHeaderItemText(e, normalTextColor);
        }

        /// <summary>
        /// Draw the background of the header.
        /// </summary>
        /// <param name="e">Parameters to draw the column header. Defines the blush.</param>
        /// <param name="headerBackColor">-Color of the header</param>
        /// <param name="headerGridColor">Grid color of headers</param>
        public virtual void DrawDefaultHeaderItemBackground(DrawListViewColumnHeaderEventArgs e,
            Color headerBackColor, Color headerGridColor)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");

            // The bottom border uses HorizontalGridWidth, and the left border uses
            // VerticalGridWidth as a separator from the previous column.
            if (this.UseHeaderGridLines)
            {
                var padding = new Padding();
                if ((this.HeaderGridStyle & CustomGridStyle.Horizontal) != 0)
                {
                    padding.Bottom = HorizontalGridWidth;
                }
                if ((this.HeaderGridStyle & CustomGridStyle.Vertical) != 0)
                {
                    // The first column, and any header lying at or left of the control's left
                    // coordinate, gets no left border.
                    if (e.Bounds.Left > this.Bounds.Left && e.ColumnIndex > 0)
                    {
                        padding.Left = VerticalGridWidth;
                    }
                }
                FillItemBackgroundEx(e.Graphics, e.Bounds, headerBackColor, headerGridColor, padding);
            }
            else
            {
                FillItemBackground(e.Graphics, e.Bounds, headerBackColor);
            }
        }

        /// <summary>
        /// Draw the text of the header.
        /// </summary>
        /// <param name="e">Parameters to draw the column header. Defines the blush.</param>
        /// <param name="headerTextColor">-Color of the header</param>
        public virtual void DrawDefaultHeaderItemText(DrawListViewColumnHeaderEventArgs e, Color headerTextColor)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");

            // The title is drawn inside the padded bounds with the header font and the cached
            // header format, so wrapping and alignment match what CalculateColumnHeight measured.
            if (!string.IsNullOrEmpty(e.Header.Text))
            {
                var textBounds = RectangleExtension.Deflate(e.Bounds, DrawHeaderPadding);
                DrawItemText(e.Graphics, e.Header.Text, HeaderFont, textBounds, headerTextColor, this.HeaderStringFormat);
            }
        }

        /// <summary>
        /// Draw the item by Item Default.
        /// </summary>
        /// <param name="e">Parameters to draw the item. Defines the blush.</param>
        public virtual void DrawDefaultItem(DrawListViewItemEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");

            // Item
            var normalTextColor = (!e.Item.ForeColor.IsEmpty) ? e.Item.ForeColor : this.ForeColor;
            var normalBackColor = (!e.Item.BackColor.IsEmpty) ? e.Item.BackColor : this.BackColor;
            var normalGridColor = GridColor;

            // Highlight
            var highlightTextColor = HighlightForeColor;
            var highlightBackColor = HighlightBackColor;
            var highlightBorderColor = HighlightGridColor;

            DrawDefaultItemBackground(e, normalBackColor, highlightBackColor, highlightBorderColor);
            DrawDefaultItemContent(e, normalTextColor, highlightTextColor);
            DrawDefaultItemGridLine(e, normalGridColor);
        }

        /// <summary>
        /// Draw the background of the Item.
        /// </summary>
        /// <param name="e">Parameters to draw the column header items. Defines the blush.</param>
        /// <param name="normalBackColor">-Color of the background(use in Normal.Not colors if Empty)</param>
        /// <param name="selectBackColor">-Color of the background(use in Selected.Not colors if Empty)</param>
        /// <param name="selectBorderColor">The color of the border(use in Selected.Not colors if Empty)</param>
        public virtual void DrawDefaultItemBackground(DrawListViewItemEventArgs e,
            Color normalBackColor, Color selectBackColor, Color selectBorderColor)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");

            // A selected row in full-row mode gets the highlight fill inside a border of
            // HighlightBorderWidth; otherwise the normal colour is used, and an empty normal
            // colour paints nothing.
            if (e.Item.Selected && FullRowSelect)
            {
                FillItemBackgroundEx(e.Graphics, e.Bounds, selectBackColor, selectBorderColor,
                    new Padding(HighlightBorderWidth));
            }
            else
            {
                if (!normalBackColor.IsEmpty)
                {
                    // With HorizontalGridWidth 2, one bottom pixel row is left unfilled; the grid
                    // line drawn afterwards covers the bottom two rows.
                    var baseBounds = RectangleExtension.Deflate(e.Bounds, 0, 0, 0, this.HorizontalGridWidth - 1);
                    FillItemBackground(e.Graphics, baseBounds, normalBackColor);
                }
            }
        }

        /// <summary>
        /// Draw the contents of the item.
        /// </summary>
        /// <param name="e">Parameters to draw the column header items. Defines the blush.</param>
        /// <param name="normalTextColor">-Color of the text(use in Normal.)</param>
        /// <param name="selectedTextColor">-Color of the text(use in Selected.)</param>
        public virtual void DrawDefaultItemContent(DrawListViewItemEventArgs e,
            Color normalTextColor, Color selectedTextColor)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");

            var bounds = e.Bounds;

            // In Details view with sub-items, column 0 content is limited to end one pixel before
            // sub-item 1 starts, so the text and icon do not run into the next column.
            if (this.View == View.Details && e.Item.SubItems.Count > 1)
            {
                bounds.Width = e.Item.SubItems[1].Bounds.X - 1 - bounds.X;
            }

            var baseBounds = RectangleExtension.Deflate(bounds, DrawItemPadding);

            // Content is clipped to the padded bounds and also kept inside the highlight border or
            // above the bottom grid line, so neither gets overdrawn.
            var baseCullRect = Rectangle.Intersect(baseBounds, RectangleExtension.Deflate(bounds,
                (e.Item.Selected && FullRowSelect)
                ? new Padding(HighlightBorderWidth)
                : new Padding(0, 0, 0, this.HorizontalGridWidth - 1)));

            var selected = e.Item.Selected;
            var checkBoxAlignment = ContentAlignment.MiddleLeft;
            var iconImageAlignment = this.ItemIconAlignment;
            var itemText = e.Item.Text;
            var itemFont = e.Item.Font;
            var itemStringAlignment = StringAlignment.Near;

            // The caller's clip is saved and restored at the end, so later sub-item drawing on the
            // same Graphics is not limited to this cell.
            var currentClip = e.Graphics.ClipBounds;
            e.Graphics.SetClip(baseCullRect);

            // draw state image
            Image stateImage;
            // The check box state image is drawn only when CheckBoxes is on; the content bounds
            // then move right past it before the icon is placed.
            if (this.CheckBoxes && this.TryGetStateImage(e.Item, out stateImage))
            {
                DrawItemImage(e.Graphics, stateImage, baseBounds, checkBoxAlignment);

                RectangleExtension.Deflate(ref baseBounds, stateImage.Width + DrawItemContentsSpacing, 0, 0, 0);
            }

            // draw item image
            Image itemImage;
            // The icon comes from the image list for the current view, by key first and then by
            // index, and the text starts after it.
            if (this.TryGetItemImage(e.Item, out itemImage))
            {
                DrawItemImage(e.Graphics, itemImage, baseBounds, iconImageAlignment);

                RectangleExtension.Deflate(ref baseBounds, itemImage.Width + DrawItemContentsSpacing, 0, 0, 0);
            }

            // The text colour switches to the selected colour for selected items, whatever
            // FullRowSelect is; the copied base format is disposed after use.
            if (!string.IsNullOrEmpty(itemText))
            {
                var textColor = (selected) ? selectedTextColor : normalTextColor;

                using (var textFormat = new StringFormat(this.ItemStringFormatBase)
                {
                    Alignment = itemStringAlignment,
                })
                {
                    DrawItemText(e.Graphics, itemText, itemFont, baseBounds, textColor, textFormat);
                }
            }

            e.Graphics.SetClip(currentClip);
        }

        /// <summary>
        /// Draw a grid line around the item grid.
        /// </summary>
        /// <param name="e">Parameters to draw the column header items. Defines the blush.</param>
        /// <param name="gridColor">The color of the grid lines.</param>
        public virtual void DrawDefaultItemGridLine(DrawListViewItemEventArgs e, Color gridColor)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");

            var bounds = e.Bounds;
            // Vertical separators for every column boundary are drawn across this row's bounds, so
            // one row draw produces all of its column lines.
            if (UseItemGridLines)
            {
                if ((this.GridStyle & CustomGridStyle.Vertical) != 0)
                {
                    // draws the vertical gridlines.
                    var listOfWidths = GetColumnWidthList();
                    DrawVerticalMultiLines(e.Graphics, gridColor, VerticalGridWidth, bounds, listOfWidths);
                }

                // Selected rows skip the bottom line, leaving their highlight border intact.
                if ((this.GridStyle & CustomGridStyle.Horizontal) != 0 &&
                    !e.Item.Selected)
                {
                    // draws the item horizontal gridlines.
                    DrawHorizontalGridLine(e.Graphics, gridColor, HorizontalGridWidth, bounds.Bottom, bounds.Left, bounds.Right);
                }
            }
        }

        /// <summary>
        /// Draw the subitems default.
        /// </summary>
        /// <param name="e">Parameters to draw the item. Defines blush and subitems.</param>
        public virtual void DrawDefaultSubItem(DrawListViewSubItemEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");

            // Item
            var normalTextColor = (!e.SubItem.ForeColor.IsEmpty) ? e.SubItem.ForeColor :
                (!e.Item.ForeColor.IsEmpty) ? e.Item.ForeColor : this.ForeColor;
            var normalBackColor = (!e.SubItem.BackColor.IsEmpty) ? e.SubItem.BackColor :
                (!e.Item.BackColor.IsEmpty) ? e.Item.BackColor : this.BackColor;

            // Highlight
            var highlightTextColor = HighlightForeColor;
            var highlightBackColor = HighlightBackColor;
            var highlightBorderColor = HighlightGridColor;

            // Column 0 is drawn together with the item itself,
            // so nothing is drawn for sub-item 0.
            if (e.ColumnIndex == 0)
            {
                return;
            }

            DrawDefaultSubItemBackground(e, normalBackColor, highlightBackColor, highlightBorderColor);
            DrawDefaultSubItemContent(e, normalTextColor, highlightTextColor);
        }

        /// <summary>
        /// Draw the background of the subitem.
        /// </summary>
        /// <param name="e">Parameters to draw the column header items. Defines the blush an subitems</param>
        /// <param name="normalBackColor">-Color of the background(use in Normal.)</param>
        /// <param name="selectBackColor">-Color of the background(use in Selected.)</param>
        /// <param name="selectBorderColor">-Color of the border(use in Selected.)</param>
        public virtual void DrawDefaultSubItemBackground(DrawListViewSubItemEventArgs e,
            Color normalBackColor, Color selectBackColor, Color selectBorderColor)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");

            // The per-cell highlight is used only when FullRowSelect is off; in full-row mode the
            // item background has already painted the whole row.
            if (e.Item.Selected && !FullRowSelect)
            {
                FillItemBackgroundEx(e.Graphics, e.Bounds, selectBackColor, selectBorderColor,
                    new Padding(HighlightBorderWidth));
            }
            else
            {
                // Fills only when the sub-item colour differs from both the item and control
                // colours, since those are already painted by the row background.
                if (normalBackColor.IsEmpty == false && normalBackColor != e.Item.BackColor && normalBackColor != this.BackColor)
                {
                    var baseBounds = RectangleExtension.Deflate(e.Bounds, 0, 0, 0, this.HorizontalGridWidth - 1);

                    // With vertical grid lines, the fill also stops VerticalGridWidth short of the
                    // right edge so it does not cover the column separator.
                    if (this.UseItemGridLines && (this.GridStyle & CustomGridStyle.Vertical) != 0)
                        RectangleExtension.Deflate(ref baseBounds, 0, 0, this.VerticalGridWidth, 0);

                    FillItemBackground(e.Graphics, baseBounds, normalBackColor);
                }
            }
        }

        /// <summary>
        /// Draw the contents of the sub-item
        /// </summary>
        /// <param name="e">Parameters to draw the column header items. Defines the blush an subitems.</param>
        /// <param name="normalTextColor">-Color of the text(use in Normal.)</param>
        /// <param name="selectTextColor">-Color of the text(use in Selected.)</param>
        public virtual void DrawDefaultSubItemContent(DrawListViewSubItemEventArgs e,
            Color normalTextColor, Color selectTextColor)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");

            // Sub-item text is laid out in the cell deflated by DrawItemPadding, with no image
            // handling and no clipping.
            var baseBounds = RectangleExtension.Deflate(e.Bounds, DrawItemPadding);

            var selected = e.Item.Selected;

            var itemText = e.SubItem.Text;
            var itemFont = e.SubItem.Font;
            // The alignment follows the column header's TextAlign, so a right-aligned column draws
            // its cells right-aligned.
            var itemStringAlignment = GetHorizontalHeaderStringAlignment(e.Header.TextAlign);

            if (!string.IsNullOrEmpty(e.SubItem.Text))
            {
                var textColor = (selected) ? selectTextColor : normalTextColor;

                using (var textFormat = new StringFormat(this.ItemStringFormatBase)
                {
                    Alignment = itemStringAlignment,
                })
                {
                    DrawItemText(e.Graphics, itemText, itemFont, baseBounds, textColor, textFormat);
                }
            }
        }

        /// <summary>
        /// draw an area not present in the item.
        /// </summary>
        /// <param name="graphics">The rectangular to draw. Contains information about the vessel entry of the graphic image.</param>
        /// <param name="rightBounds">A vacancy in the right side of the region.</param>
        /// <param name="bottomBounds">A vacancy in the lower regions.</param>
        /// <param name="extraFillColor">Coating color.</param>
        public virtual void DrawDefaultExtraArea(Graphics graphics, Rectangle rightBounds, Rectangle bottomBounds,
            Color extraFillColor)
        {
            if (graphics == null)
                throw new ArgumentNullException(nameof(graphics), "Parameter cannot be null.");

            // Below the last row, the column separators are continued down to the bottom of the
            // empty band.
            if (!bottomBounds.IsEmpty)
            {
                var baseBounds = bottomBounds;

                // fill the background color.
                if (extraFillColor != Color.Empty)
                {
                    using (var fillBrush = new SolidBrush(extraFillColor))
                    {
                        graphics.FillRectangle(fillBrush, baseBounds);
                    }
                }

                // draws the vertical gridlines.
                if (UseItemGridLines && (GridStyle & CustomGridStyle.Vertical) != 0)
                {
                    var listOfWidths = GetColumnWidthList();
                    DrawVerticalMultiLines(graphics, GridColor, VerticalGridWidth, baseBounds, listOfWidths);
                }
            }

            // Right of the last column, each row's bottom line is continued across the empty band,
            // using the running heights of all items from the band's top.
            if (!rightBounds.IsEmpty)
            {
                var baseBounds = rightBounds;

                // fill the background color.
                if (extraFillColor != Color.Empty)
                {
                    using (var fillBrush = new SolidBrush(extraFillColor))
                    {
                        graphics.FillRectangle(fillBrush, baseBounds);
                    }
                }

                // draws the horizontal gridlines.
                if (UseItemGridLines && (GridStyle & CustomGridStyle.Horizontal) != 0)
                {
                    var listOfHeights = GetItemHeightList();
                    DrawHorizontalMultiLines(graphics, GridColor, HorizontalGridWidth, baseBounds, listOfHeights);
                }
            }
        }

        /// <summary>
        /// ContentAlignment values are single bits: Left values are 0x001, 0x010 and 0x100. For
        /// example, MiddleRight is 0x040: it misses 0x111 and 0x222 and hits 0x444, giving Far. A
        /// value with no recognised bit gives Near.
        /// </summary>
        public static StringAlignment GetHorizontalHeaderStringAlignment(ContentAlignment align)
        {
            int dnum = (int)align;

            if ((dnum & 0x111) != 0) // ContentAlignment.???Left
                return StringAlignment.Near;

            if ((dnum & 0x222) != 0) // ContentAlignment.???Center
                return StringAlignment.Center;

            if ((dnum & 0x444) != 0) // ContentAlignment.???Right
                return StringAlignment.Far;

            return StringAlignment.Near;
        }

        /// <summary>
        /// Rows are tested by nibble: Top values lie in 0x00F, Middle in 0x0F0 and Bottom in 0xF00.
        /// For example, MiddleRight (0x040) gives Center.
        /// </summary>
        public static StringAlignment GetVerticalHeaderStringAlignment(ContentAlignment align)
        {
            int dnum = (int)align;

            if ((dnum & 0xf) != 0) // ContentAlignment.Top???
                return StringAlignment.Near;

            if ((dnum & 0xf0) != 0) // ContentAlignment.Middle???
                return StringAlignment.Center;

            if ((dnum & 0xf00) != 0) // ContentAlignment.Bottom???
                return StringAlignment.Far;

            return StringAlignment.Near;
        }

        /// <summary>
        /// Overload for column TextAlign; any value outside the three cases gives Near.
        /// </summary>
        public static StringAlignment GetHorizontalHeaderStringAlignment(HorizontalAlignment align)
        {
            switch (align)
            {
                case HorizontalAlignment.Left: return StringAlignment.Near;
                case HorizontalAlignment.Center: return StringAlignment.Center;
                case HorizontalAlignment.Right: return StringAlignment.Far;
            }
            return StringAlignment.Near;
        }

        /// <summary>
        /// Either the Selected or the Focused flag makes a state count as selected.
        /// </summary>
        public virtual bool IsSelectedItemState(ListViewItemStates state)
        {
            return (state & ListViewItemStates.Selected) != 0 ||
                   (state & ListViewItemStates.Focused) != 0;
        }

        /// <summary>
        /// Widths in Columns collection order, built fresh on each call; it is used by grid drawing
        /// and extra-area sizing on every paint.
        /// </summary>
        public List<int> GetColumnWidthList()
        {
            var columnWidthList = new List<int>();
            foreach (ColumnHeader column in this.Columns)
            {
                columnWidthList.Add(column.Width);
            }
            return columnWidthList;
        }

        /// <summary>
        /// Heights of every item in the list, not only visible ones, built on each call; skipped
        /// null entries shorten the list.
        /// </summary>
        public List<int> GetItemHeightList()
        {
            var itemHeightList = new List<int>();
            foreach (ListViewItem item in this.Items)
            {
                if (item != null)
                {
                    itemHeightList.Add(item.Bounds.Height);
                }
            }
            return itemHeightList;
        }

        #region ItemImages

        /// <summary>
        /// LargeIcon uses LargeImageList, SmallIcon and Details use SmallImageList, and any other
        /// view yields null, so items there never get an icon.
        /// </summary>
        public ImageList ItemImageList
        {
            get
            {
                ImageList imageList = null;

                if (this.View == View.LargeIcon)
                {
                    imageList = this.LargeImageList;
                }
                else if (this.View == View.SmallIcon ||
                         this.View == View.Details)
                {
                    imageList = this.SmallImageList;
                }

                return imageList;
            }
        }

        /// <summary>
        /// A null item throws. An image key found in the list wins over the image index.
        /// </summary>
        public bool TryGetItemImage(ListViewItem item, out Image itemImage)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item), "Parameter cannot be null.");

            return TryGetImageByKeyOrIndex(ItemImageList, item.ImageKey, item.ImageIndex, out itemImage);
        }

        public bool IsItemImageAvailable(ListViewItem item)
        {
            return TryGetItemImage(item, out var unused);
        }

        /// <summary>
        /// With check boxes, the index is 1 for checked and 0 for unchecked; otherwise it is the
        /// item's StateImageIndex. Without a state image list it returns false before checking the
        /// item for null.
        /// </summary>
        public bool TryGetStateImage(ListViewItem item, out Image stateImage)
        {
            if (this.StateImageList != null)
            {
                if (item == null)
                    throw new ArgumentNullException(nameof(item), "Parameter cannot be null.");

                var imageIndex = (this.CheckBoxes) ? (item.Checked) ? 1 : 0
                    : item.StateImageIndex;

                return TryGetImageByIndex(this.StateImageList, imageIndex, out stateImage);
            }
            else
            {
                stateImage = null;
                return false;
            }
        }

        /// <summary>
        /// Unlike TryGetStateImage, this always tests StateImageIndex, even when CheckBoxes is on.
        /// </summary>
        public bool IsStateImageAvailable(ListViewItem item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item), "Parameter cannot be null.");

            return ContainsImageIndex(this.StateImageList, item.StateImageIndex);
        }

        /// <summary>
        /// Resets a ListViewItemComparer to column 0 ascending and sorts; with any other sorter, or
        /// none, nothing happens.
        /// </summary>
        public void FirstSort()
        {
            var sorter = this.ListViewItemSorter as ListViewItemComparer;
            if (sorter != null)
            {
                sorter.Column = 0;
                sorter.Order = SortOrder.Ascending;
                this.Sort();
            }
        }

        #endregion // ItemImages

        #region Protected Methods

        /// <summary>
        /// Invalidates the whole control, but only while the header subclass exists, which means
        /// only while a handle exists.
        /// </summary>
        protected virtual void InvalidateExtraArea()
        {
            if (this.headerControl == null)
                return;

            this.Invalidate();
        }

        /// <summary>
        /// Forwards to the header subclass, which invalidates only the strip right of the last
        /// column, and does nothing without a handle.
        /// </summary>
        protected virtual void InvalidateHeaderExtraArea(int startColumnIndex = -1)
        {
            if (this.headerControl == null)
                return;

            this.headerControl.InvalidateExtraArea();
        }

        /// <summary>
        /// GetScrollInfo requires cbSize to hold the structure size and fMask to name the fields
        /// wanted; the result reports whether the call succeeded.
        /// </summary>
        protected virtual bool TryGetScrollInfo(int nBar, uint fMask, out NativeMethods.SCROLLINFO si)
        {
            si = new NativeMethods.SCROLLINFO();
            si.cbSize = (uint)Marshal.SizeOf(si);
            si.fMask = fMask;
            return NativeMethods.GetScrollInfo(this.Handle, nBar, ref si);
        }

        /// <summary>
        /// Succeeds only with a list, a non-empty key and a key present in the list; otherwise the
        /// image is null.
        /// </summary>
        protected static bool TryGetImageByKey(ImageList imageList, string key, out Image image)
        {
            if (imageList != null && !string.IsNullOrEmpty(key) &&
                imageList.Images.ContainsKey(key))
            {
                image = imageList.Images[key];
                return true;
            }
            else
            {
                image = null;
                return false;
            }
        }

        /// <summary>
        /// The index must lie in the range from 0 to Count minus 1, so the usual -1 for "no image"
        /// fails here.
        /// </summary>
        protected static bool TryGetImageByIndex(ImageList imageList, int index, out Image image)
        {
            if (imageList != null &&
                0 <= index && index < imageList.Images.Count)
            {
                image = imageList.Images[index];
                return true;
            }
            else
            {
                image = null;
                return false;
            }
        }

        /// <summary>
        /// A key match wins; the index is tried only when the key lookup fails.
        /// </summary>
        protected static bool TryGetImageByKeyOrIndex(ImageList imageList, string imageKey, int imageIndex, out Image image)
        {
            if (imageList != null)
            {
                if (TryGetImageByKey(imageList, imageKey, out image) ||
                    TryGetImageByIndex(imageList, imageIndex, out image))
                {
                    return true;
                }
            }

            image = null;
            return false;
        }

        protected static bool ContainsImageKey(ImageList imageList, string imageKey)
        {
            // Lookup used only for its success flag; the found image is discarded.
            return TryGetImageByKey(imageList, imageKey, out var unused);
        }

        protected static bool ContainsImageIndex(ImageList imageList, int imageIndex)
        {
            return TryGetImageByIndex(imageList, imageIndex, out var unused);
        }

        protected static bool ContainsImageKeyOrIndex(ImageList imageList, string imageKey, int imageIndex)
        {
            return TryGetImageByKeyOrIndex(imageList, imageKey, imageIndex, out var unused);
        }

        #endregion // Protected Methods

        #endregion // Methods
    }
}
