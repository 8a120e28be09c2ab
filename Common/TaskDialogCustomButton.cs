namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// タスクダイアログのカスタムボタンを表します。
    /// </summary>
    public struct TaskDialogCustomButton
    {
        #region public property

        /// <summary>
        /// Gets the value of the button when clicked.
        /// </summary>
        public TaskDialogButton ButtonID { get; }

        /// <summary>
        /// Gets the text of the button.
        /// </summary>
        public string Text { get; }
        #endregion
        #region public constructor
        /// <summary>
        /// ButtonID is the value returned in TaskDialogResult.PressedButton when this button is
        /// clicked.
        /// </summary>
        public TaskDialogCustomButton(TaskDialogButton buttonID, string text)
        {
            ButtonID = buttonID;
            Text = text;
        }
        #endregion
    }
}
