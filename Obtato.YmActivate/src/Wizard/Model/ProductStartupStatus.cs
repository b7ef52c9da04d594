using Obtato.IxroTo.BizLogic.Activation;

namespace Obtato.YmActivate.Wizard.Model
{
    /// <summary>
    /// 製品に返す起動の可否です。数値は製品とのあいだで取り決めた値です。
    /// </summary>
    public enum ProductStartupStatus
    {
        /// <summary>ライセンス認証管理でエラーが起きた</summary>
        Error = -1,
        /// <summary>ライセンス認証されている (製品を使える)</summary>
        Activated = 0,
        /// <summary>体験版として使える</summary>
        Trial = 1,
        /// <summary>認証されておらず体験版でもない (製品を起動しない)</summary>
        NotActivatedAndNotTrial = 2,
    }

    /// <summary>
    /// 認証状態から製品の起動の可否を決めます。
    /// </summary>
    public static class ActivateStatusExtensions
    {
        /// <summary>認証状態を製品の起動の可否に変えます。</summary>
        public static ProductStartupStatus ToProductStartupStatus(this ActivateStatus status)
        {
            switch (status)
            {
                case ActivateStatus.Ready:
                case ActivateStatus.Activated:
                case ActivateStatus.TemporaryActivating:
                case ActivateStatus.ForcedTemporaryActivating:
                case ActivateStatus.FinishActivation:
                case ActivateStatus.Period:
                    return ProductStartupStatus.Activated;
                case ActivateStatus.Trial:
                    return ProductStartupStatus.Trial;
                case ActivateStatus.Exception:
                    return ProductStartupStatus.Error;
                default:
                    return ProductStartupStatus.NotActivatedAndNotTrial;
            }
        }

        /// <summary>
        /// ライセンス認証を解除できる状態 (この PC で認証された状態。契約期間の終了前後を含む) かどうかを返します。
        /// </summary>
        public static bool CanExecLicenseDeactivate(this ActivateStatus status)
        {
            switch (status)
            {
                case ActivateStatus.Activated:
                case ActivateStatus.FinishActivation:
                case ActivateStatus.NotYet:
                case ActivateStatus.Period:
                case ActivateStatus.ExpiringSoon:
                case ActivateStatus.Expiring:
                    return true;
                default:
                    return false;
            }
        }
    }
}
