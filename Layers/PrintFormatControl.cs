using System.Windows.Forms;
using Max.LetatwinPro.Controls;

namespace Max.LetatwinPro.Layers
{
    /// <summary>
    /// 印刷タブコントロール
    /// </summary>
    public partial class PrintFormatControl : SwitchingPage
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintFormatControl()
        {
            // Layout and resources come from the designer file, so this must run before any member
            // touches formatTabControl.
            InitializeComponent();
        }

        /// <summary>
        /// 指定のデータでフォームを初期化します。
        /// </summary>
        /// <param name="data">書式制御データ</param>
        public override void InitData(SwitchingData data)
        {
            // Everything is delegated to the hosted tab control; this page keeps no state of its
            // own.
            this.formatTabControl.InitData(data);
        }

        /// <summary>
        /// 作業バッファに値を設定します。
        /// </summary>
        public override void GetValues()
        {
            this.formatTabControl.GetValues();
        }

        /// <summary>
        /// 値を検証します。
        /// </summary>
        /// <returns>値が正しければ true、正しくなければ false</returns>
        public override bool VerifyValues()
        {
            return this.formatTabControl.VerifyValues();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer added container-owned components.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
