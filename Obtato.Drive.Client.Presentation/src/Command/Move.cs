/*
 * Moves the selected items into a folder the user picks. Execute first syncs the tree selection to
 * the view and may recheck availability. It then snapshots the selection and shows a folder dialog
 * through IsMove. Once a folder is chosen, it runs the common Move in the background on background
 * copies of the items and of that folder. CanExecute gates on where the selection is, its lock
 * state, and the root's move permission or common-folder authority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.View;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.Command
{

    public class Move : Obtato.Drive.Client.Common.CommandBase
    {
        SelectedDirectories _parameter;
        public Move(SelectedDirectories parameter)
        {
            this._parameter = parameter;
        }

        public override void Execute(object parameter)
        {
            // When the sync returns true, the command is checked again against the new selection
            // and abandoned if disabled or if the drive is busy; a false return skips that
            // recheck.
            if (_parameter.TreeViewModel.SyncSelectedDirectoryToView())
            {
                if (!CanExecute(null) || AppModel.Instance.ObtatoDrive.IsBusy)
                {
                    return;
                }
            }

            // ToList takes a separate list, so later selection changes do not alter the items
            // being moved; this same list has its selection cleared when the move ends.
            List<FileInfoBaseModel> target = this._parameter.SelectedItems.ToList();

            // The checker captures the items before the dialog opens, and CheckChanged is called
            // only after a folder has been chosen.
            ModelChangeChecker changeChecker = new ModelChangeChecker(target);

            if (this.IsMove())
            {
                changeChecker.CheckChanged();

                var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
                var willmov = manager.GetBackgroundModel(target);
                var willsel = manager.GetBackgroundModel(SelectedFolder);

                new ExecuteBackground(new DelegateCommand(() =>
                {
                    new Obtato.Drive.Client.Presentation.Command.Common.Move(willmov, willsel).Execute(null);

                }),
                    (sender, e) =>
                    {
                        // The handler ignores e, so background mode is ended and the snapshot's
                        // selection cleared whatever the outcome.
                        manager.End();
                        target.ClearSelectStatus();
                    }).Execute(null);

                return;
            }
        }

        /// <summary>
        /// 選択されたフォルダ
        /// </summary>
        FileInfoBaseModel SelectedFolder
        {
            get;
            set;
        }

        private bool IsMove()
        {
            var dialog = new FolderSelectView();
            var dataContext = new FolderSelectViewModel(this._parameter, ActionPattern.Move);
            dialog.DataContext = dataContext;

            dialog.ShowDialog();
            var viewModel = dialog.DataContext as FolderSelectViewModel;

            // A null SelectedDirectory means no folder was chosen; the dialog's own return value
            // is not used.
            if (viewModel.SelectedDirectory == null)
            {
                //	取消
                return false;
            }

            this.SelectedFolder = viewModel.SelectedDirectory;

            return true;
        }

        public override bool CanExecute(object parameter)
        {
            // Without a value in IsListViewItem the command is disabled; the checks below read
            // SelectedItems[0], so they need at least one selected item.
            if (_parameter.IsListViewItem.HasValue)
            {
                if (_parameter.IsRecycleRootFolder)
                {
                    return false;
                }

                if (this._parameter.IsHistoryMode)
                {
                    return false;
                }

                // Only the first selected item is checked for an entity.
                if (this._parameter.SelectedItems[0].Entity == null)
                {
                    //	UdB情報が存在しないフォルダー(ダミーフォルダー)は許可しない。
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

                // For list selections, any locked item blocks the move, and permissions are taken
                // from the first item's root.
                if (_parameter.IsListViewItem.GetValueOrDefault())
                {
                    if (this._parameter.SelectedItems.Where(a => a.LockState == LockStateType.Locked).Count() > 0)
                    {
                        return false;
                    }

                    if (_parameter.IsCustomerRootFolder
                        && !this._parameter.SelectedItems[0].Root.HaveFilePermission
                        (FilePermissionType.PermissionCode.Move))
                    {
                        return false;
                    }

                    // A move under the common root needs Full authority in the first CommonInfo
                    // entry.
                    if ((this._parameter.IsCommonRootFolder)
                        && this._parameter.SelectedItems[0].Root.CommonInfo[0].Authority != AuthorityType.Full)
                    {
                        return false;
                    }

                    return true;
                }

                // For tree selections, the customer and common roots themselves cannot be moved;
                // the same permission and authority checks as for lists follow.
                if (this._parameter.SelectedItems[0] is CustomerRootModel)
                {
                    return false;
                }

                if (this._parameter.SelectedItems[0] is CommonRootModel)
                {
                    return false;
                }

                if (_parameter.IsCustomerRootFolder
                    && !this._parameter.SelectedItems[0].Root.HaveFilePermission
                    (FilePermissionType.PermissionCode.Move))
                {
                    return false;
                }

                if ((this._parameter.IsCommonRootFolder
                    && this._parameter.SelectedItems[0].Root.CommonInfo[0].Authority != AuthorityType.Full))
                {
                    return false;
                }

                return true;
            }
            return false;
        }
    }
}
