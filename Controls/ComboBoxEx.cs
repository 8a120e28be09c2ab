/*
 * Owner-draws a drop-down-list combo box in theme colours. The constructor forces OwnerDrawFixed
 * and DropDownList and sends each DrawItem event to HandleDrawComboBoxItem. That method picks the
 * text and fill brushes from the item's selected and enabled state and passes them to
 * DrawCustomComboBoxItem, which paints the background and the antialiased text. The brushes and
 * the string format are created once per instance and reused for every item. Opening the list
 * widens the drop-down to fit its longest item.
 */
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Controls.ListControlElements;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls
{
    public class ComboBoxEx : ComboBox
    {
        public static readonly Color NormalTextColor = ThemeColor.Black1;
        public static readonly Color NormalBackColor = ListViewConstants.ItemBackColor;

        public static readonly Color SelectedTextColor = ThemeColor.Black1;
        public static readonly Color SelectedBackColor = ListViewConstants.SelectedItemBackColor;

        public static readonly Color DisabledTextColor = ThemeColor.Black2;
        public static readonly Color DisabledBackColor = ThemeColor.Gray4;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Left-aligned and vertically centred text, shared by every drawn item.
        /// </summary>
        protected StringFormat m_ItemStringFormat { get; } = new StringFormat()
        {
            Alignment = StringAlignment.Near,
            LineAlignment = StringAlignment.Center
        };

        /// <summary>
        /// Brush pairs for the normal, selected and disabled states, created once per control and
        /// exposed to subclasses.
        /// </summary>
        protected SolidBrush m_ItemTextBrush { get; } = new SolidBrush(NormalTextColor);
        protected SolidBrush m_ItemBackBrush { get; } = new SolidBrush(NormalBackColor);

        protected SolidBrush m_SelectedItemTextBrush { get; } = new SolidBrush(SelectedTextColor);
        protected SolidBrush m_SelectedItemBackBrush { get; } = new SolidBrush(SelectedBackColor);

        protected SolidBrush m_DisabledTextBrush { get; } = new SolidBrush(DisabledTextColor);
        protected SolidBrush m_DisabledBackBrush { get; } = new SolidBrush(DisabledBackColor);

        public ComboBoxEx() 
        {
            InitializeComponent();
            // Owner drawing must be on for the DrawItem handler below to be raised at all.
            DrawMode = DrawMode.OwnerDrawFixed;
            DrawItem += (sender, e) =>
            {
                HandleDrawComboBoxItem(e);
            };

            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// The setter is narrowed to protected and the property is hidden from the designer, so
        /// outside code cannot switch off the owner drawing this class depends on.
        /// </summary>
        [Browsable(false), DefaultValue(typeof(DrawMode), "OwnerDrawFixed")]
        public new DrawMode DrawMode
        {
            get { return base.DrawMode; }
            protected set { base.DrawMode = value; }
        }

        /// <summary>
        /// Still publicly settable, but any style other than DropDownList makes
        /// DrawCustomComboBoxItem log an error and throw on the next paint.
        /// </summary>
        [Browsable(false)]
        public new ComboBoxStyle DropDownStyle
        {
            get { return base.DropDownStyle; }
            set { base.DropDownStyle = value; }
        }

        protected virtual void HandleDrawComboBoxItem(DrawItemEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");

            // An index of -1 means there is no item for this paint, for example a closed box with
            // nothing selected. Only the background is painted then, because the text is empty.
            string itemText = e.Index >= 0 ? GetItemText(Items[e.Index]) : string.Empty;

            Font itemFont = Font;

            // ComboBoxEdit marks the closed box's own display area. Excluding it keeps the closed
            // control in normal colours even when it reports Selected, so only the highlighted row
            // in the open list gets the selected brushes.
            bool isSelected = ((e.State & DrawItemState.ComboBoxEdit) == 0) && ((e.State & DrawItemState.Selected) != 0);
            SolidBrush textBrush = isSelected ? m_SelectedItemTextBrush : m_ItemTextBrush;
            SolidBrush fillBrush = isSelected ? m_SelectedItemBackBrush : m_ItemBackBrush;
            // The disabled state overrides selection: a disabled box always uses the grey pair.
            if (!Enabled)
            {
                textBrush = m_DisabledTextBrush;
                fillBrush = m_DisabledBackBrush;
            }

            DrawCustomComboBoxItem(e.Graphics, e.Bounds, itemText, itemFont, textBrush, fillBrush);
        }

        protected virtual void DrawCustomComboBoxItem(Graphics graphics, Rectangle bounds, string itemText, Font itemFont, SolidBrush textBrush, SolidBrush fillBrush, SolidBrush gridBrush = null, int gridLineWidth = 0)
        {
            if (graphics == null)
                throw new ArgumentNullException(nameof(graphics), "Parameter cannot be null.");

            if (DropDownStyle != ComboBoxStyle.DropDownList)
            {
                Logger.Instance.Error($"Unsupported DropDownStyle={DropDownStyle}");
                throw new NotSupportedException(nameof(DropDownStyle));
            }

            Rectangle innerBounds = bounds;
            if (innerBounds != bounds && gridBrush != null && gridLineWidth > 0)
            {
                graphics.FillRectangle(gridBrush, bounds);
                if (gridLineWidth > 0)
                {
                    innerBounds.Deflate(gridLineWidth, gridLineWidth);
                }
            }

            // Skips the fill for empty bounds and for a null brush. Text is drawn afterwards, so
            // it sits on top of the fill.
            if (!innerBounds.IsEmpty && fillBrush != null)
            {
                graphics.FillRectangle(fillBrush, innerBounds);
            }

            if (!string.IsNullOrEmpty(itemText) && textBrush != null)
            {
                Rectangle textRectangle = innerBounds;
                textRectangle.OffsetX(1);
                graphics.DrawStringAntiAlias(itemText, itemFont, textBrush, textRectangle, m_ItemStringFormat);
            }
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);

            // Each item is measured in the control's font, with two leading spaces as padding. The
            // width starts from the current DropDownWidth, so the list only ever grows. For
            // example, with DropDownWidth 120 and a widest measured text of 143.4, Ceiling gives
            // 144.
            using (Graphics g = CreateGraphics())
            {
                var f = Font;
                var width = (float)DropDownWidth;
                foreach (var item in Items)
                {
                    string s = "  " + GetItemText(item);
                    width = Math.Max(width, g.MeasureString(s, f).Width);
                }   
                DropDownWidth = (int)Math.Ceiling(width);
            }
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
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
