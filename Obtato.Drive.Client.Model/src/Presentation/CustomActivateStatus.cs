namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// カスタマー契約の認証状態を表現します。
    /// </summary>
    public enum CustomActivateStatus
    {
        /// <summary>
        /// エラー状態
        /// </summary>
        ErrorStatus = -1,

        /// <summary>
        /// 認証済
        /// </summary>
        Activated = 0,

        /// <summary>
        /// 体験中
        /// </summary>
        Trial = 1,

        /// <summary>
        /// 未認証かつ体験期間外
        /// </summary>
        NoActivatedAndNoTrial = 2
    }
}
