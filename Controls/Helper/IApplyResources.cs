namespace Max.LetatwinPro.Controls.Helper
{
    /// <summary>
    /// 多言語化対応クラスを定義するインターフェイス
    /// </summary>
    public interface IApplyResources
    {
        /// <summary>
        /// リソースを適用します。
        /// </summary>
        void ApplyResources();
    }
}
