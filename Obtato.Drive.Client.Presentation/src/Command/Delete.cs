/*
 * Logically deletes the selected items on the server after the user confirms. Execute first syncs
 * the tree selection to the view and re-runs CanExecute if that reports a change. It then asks for
 * confirmation with a folder or file message chosen by the first item's attribute. Next it enters
 * background mode and sends one ApiDeleteFile request in Remove mode for each background model.
 * The end handler only closes background mode. CanExecute applies the same entry checks as the
 * other commands, then separate rules for list-view and tree selections based on drive-root
 * permissions, read-only common-drive authority and locks.
 */
using System;
using System.Linq;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;
using System.Windows;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// 論理削除
    /// </summary>
    public class Delete : Client.Common.CommandBase
    {
        SelectedDirectories _parameter;
        public Delete(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }
        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            // When SyncSelectedDirectoryToView returns true the selection may now differ, so
            // CanExecute is re-checked; when it returns false the re-check is skipped.
            if (_parameter.TreeViewModel.SyncSelectedDirectoryToView())
            {
                if (!CanExecute(null))
                    return;
            }
            // Only the first item's attribute picks the message, so a mixed selection starting
            // with a folder gets the folder prompt; any other attribute throws before background
            // mode starts.
            if (_parameter.SelectedItems[0].FileAttribute == FileAttributeType.Folder)
            {
                if (System.Windows.MessageBoxResult.No == ObtatoMessages.Instance.ShowM320())
                    return;
            }
            else if (_parameter.SelectedItems[0].FileAttribute == FileAttributeType.File)
            {
                if (System.Windows.MessageBoxResult.No == ObtatoMessages.Instance.ShowM420())
                    return;
            }
            else
            {
                throw new Bussiness.Entity.Ex.Exception.InvalidOperationException();
            }

            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
            // ToList copies the current selection before it is converted, so the loop works on the
            // background models in selection order.
            var del = manager.GetBackgroundModel(_parameter.SelectedItems.ToList());

            new ExecuteBackground(
                new DelegateCommand(() =>
                {
                    // One server delete request per item, in selection order; a failed request
                    // shows its error and stops the remaining items.
                    foreach (var models in del)
                    {
                        //棚からフォルダ消す場合 親セッションだけではエラーとなるのでサーバアクセス
                        var req = new ServerRequest(new ApiDeleteFile(ExecModeType.Remove, models), true);
                        req.Execute();
                    }
                }),
                (sender, e) =>
                {
                    // Unlike Copy and Download, the end handler does not inspect e.Error; it only
                    // ends background mode.
                    manager.End();
                }).Execute(null);
        }

        /// <summary>
        /// The first six checks match Copy and Download; afterwards list-view and tree selections
        /// follow different rules.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            if (!_parameter.IsListViewItem.HasValue)
                return false;

            if (_parameter.IsRecycleRootFolder)
                return false;
            if (_parameter.IsHistoryMode)
                return false;
            if (_parameter.SelectedItems[0].Entity == null)
                return false;
            if (!string.IsNullOrEmpty(_parameter.ListViewModel.EditCellName))
                return false;
            if (_parameter.TreeViewItem.IsEditable)
                return false;
            if (_parameter.IsListViewItem == true)
            {
                //共有ドライブのルートでは非活性
                if (_parameter.IsCustomerRootFolder && !_parameter.SelectedItems[0].HaveFilePermission(FilePermissionType.PermissionCode.Delete))
                    return false;

                //共通ドライブのルートでは非活性
                if (_parameter.IsCommonRootFolder && ((FileInfoBaseModel)_parameter.SelectedItems[0].Root).CommonInfo[0].Authority == AuthorityType.Read)
                    return false;

                //ロックされているファイルでは非活性
                if (_parameter.SelectedItems.Where(a => a.LockState == LockStateType.Locked).Count() > 0)
                    return false;

                // In the list view, drive root entries are not rejected by type; only the delete
                // permission, read-only common authority and locks of any selected item decide.
                return true;
            }
            //ドライブ名での右クリック
            if (_parameter.SelectedItems[0] is CustomerRootModel)
                return false;
            //ドライブ名での右クリック
            if (_parameter.SelectedItems[0] is CommonRootModel)
                return false;

            //共有ドライブのルートでは非活性
            if (_parameter.IsCustomerRootFolder && !_parameter.SelectedItems[0].HaveFilePermission(FilePermissionType.PermissionCode.Delete))
                return false;

            //共通ドライブのルートでは非活性
            if (_parameter.IsCommonRootFolder && ((FileInfoBaseModel)_parameter.SelectedItems[0].Root).CommonInfo[0].Authority == AuthorityType.Read)
                return false;

            // The tree branch enables deletion once drive-name nodes are excluded and the same
            // root permission checks pass; locks are not checked here.
            return true;
        }
    }
}
