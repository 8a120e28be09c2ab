using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls.DataGridViewHelper
{
    /// <summary>
    /// Only adds a ToString showing the cell's column and row index.
    /// </summary>
    internal class DataGridViewComboBoxCellEx : DataGridViewComboBoxCell
    {
        // Mono's combo cell enters edit mode for keys with Ctrl too; Windows' does not. Alt+Down
        // and Alt+Up still open the list.
        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            return (DataGridViewConstants.HasEditingPanel || !e.Control) && base.KeyEntersEditMode(e);
        }

        // 情報文字列
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("DataGridViewComboBoxCellEx");

            builder.Append(" { ColumnIndex=");
            // RowIndex is -1 for a template cell that is not yet in a row.
            builder.Append(ColumnIndex.ToString(CultureInfo.CurrentCulture));

            builder.Append(", RowIndex=");
            builder.Append(RowIndex.ToString(CultureInfo.CurrentCulture));

            builder.Append(" }");

            return builder.ToString();
        }
    }
}
