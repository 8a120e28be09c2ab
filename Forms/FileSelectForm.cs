using System.ComponentModel;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Layers;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Forms
{
    /// <summary>
    /// Open, save and import dialog. The file selection itself is done by the hosted
    /// FileSelectControl; this form only passes the mode in and the chosen file out.
    /// </summary>
    public partial class FileSelectForm : DialogBase
    {
        /// <summary>選択されたファイルの種類</summary>
        [Browsable(false)]
        public FileType FileType => fileSelectControl.FileType;

        /// <summary>選択されたファイルのパス</summary>
        [Browsable(false)]
        public string FileName => fileSelectControl.FileName;

        /// <summary>選択されたファイルのエンコード</summary>
        [Browsable(false)]
        public FileEncoding FileEncoding => fileSelectControl.FileEncoding;

        /// <summary>保存時に選択された印刷機種</summary>
        [Browsable(false)]
        public PrinterModel PrinterModel => fileSelectControl.PrinterModel;

        /// <summary>
        /// ファイル選択ダイアログの新しいインスタンスを、指定のモードで初期化します。
        /// </summary>
        public FileSelectForm(FileSelectControl.FileSelectMode mode)
        {
            InitializeComponent();

            // The control sets this form's Text and its OK button text for the mode. That must
            // happen before Load, where the text becomes the caption.
            fileSelectControl.SetFileSelectMode(mode);

            switch (mode)
            {
                case FileSelectControl.FileSelectMode.Open:
                    CaptionImage = Resources.TB_OPEN;
                    break;
                case FileSelectControl.FileSelectMode.Save:
                    CaptionImage = Resources.TB_SAVE;
                    break;
                case FileSelectControl.FileSelectMode.Import:
                    CaptionImage = Resources.TB_IMPORT;
                    break;
            }
        }
    }
}
