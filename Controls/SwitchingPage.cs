using System.Windows.Forms;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// 印字設定ダイアログで使用されるUserControlの抽象クラスです。
    /// </summary>
    public class SwitchingPage : UserControl, ISwitchingPage
    {
        /// <summary>
        /// 切替ページの処理準備が終わった状態で呼ばれます。
        /// </summary>
        /// <param name="data">切替ダイアログで共通使用されるデータ</param>
        public virtual void InitData(SwitchingData data)
        {
        }

        /// <summary>
        /// 受け取った切替用データに設定値を保存します。
        /// </summary>
        public virtual void GetValues()
        {
        }

        /// <summary>
        /// 値を検査します。値不正や不明な個所を見つけたら的確なエラーメッセージを出して
        /// メッセージ出し元の個所にフォーカスを当ててください。
        /// </summary>
        public virtual bool VerifyValues()
        {
            // Pages without their own checks never block confirmation.
            return true;
        }

        /// <summary>
        /// 実装クラスが画面を閉じるときに使われるもので、問題なく閉じてOKならtrueを返します。
        /// </summary>
        public virtual bool CanClose()
        {
            // Pages without an override never block closing.
            return true;
        }
    }
}
