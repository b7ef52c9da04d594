namespace Obtato.IxroTo.Def
{
    /// <summary>
    /// オンライン認証処理の種類です。
    /// </summary>
    public enum ActivationMode
    {
        /// <summary>ライセンス認証</summary>
        Activate,
        /// <summary>ライセンス認証解除</summary>
        Deactivate,
    }
}
