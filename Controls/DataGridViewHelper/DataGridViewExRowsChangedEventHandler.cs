/*
 * Delegate type for handlers that receive a sender and DataGridViewExRowsChangedEventArgs.
 */
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls.DataGridViewHelper
{
    public delegate void DataGridViewExRowsChangedEventHandler(object sender, DataGridViewExRowsChangedEventArgs e);
}
