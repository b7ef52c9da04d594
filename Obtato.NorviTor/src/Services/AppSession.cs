using Microsoft.Win32;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.NorviTor.Services
{
    /// <summary>
    /// ライセンス認証処理の状態を表します。
    /// </summary>
    public enum LicenseState
    {
        /// <summary>
        /// ライセンス認証の未処理状態です。
        /// </summary>
        Unactivated = 0,

        /// <summary>
        /// ライセンス認証が処理を完了しました。
        /// </summary>
        Activated = 1,

        /// <summary>
        /// 仮登録のライセンス認証が処理を完了しました。
        /// </summary>
        LimitedActivated = 2,

        /// <summary>
        /// 仮登録の入金確認に失敗しました。
        /// </summary>
        LimitedActivatedFailPayment = 3,
    }

    /// <summary>
    /// ライセンス認証、ライセンス認証解除、更新・査定チェック、オンラインメジャーバージョンアップを行うビジネスグループの種別を表します。
    /// </summary>
    public enum BizGroup
    {
        /// <summary>
        /// ライセンス認証です。
        /// </summary>
        LicenseAuth = 0,

        /// <summary>
        /// ライセンス認証解除です。
        /// </summary>
        LicenseDeauth = 1,

        /// <summary>
        /// 更新・査定チェックです。
        /// </summary>
        OnlineUpdate = 2,

        /// <summary>
        /// オンラインメジャーバージョンアップです。
        /// </summary>
        OnlineMajorVersionup = 3,

        /// <summary>
        /// 強制アップデートチェックです。
        /// </summary>
        CheckUrgentUpdate = 4,
    }
}
