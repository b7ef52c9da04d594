/*
 * Refreshes the content shown for the selected tree node. FileList dispatches on the node type. A
 * recycle node runs RecycleListWork over the background models of its RecycleList. A root or
 * folder runs FileListWork on that node's background model, and any other node or a null node does
 * nothing. Each work runs through ExecuteBackground with a handler that ends background mode.
 * RecycleListWork reloads the recycle listings and then requests reverse paths for deleted
 * children whose DeleteId differs from their root's FileId. FileListWork reloads one folder, syncs
 * the cached folder info and removes lock-file entries for children that are no longer locked.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.Entity.File;
using Obtato.Drive.Client.Presentation.Observer;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// 一覧表示
    /// </summary>
    public class FileList : Client.Common.CommandBase
    {
        SelectedDirectories _selectedDirectories;

        public FileList(SelectedDirectories parameter)
        {
            _selectedDirectories = parameter;
        }

        /// <summary>
        /// 一覧表示
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            // With no tree node, or a node of another type, no background mode is started.
            if (_selectedDirectories.TreeViewItem != null)
            {
                if (_selectedDirectories.TreeViewItem is RecycleModel)
                {
                    var bgManager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
                    // The manager is also passed into the work for ApiGetReversePath; return keeps
                    // the root/folder branch below from running.
                    new ExecuteBackground(new RecycleListWork(bgManager.GetBackgroundModel(((RecycleModel)_selectedDirectories.TreeViewItem).RecycleList), bgManager), (sender, e) => { bgManager.End(); }).Execute(null);
                    return;
                }
                if (_selectedDirectories.TreeViewItem is RootInfoBaseModel || _selectedDirectories.TreeViewItem is FolderInfoModel)
                {
                    var bgManager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
                    new ExecuteBackground(new FileListWork(bgManager.GetBackgroundModel(_selectedDirectories.TreeViewItem)), (sender, e) => { bgManager.End(); }).Execute(null);
                }
            }
        }
    }

    public class RecycleListWork : Client.Common.CommandBase
    {
        private List<FileInfoBaseModel> _target;
        /// <summary>
        /// The same manager that FileList ends in its completion handler.
        /// </summary>
        private BackgroundModelManager _manager;

        public RecycleListWork(List<FileInfoBaseModel> target, BackgroundModelManager manager)
        {
            _target = target;
            _manager = manager;
        }

        /// <summary>
        /// 一覧を読む
        /// </summary>
        public override void Execute(object parameter)
        {
            // A null or empty list returns before any server request.
            if (_target == null || _target.Count == 0)
                return;

            //最新の情報を読む
            var request = new ServerRequest(new ApiLoadFileList(ExecModeType.List, _target));
            request.Execute();

            var fileinfos = new List<Bussiness.Entity.Ex.Tracking.FileInfoBase>();
            foreach (var root in _target)
            {
                foreach (var child in root.Children)
                {
                    // Children without a DeleteId are skipped; so are those whose DeleteId equals
                    // their root's FileId. Example: DeleteId 42 under root 7 adds a folder entry
                    // with FileId 42, while DeleteId 7 adds nothing; repeated DeleteIds each add
                    // their own entry.
                    if (child.DeleteId == null)
                    {
                        continue;
                    }
                    if (child.DeleteId != ((FileInfoBaseModel)child.Root).FileId)
                    {
                        fileinfos.Add(new Bussiness.Entity.Ex.Tracking.FolderFileInfo() { FileId = child.DeleteId.Value, FileAttribute = FileAttributeType.Folder });
                    }
                }
            }
            // Sent even when fileinfos ended up empty.
            var request2 = new ServerRequest(new ApiGetReversePath(fileinfos, _manager));
            request2.Execute();
        }

    }

    /// <summary>
    /// 一覧を読む
    /// </summary>
    public class FileListWork : Client.Common.CommandBase
    {
        FileInfoBaseModel _target;

        public FileListWork(FileInfoBaseModel target)
        {
            _target = target;
        }

        /// <summary>
        /// 一覧を読む
        /// </summary>
        public override void Execute(object parameter)
        {
            // Released, invalid or inaccessible targets return before any server request.
            if (_target.IsReleased || !_target.IsValid || !_target.HasAccessAuth)
                return;

            //最新の情報を読む
            var request = new ServerRequest(new ApiLoadFileList(ExecModeType.List, _target.ToList()));
            request.Execute();

            // The cache sync runs after the reload so it sees the freshly loaded children.
            new SyncCacheFolderInfo(_target).Execute(null);

            //是正DBのロックを１回確認しておく
            RemoveFromYDLockInfo(_target.Children.ToList());

        }
        /// <summary>
        /// Opens the lock file with Begin, reads it, removes entries, commits only when something
        /// changed, then calls End; the using block disposes it even if a step throws.
        /// </summary>
        private void RemoveFromYDLockInfo(List<FileInfoBaseModel> fileList)
        {
            using (YDLockInfo lockInfo = new YDLockInfo())
            {
                lockInfo.Begin();
                lockInfo.ReadFile();
                bool update = false;
                foreach (FileInfoBaseModel file in fileList)
                {
                    // An entry matches only when its FileID equals the child's FileId and that
                    // child is currently unlocked; at most one entry is removed per child, so
                    // duplicate entries for one id stay.
                    Entity.File.LockInfo myLockInfo = lockInfo.LockInfo.FirstOrDefault(i => i.FileID == file.FileId && file.LockState == LockStateType.None);
                    if (myLockInfo != null)
                    {
                        //ロックが外れていればロックDBから削除
                        lockInfo.LockInfo.Remove(myLockInfo);
                        update = true;
                    }
                }
                // Commit is skipped when no entry was removed, but End is still called.
                if (update)
                {
                    lockInfo.Commit();
                }
                lockInfo.End();
            }
        }
    }
}
