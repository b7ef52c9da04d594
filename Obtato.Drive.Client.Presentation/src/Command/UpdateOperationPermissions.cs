/*
 * Sends an edited list of operation permission records for one ID to the server on a background
 * worker, then updates the permissions view on the UI side. Execute builds the request model,
 * enters background mode and passes ExecuteBackground a delegate that issues the set-permissions
 * request, together with a completion handler. The handler ends background mode first. On success
 * it commits the shared access-right model, raises the changed-user count and shows a message. It
 * then reinitializes or closes the view according to the error type. Only that handler disposes
 * the wait cursor created in Execute.
 */
using System;
using System.Collections.Generic;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.ViewModel.Managements;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// アクセス権一覧更新処理コマンド
    /// </summary>
    internal class UpdateOperationPermissions : CommandBase
    {
        #region 変数

        // ObtatoID
        private string _obtatoId;
        // レコード情報のリスト
        private List<OperationPermissionsInfoModel> _list;
        // ViewModel
        private PermissionAndSharingViewModel _viewModel;
        // 変更人数（画面に表示するメッセージ用）
        private int _changedMemberCountForMessage;

        #endregion

        #region Constractor

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public UpdateOperationPermissions(string obtatoId, List<OperationPermissionsInfoModel> list, PermissionAndSharingViewModel viewModel, int changedMemberCountForMessage)
        {
            _obtatoId = obtatoId;
            // The list is stored as a reference and placed into the request model unchanged, so
            // whatever it holds when the delegate runs is what gets sent.
            _list = list;
            _viewModel = viewModel;
            // The count shown in the success message comes from the caller and is never derived
            // from the list, so it can differ from the list size.
            _changedMemberCountForMessage = changedMemberCountForMessage;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 実行可能か判定する
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool CanExecute(object parameter)
        {
            // Always executable: an empty list or a view already closing is not checked here.
            return true;
        }

        /// <summary>
        /// 処理を実行する
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            // The finally block below disposes the cursor on every path, including a failed
            // request.
            var cursorWaiter = new MouseCursorWaiter();
            var target = new OperationPermissionsListModel()
            {
                ObtatoId = _obtatoId,
                oplist = _list
            };
            // The handler captures this manager and must call End on it.
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
            manager.GetBackgroundModel();

            // The delegate runs on the background worker; any exception from the request reaches
            // the handler as e.Error.
            var backgroundTarget = new DelegateCommand(() =>
            {
                var model = new ApiSetDataPermissions(target, isBackground: true);
                var target0 = new ServerRequest(model, isShowErrorMessageOnBusinessException: true,
                    editOtherAdminMessageKind: EditOtherAdminMessageKind.PermissionList);
                target0.Execute(null);
            });
            EventHandler<BackgroundResultEventArgs> onBackgroundTargetEnded = (sender, e) =>
            {
                try
                {
                    // End sits inside the try, so if it throws, the finally still releases the
                    // cursor and the view is neither reloaded nor closed.
                    manager.End();

                    // Local access rights are committed and the success message shown only after
                    // the server accepted the change.
                    if (e.Error == null)
                    {
                        AccessRightModel.Instance.Submit();
                        _viewModel.RaiseChangedUsersCount();
                        // The message uses the constructor's count, not anything recomputed after
                        // Submit.
                        ObtatoMessages.Instance.ShowM1600(_changedMemberCountForMessage);
                    }
                    // Edit-conflict and admin-change errors reload the list instead of closing, so
                    // the user sees the current server state.
                    if (e.Error == null || e.Error is Bussiness.Entity.Ex.Exception.EditOtherAdminException || e.Error is Bussiness.Entity.Ex.Exception.DriveAdminChangeException)
                    {
                        // Success also takes this branch, so a committed change is always followed
                        // by a full reload from the server.
                        _viewModel.RunInitialization();
                    }
                    else
                    {
                        // Every other error, including non-business exceptions, closes the view.
                        _viewModel.CloseByError();
                    }
                }
                finally
                {
                    cursorWaiter.Dispose();
                }
            };
            (new ExecuteBackground(backgroundTarget, onBackgroundTargetEnded)).Execute(null);
        }
        #endregion
    }
}
