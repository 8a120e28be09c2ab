/*
 * Two-valued sub-item kind whose default value, zero, is None.
 */
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls.ListControlElements
{
    public enum PrinterSubItemType
    {
        None,
        PrinterStatus,
    }
}
