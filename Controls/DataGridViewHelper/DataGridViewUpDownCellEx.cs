using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Controls.DataGridViewHelper
{
    /// <summary>
    /// Cell type for DataGridViewUpDownColumnEx. The value is the number as text (the bound block
    /// properties are strings in the display unit). Editing goes through
    /// DataGridViewUpDownEditingControlEx, limited to Minimum..Maximum. Outside edit mode the
    /// number is drawn right-aligned with the column's decimal places and unit text.
    /// </summary>
    internal class DataGridViewUpDownCellEx : DataGridViewTextBoxCell
    {
        private static readonly Type defaultEditType = typeof(DataGridViewUpDownEditingControlEx);

        private static readonly Type defaultValueType = typeof(string);

        // Same defaults as NumericUpDown.
        private decimal minimum = decimal.Zero;
        private decimal maximum = 100m;

        /// <summary>
        /// スピンボタンの最小値
        /// </summary>
        public decimal Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }

        /// <summary>
        /// スピンボタンの最大値
        /// </summary>
        public decimal Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        public override Type EditType
        {
            get { return defaultEditType; }
        }

        public override Type ValueType
        {
            get
            {
                // A bound column supplies the property type; otherwise the value is text.
                Type valueType = base.ValueType;
                if (valueType != null)
                {
                    return valueType;
                }
                return defaultValueType;
            }
        }

        private DataGridViewUpDownColumnEx OwningUpDownColumn => OwningColumn as DataGridViewUpDownColumnEx;

        /// <summary>
        /// 小数点以下の表示桁数（列の設定）
        /// </summary>
        public int GetDecimalPlaces()
        {
            return OwningUpDownColumn?.DecimalPlaces ?? 0;
        }

        /// <summary>
        /// 桁区切りを表示するか。グリッドの数値は桁区切りなしで表示・編集する。
        /// </summary>
        public bool GetThousandsSeparator()
        {
            return false;
        }

        /// <summary>
        /// 単位文字列（列の設定）
        /// </summary>
        public string GetUnitString()
        {
            return OwningUpDownColumn?.UnitString ?? string.Empty;
        }

        public override object Clone()
        {
            var cell = (DataGridViewUpDownCellEx)base.Clone();
            cell.minimum = minimum;
            cell.maximum = maximum;
            return cell;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            if (DataGridView.EditingControl is DataGridViewUpDownEditingControlEx upDown)
            {
                upDown.BorderStyle = BorderStyle.None;
                upDown.DecimalPlaces = GetDecimalPlaces();
                upDown.ThousandsSeparator = GetThousandsSeparator();
                upDown.Increment = OwningUpDownColumn?.Increment ?? decimal.One;
                upDown.UnitString = GetUnitString();
                upDown.SetRange(Minimum, Maximum);
                upDown.EditingControlFormattedValue = initialFormattedValue;
            }
        }

        /// <summary>
        /// Mono's text cell enters edit mode for keys with Ctrl or Alt too; Windows' does not.
        /// </summary>
        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            return (DataGridViewConstants.HasEditingPanel || !(e.Control || e.Alt)) && base.KeyEntersEditMode(e);
        }

        /// <summary>
        /// A number is written with the column's decimal places; text that is not a number is
        /// passed on as it is. Where the grid checks new values against the column's LimitMin and
        /// LimitMax (the pitch), the range is left to that check, which under Mono sees the parsed
        /// value; elsewhere a number is brought into Minimum..Maximum.
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            if (formattedValue is string text && DataGridViewUpDownEditingControlEx.TryParseNumber(text, out decimal value))
            {
                if (OwningUpDownColumn == null || OwningUpDownColumn.LimitMin == OwningUpDownColumn.LimitMax)
                {
                    value = Math.Max(value, Minimum);
                    value = Math.Min(value, Maximum);
                }
                formattedValue = value.ToString("F" + GetDecimalPlaces());
            }
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        protected override void Paint(
            Graphics graphics,
            Rectangle clipBounds,
            Rectangle cellBounds,
            int rowIndex,
            DataGridViewElementStates cellState,
            object value,
            object formattedValue,
            string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            if (DataGridView == null)
            {
                return;
            }
            // Base paints background, border and selection; the number is drawn below.
            DataGridViewPaintParts paintPartsWithoutContent = paintParts & ~(DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground);
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintPartsWithoutContent);

            // While this cell is being edited, the editing control shows the number.
            Point currentAddress = DataGridView.CurrentCellAddress;
            bool isEditing = currentAddress.X == ColumnIndex && currentAddress.Y == rowIndex && DataGridView.EditingControl != null;
            if (!isEditing && (paintParts & DataGridViewPaintParts.ContentForeground) != 0)
            {
                PaintInactiveContent(graphics, cellBounds, cellState, formattedValue as string, cellStyle, advancedBorderStyle);
            }
        }

        /// <summary>
        /// Same layout as the grid's own drawing of selected up-down cells: right-aligned,
        /// vertically centred, the number followed by a space and the unit.
        /// </summary>
        private void PaintInactiveContent(Graphics graphics, Rectangle cellBounds, DataGridViewElementStates cellState, string text, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle)
        {
            if (string.IsNullOrEmpty(text) || !DataGridViewUpDownEditingControlEx.TryParseNumber(text, out decimal cellValue))
            {
                return;
            }
            bool cellSelected = (cellState & DataGridViewElementStates.Selected) != 0;
            Color foreColor = cellSelected ? cellStyle.SelectionForeColor : cellStyle.ForeColor;
            if (foreColor == Color.Empty || foreColor == Color.Transparent)
            {
                return;
            }

            Rectangle borderWidths = BorderWidths(advancedBorderStyle);
            Rectangle contentBounds = RectangleExtension.Deflate(cellBounds, borderWidths.X, borderWidths.Y, borderWidths.Right, borderWidths.Bottom);
            if (cellStyle.Padding != Padding.Empty)
            {
                if (DataGridView.RightToLeft == RightToLeft.Yes)
                {
                    contentBounds.Offset(cellStyle.Padding.Right, cellStyle.Padding.Top);
                }
                else
                {
                    contentBounds.Offset(cellStyle.Padding.Left, cellStyle.Padding.Top);
                }
                contentBounds.Width -= cellStyle.Padding.Horizontal;
                contentBounds.Height -= cellStyle.Padding.Vertical;
            }
            RectangleExtension.Deflate(ref contentBounds, DataGridViewConstants.SelectedCellGridLineWidth, DataGridViewConstants.SelectedCellGridLineWidth);

            string formatStr = (GetThousandsSeparator() ? "N" : "F") + GetDecimalPlaces();
            string unit = GetUnitString();
            string cellString = !string.IsNullOrEmpty(unit)
                              ? $"{cellValue.ToString(formatStr)} {unit}"
                              : cellValue.ToString(formatStr);
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Far;
                sf.LineAlignment = StringAlignment.Center;
                using (SolidBrush brush = new SolidBrush(foreColor))
                {
                    GraphicsExtension.DrawStringAntiAlias(graphics, cellString, cellStyle.Font, brush, contentBounds, sf);
                }
            }
        }

        /// <summary>
        /// Deflates the panel by the selected grid line's width beyond 1 px, as the text cells do.
        /// </summary>
        public override Rectangle PositionEditingPanel(Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            if (DataGridViewConstants.SelectedCellGridLineWidth > 1)
            {
                RectangleExtension.Deflate(ref cellBounds, DataGridViewConstants.SelectedCellGridLineWidth - 1, DataGridViewConstants.SelectedCellGridLineWidth - 1);
            }
            return base.PositionEditingPanel(cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }

        public Rectangle BorderWidths(DataGridViewAdvancedBorderStyle advancedBorderStyle)
        {
            return base.BorderWidths(advancedBorderStyle);
        }
    }

    /// <summary>
    /// Editing control the grid creates for DataGridViewUpDownCellEx: a NumericUpDownEx that
    /// reports edits back to the grid through IDataGridViewEditingControl.
    /// </summary>
    internal class DataGridViewUpDownEditingControlEx : NumericUpDownEx, IDataGridViewEditingControl
    {
        private const int WM_CHAR = 0x0102;

        private DataGridView m_dataGridView;
        private bool m_valueChanged;
        private int m_rowIndex;

        public DataGridViewUpDownEditingControlEx()
        {
            // Tab is left to the grid for moving between cells.
            TabStop = false;
        }

        /// <summary>
        /// Reads a number the way NumericUpDownEx does: full-width digits are turned to ASCII,
        /// then the current culture parses it.
        /// </summary>
        internal static bool TryParseNumber(string text, out decimal value)
        {
            return decimal.TryParse(TextHelper.ConvertToAsciiMulti(text).Item2, out value);
        }

        public virtual DataGridView EditingControlDataGridView
        {
            get { return m_dataGridView; }
            set { m_dataGridView = value; }
        }

        /// <summary>
        /// A number sets Value; other text is shown as it is, so that validation can reject it.
        /// </summary>
        public virtual object EditingControlFormattedValue
        {
            get
            {
                return GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting);
            }
            set
            {
                if (value is string text)
                {
                    if (TryParseNumber(text, out decimal number))
                    {
                        Value = number;
                        UpdateEditText();
                    }
                    else
                    {
                        Text = text;
                    }
                }
            }
        }

        public virtual int EditingControlRowIndex
        {
            get { return m_rowIndex; }
            set { m_rowIndex = value; }
        }

        public virtual bool EditingControlValueChanged
        {
            get { return m_valueChanged; }
            set { m_valueChanged = value; }
        }

        public virtual Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        public virtual bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public virtual void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            if (dataGridViewCellStyle == null)
            {
                throw new ArgumentNullException(nameof(dataGridViewCellStyle), "Parameter cannot be null.");
            }
            Font = dataGridViewCellStyle.Font;
            // A control without transparent-background support throws on a BackColor with alpha
            // below 255, so alpha is forced to 255, and the panel gets the same colour.
            if (dataGridViewCellStyle.BackColor.A < 255)
            {
                Color backColor = Color.FromArgb(255, dataGridViewCellStyle.BackColor);
                BackColor = backColor;
                m_dataGridView.EditingPanel.BackColor = backColor;
            }
            else
            {
                BackColor = dataGridViewCellStyle.BackColor;
            }
            ForeColor = dataGridViewCellStyle.ForeColor;
            TextAlign = HorizontalAlignment.Right;
        }

        public virtual bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Up and Down spin the value; the caret keys, Backspace and Delete stay in the edit.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Back:
                case Keys.Delete:
                    return true;
            }
            return !dataGridViewWantsInputKey;
        }

        /// <summary>
        /// The typed number with the control's decimal places, without unit, or the raw text when
        /// it is not a number.
        /// </summary>
        public virtual object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            string text = Text;
            if (TryParseNumber(text, out decimal number))
            {
                return number.ToString("F" + DecimalPlaces);
            }
            return text;
        }

        public virtual void PrepareEditingControlForEdit(bool selectAll)
        {
            TextBox edit = UpDownEdit;
            if (edit != null)
            {
                if (selectAll)
                {
                    edit.SelectAll();
                }
                else
                {
                    edit.SelectionStart = edit.TextLength;
                }
            }
        }

        private void NotifyDataGridViewOfValueChange()
        {
            // Only the first change per edit notifies the grid.
            if (!m_valueChanged && m_dataGridView != null)
            {
                m_valueChanged = true;
                m_dataGridView.NotifyCurrentCellDirty(true);
            }
        }

        protected override void OnTextBoxTextChanged(object source, EventArgs e)
        {
            base.OnTextBoxTextChanged(source, e);
            NotifyDataGridViewOfValueChange();
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            NotifyDataGridViewOfValueChange();
        }

        /// <summary>
        /// The key that starts editing is sent by the grid to this control, not to its edit box;
        /// the character is put into the edit box here.
        /// </summary>
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            TextBox edit = UpDownEdit;
            if (m.Msg == WM_CHAR && edit != null)
            {
                char c = (char)m.WParam.ToInt64();
                if (!char.IsControl(c))
                {
                    edit.SelectedText = c.ToString();
                    return true;
                }
            }
            return base.ProcessKeyEventArgs(ref m);
        }
    }
}
