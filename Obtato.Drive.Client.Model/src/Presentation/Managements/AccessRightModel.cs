/*
 * Keeps one shared cache of access rights per file and per user, reached through Instance, plus a
 * table of master names by code. Each DataPermissionEntry sits in two indexes at once, file id to
 * user key and user key to file id, and both hold the same instance, so a change made through one
 * lookup shows in the other. CreateCache rebuilds both indexes from fetched rights, UpdateCache
 * records new choices as ChangedCode, and SyncInheritedPermissions overwrites both codes with
 * inherited effective rights. The GetNextAccessRight methods read ChangedCode values to pick the
 * Full or NoAccess toggle to offer, while Submit and Reset make each entry's two codes equal
 * again, one direction or the other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation.Managements.Enums;
using Obtato.Drive.Management.Interface.DTO;

namespace Obtato.Drive.Client.Model.Presentation.Managements
{
    /// <summary>
    /// [内部設計]6.4.1 アクセス権限の表示・設定の画面定義に記述のある、
    /// 状態変化を含めて管理するデータRをモデルとして定義
    ///  状態変化を含めて管理するデータR = Obtato Driveアクセス権限情報1 と Obtato Driveアクセス権限自動更新セット
    /// </summary>
    public class AccessRightModel
    {
        /// <summary>
        /// ファイルごとのアクセス権限を状態変化を含めて管理するデータR
        /// </summary>
        private DefaultDictionary<long, IDictionary<long, DataPermissionEntry>> OriginByFile;

        /// <summary>
        /// ユーザまたはユーザグループごとのアクセス権限を状態変化を含めて管理するデータR
        /// </summary>
        private DefaultDictionary<long, IDictionary<long, DataPermissionEntry>> OriginByUser;

        /// <summary>
        /// アクセス権限登録権限変更機能で取得したファイルIDのみのユニーク一覧
        /// </summary>
        private HashSet<long> OriginFileIds;

        /// <summary>
        /// コードに対応するマスタ情報
        /// </summary>
        private DefaultDictionary<string, MasterInfo> MasterInfoByCode { get; } = new DefaultDictionary<string, MasterInfo>();

        /// <summary>
        /// データR等を保有するアクセス権限情報クラスをインスタンス化するのを防止
        /// </summary>
        private AccessRightModel()
        {
            // The indexes start empty rather than null, so UpdateCache and
            // SyncInheritedPermissions work even if CreateCache has not run yet.
            OriginByFile = new DefaultDictionary<long, IDictionary<long, DataPermissionEntry>>();
            OriginByUser = new DefaultDictionary<long, IDictionary<long, DataPermissionEntry>>();
            OriginFileIds = new HashSet<long>();
        }

        /// <summary>
        /// コードに応じたマスタ情報を追加する
        /// </summary>
        /// <param name="master">マスタ情報</param>
        public void AddMasterInfo(MasterInfo master)
        {
            // A null master is ignored; a null Code would reach Dictionary.ContainsKey and throw
            // ArgumentNullException.
            if (master == null)
            {
                return;
            }

            // The first MasterInfo registered for a code wins; later ones with the same code are
            // dropped, not replaced.
            if (!MasterInfoByCode.ContainsKey(master.Code))
            {
                MasterInfoByCode[master.Code] = master;
            }
        }

        /// <summary>
        /// コードに応じた名称を取得する
        /// </summary>
        /// <param name="code">コード</param>
        /// <returns>名称</returns>
        public string GetMasterName(string code)
        {
            // An unknown code yields null rather than throwing.
            if (!MasterInfoByCode.TryGetValue(code, out MasterInfo master))
            {
                return null;
            }

            return master.Name;
        }

        /// <summary>
        /// 全てのユーザに対するアクセス権限
        /// </summary>
        public IReadOnlyList<DataPermissionEntry> AllEntries
        {
            // Builds a new read-only list on each read by flattening the user index, so each
            // cached (user, file) pair gives one entry. Submit and Reset loop over this snapshot.
            get { return OriginByUser.Values.SelectMany(d => d.Values).ToList().AsReadOnly(); }
        }

        /// <summary>
        /// 指定したファイルに対するアクセス権限を、指定したユーザまたはユーザグループ別に参照する
        /// </summary>
        /// <param name="fileId">ファイルID</param>
        /// <returns>アクセス権限</returns>
        public IDictionary<long, DataPermissionEntry> GetChangedByFile(long fileId)
        {
            // Goes through the DefaultDictionary indexer, so a file id that was never cached
            // returns null instead of throwing; the GetNextAccessRightForAllUser methods check for
            // that.
            return OriginByFile[fileId];
        }

        /// <summary>
        /// 指定したユーザまたはユーザグループに対するアクセス権限を、指定したファイルに対して参照する
        /// </summary>
        /// <param name="userKey">ユーザキー</param>
        /// <returns>アクセス権限</returns>
        public IDictionary<long, DataPermissionEntry> GetChangedByUser(long userKey)
        {
            // Like GetChangedByFile, an unknown user key returns null.
            return OriginByUser[userKey];
        }

        /// <summary>
        /// アクセス権限登録権限変更機能で取得したファイルIDのみを参照する
        /// </summary>
        public ICollection<long> FileIds
        {
            // Returns the live set, not a copy. CreateCache replaces the set with a new one rather
            // than clearing it, so a reference taken earlier no longer sees later changes.
            get { return OriginFileIds; }
        }

        /// <summary>
        /// アクセス権限の参照および更新に使用するデータRのキャッシュを作成する
        ///   アクセス権限を自動取得する画面表示タイミングでキャッシュを作成する
        /// </summary>
        /// <param name="entries">アクセス権限</param>
        public void CreateCache(params DataPermissionEntry[] entries)
        {
            // The cast picks the IEnumerable overload instead of calling this params overload
            // again.
            CreateCache((IEnumerable<DataPermissionEntry>)entries);
        }

        /// <summary>
        /// アクセス権限の参照および更新に使用するデータRのキャッシュを作成する
        ///   アクセス権限を自動取得する画面表示タイミングでキャッシュを作成する
        /// </summary>
        /// <param name="entries">アクセス権限</param>
        public void CreateCache(IEnumerable<DataPermissionEntry> entries)
        {
            // 再生成する
            OriginByFile = new DefaultDictionary<long, IDictionary<long, DataPermissionEntry>>();
            // All three indexes are replaced with new instances, so every pending ChangedCode from
            // before is discarded.
            OriginByUser = new DefaultDictionary<long, IDictionary<long, DataPermissionEntry>>();
            OriginFileIds = new HashSet<long>();

            // The same entry instance goes into both indexes. Dictionary.Add throws
            // ArgumentException when entries holds two items with the same FileId and UserKey, and
            // the indexes are then left partly built.
            foreach (var perm in entries)
            {
                OriginFileIds.Add(perm.FileId);

                if (!OriginByFile.TryGetValue(perm.FileId, out IDictionary<long, DataPermissionEntry> byFile))
                {
                    byFile = new Dictionary<long, DataPermissionEntry>();
                    OriginByFile[perm.FileId] = byFile;
                }

                byFile.Add(perm.UserKey, perm);

                if (!OriginByUser.TryGetValue(perm.UserKey, out IDictionary<long, DataPermissionEntry> byUser))
                {
                    byUser = new Dictionary<long, DataPermissionEntry>();
                    OriginByUser[perm.UserKey] = byUser;
                }

                byUser.Add(perm.FileId, perm);
            }
        }

        /// <summary>
        /// アクセス権限の参照および更新に使用するデータRのキャッシュを更新する
        ///   「拡張表示」ボタンがフォーカスインされた画面表示タイミングで更新する
        /// </summary>
        /// <param name="entries">アクセス権限</param>
        public void UpdateCache(params DataPermissionEntry[] entries)
        {
            UpdateCache((IEnumerable<DataPermissionEntry>)entries);
        }

        /// <summary>
        /// Merges new choices into the cache without touching the PermissionCode of entries already
        /// there, so they report IsModified. Example: an entry cached as Full that receives
        /// NoAccess ends with PermissionCode Full and ChangedCode NoAccess.
        /// </summary>
        public void UpdateCache(IEnumerable<DataPermissionEntry> entries)
        {
            foreach (var perm in entries)
            {
                OriginFileIds.Add(perm.FileId);

                if (!OriginByFile.ContainsKey(perm.FileId))
                {
                    // Inner maps are read through IDictionary, whose indexer throws on a missing
                    // key, hence the ContainsKey checks before each read below.
                    OriginByFile[perm.FileId] = new DefaultDictionary<long, DataPermissionEntry>();
                }

                DataPermissionEntry permByFile;
                if (!OriginByFile[perm.FileId].ContainsKey(perm.UserKey))
                {
                    // A pair not yet cached is treated as originally NoAccess, so once ChangedCode
                    // is set below it counts as modified unless the new code is NoAccess too.
                    permByFile = new DataPermissionEntry(perm.UserKey, perm.FileId, ObtatoDriveAccessRight.NoAccess);
                    OriginByFile[perm.FileId][perm.UserKey] = permByFile;
                }
                else
                {
                    permByFile = OriginByFile[perm.FileId][perm.UserKey];
                }

                permByFile.ChangedCode = perm.PermissionCode;

                if (!OriginByUser.ContainsKey(perm.UserKey))
                {
                    OriginByUser[perm.UserKey] = new DefaultDictionary<long, DataPermissionEntry>();
                }

                // Points the user index at the same instance as the file index, replacing whatever
                // was stored for that pair.
                OriginByUser[perm.UserKey][perm.FileId] = permByFile;
            }
        }

        /// <summary>
        /// 親ファイルから継承した実効権限の一覧で、当権限情報キャッシュを権限情報欄表示後の値と同期する。
        ///  会計ファイル直下に対する権限付与 > フォルダ作成 > サブフォルダ配下のファイルに対する権限表示、の順で呼び出される。
        /// </summary>
        /// <param name="inheritedEffectiveRights">継承した実効権限</param>
        public void SyncInheritedPermissions(IEnumerable<DataPermissionEntry> inheritedEffectiveRights)
        {
            // Unlike UpdateCache, this sets both codes, so a synced pair never reports IsModified
            // and any pending choice on it is lost.
            foreach (var inheritedEffectiveRight in inheritedEffectiveRights)
            {
                long fileId = inheritedEffectiveRight.FileId;
                long userKey = inheritedEffectiveRight.UserKey;
                ObtatoDriveAccessRight permCode = inheritedEffectiveRight.PermissionCode;

                if (!OriginByFile.ContainsKey(fileId))
                {
                    OriginByFile[fileId] = new DefaultDictionary<long, DataPermissionEntry>();
                }

                DataPermissionEntry permission;
                if (!OriginByFile[fileId].ContainsKey(userKey))
                {
                    // A new pair takes the inherited right as both its original and its changed
                    // code.
                    permission = new DataPermissionEntry(userKey, fileId, permCode);
                    OriginByFile[fileId][userKey] = permission;
                }
                else
                {
                    // テーブルデータRの同期元はメソッド引数に与えられた継承した実効権限
                    permission = OriginByFile[fileId][userKey];
                    permission.AlignToEffectiveRight(permCode);
                }

                if (!OriginByUser.ContainsKey(userKey))
                {
                    OriginByUser[userKey] = new DefaultDictionary<long, DataPermissionEntry>();
                }

                OriginByUser[userKey][fileId] = permission;
            }
        }

        /// <summary>
        /// 指定したファイルに対する全ユーザの権限にフォーカスインしている場合に、
        /// 次に権限選択ボタンに表示する「フル」または「権限なし」を参照する
        /// </summary>
        /// <param name="fileId">ファイルID</param>
        /// <returns>アクセス権限</returns>
        public ObtatoDriveAccessRight GetNextAccessRightForAllUser(long fileId)
        {
            var byFile = GetChangedByFile(fileId);
            // An unknown file (null) or a file with no cached users gives Full; otherwise every
            // cached user of the file is checked.
            if (byFile == null || byFile.Count == 0)
            {
                return ObtatoDriveAccessRight.Full;
            }
            return GetNextAccessRightForAllUser(fileId, byFile.Keys);
        }

        /// <summary>
        /// 指定したファイルに対する指定したユーザ群の権限にフォーカスインしている場合に、
        /// 次に権限選択ボタンに表示する「フル」または「権限なし」を参照する
        /// </summary>
        /// <param name="fileId">ファイルID</param>
        /// <param name="userKeys">ユーザキー</param>
        /// <returns>アクセス権限</returns>
        public ObtatoDriveAccessRight GetNextAccessRightForAllUser(long fileId, IEnumerable<long> userKeys)
        {
            var byFile = GetChangedByFile(fileId);
            if (byFile == null)
            {
                return ObtatoDriveAccessRight.Full;
            }
            // A requested user with no entry counts as None, which sets it apart from users with
            // Full or NoAccess. Example: A Full and B Full give [Full], so NoAccess is offered; A
            // Full and B NoAccess give two values, so Full is returned.
            var changedRights = userKeys.Select(k => byFile.TryGetValue(k, out var perm) && perm != null ? perm.ChangedCode : ObtatoDriveAccessRight.None).Distinct().ToArray();
            // ビューでModify*CommandがnullになるのでFULL返しておく
            if (changedRights.Length != 1)
            {
                // An empty userKeys also ends here, since Distinct over nothing has length 0.
                return ObtatoDriveAccessRight.Full;
            }

            // With one shared value the toggle follows from it; if no requested user had an entry,
            // None falls to the default branch and NoAccess is offered.
            return GetNextAccessRight(changedRights[0]);
        }

        /// <summary>
        /// 指定したユーザまたはユーザグループの全ファイルに対する権限にフォーカスインしている場合に、
        /// 次に権限選択ボタンに表示する「フル」または「権限なし」を参照する
        /// </summary>
        /// <param name="userKey">ユーザキー</param>
        /// <returns>アクセス権限</returns>
        public ObtatoDriveAccessRight GetNextAccessRightForAllData(long userKey)
        {
            var byUser = GetChangedByUser(userKey);
            // Same rule as the per-file case, using the user index: an unknown user or one with no
            // cached files gives Full.
            if (byUser == null || byUser.Count == 0)
            {
                return ObtatoDriveAccessRight.Full;
            }
            return GetNextAccessRightForAllData(userKey, byUser.Keys);
        }

        /// <summary>
        /// 指定したユーザまたはユーザグループの指定したファイル群に対する権限にフォーカスインしている場合に、
        /// 次に権限選択ボタンに表示する「フル」または「権限なし」を参照する
        /// </summary>
        /// <param name="userKey">ユーザキー</param>
        /// <param name="fileIds">ファイルID群</param>
        /// <returns>アクセス権限</returns>
        public ObtatoDriveAccessRight GetNextAccessRightForAllData(long userKey, IEnumerable<long> fileIds)
        {
            var byUser = GetChangedByUser(userKey);
            if (byUser == null)
            {
                return ObtatoDriveAccessRight.Full;
            }
            // A file missing from the user's map counts as None, following the same rule as the
            // per-user overload.
            var changedRights = fileIds.Select(fid => byUser.TryGetValue(fid, out var perm) && perm != null ? perm.ChangedCode : ObtatoDriveAccessRight.None).Distinct().ToArray();
            // ビューでModify*CommandがnullになるのでFULL返しておく
            if (changedRights.Length != 1)
            {
                // An empty fileIds also ends here.
                return ObtatoDriveAccessRight.Full;
            }

            return GetNextAccessRight(changedRights[0]);
        }

        /// <summary>
        /// 権限選択ボタンに表示する「フル」または「権限なし」を参照する
        /// </summary>
        /// <param name="current">アクセス権限</param>
        /// <returns>アクセス権限</returns>
        public ObtatoDriveAccessRight GetNextAccessRight(ObtatoDriveAccessRight current)
        {
            // Toggle rule: Full gives NoAccess, NoAccess gives Full, and any other value, None
            // included, gives NoAccess.
            switch (current)
            {
                case ObtatoDriveAccessRight.Full:
                    return ObtatoDriveAccessRight.NoAccess;
                case ObtatoDriveAccessRight.NoAccess:
                    return ObtatoDriveAccessRight.Full;
                default:
                    return ObtatoDriveAccessRight.NoAccess;
            }
        }

        /// <summary>
        /// アクセス権限の更新送信時、権限情報欄の表示項目から当権限情報キャッシュにて送信結果としてデータRを更新する。
        /// </summary>
        public void Submit()
        {
            // Copies ChangedCode into PermissionCode on every cached entry, so IsModified becomes
            // false everywhere; no entry is added or removed.
            foreach (DataPermissionEntry perm in AllEntries)
            {
                perm.CommitCode();
            }
        }

        /// <summary>
        /// アクセス権限的なクラスに変更された値をすべて元に戻す
        /// </summary>
        public void Reset()
        {
            // The reverse of Submit: each ChangedCode goes back to its PermissionCode. Entries
            // that UpdateCache added stay cached but return to NoAccess.
            foreach (DataPermissionEntry perm in AllEntries)
            {
                perm.ResetCode();
            }
        }

        /// <summary>
        /// アクセス権限情報クラスのインスタンスを返す
        /// </summary>
        public static AccessRightModel Instance { get; } = new AccessRightModel();
    }

    /// <summary>
    /// 何にでも対応する、Dictionary + デフォルト値
    /// </summary>
    /// <typeparam name="TKey">KeyType</typeparam>
    /// <typeparam name="TValue">ValueType</typeparam>
    [Serializable()]
    public class DefaultDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        public DefaultDictionary()
            : base()
        {
        }

        /// <summary>
        /// Comparerを指定するコンストラクタ
        /// </summary>
        /// <param name="comparer">指定するComparer</param>
        public DefaultDictionary(IEqualityComparer<TKey> comparer)
            : base(comparer)
        {
        }

        /// <summary>
        /// 別Dictionaryで初期化するコンストラクタ
        /// </summary>
        /// <param name="dictionary">初期化に利用するDictionary</param>
        public DefaultDictionary(IDictionary<TKey, TValue> dictionary)
            : base(dictionary)
        {
        }

        /// <summary>
        /// Index用プロパティ【取得時、キー値が無いときはTValueの既定値を返す】
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>取得した値</returns>
        new public TValue this[TKey key]
        {
            // This indexer hides the base one with new, so the default-on-missing result applies
            // only when the call goes through a DefaultDictionary-typed reference; through
            // Dictionary or IDictionary a missing key still throws KeyNotFoundException.
            get
            {
                TValue ret;
                return TryGetValue(key, out ret) ? ret : default(TValue);
            }

            // Setting adds or replaces exactly as the base indexer does.
            set { base[key] = value; }
        }
    }

    public static class DefaultDictionaryExtensions
    {
        /// <summary>
        /// Builds a plain Dictionary first, so duplicate keys from keySelector throw
        /// ArgumentException, then fills a new DefaultDictionary with its entries.
        /// </summary>
        public static DefaultDictionary<TKey, TElement> ToDefaultDictionary<TSource, TKey, TElement>(
            this IEnumerable<TSource> source,
            Func<TSource, TKey> keySelector,
            Func<TSource, TElement> elementSelector
        )
        {
            return new DefaultDictionary<TKey, TElement>(source.ToDictionary(keySelector, elementSelector));
        }
    }

    /// <summary>
    /// 個々のファイル個々のユーザに対する権限を管理するデータR。
    /// ユーザに対する権限を表す。
    /// </summary>
    public class DataPermissionEntry
    {
        /// <summary>
        /// ユーザキー
        /// </summary>
        public long UserKey { get; }

        /// <summary>
        /// ファイルID
        /// </summary>
        public long FileId { get; }

        /// <summary>
        /// 保存執行権限：権限を取得した変更前の権限を管理するデータR
        /// </summary>
        public ObtatoDriveAccessRight PermissionCode { get; private set; }

        /// <summary>
        /// フォルダ作成時に同期された権限の変更後を管理するデータR
        /// </summary>
        public ObtatoDriveAccessRight ChangedCode { get; set; }

        /// <summary>
        /// 権限の変更有無を参照する
        /// </summary>
        public bool IsModified
        {
            get
            {
                // True while a choice differs from the last committed or synced code; the
                // constructor, CommitCode, ResetCode and AlignToEffectiveRight each make it false.
                return PermissionCode != ChangedCode;
            }
        }

        /// <summary>
        /// データRの情報を初期化する
        /// </summary>
        /// <param name="userKey">ユーザーキー</param>
        /// <param name="fileId">ファイルID</param>
        /// <param name="permissionCode">権限コード</param>
        public DataPermissionEntry(long userKey, long fileId, ObtatoDriveAccessRight permissionCode)
        {
            UserKey = userKey;
            FileId = fileId;
            PermissionCode = permissionCode;
            // Both codes start equal, so a new entry is unmodified.
            ChangedCode = permissionCode;
        }

        /// <summary>
        /// 権限の変更を確定し、変更前の権限に反映する
        /// </summary>
        public void CommitCode()
        {
            PermissionCode = ChangedCode;
        }

        /// <summary>
        /// アクセス権限的なクラスに変更された値をすべて元に戻す
        /// </summary>
        public void ResetCode()
        {
            ChangedCode = PermissionCode;
        }

        /// <summary>
        /// 【継承した】実効権限と当権限情報キャッシュを同期する
        /// </summary>
        /// <param name="effectiveRight">実効権限</param>
        internal void AlignToEffectiveRight(ObtatoDriveAccessRight effectiveRight)
        {
            // Internal, so only code in this assembly, such as SyncInheritedPermissions, can
            // rewrite the original code apart from CommitCode.
            PermissionCode = effectiveRight;
            ChangedCode = effectiveRight;
        }
    }
}
