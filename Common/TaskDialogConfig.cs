using System.Collections.Generic;
using System.Windows.Forms;

namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// タスクダイアログの構成を表します。
    /// </summary>
    public class TaskDialogConfig
    {

        #region プロパティ部

        /// <summary>
        /// Gets or sets the common buttons to show on the dialog.
        /// </summary>
        public TaskDialogStandardButtons StandardButtons { get; set; } = TaskDialogStandardButtons.Ok;

        /// <summary>
        /// カスタムボタンの集合
        /// </summary>
        public List<TaskDialogCustomButton> CustomButtons { get; } = new List<TaskDialogCustomButton>();

        /// <summary>
        /// Gets or sets the dialog window's title text.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets the main text of the dialog.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the primary heading displayed.
        /// </summary>
        public string InstructionText { get; set; }

        /// <summary>
        /// 検証チェックボックスのテキスト
        /// </summary>
        public string CheckBoxText { get; set; }

        /// <summary>
        /// Dialog icon.
        /// </summary>
        public TaskDialogStandardIcon Icon { get; set; }

        /// <summary>
        /// Sets the button to use as the default button.
        /// </summary>
        public TaskDialogButton DefaultButton { get; set; }

        /// <summary>
        /// Determine if the check box will be checked. Requires a check box.
        /// </summary>
        public bool CheckBoxChecked { get; set; }

        /// <summary>
        /// メッセージボックスを中止可能にする場合は true
        /// </summary>
        public bool Cancelable { get; set; }

        /// <summary>
        /// ダイアログの幅
        /// </summary>
        public uint DialogWidth { get; set; }

        #endregion 
    }
}
