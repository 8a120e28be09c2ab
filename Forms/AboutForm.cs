using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Properties;
using System.Diagnostics;

namespace Max.LetatwinPro.Forms
{
    /// <summary>アプリケーション情報</summary>
    public partial class AboutForm : DialogBase
    {
        public AboutForm()
        {
            InitializeComponent();

            CaptionImage = Resources.TB_ABOUT;

            FileVersionInfo info = Constants.AppFileInfo;
            labelAppName.Text = info.ProductName;
            labelVersion.Text = GenerateVersionString(info);

            // Copyrightは元のビルド仕様を引き継いでいる
            labelCopyright.Text = info.LegalCopyright;
        }

        /// <summary>アプリケーションのバージョン情報文字列を作成する</summary>
        private static string GenerateVersionString(FileVersionInfo fileInfo)
        {
            // バージョン３つ目までを表示
            string[] ver = fileInfo.FileVersion.Split('.');

            // 個別アセンブリ情報バージョンを変更するとヘルプも修正が必要。
            return $"Version {ver[0]}.{ver[1].PadLeft(2, '0')}.{ver[2].PadLeft(2, '0')}" + Data.AppModel.Region.ToString();
        }
    }
}
