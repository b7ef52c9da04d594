/*
 * Renames the item being edited: either the display name of a common root folder or the name of a
 * file or folder, sent to the server in background mode, with the views refreshed when the request
 * finishes. The constructor stores the selection state and a three-state target flag, which
 * Execute uses to choose the item to rename. Common roots go through ApiSaveCommonInfo and other
 * items through ApiRenameFile. Each path opens a background mode manager and ends it first thing
 * in the completion callback. CanExecute gates the command on the same selection state.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// 名称変更（フォルダー名、ファイル名、共通フォルダー名変更）
    /// </summary>
    public class ChangeName : CommandBase
    {
        /// <summary>
        /// Selection state read by Execute, CanExecute and RefreshListViewSort each time they run.
        /// </summary>
        private SelectedDirectories _selectedDirectoriesres;

        /// <summary>
        /// When null, Execute falls back to the first selected item instead of the tree or list
        /// target.
        /// </summary>
        protected bool? IsTreeViewItemTarget { get; set; }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="parameter">選択ディレクトリ情報</param>
        /// <param name="isTreeViewItemTarget">ツリービュー（True) または リストビュー(False) または 想定しない場所(NULL)</param>
        public ChangeName(SelectedDirectories parameter, bool? isTreeViewItemTarget = null)
        {
            _selectedDirectoriesres = parameter;
            this.IsTreeViewItemTarget = isTreeViewItemTarget;
        }
        /// <summary>
        /// 実行 
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            // Only BussinessExceptionBase is swallowed here; any other exception type propagates
            // to the caller.
            try
            {
                //変更なし処理しない
                if (_selectedDirectoriesres.NewName == null && _selectedDirectoriesres.OldName == null)
                {
                    // Returns only when both names are null; if just one of them is null,
                    // processing continues.
                    return;
                }

                //対象オブジェクト
                FileInfoBaseModel fileInfo = null;

                if (!this.IsTreeViewItemTarget.HasValue)
                {
                    // Requires SelectedItems to hold at least one item.
                    fileInfo = _selectedDirectoriesres.SelectedItems[0];
                }
                else if (this.IsTreeViewItemTarget.Value)
                {
                    fileInfo = _selectedDirectoriesres.TreeViewItem;
                }
                else if (_selectedDirectoriesres.IsListViewItem == true && !_selectedDirectoriesres.IsHistoryMode)
                {
                    // Takes the first selected child of the list's current folder, so at least one
                    // child must be selected. In history mode, or when the list flag is not true,
                    // fileInfo stays null and the method returns below.
                    fileInfo = _selectedDirectoriesres.ListViewModel.SelectedDirectory.Children.Where((i) => i.IsSelected == true).ToList()[0];
                }

                //対象オブジェクトが取得できなかった場合
                if (fileInfo == null) return;

                // For a common root, CommonInfo[0].CommonName is treated as the edited value and
                // OldName as the value to restore; NewName is not consulted in this branch.
                if (fileInfo is CommonRootModel)
                {
                    CommonRootModel common = fileInfo as CommonRootModel;

                    string oldName = _selectedDirectoriesres.OldName;
                    //値が変更されていない（名前変更し、同じ名前に戻してしまった場合）は処理しない
                    if (common.CommonInfo[0].CommonName != oldName)
                    {
                        //共通フォルダー名変更
                        FileInfoBaseModel foreground = fileInfo;
                        // The request works on the background counterpart from GetBackgroundModel,
                        // while the foreground model is what gets refreshed afterwards.
                        var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
                        ApiSaveCommonInfo command = new ApiSaveCommonInfo(manager.GetBackgroundModel(foreground), new List<CommonInfoModel>() { common.CommonInfo[0] }, false);
                        new ExecuteBackground(new ServerRequest(command, true), (sender2, e2) =>
                        {
                            manager.End();
                            if (e2.Error != null)
                            {
                                // On failure, the name is rolled back to the oldName captured
                                // before the request, and Refresh makes the rollback visible.
                                common.CommonInfo[0].CommonName = oldName;
                                common.CommonInfo[0].Refresh();
                            }
                            // The foreground item and the list sort are refreshed whether or not
                            // the request failed.
                            foreground.Refresh(true);
                            RefreshListViewSort();
                        }).Execute(null);
                    }
                }
                //値が変更されていない（名前変更し、同じ名前に戻してしまった場合）は処理しない
                else if (fileInfo.FileName != _selectedDirectoriesres.NewName)
                {
                    //名称変更
                    FileInfoBaseModel selectFolder = _selectedDirectoriesres.TreeViewItem;
                    FileInfoBaseModel foreground = fileInfo;
                    var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
                    // The item's current Comment is sent along with the new name.
                    ApiRenameFile command = new ApiRenameFile(manager.GetBackgroundModel(foreground), _selectedDirectoriesres.NewName, foreground.Comment, false);
                    new ExecuteBackground(new ServerRequest(command, true), (sender2, e2) =>
                    {
                        manager.End();
                        // Passes true only when the request succeeded.
                        foreground.Refresh(e2.Error == null);
                        if (e2.Error == null)
                        {
                            //対象　フォルダー　または　ツリービューアイテムは選択しているフォルダーを restore
                            if ((this.IsTreeViewItemTarget == null &&
                                 (this._selectedDirectoriesres.IsListViewItem == false))
                                || (this.IsTreeViewItemTarget != null && this.IsTreeViewItemTarget.Value == true))
                            {
                                // Restores the tree selection captured before the request. This
                                // happens when the flag is true, or when the flag is null and the
                                // selection did not come from the list view.
                                _selectedDirectoriesres.TreeViewModel.SelectedDirectory = selectFolder;
                            }
                        }
                        RefreshListViewSort();
                    }).Execute(null);
                }
            }
            catch (BussinessExceptionBase)
            {
            }
        }

        /// <summary>
        /// ListView Boundの更新
        /// </summary>
        private void RefreshListViewSort()
        {
            // Runs after both kinds of rename so that the list re-sorts by the new name.
            _selectedDirectoriesres.ListViewModel.RefreshView();
        }

        #region CanExecute
        /// <summary>
        /// 使用可能を判別する
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>使用可能ならTrue</returns>
        public override bool CanExecute(object parameter)
        {
            // A null list flag means the selection source is unknown, so the command is disabled.
            if (_selectedDirectoriesres.IsListViewItem == null)
            {
                return false;
            }
            if (_selectedDirectoriesres.IsRecycleRootFolder)
            {
                return false;
            }
            if (_selectedDirectoriesres.IsHistoryMode)
            {
                return false;
            }
            // From here on, SelectedItems[0] is read, so the selection must not be empty.
            if (_selectedDirectoriesres.SelectedItems[0].Entity == null)
            {
                return false;
            }


            // Disabled while a list cell or the tree item is already being edited.
            if (!string.IsNullOrEmpty(_selectedDirectoriesres.ListViewModel.EditCellName))
            {
                return false;
            }
            if (_selectedDirectoriesres.TreeViewItem.IsEditable)
            {
                return false;
            }

            // The list view handles folders and unlocked files, and only when exactly one item is
            // selected.
            if (_selectedDirectoriesres.IsListViewItem == true)
            {
                //ListViewは単独選択の時のみ機能する
                if (_selectedDirectoriesres.SelectedItems.Count > 1)
                {
                    return false;
                }
                if (_selectedDirectoriesres.SelectedItems[0] is FolderInfoModel)
                {
                    return true;
                }
                if (_selectedDirectoriesres.SelectedItems[0] is FileInfoModel)
                {
                    if (_selectedDirectoriesres.SelectedItems[0].LockState == Bussiness.Entity.Ex.EnumType.LockStateType.Locked)
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
            else
            {
                if (_selectedDirectoriesres.TreeViewItem.IsEditable)
                {
                    return false;
                }
                // Customer roots can never be renamed from the tree.
                if (_selectedDirectoriesres.SelectedItems[0] is CustomerRootModel)
                {
                    return false;
                }
                if (_selectedDirectoriesres.SelectedItems[0] is CommonRootModel)
                {
                    return true;
                }
                // Any item under a common root folder is allowed, whatever its type.
                if (_selectedDirectoriesres.IsCommonRootFolder)
                {
                    return true;
                }
                if (!_selectedDirectoriesres.IsCommonRootFolder && _selectedDirectoriesres.SelectedItems[0] is FolderInfoModel)
                {
                    return true;
                }
                return false;
            }
        }




        #endregion
    }
}
