using System.Collections.Generic;
using System.ComponentModel;

namespace Obtato.Drive.Client.Model.Presentation.Managements.Interfaces
{
    /// <summary>
    /// 子要素のViewModelから親要素のViewModelにメッセージを送信するインターフェイス
    /// </summary>
    public interface IParentViewModel
    {
        /// <summary>
        /// ユーザー数の変更を通知します。
        /// </summary>
        void RaiseChangedUsersCount();

        /// <summary>
        /// パーミッションキャッシュ更新時の後処理を行います。
        /// </summary>
        /// <param name="affectedFileIds">更新対象となったファイル/フォルダIDリスト</param>
        void AfterPermissionCacheUpdated(IEnumerable<long> affectedFileIds);
        /// <summary>
        /// 親ViewModelに対して、ツリービューの再描画を通知します。
        /// </summary>
        void RefreshCollectionView();

        /// <summary>
        /// 親ViewModelに対して、ツリービューのフィルタの判定をリクエストします。
        /// </summary>
        /// <param name="item">判定対象のアイテム</param>
        /// <returns></returns>
        bool ViewFilter(TreeViewItemBase<FileInfoBaseModel> item);
        /// <summary>
        /// 親ViewModelに対して、ツリービューのソート条件を要求します。
        /// </summary>
        IEnumerable<SortDescription> ViewSort { get; }
        /// <summary>
        /// 親ViewModelに対して、パーミッションの一括設定時のターゲットとなるアカウントの
        /// ユーザキーリストを要求します。
        /// </summary>
        /// <returns></returns>
        IEnumerable<long> GetUserKeysForBulkPermissionApply();
        /// <summary>
        /// 親ViewModelに対して、パーミッションの一括設定時のターゲットとなる
        /// ファイル/フォルダIDリストを要求します。
        /// </summary>
        /// <returns></returns>
        IEnumerable<long> GetFileIdsForBulkPermissionApply();
    }
}
