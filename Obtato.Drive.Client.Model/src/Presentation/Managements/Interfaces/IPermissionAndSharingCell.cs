using Obtato.Drive.Client.Model.Presentation.Managements.Enums;

namespace Obtato.Drive.Client.Model.Presentation.Managements.Interfaces
{
    /// <summary>
    /// アクセス権限・共有Page Cell Interface
    /// </summary>
    public interface IPermissionAndSharingCell
    {
        /// <summary>
        /// Is ユーザ権限が細分化されている
        /// </summary>
        bool IsExpanded { get; set; }

        /// <summary>
        /// アクセス権限取得.
        /// </summary>
        /// <param name="userKey">ユーザCD</param>
        /// <returns>アクセス権限</returns>
        ObtatoDriveAccessRight GetAccessRight(long userKey);

        /// <summary>
        /// アクセス権限設定.
        /// </summary>
        /// <param name="userKey">ユーザCD</param>
        void SetAccessRight(long userKey);

        /// <summary>
        /// Has アクセス権限より細分化されたの権限
        /// </summary>
        /// <param name="userKey">ユーザCD</param>
        /// <returns>Has アクセス権限より細分化されたの権限 </returns>
        bool HasAccessRightChildren(long userKey);
    }
}
