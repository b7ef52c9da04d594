/*
 * Opens the share settings dialog for one selected folder. CanExecute only allows one selected
 * folder that is not a file or the shared root and is not in the recycle bin or history mode,
 * being edited, or without an entity. Execute enters background mode, loads the folder's share
 * info on a background copy through ServerRequest, and in the completion handler ends background
 * mode. When no error was reported it then opens the dialog modally for the original model.
 * Business exceptions thrown while starting the work are swallowed.
 */
using System;
using System.Windows;
using Obtato.Drive.Bussiness.Entity.Ex;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.View;
using Obtato.Drive.Client.Presentation.ViewModel;
using ObtatoCommand = Obtato.Drive.Client.Common.CommandBase;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// 共有設定/解除
    /// </summary>
    public class Share : ObtatoCommand
    {
        /// <summary>
        /// パラメータオブジェクト
        /// </summary>
        private SelectedDirectories _parameter;

        /// <summary>
        /// The selection snapshot is kept and read by both Execute and CanExecute; nothing is
        /// copied.
        /// </summary>
        public Share(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        public override void Execute(object parameter)
        {
            try
            {
                // 実行前にフォーカス＆選択されているフォルダの整合性をとる
                if (_parameter.TreeViewModel.SyncSelectedDirectoryToView() && (!CanExecute(null) || AppModel.Instance.ObtatoDrive.IsBusy))
                {
                    // Execution stops only when SyncSelectedDirectoryToView returns true and then
                    // CanExecute fails or the drive is busy. When it returns false, neither check
                    // runs here.
                    return;
                }

                // 処理中にカレントフォルダがサーバから更新通知される場合があるため
                // 選択フォルダを保持して処理することにする
                // フォアグラウンド処理が発生する場合があるためtargetModelを保持すればよいわけではない
                FileInfoBaseModel current;
                // The server load runs against this copy, while the dialog is later built from
                // current.
                FileInfoBaseModel currentClone;             // バックグラウンドで処理される方

                BackgroundModelManager manager;

                // 選択されているエントリ（Selected設定されていないので注意）
                current = _parameter.SelectedItems[0];
                // Background mode opened here is closed only by manager.End in the completion
                // handler, so that handler must always run.
                manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();

                // 共有設定の情報を取得する（OperDateなど）
                currentClone = manager.GetBackgroundModel(current);
                DelegateCommand apiGetProperty = new DelegateCommand(() =>
                {
                    GetCommonInfo(currentClone);
                });

                // バックグラウンド開始
                // ポップアップを出す
                EventHandler<BackgroundResultEventArgs> completeEventHandler = (sender, e) =>
                {
                    // End runs before the error check, so background mode is closed even when
                    // loading failed; the dialog is built only after End.
                    manager.End(); ;
                    if (e.Error == null)
                    {
                        // With an error, nothing more is shown here. Any message came from
                        // ServerRequest inside GetCommonInfo.
                        CallCommonSettingView(current);
                    }
                };

                // The command and completion handler are handed to ExecuteBackground, which raises
                // the completion event.
                new ExecuteBackground(apiGetProperty, completeEventHandler).Execute(null);
            }
            catch (BussinessExceptionBase)
            {
            }
        }

        /// <summary>
        /// 指定したフォルダの共有設定情報を取得する（バックグラウンド処理用）
        /// </summary>
        /// <param name="target">フォルダ</param>
        private void GetCommonInfo(FileInfoBaseModel target)
        {
            // The true flag makes business errors during the load show their message. Network and
            // login failures take ServerRequest's retry paths.
            ServerRequest request = new ServerRequest(new ApiLoadCommonInfo(target, false), true);
            request.Execute();
        }

        /// <summary>
        /// 共有設定画面を表示する
        /// </summary>
        /// <param name="target">対象フォルダ</param>
        private void CallCommonSettingView(FileInfoBaseModel target)
        {
            CommonSettingViewModel model = new CommonSettingViewModel();
            model.FolderInfo = target;
            // The dialog reads CommonInfo from the same model it gets as FolderInfo.
            model.CommonInfo = target.CommonInfo;
            CommonSettingView view = new CommonSettingView()
            {
                Owner = Application.Current.MainWindow,
                DataContext = model
            };
            // ShowDialog blocks until the window closes; the main window is set as owner.
            view.ShowDialog();
        }

        /// <summary>
        /// 実行可能か調べる
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        /// <returns>true:実行可能、false:実行不可</returns>
        public override bool CanExecute(object parameter)
        {
            // A null value means the source of the selection is unknown.
            if (!_parameter.IsListViewItem.HasValue)
            {
                // 選択元が特定できない場合はOFF
                return false;
            }

            if (_parameter.IsRecycleRootFolder)
            {
                // ゴミ箱配下の場合はOFF
                return false;
            }

            if (_parameter.IsHistoryMode)
            {
                // 履歴モードの場合はOFF
                return false;
            }

            // Indexing [0] requires at least one selected item; this check runs before the
            // multi-select check.
            if (_parameter.SelectedItems[0].Entity == null)
            {
                // エントリがnullの場合はOFF
                return false;
            }

            if (!string.IsNullOrEmpty(_parameter.ListViewModel.EditCellName))
            {
                // 名前を編集中の場合はOFF
                return false;
            }

            if (_parameter.TreeViewItem.IsEditable == true)
            {
                // 編集中の状態ではOFF
                return false;
            }

            // Only one selected folder can be shared at a time.
            if (_parameter.SelectedItems.Count > 1)
            {
                // 複数選択の場合はOFF
                return false;
            }

            if (_parameter.SelectedItems[0] is FileInfoModel)
            {
                //ファイルに対してはOFF
                return false;
            }

            if (_parameter.IsCommonRootFolder)
            {
                // 共有ルートフォルダはOFF
                return false;
            }

            // Only a folder under an IsObtatoId selection is enabled; every other case falls
            // through to false.
            if (_parameter.IsObtatoId && _parameter.SelectedItems[0] is FolderInfoModel)
            {
                //弥生IDとフォルダならON
                return true;
            }

            // A folder without an IsObtatoId selection, or any other model type, ends here.
            return false;
        }
    }
}
