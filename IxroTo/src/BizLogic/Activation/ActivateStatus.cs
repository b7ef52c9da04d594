namespace Obtato.IxroTo.BizLogic.Activation
{
    /// <summary>
    /// 製品のライセンス認証の状態です。
    /// </summary>
    public enum ActivateStatus
    {
        /// <summary>状態を判定できなかった</summary>
        Exception,
        /// <summary>製品が導入されていない</summary>
        Uninstalled,
        /// <summary>製品登録番号が登録されていない</summary>
        Unregisted,
        /// <summary>登録済みでライセンス認証されていない</summary>
        Unactivated,
        /// <summary>ライセンス認証が不要で使用できる</summary>
        Ready,
        /// <summary>ライセンス認証済み</summary>
        Activated,
        /// <summary>一時認証中</summary>
        TemporaryActivating,
        /// <summary>強制的な一時認証中</summary>
        ForcedTemporaryActivating,
        /// <summary>認証が完了した直後</summary>
        FinishActivation,
        /// <summary>体験版</summary>
        Trial,
        /// <summary>体験版の期限切れ</summary>
        TrialExpire,
        /// <summary>契約期間前</summary>
        NotYet,
        /// <summary>契約期間中</summary>
        Period,
        /// <summary>契約期間の終了が近い</summary>
        ExpiringSoon,
        /// <summary>契約期間が終了した</summary>
        Expiring,
    }
}
