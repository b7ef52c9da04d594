/*
 * Creates a new folder under the selected tree item. Execute first reloads that folder's children
 * from the server in background mode. When the reload succeeds, CreateFolder picks the first name
 * of the form "新しいフォルダー(n)" not already used, checks the combined path length, and sends
 * ApiAddFolder. The new child is then selected, and its Name cell is opened for editing.
 * CanExecute rejects the command when the selection is unknown, in the recycle root or in history
 * mode, lacks an entity, validity or access, is already being edited, or mixes files and folders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.Command.Common;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// 新規フォルダー作成
    /// </summary>
    public class NewFolder : CommandBase
    {
        /// <summary>
        /// Selection state shared by Execute, CreateFolder's callback and CanExecute.
        /// </summary>
        private SelectedDirectories _parameter;

        public NewFolder(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }

        /// <summary>
        /// TreeViewItemを対象に新規フォルダを作成する
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            //選択フォルダーを同期し、対象外になった場合は処理しない
            if (_parameter.TreeViewModel.SyncSelectedDirectoryToView())
            {
                // CanExecute and the busy state are rechecked only when the selection sync returns
                // true.
                if (!CanExecute(null) || AppModel.Instance.ObtatoDrive.IsBusy)
                {
                    return;
                }
            }
            // Clears any pending list-cell edit before the folder is created.
            _parameter.ListViewModel.EditCellName = null;

            //ラグの少ない背景通信開始
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();

            // The foreground parent is what CreateFolder uses; the background copy only serves the
            // file-list request.
            var parent = _parameter.TreeViewItem;
            var backgroundParent = manager.GetBackgroundModel(parent);

            // Reloads the parent's children from the server, so the name numbering below sees
            // names that exist on the server.
            new ExecuteBackground(new ServerRequest(new ApiLoadFileList(Bussiness.Entity.Ex.EnumType.ExecModeType.List, backgroundParent.ToList(), false, false), true)
                , (sender2, e2) =>
                {
                    //通信終了
                    manager.End();
                    if (e2.Error == null)
                    {
                        // The folder is created only when the reload succeeded.
                        CreateFolder(parent);
                    }
                }).Execute(null);
        }

        /// <summary>
        /// 一時フォルダ名の採番、添付
        /// </summary>
        public void CreateFolder(FileInfoBaseModel parent)
        {
            var folderName = "新しいフォルダー";
            int index = 1;
            FileInfoBaseModel search = null;
            // The match is not anchored, so any name containing this text followed by 1 to 5
            // digits in parentheses is collected; only exact matches affect the chosen name.
            var matchPattern = "新しいフォルダー" + "\\([\\d]{1,5}\\)";

            // Only entries with the folder or file attribute count as name clashes.
            var list = parent.Children.Where(i => (i.FileAttribute == Bussiness.Entity.Ex.EnumType.FileAttributeType.Folder ||
                i.FileAttribute == Bussiness.Entity.Ex.EnumType.FileAttributeType.File) && System.Text.RegularExpressions.Regex.IsMatch(i.FileName, matchPattern))
                .Select((i) => i.FileName).ToList();
            // The index starts at 1 and is post-incremented. For example, if "(1)" and "(2)"
            // exist, the third pass picks "新しいフォルダー(3)".
            do
            {
                folderName = string.Format("{0}({1})", "新しいフォルダー", index++);

                if (!list.Contains(folderName))
                {
                    // If the path would be too long, M331 is shown and no higher number is tried.
                    if (CommonCheckUtils.CheckCombinedFilePathLength(new List<string>() { folderName }, parent))
                    {
                        //同じフォルダー名のディレクトリがまだ無い
                        var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();

                        //ラグの少ない背景通信開始
                        var real = parent;
                        var backgroundParent = manager.GetBackgroundModel(real);

                        // cmd.NewFolder is read in the callback to find the created child.
                        var cmd = new ApiAddFolder(backgroundParent, folderName, false);

                        new ExecuteBackground(new ServerRequest(cmd, true), (sender2, e2) =>
                            {
                                //通信終了
                                manager.End();

                                //先に表示中のフォルダの選択状態を消しておく
                                foreach (var item in real.Children)
                                {
                                    // Deselects all children so that only the new folder ends up
                                    // selected.
                                    if (item.IsSelected) item.IsSelected = false;
                                }

                                var founded = real.Children.FirstOrDefault(i => i.FileId == cmd.NewFolder?.FileId);
                                // If the new folder is not among the children, nothing is selected
                                // and editing does not start.
                                if (founded != null)
                                {
                                    //選択行状態の反映
                                    real.FindChild(cmd.NewFolder.FileId).IsSelected = true;

                                    //新規フォルダの名前を編集状態にする
                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        _parameter.ListViewModel.EditCellName = "Name";
                                    }), System.Windows.Threading.DispatcherPriority.Input);
                                }

                                return;
                            }).Execute(null);
                        return;
                    }
                    else
                    {
                        // パスの長さ超過エラー
                        ObtatoMessages.Instance.ShowM331();
                        return;
                    }

                }
            }
            while (search == null && index <= 10000);

            // "一時フォルダー名" は作成できません。
            ObtatoMessages.Instance.ShowM330();
        }


        #region CanExecute

        /// <summary>
        /// 使用可能を判別する
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>使用可能ならTrue</returns>
        public override bool CanExecute(object parameter)
        {
            if (_parameter.IsListViewItem == null)
            {
                return false;
            }
            if (_parameter.IsRecycleRootFolder)
            {
                return false;
            }
            if (_parameter.IsHistoryMode)
            {
                return false;
            }
            // Requires at least one selected item, because SelectedItems[0] is read from here on.
            if (_parameter.SelectedItems[0].Entity == null)
            {
                return false;
            }
            if (!_parameter.SelectedItems[0].IsValid)
            {
                return false;
            }
            if(!_parameter.SelectedItems[0].HasAccessAuth)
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

            //複数選択中で
            //なおかつ 一つでもフォルダーを含む　かつ　ファイルを含む
            //これは（対象ディレクトリが）新規フォルダーが作成されてしまう
            var dc = _parameter.SelectedItems.Count(a =>
                a.FileAttribute == Bussiness.Entity.Ex.EnumType.FileAttributeType.File);

            var fc = _parameter.SelectedItems.Count(a =>
                a.FileAttribute == Bussiness.Entity.Ex.EnumType.FileAttributeType.Folder);

            // A multi-selection holding both kinds is rejected; for example, one file plus one
            // folder returns false, while two files return true.
            if (_parameter.SelectedItems.Count > 1 &&
                fc > 0 &&
                dc > 0)
            {
                return false;
            }
            return true;

        }
        #endregion
    }


}
