/*
 * Loads the version history of one selected file on a background thread. DisplayHistory takes the
 * first selected item, begins background mode and wraps that item's background model in
 * DisplayHistoryWork, which runs through ExecuteBackground. DisplayHistoryWork first reloads the
 * parent folder's listing and calls CheckReleased on the target. Only after that returns does it
 * request the full history in RefreshAllHistory mode. When the work ends, background mode is
 * closed and the optional callback learns whether it succeeded.
 */
using System;
using System.Linq;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.View;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// 履歴表示をワーカスレッドで実行する
    /// </summary>
    public class DisplayHistoryWork : Client.Common.CommandBase
    {
        /// <summary>
        /// A background model supplied by DisplayHistory, not the on-screen model.
        /// </summary>
        private FileInfoBaseModel _target;

        public DisplayHistoryWork(FileInfoBaseModel target)
        {
            _target = target;
        }

        public override void Execute(object parameter)
        {
            // The checker is built before the parent reload and checked right after it, so the
            // history request is sent only once CheckReleased has returned.
            var checker = new ModelChangeChecker(_target.ToList());
            //---- 親フォルダーの再読み込み ---
            // 選択したファイル（_target）の削除IDで履歴読み込みする場合に親フォルダが最新でない場合、
            // 履歴表示前に、_targetが実体なのか、削除済みなのかわからない無いため。
            // _targetが削除済みファイル（実体があるので、削除済みとして立っている）なら
            // Releaseasedだった記憶がある
            // 静的ロック対策で履歴モードでは即排他しないので親が削除したかはロックでは発見できない
            var requestUpdate = new ServerRequest(
                new ApiLoadFileList(Bussiness.Entity.Ex.EnumType.ExecModeType.List, _target.Parent.ToList()), false);
            requestUpdate.Execute(null);
            checker.CheckReleased();
            //--------------------------------

            //---- 履歴読み込み ---
            var request = new ServerRequest(
                new ApiLoadFileList(Bussiness.Entity.Ex.EnumType.ExecModeType.RefreshAllHistory, _target.ToList()));
            request.Execute(null);
        }
    }

    /// <summary>
    /// 履歴表示
    /// </summary>
    public class DisplayHistory : Client.Common.CommandBase
    {
        SelectedDirectories _parameter;
        /// <summary>
        /// Optional; receives true when the background work ended without an error and false
        /// otherwise.
        /// </summary>
        System.Action<bool> _endAction;

        public DisplayHistory(SelectedDirectories parameter, Action<bool> endAction = null)
        {
            _parameter = parameter;
            _endAction = endAction;
        }

        public override void Execute(object parameter)
        {
            // Only the first selected item is used; CanExecute limits a list-view selection to one
            // item.
            var fileModel = _parameter.SelectedItems[0];

            var bgManager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
            var historyWork = new DisplayHistoryWork(bgManager.GetBackgroundModel(fileModel));
            EventHandler<Client.Common.Async.BackgroundResultEventArgs> onEnd =
                (sender, e) =>
                {
                    bgManager.End();
                    // The callback runs after background mode has ended.
                    if (_endAction != null)
                        _endAction(e.Error == null);
                };
            new ExecuteBackground(historyWork, onEnd).Execute(null);
        }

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
                // Any multi-selection disables history, whatever the item types.
                if (_parameter.SelectedItems.Count > 1)
                    return false;

                if (_parameter.SelectedItems[0] is FileInfoModel)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
    }
}
