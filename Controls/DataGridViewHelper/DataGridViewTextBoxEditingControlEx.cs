using System;
using System.Drawing;
using System.Windows.Forms;
using Max.LetatwinPro.Controls.Helper;

namespace Max.LetatwinPro.Controls.DataGridViewHelper
{
    /// <summary>
    /// Editing control the grid creates for DataGridViewTextBoxCellEx. It reports edits back to the
    /// grid through IDataGridViewEditingControl.
    /// </summary>
    internal class DataGridViewTextBoxEditingControlEx : RichTextBoxEx, IDataGridViewEditingControl
    {
        #region Internal Fields

        /// <summary>
        /// Store the associated DataGridView control and all its data.
        /// </summary>
        internal DataGridView m_dataGridView;

        /// <summary>
        /// Store the value referred to cell's value had been changed by editing or something.
        /// </summary>
        bool m_valueChanged;

        /// <summary>
        /// Store the index of cell in which the editing control is bound (created to). This row index is referred the top-left corner (0,0) in the DataGridView control regardless of being shared or not.
        /// </summary>
        int m_rowIndex;

        /// <summary>
        /// Indicate that the first preparing process, called in PrepareEditingControlForEdit, has been finished.
        /// </summary>
        bool firstPreparingFinished;

        #endregion Internal Fields

        #region Constructors

        public DataGridViewTextBoxEditingControlEx()
        {
            // Keeps Tab handled by the grid for moving between cells instead of focusing this
            // control.
            TabStop = false;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets or sets the DataGridView control that contains the cell.
        /// </summary>
        /// <value>The DataGridView control that contains the cell.</value>
        public virtual DataGridView EditingControlDataGridView
        {
            get
            {
                return m_dataGridView;
            }
            set
            {
                m_dataGridView = value;
            }
        }

        /// <summary>
        /// Gets or sets the cell's formatted value.
        /// </summary>
        /// <value>The cell's formatted value. The default value is the empty string ("").</value>
        public virtual object EditingControlFormattedValue
        {
            get
            {
                return RealString;
            }
            set
            {
                var valueString = value as string;
                // A null or non-string value is ignored and the current text stays.
                if (valueString != null)
                {
                    try
                    {
                        Text = valueString;
                    }
                    catch
                    {
                        // If the text assignment throws, the control is left empty and the
                        // exception is not passed on to the grid.
                        Text = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the index of the row associated with the current editing control. The row index starts at the top-left corner of the parent DataGridView control. This index refers actual row index regardless of being shared or not.
        /// </summary>
        public virtual int EditingControlRowIndex
        {
            get
            {
                return m_rowIndex;
            }
            set
            {
                m_rowIndex = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the value of the editing control has changed.
        /// </summary>
        /// <value><c>true</c> if the editing value has changed; otherwise, <c>false</c>. The default is false.</value>
        public virtual bool EditingControlValueChanged
        {
            get
            {
                return m_valueChanged;
            }
            set
            {
                m_valueChanged = value;
            }
        }

        /// <summary>
        /// Gets the cursor used when the mouse pointer is over the <see cref="EditingPanelCursor" /> but not over the editing control.
        /// </summary>
        public virtual Cursor EditingPanelCursor
        {
            get
            {
                return Cursors.Default;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether changing the value of the editing control repositions the editing control in the cell.
        /// </summary>
        /// <value><c>true</c> if changing the value of the editing control repositions the editing control in the cell; otherwise, <c>false</c>. The default is false.</value>
        public virtual bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Applies the cell style set to the editing control.
        /// </summary>
        /// <param name="dataGridViewCellStyle">The <see cref="DataGridViewCellStyle" /> that determines the appearance of the editing control.</param>
        public virtual void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            if (dataGridViewCellStyle == null)
            {
                // 参数不能为空
                throw new ArgumentNullException("dataGridViewCellStyle", "Parameter cannot be null.");
            }
            // 根据传入的单元格风格，设置当前编辑控件的相应风格。
            Font = dataGridViewCellStyle.Font;
            // A control without transparent-background support throws on a BackColor with alpha
            // below 255, so alpha is forced to 255. The panel gets the same color so the area
            // around the control matches. Example: ARGB(128,255,0,0) becomes (255,255,0,0).
            if (dataGridViewCellStyle.BackColor.A < 255)
            {
                Color cellStyleBackColorWithoutAlpha = Color.FromArgb(255, dataGridViewCellStyle.BackColor);
                BackColor = cellStyleBackColorWithoutAlpha;
                m_dataGridView.EditingPanel.BackColor = cellStyleBackColorWithoutAlpha;
            }
            else
            {
                BackColor = dataGridViewCellStyle.BackColor;
            }
            ForeColor = dataGridViewCellStyle.ForeColor;
        }

        /// <summary>
        /// Determines whether the specified key is a regular input key that the editing control should process or a special key that the dataGridView control should process.
        /// </summary>
        /// <param name="keyData">A Keys that represents the key that was pressed.</param>
        /// <param name="dataGridViewWantsInputKey">true when the dataGridView control wants to process the Keys in keyData; otherwise, false.</param>
        /// <returns>true if the specified key is a regular input key that should be handled by the editing control; otherwise, false.</returns>
        public virtual bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            var keys = keyData & Keys.KeyCode;
            // Backspace, Delete, and End through Down (End, Home, Left, Up, Right, Down) always
            // stay with the text box for caret movement. Any other key goes to the grid whenever
            // the grid wants it.
            if (keys == Keys.Back || keys >= Keys.End && keys <= Keys.Down || keys == Keys.Delete)
            {
                return true;
            }
            return !dataGridViewWantsInputKey;
        }

        /// <summary>
        /// Retrieves the formatted value of the editing control, using an existing formatting context.
        /// </summary>
        /// <param name="context">A bitwise combination of DataGridViewDataErrorContexts values describing the context from which the formatted value is needed.</param>
        /// <returns>An Object that represents the value of the editing control.</returns>
        public virtual object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        /// <summary>
        /// Prepares the currently selected cell for editing.
        /// </summary>
        /// <param name="selectAll">true to select all of the cell's content; otherwise, false.</param>
        public virtual void PrepareEditingControlForEdit(bool selectAll)
        {
            // Text is reloaded from RealString only on this instance's first preparation. The grid
            // reuses the control, so later edits keep the text set during initialization.
            if (!firstPreparingFinished)
            {
                // First preparing
                Text = RealString;
                firstPreparingFinished = true;
            }

            // Cleared on every preparation, so the first undo cannot bring back a previous cell's
            // text or the assignments made while setting up.
            ClearUndo();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Notifies the DataGridView that the contents in the editing control are dirty.
        /// </summary>
        void NotifyDataGridViewOfValueChange()
        {
            // Only the first change per edit notifies the grid. The flag is reset through
            // EditingControlValueChanged, which lets the next edit notify again.
            if (!m_valueChanged)
            {
                m_valueChanged = true;
                m_dataGridView.NotifyCurrentCellDirty(true);
            }
        }

        #endregion Private Methods

        #region Protected Methods

        /// <summary>Raises the <see cref="E:System.Windows.Forms.Control.TextChanged" /> event.</summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data. </param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Every text change, including the assignments in EditingControlFormattedValue and
            // PrepareEditingControlForEdit, marks the current cell dirty.
            NotifyDataGridViewOfValueChange();
        }

        #endregion Protected Methods
    }
}
