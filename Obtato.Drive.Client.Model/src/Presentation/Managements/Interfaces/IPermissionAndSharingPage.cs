using System.Collections.Generic;

namespace Obtato.Drive.Client.Model.Presentation.Managements.Interfaces
{
    /// <summary>
    /// アクセス権限・共有 Page Interface.
    /// </summary>
    public interface IPermissionAndSharingPage
    {
        /// <summary>
        /// ユーザindex追加
        /// </summary>
        /// <param name="userInfo">ユーザ情報</param>
        void AddUserColumn(ShMgUserInfo userInfo);

        /// <summary>
        /// ユーザindex削除
        /// </summary>
        /// <param name="userKey">削除対象ユーザCD</param>
        void RemoveUserColumn(long userKey);

        /// <summary>
        /// Columnフィルタ
        /// </summary>
        /// <param name="userKeys">指定対象ユーザCD</param>
        void FilterColumn(IEnumerable<long> userKeys);

        /// <summary>
        /// Has之index?
        /// </summary>
        /// <param name="userKey">チェックユーザCD</param>
        /// <returns>Has之index</returns>
        bool HasUserColumn(long userKey);

        /// <summary>
        /// すべてのアクセス権限 index削除
        /// </summary>
        void RemoveAllAccessRightColumns();

        /// <summary>
        /// Resets DataPresenter State
        /// </summary>
        void ResetDataPresenterState();
    }
}
