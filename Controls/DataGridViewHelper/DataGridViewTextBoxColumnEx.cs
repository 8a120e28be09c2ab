/*
 * Holds the text length limit for a grid column of DataGridViewTextBoxCellEx cells. The limit
 * lives on the column's cell template, so reading MaxInputLength goes to that template and throws
 * when there is none. Setting a new value writes it to the template first, then pushes it to every
 * existing cell of that type row by row, and finally repaints the column once. The CellTemplate
 * setter refuses any other cell type, which lets MyCellTemplate cast without a type check.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls.DataGridViewHelper
{
    using System.Globalization;
    using System.Text;

    internal class DataGridViewTextBoxColumnEx : DataGridViewColumn
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridViewTextBoxColumnEx"/> class.
        /// </summary>
        public DataGridViewTextBoxColumnEx() : base(new DataGridViewTextBoxCellEx())
        {
            SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        #endregion Constructors

        #region Public Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            // A null template is accepted here; MaxInputLength then throws through
            // CheckTemplateNullOrError until a template is set again.
            set
            {
                // Ensure that the cell used for the template is a CellTemplate.
                if (value != null &&
                    !(value is DataGridViewTextBoxCellEx))
                {
                    throw new InvalidCastException("Value provided for CellTemplate must be of type CustomDataViewCellClass or derive from it.");
                }
                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// Validates the status of <see cref="MyCellTemplate"/>.
        /// </summary>
        private void CheckTemplateNullOrError()
        {
            if (MyCellTemplate == null)
            {
                throw new InvalidOperationException("Operation cannot be completed because this DataGridViewColumn does not have a CellTemplate.");
            }
        }

        /// <summary>
        /// Invoke delegate action to current column's rows in iterating.
        /// </summary>
        /// <param name="action">A delegate action to be invoked on a <see cref="DataGridViewTextBoxCellEx"/> instance and its row index in current iterating process.</param>
        private void ForeachCurrentColumnRows(Action<DataGridViewTextBoxCellEx, int> action)
        {
            var dataGridView = DataGridView;
            if (dataGridView != null)
            {
                DataGridViewRowCollection dataGridViewRows = dataGridView.Rows;
                int rowCount = dataGridViewRows.Count;
                for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
                {
                    // SharedRow reads the row without unsharing it. One shared cell object can
                    // stand for several rows, so the action may run more than once on the same
                    // cell with different row indexes.
                    var sharedRow = dataGridViewRows.SharedRow(rowIndex);
                    var cell = sharedRow.Cells[base.Index];
                    var dataGridViewCell = cell as DataGridViewTextBoxCellEx;
                    if (dataGridViewCell != null)
                    {
                        action(dataGridViewCell, rowIndex);
                    }
                }
                // Runs once after the loop, even when the grid has no rows, so the column is
                // repainted with every cell's new value in place.
                dataGridView.InvalidateColumn(base.Index);
            }
        }

        [DefaultValue(DataGridViewTextBoxCellEx.Defaults.MaxInputLength)]
        [Category("Behavior")]
        [Description("Indicates the maximum length value for the text input.")]
        public int MaxInputLength
        {
            get
            {
                CheckTemplateNullOrError();
                return MyCellTemplate.MaxInputLength;
            }
            set
            {
                CheckTemplateNullOrError();
                // An unchanged value returns early, so the row walk and the repaint are skipped.
                if (MaxInputLength != value)
                {
                    // The template is updated first because new rows get their cells by cloning
                    // it, and Clone copies MaxInputLength.
                    MyCellTemplate.MaxInputLength = value;
                    ForeachCurrentColumnRows((DataGridViewTextBoxCellEx dataGridViewCell, int rowIndex) =>
                    {
                        // Calls SetMaxInputLength rather than the cell's property, so each cell
                        // skips its own refresh; the single InvalidateColumn repaints instead. It
                        // also sets MaxLength on an editing control bound to this row index.
                        dataGridViewCell.SetMaxInputLength(rowIndex, value);
                    });
                }
            }
        }

        /// <summary>
        /// A short version of CellTemplate shorthd property.
        /// </summary>
        private DataGridViewTextBoxCellEx MyCellTemplate
        {
            get
            {
                return (DataGridViewTextBoxCellEx)CellTemplate;
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Overrides <see cref="P:System.Object.ToString" />.
        /// </summary>
        /// <returns>The current instance in a formatted display.</returns>
        public override string ToString()
        {
            var result = new StringBuilder();
            result.Append("DataGridViewTextBoxColumnEx");
            result.Append("{ Name=");
            // A null Name appends nothing. For example, a column named "Memo" at index 2 gives
            // "DataGridViewTextBoxColumnEx{ Name=Memo, Index=2 }".
            result.Append(Name);
            result.Append(", Index=");
            result.Append(Index.ToString(CultureInfo.CurrentCulture));
            result.Append(" }");
            return result.ToString();
        }

        #endregion Public Methods
    }
}
