namespace Obtato.UserRegistration.ViewModel
{
    /// <summary>
    /// 登録時のチェックのタイプを指定。
    /// </summary>
    public enum RegisterFlag
    {
        /// <summary> チェックのみ。</summary>
        Check,

        /// <summary> チェックして登録。</summary>
        CheckAndRegist
    }
}
