/*
 * Requests an admin authority change for one user key under an ID on a background worker, then
 * reinitializes or closes the admin view. Execute shows a wait cursor, enters background mode, and
 * passes ExecuteBackground a delegate that issues the update request, together with a completion
 * handler. The handler ends background mode, calls PostInitialize on success or Close on any
 * error, and disposes the cursor in its finally block. No error type keeps the view open here.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// YD管理者権限変更
    /// </summary>
    public class UpdateYDAdminAuthority : CommandBase
    {
        #region 変数

        // ObtatoID
        private string _obtatoId;
        // UserKey
        private long _userKey;
        // ViewModel
        AdminViewModel _viewModel;

        #endregion

        #region Constractor

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public UpdateYDAdminAuthority(string obtatoId, long userKey,  AdminViewModel viewModel)
        {
            _obtatoId = obtatoId;
            _userKey = userKey;
            _viewModel = viewModel;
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
            return true;
        }

        /// <summary>
        /// 処理を実行する
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            // Nothing in Execute disposes the cursor; only the completion handler's finally does.
            var cursorWaiter = new MouseCursorWaiter();
            // The background mode must be ended in the handler before the view is reinitialized or
            // closed.
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
            manager.GetBackgroundModel();
            var backgroundTarget = new DelegateCommand(() =>
            {
                // Both values are captured from the fields when the delegate runs on the worker,
                // not when it is created.
                var model = new ApiUpdateYDAdminAuthority(_obtatoId, _userKey, isBackground: true);
                var target0 = new ServerRequest(model, isShowErrorMessageOnBusinessException: true);
                target0.Execute(null);
            });
            EventHandler<BackgroundResultEventArgs> onBackgroundTargetEnded = (sender, e) =>

            {
            
                try
                {
                    // ビューの再作成を実行する
                    manager.End();
                    // Any non-null error, whatever its type, leads to Close.
                    if (e.Error == null)
                    {
                        // Only a successful update re-runs initialization; any error closes the
                        // admin window.
                        this._viewModel.PostInitialize();
                    }
                    else
                    {
                        // API失敗時、画面を閉じる
                        this._viewModel.Close();
                    }
                }
                finally
                {
                    // Reached even when End, PostInitialize or Close throws, so the wait cursor is
                    // always released once the handler runs.
                    cursorWaiter.Dispose();
                }
            };
            var target = new ExecuteBackground(backgroundTarget, onBackgroundTargetEnded);
            target.Execute(null);
            
        }

        #endregion
    }
}
