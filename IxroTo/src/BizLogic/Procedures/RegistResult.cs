namespace Obtato.IxroTo.BizLogic.Procedures
{
    /// <summary>
    /// 製品登録番号の登録と確認の結果です。
    /// </summary>
    public enum RegistResult
    {
        /// <summary>登録済みユーザーの番号として登録した</summary>
        Registted,
        /// <summary>お客様登録を確認できた</summary>
        Registed,
        /// <summary>お客様登録の確認待ち</summary>
        Waiting,
        /// <summary>2 台目以降の登録 (認証不要のグレード)</summary>
        SecondOrLater,
        /// <summary>お客様登録が確認できない</summary>
        UnknownAccount,
        /// <summary>オンラインで登録されていないと分かった</summary>
        OnlineError,
        /// <summary>確認中にエラーが起きた</summary>
        CheckError,
        /// <summary>処理を中断した</summary>
        AbendError,
        /// <summary>その他のエラー</summary>
        OtherError,
    }
}
