/*
 * Delegate type for handlers that receive a sender and RichEditSelectionChangedEventArgs.
 */
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls.RichTextBox
{
    public delegate void RichEditSelectionChangedEventHandler(object sender, RichEditSelectionChangedEventArgs e);
}
