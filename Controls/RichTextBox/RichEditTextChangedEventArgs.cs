/*
 * Carries what kind of text change happened, together with the string difference that describes
 * it.
 */
using System;

namespace Max.LetatwinPro.Controls.RichTextBox
{
    public class RichEditTextChangedEventArgs : EventArgs
    {
        public RichEditTextChangedKind Kind { get; }
        public RichEditStringDiff TextDiff { get; }

        public RichEditTextChangedEventArgs(RichEditTextChangedKind kind, RichEditStringDiff textDiff)
        {
            Kind = kind;
            TextDiff = textDiff;
        }
    }
}
