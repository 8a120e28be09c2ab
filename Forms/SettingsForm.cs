/*
 * Shows the settings control in a dialog whose mode is fixed when it is built. On load the dialog
 * grows by the size change the control reports, and its title text and image are set from the
 * mode. In New mode, switching the control's tab changes the caption to match the tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Layers;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Forms
{
    public partial class SettingsForm : DialogBase
    {
        /// <summary>
        /// 取得または設定が行われた設定モードを取得します。
        /// </summary>
        [Browsable(false)]
        [DefaultValue(typeof(SettingMode), "New")]
        public SettingMode SettingMode
        {
            // The mode is stored only in the settings control, and the setter is private, so it is
            // set once, in the constructor.
            get { return this.settingsControl.SettingMode; }
            private set { this.settingsControl.SettingMode = value; }
        }

        /// <summary>
        /// 設定ダイアログの新しいインスタンスを初期化可能な状態で生成します。
        /// </summary>
        public SettingsForm(SettingMode mode)
        {
            InitializeComponent();

            this.SettingMode = mode;
            settingsControl.SelectedIndexChanged += SettingsControl_SelectedIndexChanged;
        }

        #region Eventhandler

        /// <summary>
        /// <see cref="OnLoad"/> がイベントを発生するときに呼び出されます。
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The layout changes before base.OnLoad, so the size is already adjusted when the Load
            // event is raised.
            this.ChangeLayout();
            base.OnLoad(e);

            this.SetCaptionInfo(SettingMode);
        }

        /// <summary>
        /// <see cref="SettingsControl.SelectedIndexChanged"/> が発生するときに呼び出されます。
        /// </summary>
        private void SettingsControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SettingMode != SettingMode.New) return;

            // The tab index is cast straight to SettingMode, so tab order must follow the enum
            // values.
            var mode = (SettingMode)settingsControl.SelectedIndex;
            this.SetCaptionInfo(mode);
        }

        #endregion

        #region Private Method

        /// <summary>
        /// <paramref name="mode"/> にあわせて、キャプション等を変更します。
        /// </summary>
        private void SetCaptionInfo(SettingMode mode)
        {
            switch (mode)
            {
                case SettingMode.Product:
                    CaptionText = Resources.FormTitle_Product;
                    CaptionImage = Resources.TB_PRINT;
                    break;
                case SettingMode.Supply:
                case SettingMode.SupplyLabel:
                    CaptionText = Resources.FormTitle_Supply;
                    CaptionImage = Resources.TB_SUPPLY;
                    break;
                case SettingMode.Format:
                    CaptionText = Resources.FormTitle_Format;
                    CaptionImage = Resources.TB_FORMAT;
                    break;
                // Modes without a case, such as New, keep the caption they already have.
                default:
                    break;
            }
        }

        /// <summary>
        /// コントロールのレイアウトを、表示されるコントロールに合わせて変更します。
        /// </summary>
        private void ChangeLayout()
        {
            var changeSize = settingsControl.ChangeLayout();

            // The root panel and the form grow by the same amount; an empty size means no change.
            if (!changeSize.IsEmpty)
            {
                panelRoot.Size += changeSize;
                Size += changeSize;
            }
        }

        #endregion
    }
}
