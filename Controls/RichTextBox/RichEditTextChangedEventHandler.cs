/*
 * Declares the text-changed handler delegate and the kinds of change; Undef comes first, so it is
 * the default.
 */
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls.RichTextBox
{
    public delegate void RichEditTextChangedEventHandler(object sender, RichEditTextChangedEventArgs e);

    public enum RichEditTextChangedKind
    {
        Undef,
        Changed,
        Clear,
        Undo,
        Redo,
    }
}
