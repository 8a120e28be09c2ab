/*
 * Three-valued command choice; None comes first, so it is the default.
 */
using System.Windows.Forms;

namespace Max.LetatwinPro.Forms
{
    public enum PreviewCommand
    {
        None,
        Send,
        Print,
    }
}
