/*
 * Uploads files the user picks into the folder selected in the tree. Execute first syncs the tree
 * selection to the view and re-runs CanExecute. It then opens a multi-select file dialog with drop
 * disabled on the main window and passes the paths to UploadEdit. If UploadFileList is not empty,
 * it runs FileUpload on the background copy of the tree item. The after-action ends background
 * mode and turns any error other than cancellation into FatalErrorException.
 */
using System;
using System.IO;
using System.Linq;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Bussiness.Entity.Ex;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Presentation.Command.Common;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Presentation.ViewModel;
using Obtato.Drive.Client.Presentation.View;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// アップロード処理コマンドクラス
    /// </summary>
    public class Upload : CommandBase
    {
        private SelectedDirectories _parameter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameter">選択中ファイル</param>
        public Upload(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }

        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            // Syncing comes before the check, so CanExecute and the upload target both see the
            // tree selection as shown in the view.
            _parameter.TreeViewModel.SyncSelectedDirectoryToView();

            if (!CanExecute(null))
            {
                return;
            }

            string[] files;
            // アップロードファイル選択
            if (GetUploadFilesPath(out files))
            {
                UploadEdit recUploadInfo = new UploadEdit(files);
                recUploadInfo.Execute(null);

                // An empty UploadFileList ends the command without entering background mode.
                if (recUploadInfo.UploadFileList.Count > 0)
                {
                    var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();

                    // The target is the tree item, not the list selection; the third argument is
                    // true when that item's root is a CommonRootModel.
                    var work = new FileUpload(manager.GetBackgroundModel(_parameter.TreeViewItem), recUploadInfo.UploadFileList, _parameter.TreeViewItem.Root is CommonRootModel, true, false);

                    EventHandler<BackgroundResultEventArgs> afterAction = (sender, e) =>
                    {
                        try
                        {
                            // バックグラウンドの終了
                            manager.End();
                        }
                        finally
                        {
                            // The check sits in finally, so it runs even if End throws;
                            // cancellation is not an error, and the new exception carries
                            // e.Error.InnerException as its inner exception.
                            if (e.Error != null && !(e.Error is BackgroundCancelledException))
                            {
                                throw new FatalErrorException("アップロード処理で失敗した。", e.Error.InnerException);
                            }
                        }
                    };

                    new ExecuteBackground(work, afterAction, true).Execute(null);
                }
            }
        }

        /// <summary>
        /// ファイル選択画面の表示
        /// </summary>
        private bool GetUploadFilesPath(out string[] filepaths)
        {
            //ファイル選択画面表示
            var dialog = new Microsoft.Win32.OpenFileDialog
            {
                Filter = "すべてのファイル(*.*)|*.*",
                Title = "アップロードするファイルを選んでください",
                FilterIndex = 0,
                Multiselect = true,
                CheckFileExists = true,
                CheckPathExists = true,
                InitialDirectory = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Obtato"),
            };

            // Drop on the main window is disabled while the modal dialog is open and re-enabled in
            // finally, whether the dialog returns, is cancelled or throws; the cast expects
            // MainWindow to be an ObtatoDriveView.
            try
            {
                ((ObtatoDriveView)System.Windows.Application.Current.MainWindow).EnableDrop = false;
                // ShowDialog returns a nullable bool; only true counts as a choice, and FileNames
                // then holds every selected path.
                if (dialog.ShowDialog() == true)
                {
                    filepaths = dialog.FileNames;
                    return true;
                }
                // Cancelling or closing the dialog leaves filepaths null and returns false.
                filepaths = null;
                return false;
            }
            finally
            {
                ((ObtatoDriveView)System.Windows.Application.Current.MainWindow).EnableDrop = true;
            }
        }

        /// <inheritdoc />
        public override bool CanExecute(object parameter)
        {
            // リストビューに所属するデータのみコンテキストメニュー操作を許可
            if (_parameter.IsListViewItem != null)
            {
                // 削除済み一覧であれば
                if (_parameter.IsRecycleRootFolder)
                {
                    return false;
                }

                // 履歴モードの場合
                if (_parameter.IsHistoryMode)
                {
                    return false;
                }

                // 空白セルを選択している場合
                if (_parameter.SelectedItems[0].Entity == null)
                {
                    // SelectedItems[0] is read without a count check, so at least one selected
                    // item is expected.
                    return false;
                }

                // セル編集中の場合
                if (!string.IsNullOrEmpty(_parameter.ListViewModel.EditCellName))
                {
                    return false;
                }

                // フォルダ名編集中
                if (_parameter.TreeViewItem.IsEditable)
                {
                    return false;
                }

                // 選択中のアイテム存在チェック
                if (!_parameter.SelectedItems[0].IsValid)
                {
                    return false;
                }

                // アクセス権チェック
                if (!_parameter.SelectedItems[0].HasAccessAuth)
                {
                    return false;
                }

                // フォルダとファイルが混在する場合
                if (_parameter.IsListViewItem == true)
                {
                    // Example: two files pass, one folder with one file fails as a mix, two
                    // folders fail, and a single folder passes.
                    var folderCount = _parameter.SelectedItems.Where(a => a.FileAttribute == FileAttributeType.Folder).Count();
                    var fileCount = _parameter.SelectedItems.Where(a => a.FileAttribute == FileAttributeType.File).Count();

                    if (_parameter.SelectedItems.Count > 1 && folderCount > 0 && fileCount > 0)
                    {
                        return false;
                    }
                    // フォルダが複数選択されている場合
                    if (_parameter.SelectedItems.Count > 1 && folderCount > 1)
                    {
                        return false;
                    }
                }
                // A selection outside the list view, with IsListViewItem false, passes once the
                // earlier checks succeed.
                return true;
            }
            // A null IsListViewItem disables upload.
            return false;
        }
    }
}
