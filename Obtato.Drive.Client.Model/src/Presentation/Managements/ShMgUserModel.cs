/*
 * Holds the user list for the management screens as a tree of ShMgUserInfo items, with a flat view
 * of every node and a cache of which user keys are drive administrators. CreateCache replaces the
 * tree with a sorted copy of the input, while UpdateCache merges sorted input into the existing
 * tree. Both rebuild the admin cache afterwards, and the permission checks read only that
 * dictionary. A shared instance is exposed through Instance, though the public constructor also
 * allows separate ones.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using Obtato.Drive.Client.Model.Presentation.Managements.Enums;
using Obtato.Drive.Management.Interface.DTO;

namespace Obtato.Drive.Client.Model.Presentation.Managements
{
    /// <summary>ユーザー情報管理用のモデルクラス</summary>
    public class ShMgUserModel
    {
        /// <summary>
        /// Returns the instance created by the static field initializer; nothing in this class
        /// replaces it.
        /// </summary>
        public static ShMgUserModel Instance => _Instance;

        public ShMgUserModel() { }

        /// <summary>初期化時点で空っから</summary>
        public IList<ShMgUserInfo> NestedUsers { get;set; } = new List<ShMgUserInfo>();

        /// <summary>管理者権限ユーザーキーキャッシュをユーザー一覧から再構築します。</summary>
        private void RebuildUserKeyDriveAdminCache()
        {
            var dictionary = new Dictionary<long, bool>();
            foreach (var user in Users)
            {
                // Built from the flat Users view, so nested users count too; a key seen more than
                // once keeps the flag of the last such node in post-order.
                dictionary[user.UserKey] = user.IsDriveAdmin;
            }

            // The old dictionary is replaced rather than updated, so keys absent from the current
            // tree are dropped.
            _userKeyToIsDriveAdmin = dictionary;
        }

        /// <summary>
        /// キャッシュを作成する
        /// </summary>
        /// <param name="users">追加するユーザーデータ配列</param>
        public void CreateCache(params ShMgUserInfo[] users) => CreateCache((IEnumerable<ShMgUserInfo>)users);

        /// <summary>
        /// キャッシュを作成する
        /// </summary>
        /// <param name="users">追加するユーザーデータの列</param>
        public void CreateCache(IEnumerable<ShMgUserInfo> users)
        {
            // The tree is replaced outright; UpdateCache keeps existing nodes and merges into them
            // instead.
            NestedUsers = AdjustUserInfo(users);
            RebuildUserKeyDriveAdminCache();
        }

        /// <summary>
        /// キャッシュを更新する
        /// </summary>
        /// <param name="users">更新するユーザーデータ配列</param>
        public void UpdateCache(params ShMgUserInfo[] users) => UpdateCache((IEnumerable<ShMgUserInfo>)users);

        /// <summary>
        /// キャッシュを更新する
        /// </summary>
        /// <param name="users">更新するユーザーデータの列</param>
        public void UpdateCache(IEnumerable<ShMgUserInfo> users) => UpdateUserInfo(users);


        /// <summary>
        /// 全ユーザー情報（子孫を含む）
        /// </summary>
        public IEnumerable<ShMgUserInfo> Users
        {
            get
            {
                // Lazy: each enumeration walks NestedUsers as it is at that moment, yielding every
                // node with children before their parent.
                foreach (var user in NestedUsers)
                {
                    foreach (var item in GetAllItemsChild(user))
                    {
                        yield return item;
                    }
                }
            }
        }
        
        /// <summary>
        /// ユーザーがドライブ管理者でない場合に、権限項目を編集可能とします。キャッシュに存在しない場合は編集可能です。
        /// </summary>
        /// <param name="userKey">判定対象のユーザーキー</param>
        /// <returns>編集可能の場合はtrue、編集不可能の場合はfalseです。</returns>
        public bool IsPermissionColumnEditable(long userKey)
        {
            // Negative keys are never editable; keys not in the cache are editable, and cached
            // keys only for users who are not drive administrators. Example: key 5 cached as admin
            // gives false, key 6 absent gives true.
            if (userKey < 0)
            {
                return false;
            }

            if (!_userKeyToIsDriveAdmin.TryGetValue(userKey, out var isDriveAdmin))
            {
                return true;
            }
            return !isDriveAdmin;
        }


        /// <summary>
        /// ユーザー情報（木構造）の配下と自身を再帰的に取得
        /// </summary>
        /// <param name="item">起点となるユーザー情報</param>
        /// <returns>配下と自身のユーザー情報</returns>
        private IEnumerable<ShMgUserInfo> GetAllItemsChild(ShMgUserInfo item)
        {
            // A null Children list is treated as empty. The walk is post-order: for parent P with
            // children A and B, A's subtree comes first, then B's subtree, then P.
            var children = item.Children;
            foreach (var child in children ?? Enumerable.Empty<ShMgUserInfo>())
            {
                foreach (var recChild in GetAllItemsChild(child))
                {
                    yield return recChild;
                }
            }

            yield return item;
        }

        /// <summary>
        /// ユーザー情報の並び替え
        /// ビジネスグループ単位でまとめ、退職者、他ビジネスグループを後ろに置き、グループ名順に並べる。
        /// グループ内はユーザー名、IDの順で並べる。
        /// </summary>
        /// <param name="users">ユーザーデータ</param>
        /// <returns>並び替えたユーザーデータ</returns>
        private IList<ShMgUserInfo> AdjustUserInfo(IEnumerable<ShMgUserInfo> users)
        {
            // Groups are keyed by removed flag, other-group flag and group name, and ordered
            // non-removed first, then own group before other group, then by group name with the
            // default string ordering. A removed group named A still comes after a current group
            // named Z.
            var queue = from u in users
                        group u by new { IsOtherBnsGroup = u.IsOtherBnsGroup, IsRemoved = u.IsRemoved, BusinessGroupName = u.BusinessGroupName } into g
                        orderby g.Key.IsRemoved ? 1 : 0, g.Key.IsOtherBnsGroup ? 1 : 0, g.Key.BusinessGroupName
                        select g;
            var returnValue = new List<ShMgUserInfo>();
            foreach (var queueItem in queue)
            {
                // Inside a group users sort by UserName, then ObtatoId, both ignoring case under
                // Japanese culture rules.
                var sorted = queueItem
                    .OrderBy(d => d.UserName, StringComparer.Create(new CultureInfo("ja-JP"), true))
                    .ThenBy(d => d.ObtatoId, StringComparer.Create(new CultureInfo("ja-JP"), true));
                foreach (var item in sorted)
                {
                    returnValue.Add(item);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// ユーザー情報を更新する
        /// </summary>
        /// <param name="users">更新するユーザーデータ</param>
        private void UpdateUserInfo(IEnumerable<ShMgUserInfo> users)
        {
            // Unlike CreateCache, existing nodes stay: matching nodes take the new UserName and
            // merge their children, and unmatched ones are appended after the existing entries, so
            // sorted order holds only among the appended items.
            var newValue = AdjustUserInfo(users);
            Merge(NestedUsers, newValue);
            RebuildUserKeyDriveAdminCache();
        }


        /// <summary>
        /// データの統合
        /// 同じ会社グループが複数存在するとき、2つ目以降は配下のみ追加
        /// 対象グループ（targetName）がす出に存在するなら、それを返す
        /// なければ新規で作って返す
        /// </summary>
        /// <param name="users">ユーザーデータ</param>
        /// <param name="targetName">ターゲットのデータ</param>
        /// <param name="isRemoved"></param>
        /// <returns></returns>
        private static ShMgUserInfo GetRoot(ICollection<ShMgUserInfo> users, string targetName, bool isRemoved = false, bool isOthreBns = false)
        {
            // Returns the first category item whose DisplayName equals targetName; if none exists,
            // a new category item named targetName is appended to users and returned.
            foreach (var item in users)
            {
                if (item.IsCategoryItem && item.DisplayName == targetName)
                {
                    return item;
                }
            }

            var rt = new ShMgUserInfo("", -1, "", isOthreBns, true, isRemoved) { UserName = targetName };
            users.Add(rt);
            return rt;
        }

        /// <summary>
        /// ターゲットとソースをマージ
        /// </summary>
        /// <param name="target">マージ対象の既存の対象情報</param>
        /// <param name="source">マージしたい新規の情報</param>
        private static void Merge(IList<ShMgUserInfo> target, IEnumerable<ShMgUserInfo> source)
        {
            // Several entries in target may share a DisplayName, so they are grouped by it.
            var dic = target.ToLookup(x => x.DisplayName);

            foreach (var item in source)
            {
                // A match needs the same DisplayName and item.Equals to hold. The lookup is built
                // once before the loop, so an item appended in this loop is not matched by later
                // source items.
                var ret = dic[item.DisplayName].FirstOrDefault(x => item.Equals(x));
                if (ret != null)
                {
                    ret.UserName = item.UserName;
                    Merge(ret.Children, item.Children);
                }
                else
                {
                    // Unmatched items are appended with their whole subtree, at the end of the
                    // existing list.
                    target.Add(item);
                }
            }
        }

        /// <summary>
        /// ユーザーキーが指定された値で、かつ値が存在する場合のみ、ドライブ管理者かどうかを返します。 
        /// </summary>
        /// <param name="userKey">判定対象のユーザーキー</param>
        public bool IsDriveAdminUserInCache(long userKey)
        {
            if (userKey < 0)
            {
                return false;
            }

            // Unlike IsPermissionColumnEditable, a key missing from the cache gives false here.
            return _userKeyToIsDriveAdmin.TryGetValue(userKey, out var isDriveAdmin) && isDriveAdmin;
        }
        
        private Dictionary<long, bool> _userKeyToIsDriveAdmin = new Dictionary<long, bool>();
        private static ShMgUserModel _Instance = new ShMgUserModel();
    }
}
