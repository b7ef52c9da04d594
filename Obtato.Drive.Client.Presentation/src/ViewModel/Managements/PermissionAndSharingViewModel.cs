/*
 * Backs a grid that edits member access rights per file or folder. Rows are the top-level,
 * non-common-share files and folders, and each member has one column. Folder and member selections
 * narrow the rows and the columns. Edits go into the shared AccessRightModel cache, either through
 * the bulk panel or through the grid, and the affected rows are then re-notified. Submit sends
 * every modified cache entry to UpdateOperationPermissions. CanClose asks the user before unsaved
 * edits are discarded. The constructor starts the PermissionAndSharingList load, and
 * ReloadAfterInitialServerLoad then builds or diff-refreshes the grid; the _lastRendered snapshots
 * decide whether the member columns must be rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Model.Presentation.Managements.Enums;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model.Interfaces;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Client.Model.Presentation.Managements.Interfaces;
using Obtato.Drive.Client.Presentation.Command;
using Obtato.Drive.Client.Presentation.View.Controls;
using IFileInfo = Obtato.Drive.Client.Model.Presentation.FileInfoBaseModel;
namespace Obtato.Drive.Client.Presentation.ViewModel.Managements
{
    internal class PermissionAndSharingViewModel : AdminChildBaseViewModel, IParentViewModel, ICloseGuard
    {
        /// <summary>
        /// Cap used when no member is selected: on the first capped refresh only this many members
        /// become the column filter, and the number is also formatted into the status message.
        /// </summary>
        const int ThresholdShowingDataCount_Member = 20;

        IPermissionAndSharingPage View { get; set; }
        private Window Owner { get; set; }

        /// <summary>
        /// 初回表示時のメンバー件数制限（20件）を適用済みかどうか
        /// </summary>
        private bool _initialMemberLimitApplied;
        /// <summary>
        /// Stays false until ReloadAfterInitialServerLoad has finished once. It is passed negated
        /// as applyInitialMemberLimit, so only the first reload may apply the 20-member cap.
        /// </summary>
        private bool _hasCompletedInitialServerLoad;


        /// <summary>
        ///  xaml データグリッドに表示するコレクションビュー
        /// </summary>
        public System.ComponentModel.ICollectionView RootCollectionView
        {
            get { return _RootCollectionView; }
            set { RaisePropertyChangedIfSet(ref _RootCollectionView, value); }
        }

        private System.ComponentModel.ICollectionView _RootCollectionView;


        public IEnumerable<ShMgUserInfo> SelectedUsers
        {
            get { return _SelectedUsers; }
            // The setter passes RefreshCollectionView to RaisePropertyChangedIfSet as an action.
            // Assigning this property is therefore tied to rebuilding the filter sets.
            set { RaisePropertyChangedIfSet(ref _SelectedUsers, value, nameof(SelectedUsers), new Action[] { RefreshCollectionView });}
        }
        private IEnumerable<ShMgUserInfo> _SelectedUsers;

        public IEnumerable<IFileInfo> SelectedFolders
        {
            get { return _SelectedFolders; }
            // Same pattern as SelectedUsers: the folder selection is paired with a refresh of the
            // filter sets and the views.
            set { RaisePropertyChangedIfSet(ref _SelectedFolders, value, nameof(SelectedFolders), new Action[] { RefreshCollectionView }); }
        }

        private IEnumerable<IFileInfo> _SelectedFolders;

        public ActionType CurrentActionType { get; set; }

        /// <summary>メンバーフィルタと初回件数制限の状態</summary>
        public string MemberFilterStatusMessage
        {
            get { return _MemberFilterStatusMessage; }
            set { RaisePropertyChangedIfSet(ref _MemberFilterStatusMessage, value); }
        }

        private string _MemberFilterStatusMessage;

        /// <summary>凡例の文言。初回読込後に更新する。</summary>
        public string PermissionLegendText
        {
            get { return _PermissionLegendText; }
            private set { RaisePropertyChangedIfSet(ref _PermissionLegendText, value); }
        }

        private string _PermissionLegendText;

        /// <summary>
        /// 一括設定パネルで選択可能なアクセス権の選択肢。
        /// </summary>
        public IReadOnlyList<BulkAccessRightOption> BulkAccessRightOptions
        {
            get { return _bulkAccessRightOptions; }
            private set { RaisePropertyChangedIfSet(ref _bulkAccessRightOptions, value); }
        }

        private IReadOnlyList<BulkAccessRightOption> _bulkAccessRightOptions;

        public DelegateCommand ClearUserCommand { get; }
        public DelegateCommand ClearFolderCommand { get; }
        public DelegateCommand<long> RemoveUserCommand { get; }
        public DelegateCommand AllClearCommand { get; }
        public DelegateCommand SubmitCommand { get; }

        public LinkNavigate LinkNavigate { get; private set; }

        /// <summary>
        /// データソース
        /// </summary>
        public IEnumerable<IFileInfo> DataItems
        {
            get { return BusinessGroupPermissionDataContext.Instance.TopLevelItems; }
        }
        public IEnumerable<ShMgUserInfo> UserInfos
        {
            get { return ShMgUserModel.Instance.NestedUsers; }
        }

        /// <summary>
        /// None 以外のアクセス権の一覧。
        /// </summary>
        public IEnumerable<ObtatoDriveAccessRight> AccessRights
        {
            // Drops the value whose integer is 0. The enum values are enumerated again on every
            // read of the getter.
            get { return from ObtatoDriveAccessRight d in System.Enum.GetValues(typeof (ObtatoDriveAccessRight))
                where (((int) d) != 0) select d; }
        }

        private IEnumerable<TreeViewItemBase<IFileInfo>> InternalItemsSource { get; set; }
        /// <summary>内部ソースの全ノード（子ノードを含む）</summary>
        private IEnumerable<TreeViewItemBase<IFileInfo>> GetAllItems
        {
            get {
                // Before the first CreateCollectionViewFromRoot the source is null and nothing is
                // yielded. Top-level DirectoryComboItemTopNode entries are skipped together with
                // their whole subtree.
                foreach (var item in InternalItemsSource ?? Enumerable.Empty<TreeViewItemBase<IFileInfo>>())
                {
                        if (item is DirectoryComboItemTopNode) continue;

                        foreach (var childItem in GetAllItemsChild(item))
                            yield return childItem;
                }
            }
        }

        /// <summary>
        /// Walks OriginChildren rather than the filtered Children, so hidden nodes are included.
        /// The order is post-order: for A containing B containing C, it yields C, B, then A.
        /// </summary>
        private IEnumerable<TreeViewItemBase<IFileInfo>> GetAllItemsChild(TreeViewItemBase<IFileInfo> item)
        {
            foreach (var child in item.OriginChildren ?? new ObservableCollection<TreeViewItemBase<IFileInfo>>())
            {
                foreach (var childItem in GetAllItemsChild(child))
                    yield return childItem;
            }

            yield return item;
        }

        public int ChangedUsersCount
        {
            get { return CountUsersWithGridVisibleModifiedCells(); }
        }

        /// <summary>
        /// 変更件数は編集キャッシュ上の切替数ではなく、
        /// 編集可能なメンバー列のうち変更のあるメンバーの人数で数える。
        /// </summary>
        private int CountUsersWithGridVisibleModifiedCells()
        {
            // Only members who own an editable column count: positive key, not a category row, and
            // IsPermissionColumnEditable returns true.
            var columnUserKeys = ShMgUserModel.Instance.Users
                .Where(u => u.UserKey > 0 && !u.IsCategoryItem && ShMgUserModel.Instance.IsPermissionColumnEditable(u.UserKey))
                .Select(u => u.UserKey)
                .ToList();
            if (columnUserKeys.Count == 0)
            {
                return 0;
            }

            // A set, so a member changed on several files is counted once. For example, if user 7
            // changed files 1 and 2 and user 9 changed file 2, the result is 2.
            var usersWithPendingChanges = new HashSet<long>();
            foreach (var fileId in AccessRightModel.Instance.FileIds)
            {
                var byUser = AccessRightModel.Instance.GetChangedByFile(fileId);
                if (byUser == null)
                {
                    continue;
                }

                foreach (var userKey in columnUserKeys)
                {
                    DataPermissionEntry entry;
                    if (byUser.TryGetValue(userKey, out entry)
                        && entry != null
                        && entry.IsModified)
                    {
                        usersWithPendingChanges.Add(userKey);
                    }
                }
            }

            return usersWithPendingChanges.Count;
        }


        /// <summary>
        /// An empty set means no member filter. It holds real user keys only; category rows are
        /// stripped out in RefreshCollectionView.
        /// </summary>
        private HashSet<long> UsersFilteringSet = new HashSet<long>();
        /// <summary>
        /// An empty set makes ViewFilter show every row. Otherwise it holds the selected folders
        /// plus all of their ancestors.
        /// </summary>
        private HashSet<long> FoldersFilteringSet = new HashSet<long>();
        /// <summary>
        /// Snapshot of the member keys the columns were last built from.
        /// CreateCollectionViewFromRoot and TryReloadCollectionViewDiff compare against it to
        /// decide whether to rebuild the columns or redo the grid.
        /// </summary>
        private HashSet<long> _lastRenderedUserKeys = new HashSet<long>();
        private HashSet<long> _lastRenderedFileIds = new HashSet<long>();
        /// <summary>
        /// Drive-admin flag per member at the last render. A change here forces a column rebuild
        /// even when the key set is unchanged.
        /// </summary>
        private Dictionary<long, bool> _lastRenderedUserDriveAdminMap = new Dictionary<long, bool>();

        public PermissionAndSharingViewModel(IPermissionAndSharingPage view, Window owner)
        {
            // The wait cursor is set before the load command runs inside RunInitialization.
            var waiter = new MouseCursorWaiter();
            SetCursorWaiter(waiter);

            // 初期設定
            View = view;
            Owner = owner;

            // 共通
            ClearUserCommand = new DelegateCommand(ClearUser);
            ClearFolderCommand = new DelegateCommand(ClearFolder);
            RemoveUserCommand = new DelegateCommand<long>(RemoveUser);
            AllClearCommand = new DelegateCommand(AllClear);
            SubmitCommand = new DelegateCommand(Submit);

            LinkNavigate = new LinkNavigate();

            // 一括設定パネルのアクセス権の選択肢
            BulkAccessRightOptions = BuildBulkAccessRightOptions();
            RunInitialization();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void RunInitialization()
        {
            // CurrentActionType still has its default value, Initialization, during construction.
            // Once Submit has set it to Submit, later runs skip this start-up log.
            if (CurrentActionType == ActionType.Initialization)
            {
                new Logger().Info("アクセス権／共有設定画面を起動しました。");
            }
            InitListCommand_Execute();
        }

        /// <summary>
        /// 初期化コマンド処理
        /// </summary>
        private void InitListCommand_Execute()
        {
            // Uses the id of the first authentication result as the load's authId.
            var authId = AppModel.Login.AuthResultList[0].Id;
            new PermissionAndSharingList(authId, this).Execute(null);
        }

        public void CreateCollectionViewFromRoot()
        {
            // Keeps only the top-level files and folders that are not in the common share. Each
            // one is wrapped as a row with a null parent.
            var permissionTargetFiles = EnumeratePermissionTargetModels(DataItems).ToList();
            var Roots = permissionTargetFiles.Select(m => new FileInfoPermissionAndSharingModel(this, null, m)).ToList();

            // A second call finds the ObservableCollection from the first build. Reusing it keeps
            // the existing ListCollectionView, together with its filter and sorts, bound to the
            // same source.
            var incremental = InternalItemsSource as ObservableCollection<FileInfoPermissionAndSharingModel>;
            if (incremental != null)
            {
                var currentUserKeys = GetCurrentUserKeysForGrid();
                // The columns are torn down and re-added only when the member key set or any
                // drive-admin flag differs from the last render. Otherwise the existing columns
                // stay as they are.
                if (!_lastRenderedUserKeys.SetEquals(currentUserKeys) || IsDriveAdminMapChanged())
                {
                    View.RemoveAllAccessRightColumns();
                    foreach (var user in ShMgUserModel.Instance.Users)
                    {
                        if (user.IsCategoryItem || user.UserKey <= 0)
                        {
                            continue;
                        }

                        View.AddUserColumn(user);
                    }
                }

                // Rows are replaced wholesale, and the refresh afterwards runs ViewFilter again on
                // the new rows.
                incremental.Clear();
                foreach (var row in Roots)
                {
                    incremental.Add(row);
                }

                RootCollectionView?.Refresh();
            }
            else
            {
                View.ResetDataPresenterState();

                var observable = new ObservableCollection<FileInfoPermissionAndSharingModel>(Roots);
                InternalItemsSource = observable;

                var view = new ListCollectionView(observable);
                // Objects that are not rows are hidden. ViewFilter also writes each row's
                // IsVisible while deciding.
                view.Filter = obj =>
                {
                    var row = obj as FileInfoPermissionAndSharingModel;
                    return row != null && ViewFilter(row);
                };
                // Sorts by file attribute, then by the first CommonInfo entry's name, then by file
                // name.
                foreach (SortDescription sort in ViewSort)
                {
                    view.SortDescriptions.Add(sort);
                }

                RootCollectionView = view;

                View.RemoveAllAccessRightColumns();
                foreach (var user in ShMgUserModel.Instance.Users)
                {
                    if (user.IsCategoryItem || user.UserKey <= 0)
                    {
                        continue;
                    }

                    View.AddUserColumn(user);
                }
            }

            // The snapshots are taken after both paths, so the next diff check compares against
            // what is now on screen.
            _lastRenderedUserKeys = GetCurrentUserKeysForGrid();
            _lastRenderedUserDriveAdminMap = GetCurrentUserDriveAdminMapForGrid();
            _lastRenderedFileIds = new HashSet<long>(permissionTargetFiles.Select(m => m.FileId));
        }

        /// <summary>一括アクセス権リスト用の表示文言（記号＋名称）。</summary>
        private string FormatBulkAccessRightDisplay(ObtatoDriveAccessRight right)
        {
            // An empty DB code gives the bare symbol. Otherwise the result is the screen symbol
            // followed by the master name, and a null master name adds nothing.
            var dbCode = right.ConvertFromEnumToDB();
            if (string.IsNullOrEmpty(dbCode))
            {
                return right.ToSymbolString();
            }

            var symbol = dbCode.ToScreenSymbolFromMasterCode();
            var masterName = AccessRightModel.Instance.GetMasterName(dbCode);
            return symbol + (masterName ?? string.Empty);
        }

        private IReadOnlyList<BulkAccessRightOption> BuildBulkAccessRightOptions()
        {
            // Only Full and NoDelete are offered for bulk apply.
            return new List<BulkAccessRightOption>
            {
                new BulkAccessRightOption(FormatBulkAccessRightDisplay(ObtatoDriveAccessRight.Full), ObtatoDriveAccessRight.Full),
                new BulkAccessRightOption(FormatBulkAccessRightDisplay(ObtatoDriveAccessRight.NoDelete), ObtatoDriveAccessRight.NoDelete)
            };
        }

        public void RefreshCollectionView()
        {
            var waiter = new MouseCursorWaiter();
            SetCursorWaiter(waiter);
            // The parameterless overload sets the wait cursor and then always requests the initial
            // cap. It is the overload picked by the command handlers and by the property setters'
            // Action.
            RefreshCollectionView(applyInitialMemberLimit: true);
        }

        /// <summary>
        /// 選択中ユーザ<see cref="SelectedUsers"/>、選択中フォルダ<see cref="SelectedFolders"/>が
        /// 設定された際に呼ばれ、フィルタ用のセットを更新してコレクションビューを再評価する。
        /// </summary>
        public void RefreshCollectionView(bool applyInitialMemberLimit = true)
        {
            // ファイルフィルタ更新
            SetupFolderFilteringSet();

            // ユーザーフィルタ更新
            UsersFilteringSet = new HashSet<long>(SelectedUsers?.Where(d => d.IsCategoryItem != true).Select(d => d.UserKey) ?? Enumerable.Empty<long>());
            List<ShMgUserInfo> appliedMembers = null;

            // With no explicit member selection, members are ordered by business group, then name
            // (ordinal), then ObtatoId. For example, with 35 members only the first 20 become the
            // filter, and only the first time.
            if (UsersFilteringSet.Any() == false)
            {
                var allSelectable = ShMgUserModel.Instance.Users
                    .Where(u => u.IsCategoryItem != true)
                    .OrderBy(u => u.BusinessGroupName ?? string.Empty, StringComparer.Ordinal)
                    .ThenBy(u => u.UserName ?? string.Empty, StringComparer.Ordinal)
                    .ThenBy(u => u.ObtatoId)
                    .ToList();

                // All three conditions must hold. With exactly 20 members there is no cap, and the
                // message becomes M1604_01.
                if (applyInitialMemberLimit
                    && !_initialMemberLimitApplied
                    && allSelectable.Count > ThresholdShowingDataCount_Member)
                {
                    appliedMembers = allSelectable.Take(ThresholdShowingDataCount_Member).ToList();
                    UsersFilteringSet = new HashSet<long>(appliedMembers.Select(u => u.UserKey));
                    // The capped list is written back as the selection, so the selection matches
                    // the columns that are shown.
                    SelectedUsers = appliedMembers;
                    // Set once. Later refreshes with an empty selection fall into the else branch
                    // and show every member.
                    _initialMemberLimitApplied = true;

                    MemberFilterStatusMessage = string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M1604_02, ThresholdShowingDataCount_Member);
                }
                else
                {
                    MemberFilterStatusMessage = Obtato.Drive.Client.Presentation.Properties.Resource.M1604_01;
                }
            }
            else
            {
                MemberFilterStatusMessage = Obtato.Drive.Client.Presentation.Properties.Resource.M1604_03;
            }

            // The column filter always follows UsersFilteringSet, including when it is empty.
            View.FilterColumn(UsersFilteringSet);

            // Each node's child view is refreshed before the root, so nested rows also re-run
            // their filters.
            foreach (var item in GetAllItems)
            {
                item.Children?.Refresh();
            }

            RootCollectionView?.Refresh();
        }

        /// <summary>
        /// 　フォルダーフィルタセットアップ
        /// 選択フォルダとその親フォルダをフィルタ対象にする
        /// </summary>
        private void SetupFolderFilteringSet()
        {
            // Starts with the selected folder ids and then climbs each folder's Parent chain.
            // Selecting C under B under A gives {C, B, A}, which keeps the path to C visible.
            // Descendants of C are not added.
            FoldersFilteringSet = new HashSet<long>(SelectedFolders?.Select(d => d.FileId) ?? Enumerable.Empty<long>());

            foreach (var folder in SelectedFolders ?? Enumerable.Empty<IFileInfo>())
            {
                var parent = folder.Parent;
                while (parent != null)
                {
                    FoldersFilteringSet.Add(parent.FileId);
                    parent = parent.Parent;
                }
            }
        }

        /// <summary>
        /// 一括設定領域から、メンバー列単位またはフォルダ行単位でアクセス権を適用する。
        /// </summary>
        /// <param name="axis">メンバー列 or フォルダ行</param>
        /// <param name="targetKey">ユーザーキー or ファイルID</param>
        /// <param name="right">適用するアクセス権</param>
        public void ApplyBulkAccessRight(BulkApplyAxis axis, long targetKey, ObtatoDriveAccessRight right)
        {
            IEnumerable<DataPermissionEntry> entries;
            switch (axis)
            {
                case BulkApplyAxis.MemberColumn:
                    // A member column that cannot be edited makes the bulk apply a silent no-op.
                    if (!ShMgUserModel.Instance.IsPermissionColumnEditable(targetKey))
                    {
                        return;
                    }

                    // Materialised once, so the rows that pass the folder filter are fixed before
                    // the entries are built.
                    var touchedFileIds = GetFileIdsForBulkPermissionApply().ToList();
                    if (touchedFileIds.Count == 0)
                    {
                        return;
                    }

                    entries = touchedFileIds.Select(fid => new DataPermissionEntry(targetKey, fid, right));
                    break;
                case BulkApplyAxis.FolderRow:
                    // Every editable member that is inside the current member filter, or every
                    // editable member when there is no filter.
                    var userKeys = GetUserKeysForBulkPermissionApply().ToList();
                    if (userKeys.Count == 0)
                    {
                        return;
                    }

                    entries = userKeys.Select(userKey => new DataPermissionEntry(userKey, targetKey, right));
                    break;
                default:
                    return;
            }
            AccessRightModel.Instance.UpdateCache(entries);
            // For a member column this gives the visible rows; for a folder row it gives only
            // targetKey. Only those rows are re-notified.
            var affectedFileIds = entries.Select(e => e.FileId).Distinct();
            AfterPermissionCacheUpdated(affectedFileIds);

            var logMessage = axis == BulkApplyAxis.MemberColumn
                ? "メンバーのアクセス権を一括変更しました。"
                : "対象フォルダーのアクセス権を一括変更しました。";
            // ChangedUsersCount is read after the cache update, so the count in the logged text
            // includes this bulk change.
            var screenMessage = $"{logMessage}\r\n{ChangedUsersCount}名のメンバーが選択されています。";
            new Logger().Info(screenMessage);
        }

        /// <summary>
        /// フォルダ行側の一括適用で使用する対象ユーザーキーの列挙。
        /// ユーザーフィルタがある場合はその対象のユーザーに限る。
        /// </summary>
        public IEnumerable<long> GetUserKeysForBulkPermissionApply()
        {
            // The query is deferred, so UsersFilteringSet is read when the caller enumerates it,
            // not when this method is called.
            return ShMgUserModel.Instance.Users
                .Where(u => u.UserKey > 0 && !u.IsCategoryItem && ShMgUserModel.Instance.IsPermissionColumnEditable(u.UserKey))
                .Select(u => u.UserKey)
                .Where(k => UsersFilteringSet.Count == 0 || UsersFilteringSet.Contains(k));
        }

        /// <summary>
        /// メンバー列側の一括適用で使用するファイルIDの集合。
        /// 現在のフィルター条件で「表示されている行」のみを対象にする。
        /// </summary>
        public IEnumerable<long> GetFileIdsForBulkPermissionApply()
        {
            var fileIds = new HashSet<long>();

            foreach (var node in GetAllItems)
            {
                // ViewFilter also updates IsVisible on every node visited, whether or not that
                // node is a row.
                if (!ViewFilter(node)) continue;

                var row = node as FileInfoPermissionAndSharingModel;
                if (row == null) continue;

                fileIds.Add(row.FileId);
            }

            return fileIds;
        }

        /// <summary>
        /// キャッシュ更新後に画面へアクセス権の変更を通知する。
        /// </summary>
        /// <param name="affectedFileIds">再通知する行。<see langword="null"/> はすべての行を再通知する。</param>
        public void AfterPermissionCacheUpdated(IEnumerable<long> affectedFileIds)
        {
            if (affectedFileIds == null)
            {
                NotifyAllPermissionRowsAccessRightsChanged();
            }
            else
            {
                NotifyPermissionRowsAccessRightsChanged(affectedFileIds);
            }

            RaiseChangedUsersCount();
        }

        /// <summary>
        /// 指定したファイルID行のみ UI に「アクセス権が変わった」を通知する。
        /// </summary>
        private void NotifyPermissionRowsAccessRightsChanged(IEnumerable<long> affectedFileIds)
        {
            // Materialises the ids only if they are not already a collection. An empty set returns
            // before the tree is walked.
            var idCollection = affectedFileIds as ICollection<long> ?? affectedFileIds.ToList();
            if (idCollection.Count == 0) return;

            // An existing HashSet is reused as it is; anything else is copied into a new set for
            // constant-time lookups.
            var idSet = idCollection as HashSet<long> ?? new HashSet<long>(idCollection);
            foreach (var item in GetAllItems)
            {
                if (!(item is FileInfoPermissionAndSharingModel row) || !idSet.Contains(row.FileId)) continue;
                row.RaiseAccessRightsChanged();
            }
        }

        private void NotifyAllPermissionRowsAccessRightsChanged()
        {
            foreach (var item in GetAllItems)
            {
                if (!(item is FileInfoPermissionAndSharingModel row)) continue;
                row.RaiseAccessRightsChanged();
            }
        }

        /// <summary>
        ///   グリッドの行を表示するためのフィルターに使う。
        ///   フォルダフィルタのセットから自身の可視フラグを設定する
        ///  <see cref="RefreshCollectionView()"/>
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool ViewFilter(TreeViewItemBase<IFileInfo> item)
        {
            // The side effect is deliberate: IsVisible is set from the folder set, and the same
            // value is then returned as the filter result.
            if (FoldersFilteringSet.Any())
            {
                item.IsVisible = FoldersFilteringSet.Contains(item.BaseModel.FileId);
            }
            else
            {
                item.IsVisible = true;
            }
            return item.IsVisible;
        }
  

        /// <summary>
        ///    CollectionView のソート条件
        /// </summary>
        public IEnumerable<SortDescription> ViewSort
        { 
            get
            {
                // The sort keys are property-path strings resolved against each row. CommonInfo[0]
                // reads the first entry only.
                yield return new SortDescription("BaseModel.FileAttribute", ListSortDirection.Ascending);
                yield return new SortDescription("BaseModel.CommonInfo[0].CommonName", ListSortDirection.Ascending);
                yield return new SortDescription("BaseModel.FileName", ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Top-level models only, with no recursion. Attribute types other than File and Folder are
        /// skipped.
        /// </summary>
        private static IEnumerable<IFileInfo> EnumeratePermissionTargetModels(IEnumerable<IFileInfo> models)
        {
            foreach (var model in models ?? Enumerable.Empty<IFileInfo>())
            {
                switch (model.FileAttribute)
                {
                    case FileAttributeType.File:
                    case FileAttributeType.Folder:
                        if (model.ShareState != ShareStateType.Common)
                        {
                            yield return model;
                        }
                        break;
                }
            }
        }

        private static HashSet<long> GetCurrentUserKeysForGrid()
        {
            return new HashSet<long>(
                ShMgUserModel.Instance.Users
                    .Where(u => u.UserKey > 0 && !u.IsCategoryItem)
                    .Select(u => u.UserKey));
        }

        private static Dictionary<long, bool> GetCurrentUserDriveAdminMapForGrid()
        {
            return ShMgUserModel.Instance.Users
                .Where(u => u.UserKey > 0 && !u.IsCategoryItem)
                .ToDictionary(u => u.UserKey, u => u.IsDriveAdmin);
        }

        private bool IsDriveAdminMapChanged()
        {
            var currentMap = GetCurrentUserDriveAdminMapForGrid();
            // A different count means changed. Otherwise a key missing from the old map, or a flag
            // that differs from it, also reports a change.
            if (currentMap.Count != _lastRenderedUserDriveAdminMap.Count)
            {
                return true;
            }

            foreach (var pair in currentMap)
            {
                if (!_lastRenderedUserDriveAdminMap.TryGetValue(pair.Key, out var lastValue)
                    || lastValue != pair.Value)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// ユーザー未指定
        /// </summary>
        private void ClearUser()
        {
            SelectedUsers = null;
            RefreshCollectionView();
        }

        /// <summary>
        /// フォルダ未指定
        /// </summary>
        private void ClearFolder()
        {
            SelectedFolders = null;
            RefreshCollectionView();
        }

        /// <summary>
        /// 指定ユーザ削除
        /// 変更後のアクセス権をなしにし、データグリッドの列を削除する
        /// </summary>
        /// <param name="userKey"></param>
        private void RemoveUser(long userKey)
        {
            // Sets this member's cached changed code to None on every file, then removes the
            // column. The member filter and SelectedUsers are left unchanged.
            var byFile = AccessRightModel.Instance.GetChangedByUser(userKey);
            if (byFile != null)
            {
                foreach (var entry in byFile.Values)
                {
                    entry.ChangedCode = ObtatoDriveAccessRight.None;
                }
            }
            View.RemoveUserColumn(userKey);
            RaiseChangedUsersCount();
        }

        /// <summary>
        /// 全クリア
        /// 選択済みユーザー/フォルダの値をnullに
        /// </summary>
        private void AllClear()
        {
            // Each call refreshes on its own, so a full clear refreshes the views twice.
            ClearUser();
            ClearFolder();
        }

        /// <summary>
        /// 確定
        /// </summary>
        private void Submit()
        {
            new Logger().Info("アクセス権の変更確定を開始します。");
            // Captured before CurrentActionType and the payload change, then handed to the update
            // command.
            var changedUserCount = ChangedUsersCount;

            CurrentActionType = ActionType.Submit;
            // 更新対象を洗い出し
            var infos = new List<OperationPermissionsInfoModel>();
            // Iterates every user, including category rows; users with no cache entry are skipped.
            foreach (var user in ShMgUserModel.Instance.Users)
            {
                var byFile = AccessRightModel.Instance.GetChangedByUser(user.UserKey);
                if (byFile == null) continue;

                foreach (var kvp in byFile)
                {
                    var item = kvp.Value;
                    // Null or unmodified entries are skipped. Both the before and after rights are
                    // converted to DB codes for the request.
                    if (item?.IsModified != true) continue;

                    infos.Add(new OperationPermissionsInfoModel
                    {
                        UserKey = user.UserKey,
                        FileId = item.FileId,
                        BeforePermissionCode = item.PermissionCode.ConvertFromEnumToDB(),
                        AfterPermissionCode = item.ChangedCode.ConvertFromEnumToDB()
                    });
                }
            }
            var authId = AppModel.Login.AuthResultList[0].Id;
            new UpdateOperationPermissions(authId, infos, this, changedUserCount).Execute(null);
        }

        /// <summary>
        /// 終了できるか。変更がある場合は確認し、終了する場合は変更を破棄する。
        /// </summary>
        public bool CanClose()
        {
            // No pending change, or a close caused by an error, closes at once. The error flag is
            // reset so the next close asks again.
            if (ChangedUsersCount <= 0 || _isClosingByError)
            {
                _isClosingByError = false;
                new Logger().Info("アクセス権／共有設定画面を終了しました。");
                return true;
            }

            // 変更がある場合は確認を行う
            var result = ObtatoMessages.Instance.ShowM1603();
            // Only No keeps the screen open. Yes logs the discard, and any other result still
            // falls through to reset the cache and close.
            if (result == MessageBoxResult.No)
            {
                return false;
            }

            if (result == MessageBoxResult.Yes)
            {
                new Logger().Info("アクセス権の編集を破棄しました。");
            }

            // 変更を破棄する
            AccessRightModel.Instance.Reset();

            new Logger().Info("アクセス権／共有設定画面を終了しました。");


            return true;
        }

        /// <summary>
        /// 凡例文言を構築して <see cref="PermissionLegendText"/> へ設定する。
        /// </summary>
        private void RefreshPermissionLegendText()
        {
            var parts = new List<string>();
            // For example, two qualifying rights give "凡例：" followed by symbol1+name1, then "／",
            // then symbol2+name2. When no right qualifies, only the prefix remains.
            foreach (ObtatoDriveAccessRight right in Enum.GetValues(typeof(ObtatoDriveAccessRight)))
            {
                // None never appears in the legend, and neither do rights without
                // a DB code.
                if (right == ObtatoDriveAccessRight.None)
                {
                    continue;
                }

                var dbCode = right.ConvertFromEnumToDB();
                if (string.IsNullOrEmpty(dbCode))
                {
                    continue;
                }

                var masterName = AccessRightModel.Instance.GetMasterName(dbCode);
                // When the master name is null, concatenation leaves just the symbol.
                parts.Add(right.ToSymbolString() + masterName);
            }

            PermissionLegendText = parts.Count > 0
                ? "凡例：" + string.Join("／", parts)
                : "凡例：";
        }

        internal void ReloadAfterInitialServerLoad()
        {
            // The legend and the bulk options are rebuilt first, now that master names are loaded.
            // The grid is then diff-refreshed or rebuilt, missing columns are added, the filters
            // are reapplied, and finally the count is raised.
            RefreshPermissionLegendText();
            BulkAccessRightOptions = BuildBulkAccessRightOptions();

            NotifyPropertyChanged(nameof(DataItems));
            NotifyPropertyChanged(nameof(UserInfos));
            // A full rebuild happens only when the diff refresh declines.
            if (!TryReloadCollectionViewDiff())
            {
                CreateCollectionViewFromRoot();
            }

            EnsureMemberColumns();
            RefreshCollectionView(applyInitialMemberLimit: !_hasCompletedInitialServerLoad);
            _hasCompletedInitialServerLoad = true;
            RaiseChangedUsersCount();
        }

        private bool TryReloadCollectionViewDiff()
        {
            // Before the first build there is nothing to diff, so the caller must build from
            // scratch.
            if (RootCollectionView == null || InternalItemsSource == null)
            {
                return false;
            }

            var currentUserKeys = GetCurrentUserKeysForGrid();
            var currentFileIds = new HashSet<long>(
                EnumeratePermissionTargetModels(DataItems).Select(m => m.FileId));

            // The count comparison is a cheap early reject before the SetEquals check.
            if (_lastRenderedUserKeys.Count != currentUserKeys.Count
                || !_lastRenderedUserKeys.SetEquals(currentUserKeys)
                || IsDriveAdminMapChanged())
            {
                return false;
            }

            if (_lastRenderedFileIds.Count != currentFileIds.Count
                || !_lastRenderedFileIds.SetEquals(currentFileIds))
            {
                return false;
            }

            // Same members and same files: the rows and columns are kept, the rows are
            // re-notified, the view re-filters, and the snapshots are renewed.
            NotifyAllPermissionRowsAccessRightsChanged();
            RootCollectionView.Refresh();
            _lastRenderedUserKeys = currentUserKeys;
            _lastRenderedUserDriveAdminMap = GetCurrentUserDriveAdminMapForGrid();
            _lastRenderedFileIds = currentFileIds;
            return true;
        }

        /// <summary>
        /// 変更ユーザー数のプロパティ変更を通知する。
        /// </summary>
        public void RaiseChangedUsersCount()
        {
            NotifyPropertyChanged(nameof(ChangedUsersCount));
        }

        /// <summary>
        /// ユーザー情報を含めた入れ替えが生じた場合。
        /// 画面をリフレッシュするのではなく、列を増やす。
        /// </summary>
        public void Refresh()
        {
            // Unlike EnsureMemberColumns, this does not skip category rows or non-positive keys.
            // Any user without a column gets one.
            foreach (var userInfo in ShMgUserModel.Instance.Users)
            {
                if (!View.HasUserColumn(userInfo.UserKey))
                {
                    View.AddUserColumn(userInfo);
                }
            }

            // Header表示更新
            NotifyPropertyChanged(nameof(UserInfos));
        }

        /// <summary>
        /// エラーによるクローズ（確認を行わずに閉じる）
        /// </summary>
        public void CloseByError()
        {
            // The flag is set before Close, so CanClose skips the confirmation for this close.
            _isClosingByError = true;
            Close();
        }

        /// <summary>
        /// エラーにより閉じる場合は変更の確認を行わない。
        /// </summary>
        private bool _isClosingByError;

        /// <summary>
        /// 欠けているメンバー列を作成する。
        /// </summary>
        private void EnsureMemberColumns()
        {
            // Adds only the missing columns, for real members. Existing columns and their state
            // are left untouched.
            foreach (var userInfo in ShMgUserModel.Instance.Users)
            {
                if (userInfo.IsCategoryItem || userInfo.UserKey <= 0)
                {
                    continue;
                }

                if (!View.HasUserColumn(userInfo.UserKey))
                {
                    View.AddUserColumn(userInfo);
                }
            }
        }

        /// <summary>
        /// Initialization is 0, the field default, so it holds until Submit changes it.
        /// </summary>
        public enum ActionType
        {
            Initialization = 0,
            Submit = 1,
        }
    }
}
