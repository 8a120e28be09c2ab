using System;
using System.Globalization;
using System.Windows.Forms;

namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// メッセージIDの拡張メソッドを提供します。
    /// </summary>
    public static class MessageIdExtension
    {
        /// <summary>
        /// メッセージを表示します。
        /// </summary>
        /// <param name="messageId">表示するメッセージ</param>
        /// <param name="args">メッセージに埋め込む値</param>
        /// <returns>押されたボタン</returns>
        /// <remarks>
        /// An error or notice has OK; the close prompt of a changed document asks Yes, No or Cancel.
        /// </remarks>
        public static DialogResult Show(this MessageId messageId, params object[] args)
        {
            if (messageId == MessageId.FileSave_Confirm)
            {
                return ShowMessage(Form.ActiveForm, messageId, args, TaskDialogStandardButtons.Yes | TaskDialogStandardButtons.No | TaskDialogStandardButtons.Cancel, TaskDialogStandardIcon.Warning);
            }
            return ShowMessage(Form.ActiveForm, messageId, args, TaskDialogStandardButtons.Ok, GetIcon(messageId));
        }

        /// <summary>
        /// 確認メッセージを表示します。
        /// </summary>
        /// <param name="messageId">表示するメッセージ</param>
        /// <param name="args">メッセージに埋め込む値</param>
        /// <returns>「はい」が押された場合は true</returns>
        public static bool Confirm(this MessageId messageId, params object[] args)
        {
            return ShowMessage(Form.ActiveForm, messageId, args, TaskDialogStandardButtons.Yes | TaskDialogStandardButtons.No, TaskDialogStandardIcon.Warning) == DialogResult.Yes;
        }

        /// <summary>
        /// 通知メッセージを表示します。
        /// </summary>
        /// <param name="messageId">表示するメッセージ</param>
        /// <remarks>
        /// It is called from worker threads, so it shows the notice without an owner window.
        /// </remarks>
        public static void Check(this MessageId messageId)
        {
            ShowMessage(null, messageId, Array.Empty<object>(), TaskDialogStandardButtons.Ok, TaskDialogStandardIcon.Information);
        }

        /// <summary>
        /// Notices that tell what was done get the information icon, every other message shown
        /// with OK is an error.
        /// </summary>
        private static TaskDialogStandardIcon GetIcon(MessageId messageId)
        {
            switch (messageId)
            {
                case MessageId.Send_Complete:
                case MessageId.TableMode_ImportLine:
                case MessageId.TableMode_ImportRepeat:
                case MessageId.Import_PitchRange:
                    return TaskDialogStandardIcon.Information;
            }
            // The notices of what a conversion changed all share the LmfConvert_ prefix.
            if (messageId.ToString().StartsWith("LmfConvert_", StringComparison.Ordinal))
            {
                return TaskDialogStandardIcon.Information;
            }
            return TaskDialogStandardIcon.Error;
        }

        /// <summary>
        /// The text is the string resource "MessageId.&lt;name&gt;" with the arguments put in.
        /// It shows through TaskDialogWrapper; where no task dialog can be shown, the same text
        /// and buttons go through MessageBox, so the answer is always the user's.
        /// </summary>
        private static DialogResult ShowMessage(IWin32Window owner, MessageId messageId, object[] args, TaskDialogStandardButtons buttons, TaskDialogStandardIcon icon)
        {
            string text = messageId.GetDisplayName();
            if (args.Length > 0)
            {
                text = string.Format(CultureInfo.CurrentCulture, text, args);
            }
            string caption = Constants.AppFileInfo.ProductName;

            var config = new TaskDialogConfig
            {
                StandardButtons = buttons,
                Caption = caption,
                Text = text,
                Icon = icon,
                Cancelable = buttons.HasFlag(TaskDialogStandardButtons.Cancel),
            };
            TaskDialogResult result = TaskDialogWrapper.Show(owner?.Handle ?? IntPtr.Zero, config);

            if (result.PressedButton == TaskDialogButton.None)
            {
                return MessageBox.Show(owner, text, caption, ToMessageBoxButtons(buttons), ToMessageBoxIcon(icon));
            }
            // The button IDs are the Win32 ones, which DialogResult shares (IDOK 1, IDCANCEL 2,
            // IDYES 6, IDNO 7).
            return (DialogResult)result.PressedButton;
        }

        private static MessageBoxButtons ToMessageBoxButtons(TaskDialogStandardButtons buttons)
        {
            switch (buttons)
            {
                case TaskDialogStandardButtons.Yes | TaskDialogStandardButtons.No | TaskDialogStandardButtons.Cancel:
                    return MessageBoxButtons.YesNoCancel;
                case TaskDialogStandardButtons.Yes | TaskDialogStandardButtons.No:
                    return MessageBoxButtons.YesNo;
                default:
                    return MessageBoxButtons.OK;
            }
        }

        private static MessageBoxIcon ToMessageBoxIcon(TaskDialogStandardIcon icon)
        {
            switch (icon)
            {
                case TaskDialogStandardIcon.Information:
                    return MessageBoxIcon.Information;
                case TaskDialogStandardIcon.Warning:
                    return MessageBoxIcon.Warning;
                case TaskDialogStandardIcon.Error:
                    return MessageBoxIcon.Error;
                default:
                    return MessageBoxIcon.None;
            }
        }
    }
}
