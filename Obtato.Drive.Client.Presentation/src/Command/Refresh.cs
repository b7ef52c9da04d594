/*
 * Reloads the drive state for the current selection. After syncing the tree selection and checking
 * CanExecute, it starts a background mode and runs one background job: a full RefreshWork, then
 * one reload chosen by the view state (recycle list, history list or the tree item's file list).
 * When the job finishes, the callback ends the background mode and drops the children of customer
 * roots that lost access. It then moves the tree and list selection off released folders and
 * refreshes the status bar and access flags.
 */
using System;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.Command
{
    public class Refresh : CommandBase
    {
        private SelectedDirectories _parameter;

        public Refresh(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }

        public override void Execute(object parameter)
        {
            _parameter.TreeViewModel.SyncSelectedDirectoryToView();

            if (!CanExecute(null))
            {
                return;
            }

            // The same manager supplies background copies to every reload action and is ended only
            // in the completion callback.
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
            manager.GetBackgroundModel();
            // 再読み込み処理
            Action reloadAct = null;
            // The branch is fixed before the job starts; the recycle root takes priority over
            // history mode, and the default reload does nothing when no tree item is selected.
            if (_parameter.IsRecycleRootFolder)
            {
                reloadAct = () =>
                {
                    new RecycleListWork(manager.GetBackgroundModel(((RecycleModel)_parameter.TreeViewItem).RecycleList), manager).Execute(null);
                };
            }
            else if (_parameter.IsHistoryMode)
            {
                reloadAct = () =>
                {
                    new DisplayHistoryWork(manager.GetBackgroundModel(_parameter.ListViewItemsParent)).Execute(null);
                };
            }
            else
            {
                reloadAct = () =>
                {
                    if (_parameter.TreeViewItem != null)
                    {
                        new FileListWork(manager.GetBackgroundModel(_parameter.TreeViewItem)).Execute(null);
                    }
                };
            }

            new ExecuteBackground(new DelegateCommand(() =>
            {
                // The full refresh runs first with no target and initial false, so only roots that
                // newly gained access get a hierarchy load before the view-specific list is
                // reloaded.
                new RefreshWork(manager, null, false, false).Execute(null);

                if (reloadAct != null)
                {
                    reloadAct();
                }
            }), (sender, e) =>
            {
                manager.End();
                AppModel.Instance.ObtatoDrive.ClearChildrenOfInaccessibleCustomerRoots();
                SyncViewAfterAccessAuthChanged(_parameter);
                _parameter.TreeViewModel.SetStatusBarValues();
                _parameter.NotifyAccessAuth();

                // Recycle-root children are refreshed only when the background job reported no
                // error.
                if (_parameter.IsRecycleRootFolder && e.Error == null)
                {
                    foreach (FileInfoBaseModel c in ((RecycleModel)_parameter.TreeViewItem).Children)
                    {
                        c.Refresh(true);
                    }
                }

                if (_parameter.IsHistoryMode && e.Error != null)
                {
                    // After a failed history reload, the tree selection is assigned to itself so
                    // its setter runs again.
                    _parameter.TreeViewModel.SelectedDirectory = _parameter.TreeViewModel.SelectedDirectory;
                }
            }).Execute(null);
        }

        /// <summary>
        /// Unlike PoolView, list-view selections are allowed here; only a missing selection state
        /// or an edit in progress blocks the command.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            if (!_parameter.IsListViewItem.HasValue)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(_parameter.ListViewModel.EditCellName))
            {
                return false;
            }

            if (_parameter.TreeViewItem.IsEditable)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// If the selected folder was released but its customer root was not, the selection moves
        /// to that root; for example, a released subfolder under an unreleased root X leaves X
        /// selected in both tree and list. A selection that is still released is not pushed to the
        /// list view.
        /// </summary>
        private static void SyncViewAfterAccessAuthChanged(SelectedDirectories parameter)
        {
            TreeViewModel treeViewModel = parameter.TreeViewModel;
            FileInfoBaseModel selectedDirectory = treeViewModel.SelectedDirectory;
            if (selectedDirectory != null && selectedDirectory.IsReleased &&
                selectedDirectory.Root is CustomerRootModel parent && !parent.IsReleased)
            {
                treeViewModel.SelectedDirectory = parent;
                selectedDirectory = parent;
            }

            if (selectedDirectory != null && !selectedDirectory.IsReleased)
            {
                parameter.ListViewModel.SelectedDirectory = selectedDirectory;
            }
        }
    }
}
