/*
 * Loads the initial data for the sharing and permission screen from the server on background work,
 * then updates or closes the screen. The background step calls three APIs in order for the given
 * ID. The completion handler ends background mode, then either rebuilds the view model or closes
 * it on error. A wait cursor is shown from the start. It is disposed here unless the view model
 * takes it over through INotifyCellsRendered.
 */
using System;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Presentation.Managements.Interfaces;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.ViewModel.Managements;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// 共有設定/権限一覧初期データ設定処理コマンド。
    /// </summary>
    internal class PermissionAndSharingList : CommandBase
    {
        #region 変数

        // ObtatoID
        private string _obtatoId;
        // ViewModel
        private PermissionAndSharingViewModel _viewModel;

        #endregion

        #region Constractor

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public PermissionAndSharingList(string obtatoId, PermissionAndSharingViewModel viewModel)
        {
            _obtatoId = obtatoId;
            _viewModel = viewModel;
        }

        #endregion

        #region override

        /// <summary>
        /// 実行可能か判定する
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// 処理を実行する
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            // The wait cursor appears before the background work starts and stays until it is
            // disposed below or by the view model.
            var cursorWaiter = new MouseCursorWaiter();
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
            // Background mode begins here and is ended only in the completion handler.
            manager.GetBackgroundModel();

            var backgroundTarget = new DelegateCommand(LoadPermissionAndSharingData);
            EventHandler<BackgroundResultEventArgs> onBackgroundTargetEnded = (sender, e) =>
            {
                // The cast yields null when the view model does not implement
                // INotifyCellsRendered, and then the cursor is always released here.
                var notifier = this._viewModel as INotifyCellsRendered;
                // Set to true when the cursor waiter is handed to the view model, so the finally
                // block does not dispose it.
                bool notRelease = false;
                try
                {
                    manager.End();

                    if (e.Error == null)
                    {
                        //通常のドライブ権限トップ画面呼出時
                        if (notifier != null)
                        {
                            // The view model receives the waiter, and this handler leaves its
                            // disposal to the view model.
                            notifier.SetCursorWaiter(cursorWaiter);
                            notRelease = true;
                        }

                        // ビューの再作成を実行する
                        this._viewModel.ReloadAfterInitialServerLoad();

                        // API_ResetAccessRight成功時
                        if (_viewModel.CurrentActionType == PermissionAndSharingViewModel.ActionType.Submit)
                        {
                            Logger logger = new Logger();
                            logger.Info("アクセス権の変更確定が正常終了しました。");
                        }
                    }
                    else
                    {
                        // API失敗時、画面を閉じる
                        this._viewModel.CloseByError();
                    }
                }
                catch
                {
                    // Disposes the cursor before the exception propagates out of the handler.
                    cursorWaiter.Dispose();
                    throw;
                }
                finally
                {
                    // Disposes the cursor unless it was handed over, including when the load
                    // failed and the screen was closed.
                    if (notRelease == false)
                    {
                        cursorWaiter.Dispose();
                    }
                }
            };

            var target = new ExecuteBackground(backgroundTarget, onBackgroundTargetEnded);
            target.Execute(null);
        }

        /// <summary>
        /// The three loads are called one after another in this fixed order on the background work.
        /// An exception from one skips the ones after it.
        /// </summary>
        private void LoadPermissionAndSharingData()
        {
            LoadBusinessGroupDataList();
            LoadBusinessGroupMembers();
            LoadDataPermissions();
        }
        #endregion


        #region 事業者一覧取得API

        private void LoadBusinessGroupDataList()
        {
            // Each request is marked as background, and business exceptions are shown as error
            // messages.
            var model = new ApiGetBusinessGroupDataList(_obtatoId, isBackground: true);
            var target = new ServerRequest(model, isShowErrorMessageOnBusinessException: true);
            target.Execute(null);
        }

        #endregion

        #region 事業者別ユーザー一括情報取得API

        private void LoadBusinessGroupMembers()
        {
            var model = new ApiGetBusinessGroupMembers(_obtatoId, isBackground: true);
            var target = new ServerRequest(model, isShowErrorMessageOnBusinessException: true);
            target.Execute(null);
        }

        #endregion

        #region INT211データ取得API

        private void LoadDataPermissions()
        {
            var model = new ApiGetDataPermissions(_obtatoId, isBackground: true);
            var target = new ServerRequest(model, isShowErrorMessageOnBusinessException: true);
            target.Execute(null);
        }

        #endregion
    }
}
