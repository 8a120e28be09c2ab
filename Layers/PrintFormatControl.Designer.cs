using System.ComponentModel;
using System.Windows.Forms;
using Max.LetatwinPro.Controls;

namespace Max.LetatwinPro.Layers
{
    partial class PrintFormatControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;
        private FormatTabControl formatTabControl;

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintFormatControl));
            this.formatTabControl = new Max.LetatwinPro.Controls.FormatTabControl();
            this.SuspendLayout();
            // 
            // formatTabControl
            // 
            resources.ApplyResources(this.formatTabControl, "formatTabControl");
            this.formatTabControl.Name = "formatTabControl";
            // 
            // PrintFormatControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.formatTabControl);
            resources.ApplyResources(this, "$this");
            this.Name = "PrintFormatControl";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
