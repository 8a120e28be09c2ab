/*
 * Combo box column whose cells are DataGridViewComboBoxCellEx, so they follow that cell's edit-key
 * rule; ToString reports the column's Name and Index.
 */
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls.DataGridViewHelper
{
    // コンボボックス列クラス拡張
    internal class DataGridViewComboBoxColumnEx : DataGridViewComboBoxColumn
    {
        public DataGridViewComboBoxColumnEx()
        {
            // The grid clones the cell template for each new cell of this column, so this cell
            // type applies to rows added after construction.
            CellTemplate = new DataGridViewComboBoxCellEx();
        }

        // 情報文字列
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("DataGridViewComboBoxColumnEx");

            builder.Append("{ Name=");
            builder.Append(Name);

            builder.Append(", Index=");
            builder.Append(Index.ToString(CultureInfo.CurrentCulture));

            builder.Append(" }");

            return builder.ToString();
        }
    }
}
