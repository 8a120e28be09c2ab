/*
 * Defines task dialog types: the buttons to show form a flag set, and TaskDialogResult returns the
 * pressed button with the check box state.
 */
using System;
using System.Windows.Forms;

namespace Max.LetatwinPro.Common
{
    [Flags]
    public enum TaskDialogStandardButtons : uint
    {
        None = 0x00000000,
        Ok = 0x00000001,
        Cancel = 0x00000008,
        Yes = 0x00000002,
        No = 0x00000004,
        Retry = 0x00000010,
        Close = 0x00000020,
    }

    public enum TaskDialogStandardIcon : uint
    {
        None = 0,
        Information = 65533,
        Warning = 65535,
        Error = 65534,
    }

    /// <summary>
    /// Cancel, Yes and No differ from TaskDialogStandardButtons (Cancel is 2 here, 8 there), so map
    /// between the two by name, not by casting.
    /// </summary>
    public enum TaskDialogButton : uint
    {
        None = 0,
        Ok = 1,
        Cancel = 2,
        Yes = 6,
        No = 7,
        Retry = 4,
        Close = 8,
        Custom1 = 257,
        Custom2 = 258,
        Custom3 = 259,
    }

    public struct TaskDialogResult
    {
        public TaskDialogButton PressedButton;
        public CheckState CheckState;
    }

}
