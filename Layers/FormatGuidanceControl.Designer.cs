using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Max.LetatwinPro.Layers
{
    /// <summary>
    /// 印刷書式のガイダンス画面のデザイン クラスです。
    /// </summary>
    partial class FormatGuidanceControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を
        /// 指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を変更する必要はありません。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatGuidanceControl));
            this.guidanceTabControl = new Max.LetatwinPro.Controls.GuidanceTabControl();
            this.SuspendLayout();
            //
            // guidanceTabControl
            //
            this.guidanceTabControl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.guidanceTabControl, "guidanceTabControl");
            this.guidanceTabControl.Name = "guidanceTabControl";
            //
            // FormatGuidanceControl
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.guidanceTabControl);
            resources.ApplyResources(this, "$this");
            this.Name = "FormatGuidanceControl";
            this.ResumeLayout(false);
        }

        #endregion
        /// <summary>
        /// ガイダンスを表示させるタブ コントロールを表します。
        /// </summary>
        private Max.LetatwinPro.Controls.GuidanceTabControl guidanceTabControl;
    }
}
