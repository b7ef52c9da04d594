using System;

namespace Obtato.IxroTo.BizLogic.Activation
{
    /// <summary>
    /// ライセンスの契約期間の状態です。
    /// </summary>
    public enum AgreementTermStatus
    {
        /// <summary>契約期間の定めがない (認証されていない、または期限のないライセンス)</summary>
        None,
        /// <summary>契約期間中</summary>
        Valid,
        /// <summary>契約期間の開始前</summary>
        Invalid,
        /// <summary>契約期間が終了した</summary>
        Expired,
        /// <summary>仮登録の入金が確認できないまま契約期間が終了した</summary>
        ExtensionExpired,
        /// <summary>サーバーでライセンスが認証されていない状態になった</summary>
        Closed,
    }

    /// <summary>
    /// ライセンスの契約期間の情報です。
    /// </summary>
    public class AgreementTermInfo
    {
        /// <summary>サーバーのライセンス状態: 認証されていない</summary>
        internal const int LicenseStateUnactivated = 0;

        /// <summary>サーバーのライセンス状態: 仮登録の入金確認に失敗</summary>
        internal const int LicenseStateFailPayment = 3;

        public AgreementTermInfo(AgreementTermStatus status, int remain)
        {
            this.Status = status;
            this.Remain = remain;
        }

        public AgreementTermStatus Status { get; private set; }

        /// <summary>契約期間の終了日までの残日数 (終了後は 0)</summary>
        public int Remain { get; private set; }

        /// <summary>
        /// 認証状態、契約期間、サーバーのライセンス状態から、指定した日の契約期間の状態を決めます。
        /// </summary>
        internal static AgreementTermInfo Create(bool isActivated, DateTime? startDate, DateTime? endDate, int? licenseState, DateTime today)
        {
            if (licenseState == LicenseStateUnactivated)
            {
                return new AgreementTermInfo(AgreementTermStatus.Closed, 0);
            }
            if (!isActivated || !endDate.HasValue)
            {
                return new AgreementTermInfo(AgreementTermStatus.None, 0);
            }
            if (startDate.HasValue && today.Date < startDate.Value.Date)
            {
                return new AgreementTermInfo(AgreementTermStatus.Invalid, 0);
            }
            int remain = (endDate.Value.Date - today.Date).Days;
            if (remain >= 0)
            {
                return new AgreementTermInfo(AgreementTermStatus.Valid, remain);
            }
            return new AgreementTermInfo(
                licenseState == LicenseStateFailPayment ? AgreementTermStatus.ExtensionExpired : AgreementTermStatus.Expired, 0);
        }
    }
}
