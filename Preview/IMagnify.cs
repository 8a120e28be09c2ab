/*
 * Contract exposing a settable float magnification, an enumerable of supported values and a zoom
 * toggle, each paired with a change event.
 */
using System;
using System.Collections.Generic;

namespace Max.LetatwinPro.Preview
{
    public interface IMagnify
    {
        event EventHandler<MagnificationChangedEventArgs> MagnificationChanged;
        event EventHandler ZoomToggleChanged;

        IEnumerable<float> SupportedMagnifications { get; }
        float Magnification { get; set; }
        bool ZoomToggle { get; set; }
    }
}
