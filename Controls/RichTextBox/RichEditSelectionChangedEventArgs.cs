/*
 * Carries the selection range from before and after a change in the rich edit control, so one
 * handler can compare both.
 */
using System;

namespace Max.LetatwinPro.Controls.RichTextBox
{
    public class RichEditSelectionChangedEventArgs : EventArgs
    {
        public RichEditCharRange OldSelRange { get; }
        public RichEditCharRange NewSelRange { get; }

        public RichEditSelectionChangedEventArgs(RichEditCharRange oldSelRange, RichEditCharRange newSelRange)
        {
            OldSelRange = oldSelRange;
            NewSelRange = newSelRange;
        }
    }
}
