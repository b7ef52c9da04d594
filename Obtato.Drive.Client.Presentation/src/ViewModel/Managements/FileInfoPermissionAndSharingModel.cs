/*
 * A tree node for a file or folder in a permission-and-sharing view, reading and editing per-user
 * access rights kept in the shared AccessRightModel cache rather than on the node. On construction
 * each node adds its file id to that cache and, when it has a parent, seeds the cache with the
 * parent's current right for every user whose key is above zero. A click on a permission cell runs
 * the public SetAccessRight. It cycles to the next right, then refuses the change when any
 * ancestor already grants NoDelete or Full. Otherwise it writes the right to this node and every
 * loaded descendant and hands the touched file ids to the parent view model. BulkAccessRightOption
 * pairs a display label with a right.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Client.Model.Presentation.Managements.Enums;
using Obtato.Drive.Client.Model.Presentation.Managements.Interfaces;
using Obtato.Drive.Client.Presentation.Command;
using Obtato.Drive.Client.Presentation.Command.Async;
using LoggingLogger = Obtato.Drive.Client.Common.Logging.Logger;

namespace Obtato.Drive.Client.Presentation.ViewModel.Managements
{
    internal class FileInfoPermissionAndSharingModel : TreeViewItemBase<FileInfoBaseModel>, IPermissionAndSharingCell
    {
        public long FileId => BaseModel.FileId;
        public string FileName => BaseModel.FileName;
        private IParentViewModel ParentViewModel;

        public ICommand AccessRightsChangeCommand { get; }

        /// <summary>
        /// Recomputed on every read from the cache by FileId, so it can be null and each access may
        /// return a fresh lookup.
        /// </summary>
        public IDictionary<long, DataPermissionEntry> AccessRights =>
            AccessRightModel.Instance.GetChangedByFile(FileId);

        /// <summary>
        /// Bindings must be told to re-read because the value lives in the shared cache, not in
        /// this node.
        /// </summary>
        internal void RaiseAccessRightsChanged()
        {
            NotifyPropertyChanged(nameof(AccessRights));
        }

        /// <summary>
        /// Initialization is disabled in the base, and children pass through ChildFilter and
        /// PrepareLoadChild. View filter and sort always come from the parent view model.
        /// </summary>
        public FileInfoPermissionAndSharingModel(IParentViewModel parentViewModel, FileInfoPermissionAndSharingModel parentNode, FileInfoBaseModel model)
            : base(
                  parentNode,
                  model,
                  isInitializeEnabled: false,
                  ChildFilter,
                  PrepareLoadChild,
                  parentViewModel.ViewFilter,
                  parentViewModel.ViewSort)
        {
            ParentViewModel = parentViewModel;
            AccessRightModel.Instance.FileIds.Add(FileId);
            AccessRightsChangeCommand = new DelegateCommand<long>(SetAccessRight);
            // Runs after the base constructor so FileId is already available from BaseModel.
            InitializeAccessRight(parentNode);
        }

        public void SetAccessRight(long userKey)
        {
            // Non-editable columns return here without any change and without logging.
            if (!ShMgUserModel.Instance.IsPermissionColumnEditable(userKey))
            {
                return;
            }
            // A user with no cached entry gets NoDelete on the first click. A user with an entry
            // moves from its ChangedCode to whatever GetNextAccessRight returns.
            var accessRight = ObtatoDriveAccessRight.NoDelete; // When displaying access rights Read
            if (AccessRights != null && AccessRights.ContainsKey(userKey))
            {
                var currentAccessRight = AccessRights[userKey].ChangedCode;
                // Switch to the next access right
                accessRight = AccessRightModel.Instance.GetNextAccessRight(currentAccessRight);
            }
            SetAccessRight(userKey, accessRight);
            // The cast requires the parent view model to be a PermissionAndSharingViewModel,
            // otherwise InvalidCastException is thrown. The log line is written even when the
            // private overload declines the change.
            var changedCount = ((PermissionAndSharingViewModel)ParentViewModel).ChangedUsersCount;
            var message = $"アクセス権を変更しました。\r\n{changedCount}名のメンバーが選択されています。";
            new LoggingLogger().Info(message);
        }

        protected override TreeViewItemBase<FileInfoBaseModel> CreateInstance
            (TreeViewItemBase<FileInfoBaseModel> parent, FileInfoBaseModel baseModel,
            Func<FileInfoBaseModel, bool> childFilter = null,
            Func<FileInfoBaseModel, Task> prepareLoadChild = null,
            Func<TreeViewItemBase<FileInfoBaseModel>, bool> viewFilter = null,
            IEnumerable<SortDescription> viewSort = null)
        {
            // Children inherit the parent's view model. The filter and sort arguments are not used
            // here because the constructor takes them from that view model again.
            if (parent is FileInfoPermissionAndSharingModel parentNode)
            {
                return new FileInfoPermissionAndSharingModel(parentNode.ParentViewModel, parentNode, baseModel);
            }
            else
            {
                throw new InvalidOperationException("parent is not FileInfoPermissionAndSharingModel");
            }

        }

        protected override void RaiseChangedParentDependentProperties()
        {
            // Raised before the base notifications so the inherited rights refresh when the parent
            // changes.
            NotifyPropertyChanged(nameof(AccessRights));
            base.RaiseChangedParentDependentProperties();
        }

        private static bool ChildFilter(FileInfoBaseModel model)
        {
            // Only files and folders appear as children. Every other attribute is filtered out.
            return model.FileAttribute switch
            {
                FileAttributeType.File => true,
                FileAttributeType.Folder => true,

                _ => false,
            };
        }

        private static async Task PrepareLoadChild(FileInfoBaseModel model)
        {
            // Business-group permission roots skip the background listing entirely.
            if (model.Root is BusinessGroupPermissionRootModel)
            {
                return;
            }
            // 子ノードがあるかどうかの検索処理
            var isExecuting = true;
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
            var backgroundModel = manager.GetBackgroundModel(model);
            // The completion callback closes background mode and clears the flag that the polling
            // loop below watches.
            Action callbackEnd = () =>
            {
                manager.End();
                isExecuting = false;
            };
            new ExecuteBackground(new FileListWork(backgroundModel), (sender, e) => callbackEnd()).Execute(null);
            // The returned task completes only after the callback has run, checked every 100 ms.
            while (isExecuting)
            {
                await Task.Delay(100);
            }
        }

        // 親ノードから継承した値で初期化
        private void InitializeAccessRight(FileInfoPermissionAndSharingModel parentNode)
        {
            // A root node has no parent, so nothing is inherited.
            if (parentNode is null) return;

            // Each user with a positive key gets the parent's current right, or None when the
            // parent has no entry for that user.
            var datas = ShMgUserModel.Instance.Users
                .Where(u => u.UserKey > 0) // システム管理者は除外
                .Select(u => new DataPermissionEntry(u.UserKey, FileId, parentNode.GetAccessRight(u.UserKey)));
            AccessRightModel.Instance.SyncInheritedPermissions(datas);
        }

        public ObtatoDriveAccessRight GetAccessRight(long userKey)
        {
            // Yields None when there is no map, no key, or a null entry.
            return AccessRights is not null && AccessRights.ContainsKey(userKey)
                ? AccessRights[userKey]?.ChangedCode ?? ObtatoDriveAccessRight.None
                : ObtatoDriveAccessRight.None;
        }

        // 親が権限を持つかどうかで変更可否を判定
        // 変更可能な場合は展開されている子の権限を変更して記憶
        private void SetAccessRight(long userKey, ObtatoDriveAccessRight accessRight)
        {
            // Negative keys are ignored, while key 0 passes. If any ancestor already grants
            // NoDelete or Full, the node keeps its inherited right.
            if (userKey < 0 || HasParentsAccessRight(userKey))
            {
                return;
            }
            // Collects this node plus every descendant reached below, so the view model can
            // refresh all of them at once.
            var affectedFileIds = new HashSet<long> { FileId };
            AccessRightModel.Instance.UpdateCache(new[] { new DataPermissionEntry(userKey, FileId, accessRight) });
            SetChildrenAccessRight(userKey, accessRight, affectedFileIds);

            ParentViewModel.AfterPermissionCacheUpdated(affectedFileIds);
        }

        private bool HasParentsAccessRight(long userKey)
        {
            // Walks up the parent chain. For example, a grandparent with Full and a parent with
            // None gives true. Reaching the root, or a parent of another type, gives false.
            if (Parent is not FileInfoPermissionAndSharingModel parentModel)
            {
                return false;
            }
            var ar = parentModel.GetAccessRight(userKey);
            if (ar == ObtatoDriveAccessRight.NoDelete || ar == ObtatoDriveAccessRight.Full)
            {
                return true;
            }
            else
            {
                return parentModel.HasParentsAccessRight(userKey);
            }
        }

        // 親ノードからのみ呼んで子ノードを再帰的に呼び出し
        private void SetChildrenAccessRight(long userKey, ObtatoDriveAccessRight accessRight, HashSet<long> affectedFileIds)
        {
            // 変更しない場合は子ノードも変更なしにして終了
            if (accessRight == ObtatoDriveAccessRight.None)
            {
                return;
            }
            // Only children already loaded into OriginChildren are updated. Grandchildren are
            // reached through the recursive call, and each one gets its own cache write.
            foreach (var child in OriginChildren ?? Enumerable.Empty<TreeViewItemBase<FileInfoBaseModel>>())
            {
                affectedFileIds.Add(child.BaseModel.FileId);
                AccessRightModel.Instance.UpdateCache(new[] { new DataPermissionEntry(userKey, child.BaseModel.FileId, accessRight) });
                if (child is FileInfoPermissionAndSharingModel childModel)
                {
                    childModel.SetChildrenAccessRight(userKey, accessRight, affectedFileIds);
                }
            }
        }

        /// <summary>
        /// 子にアクセス権がある類の検索
        /// </summary>
        public bool HasAccessRightChildren(long userKey)
        {
            // Depth-first search over loaded descendants. It returns true at the first one whose
            // cached right for this user is NoDelete or Full.
            var cache = AccessRightModel.Instance.GetChangedByUser(userKey);
            if (cache is null)
            {
                return false;
            }
            foreach (var child in OriginChildren ?? Enumerable.Empty<TreeViewItemBase<FileInfoBaseModel>>())
            {
                if (cache.ContainsKey(child.BaseModel.FileId))
                {
                    // A null cache entry counts as None.
                    var ar = cache[child.BaseModel.FileId]?.ChangedCode ?? ObtatoDriveAccessRight.None;
                    if (ar == ObtatoDriveAccessRight.NoDelete || ar == ObtatoDriveAccessRight.Full)
                    {
                        return true;
                    }
                }
                if (child is FileInfoPermissionAndSharingModel childModel && childModel.HasAccessRightChildren(userKey))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Forwards the interface property to the base IsExpanded, so expansion state is shared.
        /// </summary>
        bool IPermissionAndSharingCell.IsExpanded { get => IsExpanded; set => IsExpanded = value; }
    }

    /// <summary>
    /// An immutable pair of a display label and the access right it selects.
    /// </summary>
    internal sealed class BulkAccessRightOption
    {
        public BulkAccessRightOption(string display, ObtatoDriveAccessRight right)
        {
            Display = display;
            Right = right;
        }

        public string Display { get; }
        public ObtatoDriveAccessRight Right { get; }
    }
}
