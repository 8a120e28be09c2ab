using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// Helper class for showing a TaskDialog
    /// </summary>
    public static class TaskDialogWrapper
    {
        /// <summary>
        /// ウィンドウアイコンを設定するメッセージ
        /// </summary>
        private const int WM_SETICON = 0x0080;

        #region public method

        /// <summary>
        /// Shows a new TaskDialog with the specified config and a set owner.
        /// </summary>
        /// <param name="ownerWindowHandle">The handle of the window that owns this dialog.</param>
        /// <param name="config">The config of the dialog.</param>
        public static TaskDialogResult Show(IntPtr ownerWindowHandle, TaskDialogConfig config)
        {
            // Checked before the try block so that a null config reaches the caller instead of
            // being logged and swallowed.
            if (config == null)
            {
                throw new ArgumentNullException(nameof(config), "Parameter cannot be null.");
            }

            // These values are returned when the dialog fails or throws, so callers see no button
            // and an indeterminate check state.
            TaskDialogResult result = new TaskDialogResult
            {
                PressedButton = TaskDialogButton.None,
                CheckState = CheckState.Indeterminate
            };

            IntPtr ptrToButtonStruct = IntPtr.Zero;

            try
            {
                // It's vital to check this before assigning to result.CheckState
                bool hasCheckBox = !string.IsNullOrEmpty(config.CheckBoxText);

                // Create a callback to handle relevant events - just the TDN_CREATED event in this case.
                NativeMethods.NativeTaskDialogCallbackProc callback =
                    (hwnd, msg, wParam, lParam, refData) =>
                    {
                        // Sending WM_SETICON with a zero handle for both sizes (1 is large, 0 is
                        // small) clears the window icons when the dialog is created.
                        if (msg == (uint)NativeMethods.NativeTaskDialogMessages.TDN_CREATED)
                        {
                            NativeMethods.SendMessage(hwnd, WM_SETICON, (IntPtr)1, IntPtr.Zero);
                            NativeMethods.SendMessage(hwnd, WM_SETICON, (IntPtr)0, IntPtr.Zero);

                            // Removing WS_SYSMENU hides the close button, so a dialog that cannot
                            // be cancelled also cannot be closed from the title bar.
                            if (!config.Cancelable)
                            {
                                int windowLong = NativeMethods.GetWindowLong(hwnd, NativeMethods.InternalWindowStyleConstant.GWL_STYLE);
                                NativeMethods.SetWindowLong(hwnd, NativeMethods.InternalWindowStyleConstant.GWL_STYLE, windowLong & ~NativeMethods.InternalWindowStyleConstant.WS_SYSMENU);
                            }
                        }
                        // Returning 0 lets the dialog carry on with its default handling.
                        return 0;
                    };

                // The callback delegate is held in a local variable so it stays alive while
                // TaskDialogIndirect runs.
                NativeMethods.NativeTaskDialogConfig nativeConfig = new NativeMethods.NativeTaskDialogConfig
                {
                    cbSize = (uint)Marshal.SizeOf(typeof(NativeMethods.NativeTaskDialogConfig)),
                    hwndParent = ownerWindowHandle,
                    pszWindowTitle = config.Caption,
                    pszMainInstruction = config.InstructionText,
                    pszContent = config.Text,
                    hMainIcon = (IntPtr)(uint)config.Icon,
                    dwCommonButtons = (NativeMethods.NativeTaskDialogCommonButtons)config.StandardButtons,
                    nDefaultButton = (int)config.DefaultButton,
                    pszVerificationText = config.CheckBoxText,
                    cxWidth = config.DialogWidth,
                    pfCallback = callback,
                    lpCallbackData = IntPtr.Zero
                };

                // The dialog is centred on its owner only when an owner handle is given.
                if (ownerWindowHandle != IntPtr.Zero)
                {
                    nativeConfig.dwFlags |= NativeMethods.NativeTaskDialogOptions.TDF_POSITION_RELATIVE_TO_WINDOW;
                }

                // The checked flag is set only when a checkbox will be shown, because without
                // checkbox text it has no effect.
                if (hasCheckBox && config.CheckBoxChecked)
                {
                    nativeConfig.dwFlags |= NativeMethods.NativeTaskDialogOptions.TDF_VERIFICATION_FLAG_CHECKED;
                }

                if (config.Cancelable)
                {
                    nativeConfig.dwFlags |= NativeMethods.NativeTaskDialogOptions.TDF_ALLOW_DIALOG_CANCELLATION;
                }

                if (config.CustomButtons.Count > 0)
                {
                    NativeMethods.NativeTaskDialogButton[] buttonStructs = new NativeMethods.NativeTaskDialogButton[config.CustomButtons.Count];

                    for (int i = 0; i < buttonStructs.Length; i++)
                    {
                        buttonStructs[i] = new NativeMethods.NativeTaskDialogButton
                        {
                            nButtonID = (int)config.CustomButtons[i].ButtonID,
                            pszButtonText = config.CustomButtons[i].Text
                        };
                    }

                    // The buttons are packed one after another, each sizeOfNativeButton bytes
                    // apart; for example 3 buttons take 3 times that size.
                    int sizeOfNativeButton = Marshal.SizeOf(typeof(NativeMethods.NativeTaskDialogButton));

                    // Allocate enough space in unmanaged memory to hold all the buttons
                    // we will be passing to the native function. We need to do this (as
                    // compared to using an array of marshallable objects) because
                    // the TaskDialogCustomButtons must be allocated as a single ‘chunk' of memory.
                    ptrToButtonStruct = Marshal.AllocHGlobal(sizeOfNativeButton * buttonStructs.Length);
                    IntPtr currentButtonPointer = ptrToButtonStruct;

                    foreach (NativeMethods.NativeTaskDialogButton nativeButton in buttonStructs)
                    {
                        // Copy the managed structure to the unmanaged memory.
                        Marshal.StructureToPtr(nativeButton, currentButtonPointer, false);

                        // Increments the pointer so when we pass it to the interop method it increments past each of the custom buttons.
                        currentButtonPointer = new IntPtr(currentButtonPointer.ToInt64() + sizeOfNativeButton);
                    }

                    // Buttons are passed only when there are some; otherwise pButtons stays zero
                    // and cButtons stays 0.
                    nativeConfig.pButtons = ptrToButtonStruct;
                    nativeConfig.cButtons = (uint)buttonStructs.Length;
                }

                int resultButton;
                int resultRadioButton;
                bool resultCheckBox;

                // Show Task Dialog.
                int hResult = NativeMethods.TaskDialogIndirect(ref nativeConfig, out resultButton, out resultRadioButton, out resultCheckBox);

                // The result is filled in only on success; otherwise the defaults set above are
                // returned.
                if (hResult == NativeMethods.S_OK)
                {
                    result.PressedButton = (TaskDialogButton)resultButton;

                    // CheckState stays Indeterminate when there is no checkbox, so callers can
                    // tell it was not shown.
                    if (hasCheckBox)
                    {
                        result.CheckState = resultCheckBox ? CheckState.Checked : CheckState.Unchecked;
                    }
                }
                else
                {
                    Logger.Instance.Debug($"TaskDialog failed with error 0x{hResult:X}");
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug("TaskDialog failed with exception:");
                Logger.Instance.Exception(ex);
            }
            finally
            {
                // Always frees the unmanaged button block, even when the dialog fails or throws.
                if (ptrToButtonStruct != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(ptrToButtonStruct);
                }
            }

            return result;
        }
        #endregion
    }
}
