using System;
using System.ComponentModel;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Forms
{
    /// <summary>
    /// Print conditions dialog. Its pages edit a copy of the user defaults of one printer model;
    /// OK applies the copy to the model's shared defaults, Cancel drops it.
    /// </summary>
    public partial class ConfigForm : DialogBase
    {
        /// <summary>
        /// Data shared by the pages. The model is the current document's, or without a document
        /// the model last chosen in the settings.
        /// </summary>
        private readonly SwitchingData switchingData = new SwitchingData();

        /// <summary>
        /// 印刷条件ダイアログの新しいインスタンスを初期化します。
        /// </summary>
        public ConfigForm()
        {
            InitializeComponent();

            CaptionImage = Resources.TB_CONFIG;
            configTabControl.SelectedIndexChanging += ConfigTabControl_SelectedIndexChanging;
        }

        #region Eventhandler

        /// <summary>
        /// <see cref="OnLoad"/> がイベントを発生するときに呼び出されます。
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode)
            {
                return;
            }

            if (AppModel.CurrentDoc != null)
            {
                switchingData.Init(AppModel.CurrentPrinterModel);
            }

            // The tab control adds its pages when it loads, which is before this form's Load.
            configTabControl.InitData(switchingData);
        }

        /// <summary>
        /// Only the page on screen is checked when OK is pressed, so a page can be left only with
        /// valid values.
        /// </summary>
        private void ConfigTabControl_SelectedIndexChanging(object sender, CancelEventArgs e)
        {
            e.Cancel = !configTabControl.VerifyValues();
        }

        /// <summary>
        /// OK ボタン クリック
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // A refused check keeps the dialog open; OK closes it only once the values are applied.
            if (!configTabControl.VerifyValues() || !configTabControl.CanClose())
            {
                return;
            }

            configTabControl.GetValues();
            switchingData.ApplyUserDefaults();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 初期化ボタン クリック
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            // The pages reload from the reset defaults; nothing is applied until OK.
            if (MessageId.Config_Initialize.Confirm())
            {
                switchingData.ResetUserDefaults();
            }
        }

        #endregion
    }
}
