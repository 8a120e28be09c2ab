using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls.DataGridViewHelper
{
    /// <summary>
    /// Column whose cells are all DataGridViewUpDownCellEx: numbers edited with an up-down box,
    /// shown with DecimalPlaces decimals and the UnitString after them. Minimum and Maximum are the
    /// spin range given to every cell; LimitMin and LimitMax are the valid range the grid checks a
    /// new value against.
    /// </summary>
    internal class DataGridViewUpDownColumnEx : DataGridViewColumn
    {
        private decimal increment = decimal.One;
        private int decimalPlaces;
        private string unitString = string.Empty;

        public DataGridViewUpDownColumnEx() : base(new DataGridViewUpDownCellEx())
        {
            // Columns start unsortable, which also lets the grid select whole columns.
            SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                if (value != null && !(value is DataGridViewUpDownCellEx))
                {
                    throw new InvalidCastException("Value provided for CellTemplate must be of type DataGridViewUpDownCellEx or derive from it.");
                }
                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// スピンボタンの最小値（全セル）
        /// </summary>
        public decimal Minimum
        {
            get { return MyCellTemplate.Minimum; }
            set
            {
                MyCellTemplate.Minimum = value;
                ForeachCurrentColumnRows(cell => cell.Minimum = value);
            }
        }

        /// <summary>
        /// スピンボタンの最大値（全セル）
        /// </summary>
        public decimal Maximum
        {
            get { return MyCellTemplate.Maximum; }
            set
            {
                MyCellTemplate.Maximum = value;
                ForeachCurrentColumnRows(cell => cell.Maximum = value);
            }
        }

        /// <summary>
        /// スピンボタンの増減値
        /// </summary>
        public decimal Increment
        {
            get { return increment; }
            set { increment = value; }
        }

        /// <summary>
        /// 小数点以下の表示桁数
        /// </summary>
        public int DecimalPlaces
        {
            get { return decimalPlaces; }
            set
            {
                if (decimalPlaces != value)
                {
                    decimalPlaces = value;
                    DataGridView?.InvalidateColumn(Index);
                }
            }
        }

        /// <summary>
        /// 値の後ろに表示する単位
        /// </summary>
        public string UnitString
        {
            get { return unitString; }
            set
            {
                if (unitString != value)
                {
                    unitString = value;
                    DataGridView?.InvalidateColumn(Index);
                }
            }
        }

        /// <summary>
        /// 入力値の下限
        /// </summary>
        public decimal LimitMin { get; set; }

        /// <summary>
        /// 入力値の上限
        /// </summary>
        public decimal LimitMax { get; set; }

        private DataGridViewUpDownCellEx MyCellTemplate
        {
            get
            {
                return (DataGridViewUpDownCellEx)CellTemplate;
            }
        }

        /// <summary>
        /// Runs the action on the cell of this column in every row, then repaints the column.
        /// </summary>
        private void ForeachCurrentColumnRows(Action<DataGridViewUpDownCellEx> action)
        {
            var dataGridView = DataGridView;
            if (dataGridView != null)
            {
                DataGridViewRowCollection rows = dataGridView.Rows;
                int rowCount = rows.Count;
                for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
                {
                    // SharedRow reads a row without unsharing it; a shared cell may be visited
                    // more than once, which is harmless for a plain assignment.
                    if (rows.SharedRow(rowIndex).Cells[Index] is DataGridViewUpDownCellEx cell)
                    {
                        action(cell);
                    }
                }
                dataGridView.InvalidateColumn(Index);
            }
        }
    }
}
