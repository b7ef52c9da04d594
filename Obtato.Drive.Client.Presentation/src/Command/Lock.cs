/*
 * Locks a single file from the list view. Lock is the UI command: CanExecute admits only one
 * unlocked file, and Execute enters background mode, wraps the file's background copy in LockWork,
 * and runs it through ExecuteBackground, ending background mode in the after-action. LockWork
 * reloads lock states for the parent folder, refuses a file already marked locked, requests the
 * lock, and records the file and lock IDs in YDLockInfo; openFileMode skips the reload, the check
 * and the record. Business exceptions are stored in BusinessExceptionInfo rather than thrown, and
 * IsSuccess tells whether the run got through.
 */
using System;
using System.Windows;
using Obtato.Drive.Bussiness.Entity.Ex;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model; 
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.Entity.File;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// ロック処理コマンドクラス
    /// </summary>
    public class LockWork : CommandBase
    {
        /// <summary>
        /// Set true only when Execute reaches its end; stays false after the already-locked message
        /// or a business exception.
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 業務例外情報
        /// </summary>
        public BussinessExceptionBase BusinessExceptionInfo;

        /// <summary>
        /// 対象ファイル
        /// </summary>
        private FileInfoBaseModel _target;

        /// <summary>
        /// ファイルを開くを行っている場合にロック情報ファイルを書き込まない
        /// </summary>
        private bool _openFileMode;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="target">対象ファイル</param>
        public LockWork(FileInfoBaseModel target, bool openFileMode = false)
        {
            // openFileMode is fixed per instance and defaults to false, the normal lock path.
            this._target = target;
            _openFileMode = openFileMode;
        }

        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            try
            {
                // Both results are reset first, so a reused instance does not report a previous
                // run.
                this.IsSuccess = false;
                this.BusinessExceptionInfo = null;

                // ロック情報取得前の対象ファイルの状態
                var srbmLockTarget = new ModelChangeChecker(this._target.ToList());

                // ファイルを開くを行っている場合はロック状態の情報を変更しないため、取得しない
                if (!_openFileMode)
                {
                    // Reloads lock state for the parent folder's listing with
                    // ExecModeType.GET_FILELOCK so the check below uses freshly loaded state; the
                    // snapshot taken above is then compared by CheckChanged.
                    var result = new ServerRequest(new ApiLoadFileList(ExecModeType.GET_FILELOCK, this._target.Parent.ToList(), false, false), true);
                    result.Execute();

                    // ロック状態を再取得したため、再チェック
                    srbmLockTarget.CheckChanged();

                    // ロックチェック
                    if (this._target.LockState == LockStateType.Locked)
                    {
                        // A file already marked Locked is refused with a message; IsSuccess stays
                        // false and no lock request is sent.
                        ObtatoMessages.Instance.ShowM620();
                        return;
                    }
                }

                // ロック取得処理
                var api = new ServerRequest(new ApiLoadFile(ExecModeType.Lockonly, _target, false), true);
                // Lock request with ExecModeType.Lockonly; in openFileMode this is the only server
                // call.
                api.Execute();

                // ファイルを開くを行っている場合はロック情報ファイルを書き込まない
                if (!_openFileMode && (this._target.LockState == LockStateType.Locked))
                {
                    // ロックIDをファイル出力する。
                    var info = new LockInfo();
                    // Recorded only outside openFileMode and only when the target reports Locked
                    // after the request; the entry pairs the file ID with its lock ID.
                    info.FileID = this._target.FileId;
                    info.LockID = this._target.FileLockId;

                    using (var ydlock = new YDLockInfo())
                    {
                        // ReadFile runs before Add so existing entries are kept and the new one is
                        // appended; Commit and End complete the change inside the using block.
                        ydlock.Begin();
                        ydlock.ReadFile();
                        ydlock.LockInfo.Add(info);

                        ydlock.Commit();
                        ydlock.End();
                    }
                }

                this.IsSuccess = true;
            }
            catch (BussinessExceptionBase ex)
            {
                // Only BussinessExceptionBase is caught and stored; any other exception propagates
                // to the background runner.
                this.BusinessExceptionInfo = ex;
                return;
            }
        }
    }

    /// <summary>
    /// ロック処理コマンドクラス
    /// </summary>
    public class Lock : CommandBase
    {
        private SelectedDirectories _parameter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameter">選択中ファイル</param>
        public Lock(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }

        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();

            // Works on the background copy of the first selected item; CanExecute has required
            // exactly one.
            LockWork lockWork = new LockWork(manager.GetBackgroundModel(_parameter.SelectedItems[0]));

            // ロック処理終了時に行う処理
            EventHandler<BackgroundResultEventArgs> afterAction = (sender, e) =>
            {
                // バックグラウンドの終了
                manager.End();
            };

            // 実行
            var cmd = new ExecuteBackground(lockWork, afterAction);
            // IsSuccess and BusinessExceptionInfo are not read here; the after-action only ends
            // background mode.
            cmd.Execute(null);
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
                    // SelectedItems[0] is read before any count check, so at least one selected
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

                // フォルダとファイルが混在する場合
                if (_parameter.IsListViewItem == true)
                {
                    // Only a single FileInfoModel that is not Locked passes; e.g. one unlocked
                    // file passes, while two files, a folder or a locked file fail.
                    if (_parameter.SelectedItems.Count > 1)
                    {
                        return false;
                    }
                    if (_parameter.SelectedItems[0] is FileInfoModel)
                    {
                        if (_parameter.SelectedItems[0].LockState == LockStateType.Locked)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // IsListViewItem false, a selection outside the list view, disables the
                    // command.
                    return false;
                }
                return true;
            }
            // Reached when IsListViewItem is null.
            return false;
        }
    }
}
