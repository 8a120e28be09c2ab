/*
 * Offers a start dialog whose tab control chooses between starting new settings and opening a
 * saved file. Result is the selected tab index read as FormResult, so New must stay tab 0 and Open
 * tab 1. Each Selected property reads its tab's view and returns null or the default value when
 * the other tab is selected.
 */
using System;
using System.Windows.Forms;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Layers;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Forms
{
    public partial class StartForm : DialogBase
    {
        #region Result
        /// <summary>
        /// 起動方法の取得に使用する結果を取得します。
        /// </summary>
        public FormResult Result => (FormResult)startTabControl.SelectedIndex;

        /// <summary>
        /// 新規で選択された設定情報を取得します。
        /// </summary>
        public SwitchingData SelectedData
        {
            get
            {
                // The data is taken from tab 0, cast to SettingsControl; the Open tab yields null.
                if (Result != FormResult.New) { return null; }

                var index = (int)FormResult.New;
                return (startTabControl.SwitchViews[index] as SettingsControl).SwitchingData;
            }
        }

        /// <summary>
        /// 既存開いた保存ファイルのデータタイプを取得します。
        /// </summary>
        public FileType SelectedType
        {
            get
            {
                // For a new start this returns the enum's default value, not a file type that was
                // picked.
                if (Result != FormResult.Open) { return default; }

                var index = (int)FormResult.Open;
                return (startTabControl.SwitchViews[index] as FileSelectControl).FileType;
            }
        }

        /// <summary>
        /// 既存開いた保存ファイルのエンコード種を取得します。
        /// </summary>
        public FileEncoding SelectedEncoding
        {
            get
            {
                if (Result != FormResult.Open) { return default; }

                var index = (int)FormResult.Open;
                return (startTabControl.SwitchViews[index] as FileSelectControl).FileEncoding;
            }
        }

        /// <summary>
        /// 既存開いた保存ファイルのファイル名を取得します。
        /// </summary>
        public string SelectedPath
        {
            get
            {
                // The path is null unless the Open tab is selected.
                if (Result != FormResult.Open) { return null; }

                var index = (int)FormResult.Open;
                return (startTabControl.SwitchViews[index] as FileSelectControl).FileName;
            }
        }
        #endregion

        /// <summary>
        /// 起動ダイアログの新しいインスタンスを初期化可能な状態で生成します。
        /// </summary>
        public StartForm()
        {
            InitializeComponent();
            this.CaptionImage = Resources.TB_START;
        }

        #region Eventhandler

        /// <summary>
        /// <see cref="OnLoad"/> がイベントを発生するときに呼び出されます。
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // After base.OnLoad, the Open tab's view is put into file-open mode, so its file
            // selection opens files rather than saving them.
            base.OnLoad(e);

            var openIndex = (int)FormResult.Open;

            (startTabControl.SwitchViews[openIndex] as FileSelectControl).SetFileSelectMode(FileSelectControl.FileSelectMode.Open);
        }

        #endregion

        /// <summary>
        /// 起動方法の取得に使用する結果を定義します。
        /// </summary>
        public enum FormResult
        {
            /// <summary>
            /// 新規状態で起動したことを示します。
            /// </summary>
            New = 0,
            /// <summary>
            /// 既存の保存データを開いた状態で起動したことを示します。
            /// </summary>
            Open = 1
        }
    }
}
