using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.Helper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls.DataGridViewHelper
{
    using System.Globalization;

    /// <summary>
    /// Cell type for DataGridViewTextBoxColumnEx. Editing goes through
    /// DataGridViewTextBoxEditingControlEx. Outside edit mode, text is drawn by
    /// SimplePreviewRenderer rather than by the base text painting.
    /// </summary>
    internal class DataGridViewTextBoxCellEx : DataGridViewTextBoxCell
    {
        #region Static Fields

        /// <summary>
        /// Store the showing Editing Contol type.
        /// </summary>
        static Type defaultEditType = typeof(DataGridViewTextBoxEditingControlEx);

        /// <summary>
        /// Store the value Type used to cache and calcluate
        /// </summary>
        static Type defaultValueType = typeof(string);

        #endregion Static Fields

        #region Private Fields

        /// <summary>
        /// Store the Input string's max length, 0 means no limitation.
        /// </summary>
        int maxInputLength;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridViewTextBoxCellEx"/> class.
        /// </summary>
        public DataGridViewTextBoxCellEx()
        {
            // Starts at Defaults.MaxInputLength (0), which the field comment treats as no limit.
            // This must stay equal to the DefaultValue attribute on MaxInputLength, or the
            // designer will serialize the initial value.
            this.maxInputLength = Defaults.MaxInputLength;
        }

        #endregion Constructors

        #region Private Properties

        /// <summary>
        /// Gets the associated editing control in the data grid view.
        /// </summary>
        /// <value>The associated editing control in the data grid view.</value>
        DataGridViewTextBoxEditingControlEx EditingCustomControl
        {
            get
            {
                // Null when the grid's editing control is of another type. Throws if the cell is
                // not in a grid, so callers check OwnsEditingControl first.
                return this.DataGridView.EditingControl as DataGridViewTextBoxEditingControlEx;
            }
        }

        #endregion Private Properties

        #region Public Properties

        /// <summary>
        /// Gets or sets the indicator that refers current editing control is bound to the cell.
        /// </summary>
        /// <param name="rowIndex">Row index parameter</param>
        /// <returns>True if they are paired, false otherwise.</returns>
        private bool OwnsEditingControl(int rowIndex)
        {
            // A shared row reports index -1 and a cell outside a grid has no editing control, so
            // neither can own one.
            if (rowIndex < 0 || DataGridView == null)
            {
                return false;
            }
            DataGridViewTextBoxEditingControlEx dataGridViewEditingControl = DataGridView.EditingControl as DataGridViewTextBoxEditingControlEx;
            return dataGridViewEditingControl != null && rowIndex == dataGridViewEditingControl.EditingControlRowIndex;
        }

        #endregion Public Properties

        #region Public Methods

        [DefaultValue(Defaults.MaxInputLength)]
        public override int MaxInputLength // It is a value from [0,+∞)
        {
            get
            {
                return maxInputLength;
            }
            set
            {
                // Assigning the current value returns early, so it causes no repaint through
                // OnCommonChange.
                if (maxInputLength != value)
                {
                    // For a column template or a shared cell, RowIndex is -1. Only the field
                    // changes then, and no editing control is touched.
                    SetMaxInputLength(RowIndex, value);
                    OnCommonChange();
                }
            }
        }

        /// <summary>
        /// Gets the Editing Control Type for current cell.
        /// </summary>
        public override Type EditType
        {
            get
            {
                return defaultEditType;
            }
        }

        public override Type ValueType
        {
            get
            {
                // A cell whose column supplies a ValueType reports that type; otherwise it falls
                // back to string.
                Type valueType = base.ValueType;
                if (valueType != null)
                {
                    return valueType;
                }
                return defaultValueType;
            }
        }

        /// <summary>
        /// Deep copy for current cell.
        /// </summary>
        /// <returns>The deep copied object.</returns>
        public override object Clone()
        {
            // maxInputLength belongs to this class, so base.Clone leaves it at its default and it
            // is copied below.
            var dataGridViewCell = base.Clone() as DataGridViewTextBoxCellEx;
            if (dataGridViewCell != null)
            {
                // The clone is not in a grid yet, so OnCommonChange inside the setter does nothing
                // here.
                dataGridViewCell.MaxInputLength = MaxInputLength;
            }
            return dataGridViewCell;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override void DetachEditingControl()
        {
            DataGridView dataGridView = DataGridView;
            if (dataGridView == null || dataGridView.EditingControl == null)
            {
                throw new InvalidOperationException("Cell is detached or its grid has no editing control.");
            }
            RichTextBoxEx dataGridViewEditingControl = dataGridView.EditingControl as RichTextBoxEx;
            if (dataGridViewEditingControl != null)
            {
                // The grid reuses one editing control per type. Clearing undo before detaching
                // keeps one cell's edit history from reaching the next cell.
                dataGridViewEditingControl.ClearUndo();
            }
            base.DetachEditingControl();
        }

        /// <summary>
        /// Adds a 1 pixel padding around the editing control bounds and aligns them vertically according to the cell style.
        /// </summary>
        static Rectangle GetAdjustedEditingControlBounds(Rectangle editingControlBounds, DataGridViewCellStyle cellStyle)
        {
            // Add a 1 pixel padding on the left and right of the editing control.
            editingControlBounds.X += 1;
            // Math.Max keeps the size non-negative in cells under 2 px. Example: 100x22 bounds at
            // (0,0) become 98x20 at (1,1).
            editingControlBounds.Width = Math.Max(0, editingControlBounds.Width - 2);

            // Adjust the vertical location of the editing control:
            editingControlBounds.Y += 1;
            editingControlBounds.Height = Math.Max(0, editingControlBounds.Height - 2);
            // One text line plus 3 px. Example: Font.Height 15 gives 18. In a 28 px high area,
            // Middle alignments move Y down by (28-18)/2 = 5 and Bottom alignments by 10. Top
            // alignments and NotSet leave Y unchanged. Height is never reduced to 18, so callers
            // trim the overflow afterwards.
            int preferredHeight = cellStyle.Font.Height + 3;
            if (preferredHeight < editingControlBounds.Height)
            {
                switch (cellStyle.Alignment)
                {
                    case DataGridViewContentAlignment.MiddleLeft:
                    case DataGridViewContentAlignment.MiddleCenter:
                    case DataGridViewContentAlignment.MiddleRight:
                        editingControlBounds.Y += (editingControlBounds.Height - preferredHeight) / 2;
                        break;
                    case DataGridViewContentAlignment.BottomLeft:
                    case DataGridViewContentAlignment.BottomCenter:
                    case DataGridViewContentAlignment.BottomRight:
                        editingControlBounds.Y += editingControlBounds.Height - preferredHeight;
                        break;
                }
            }
            return editingControlBounds;
        }

        /// <summary>
        /// Provides any last minute formatting to the value before returning it.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            var baseResult = base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            if (!string.IsNullOrEmpty(baseResult as string))
            {
            }
            return baseResult;
        }

        /// <summary>
        /// Initialize some properties for current cell.
        /// </summary>
        /// <param name="rowIndex">The index is referred to after sorting, for shared rows, it may be -1.</param>
        /// <param name="initialFormattedValue">The value is strict object typed, here is string.</param>
        /// <param name="dataGridViewCellStyle">Style parameter.</param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Runs after base, so the border, length cap and text set here are the ones that
            // remain.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            var dataGridViewEditingControl = DataGridView.EditingControl as RichTextBoxEx;
            if (dataGridViewEditingControl != null)
            {
                dataGridViewEditingControl.BorderStyle = BorderStyle.None;
                // TextBoxBase.MaxLength throws on a negative value; the property comment keeps the
                // cap at zero or above.
                dataGridViewEditingControl.MaxLength = MaxInputLength;

                // A null or non-string formatted value starts the edit with empty text.
                string strValue = initialFormattedValue as string;
                if (strValue == null)
                {
                    dataGridViewEditingControl.Text = string.Empty;
                }
                else
                {
                    dataGridViewEditingControl.Text = strValue;
                }
            }
        }

        /// <summary>
        /// Override it to maintain Undo feature for current cell.
        /// </summary>
        /// <param name="e">A KeyEventArgs that contains the event data.</param>
        /// <returns>true if input key is used by control, false otherwise.</returns>
        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            // Mono's text cell enters edit mode for keys with Ctrl or Alt too; Windows' does not.
            bool entersEditMode = (DataGridViewConstants.HasEditingPanel || !(e.Control || e.Alt)) && base.KeyEntersEditMode(e);
            if (entersEditMode)
            {
                // Base case:
                //   When editing mode was entered, the undo buffer wasn't cleared,
                //   so there was some issues about undo.
                // Resolution: Every time after entering editing mode, set the Value to null,
                //             then call the base class method. Just refer to it.
                Value = null;
            }

            // Return true means they key has been inserted into newly created editing control.
            return entersEditMode;
        }

        /// <summary>
        /// This event contains for handling customized props of cell have been changed.
        /// </summary>
        void OnCommonChange()
        {
            // Property changes can arrive while the grid is being disposed; nothing is repainted
            // then.
            if (DataGridView != null && !DataGridView.IsDisposed && !DataGridView.Disposing)
            {
                // A negative row index means a template or shared cell, so the whole column is
                // invalidated instead of one cell.
                if (RowIndex < 0)
                {
                    DataGridView.InvalidateColumn(ColumnIndex);
                }
                else
                {
                    // Makes the grid re-read and repaint only this cell.
                    DataGridView.UpdateCellValue(ColumnIndex, RowIndex);
                }
            }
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
            // Base paints background, border and selection but no text. The text is drawn
            // separately below.
            DataGridViewPaintParts paintPartsWithoutContent = paintParts & ~(DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground);
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintPartsWithoutContent);
            Point currentAddress = DataGridView.CurrentCellAddress;
            // While this cell is being edited, the editing control shows the text, so neither the
            // text nor the error icon is drawn beneath it.
            bool isBeingEdited = currentAddress.X == ColumnIndex && currentAddress.Y == rowIndex && DataGridView.EditingControl != null;
            if (!isBeingEdited)
            {
                if (PartPainted(paintParts, DataGridViewPaintParts.ContentForeground))
                {
                    PaintInactiveContent(graphics, cellBounds, cellState, value, cellStyle, advancedBorderStyle);
                }
                if (PartPainted(paintParts, DataGridViewPaintParts.ErrorIcon))
                {
                    // A second base pass for the error icon only, after the text, so the icon is
                    // drawn on top.
                    base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, DataGridViewPaintParts.ErrorIcon);
                }
            }
        }

        /// <summary>
        /// Repeats the layout used for the editing control, so the text keeps its position when
        /// editing starts or ends.
        /// </summary>
        void PaintInactiveContent(Graphics graphics, Rectangle cellBounds, DataGridViewElementStates cellState, object value, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle)
        {
            string valueString = value as string;
            // Null, non-string and empty values draw nothing; the background is already painted.
            if (String.IsNullOrEmpty(valueString))
            {
                return;
            }
            bool cellSelected = (cellState & DataGridViewElementStates.Selected) != 0;
            Color foreColor = cellSelected ? cellStyle.SelectionForeColor : cellStyle.ForeColor;
            // validate either fore color or back color is valid
            if (foreColor == Color.Empty || foreColor == Color.Transparent)
            {
                return;
            }
            Color backColor = cellSelected ? cellStyle.SelectionBackColor : cellStyle.BackColor;
            if (backColor == Color.Empty || foreColor == Color.Transparent)
            {
                backColor = Color.White;
            }

            Rectangle borderWidths = BorderWidths(advancedBorderStyle);
            Rectangle contentBounds = cellBounds;
            contentBounds = RectangleExtension.Deflate(contentBounds, borderWidths.X, borderWidths.Y, borderWidths.Right, borderWidths.Bottom);
            // In right-to-left layout the content is mirrored, so the horizontal offset comes from
            // Padding.Right. Example: padding left 4, top 2, right 6, bottom 2 in left-to-right
            // layout moves the area by (4,2) and shrinks it by 10 x 4.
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
                contentBounds.Width = contentBounds.Width - cellStyle.Padding.Horizontal;
                contentBounds.Height = contentBounds.Height - cellStyle.Padding.Vertical;
            }
            // Same adjustment for a thick selected-cell grid line as PositionEditingPanel makes.
            if (DataGridViewConstants.SelectedCellGridLineWidth > 1)
            {
                RectangleExtension.Deflate(ref contentBounds, DataGridViewConstants.SelectedCellGridLineWidth - 1, DataGridViewConstants.SelectedCellGridLineWidth - 1);
            }

            Rectangle adjustedEditingControlBounds = GetAdjustedEditingControlBounds(contentBounds, cellStyle);
            if (DataGridViewConstants.SelectedCellGridLineWidth > 1)
            {
                adjustedEditingControlBounds.Offset(DataGridViewConstants.SelectedCellGridLineWidth - 1, DataGridViewConstants.SelectedCellGridLineWidth - 1);
            }
            // Alignment only moves Y, so the rectangle can extend past contentBounds. Bottom and
            // right are trimmed back. Example: bottom 30 with Y 10 and height 28 cuts height by 8,
            // to 20.
            int boundary = contentBounds.Bottom;
            if (adjustedEditingControlBounds.Bottom > boundary)
            {
                adjustedEditingControlBounds.Height -= adjustedEditingControlBounds.Bottom - boundary;
            }
            boundary = contentBounds.Right;
            if (adjustedEditingControlBounds.Right > boundary)
            {
                adjustedEditingControlBounds.Width -= adjustedEditingControlBounds.Right - boundary;
            }

            // Make rendering...
            SimplePreviewRenderer.DrawCotnent(graphics, adjustedEditingControlBounds, valueString, cellStyle.Font);
        }

        static bool PartPainted(DataGridViewPaintParts paintParts, DataGridViewPaintParts paintPart)
        {
            return (paintParts & paintPart) != 0;
        }

        /// <summary>
        /// Deflates the panel by the selected grid line's width beyond 1 px before base
        /// positioning, matching the painted layout.
        /// </summary>
        public override Rectangle PositionEditingPanel(Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            if (DataGridViewConstants.SelectedCellGridLineWidth > 1)
            {
                RectangleExtension.Deflate(ref cellBounds, DataGridViewConstants.SelectedCellGridLineWidth - 1, DataGridViewConstants.SelectedCellGridLineWidth - 1);
            }
            return base.PositionEditingPanel(cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }

        /// <summary>
        /// Custom the editing controol's position and size caculation in the current cell.
        /// </summary>
        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            if (!DataGridViewConstants.HasEditingPanel)
            {
                base.PositionEditingControl(setLocation, setSize, GetAdjustedEditingControlBounds(cellBounds, cellStyle), cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
                return;
            }
            Rectangle adjustedCellBounds = PositionEditingPanel(cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
            // Same one-pixel inset and vertical alignment as the painted text.
            adjustedCellBounds = GetAdjustedEditingControlBounds(adjustedCellBounds, cellStyle);
            // Alignment can push the box past the panel, so height and width are cut back to one
            // pixel inside its bottom and right edges.
            int boundary = DataGridView.EditingPanel.Bottom - 1;
            if (adjustedCellBounds.Bottom > boundary)
            {
                adjustedCellBounds.Height -= adjustedCellBounds.Bottom - boundary;
            }
            boundary = DataGridView.EditingPanel.Right - 1;
            if (adjustedCellBounds.Right > boundary)
            {
                adjustedCellBounds.Width -= adjustedCellBounds.Right - boundary;
            }
            DataGridView.EditingControl.Location = adjustedCellBounds.Location;
            DataGridView.EditingControl.Size = adjustedCellBounds.Size;
        }

        /// <summary>
        /// Set the Max Input Lenght.
        /// </summary>
        internal void SetMaxInputLength(int rowIndex, int value)
        {
            this.maxInputLength = value;
            // A live editing control gets the new cap only when it is editing this row. Otherwise
            // the cap takes effect at the next InitializeEditingControl.
            if (OwnsEditingControl(rowIndex))
            {
                EditingCustomControl.MaxLength = value;
            }
        }

        /// <summary>
        /// Overrides <see cref="P:System.Object.ToString" />.
        /// </summary>
        /// <returns>The current instance in a formatted display.</returns>
        public override string ToString()
        {
            var result = new System.Text.StringBuilder();
            result.Append("DataGridViewTextBoxCellEx");
            result.Append(" { ColumnIndex=");
            result.Append(ColumnIndex.ToString(CultureInfo.CurrentCulture));
            result.Append(", RowIndex=");
            result.Append(RowIndex.ToString(CultureInfo.CurrentCulture));
            result.Append(" }");
            return result.ToString();
        }

        public Rectangle BorderWidths(DataGridViewAdvancedBorderStyle advancedBorderStyle)
        {
            return base.BorderWidths(advancedBorderStyle);
        }

        #endregion Public Methods

        #region Internal Classes

        internal static class Constants
        {
            #region Internal Fields

            /// <summary>
            /// Store the value to create an empty content bitmap.
            /// </summary>
            public const int RenderingBitmapWidth = 100, RenderingBitmapHeight = 22;

            #endregion Internal Fields
        }

        /// <summary>
        /// Used by the cell constructor and by both DefaultValue attributes, so changing it changes
        /// all three.
        /// </summary>
        public static class Defaults
        {
            #region Public Fields

            /// <summary>
            /// Set the default Max input string's number of chars.
            /// </summary>
            public const int MaxInputLength = 0;

            #endregion Public Fields
        }

        #endregion Internal Classes
    }
}
