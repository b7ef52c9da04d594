/*
 * Sends the member list's admin authority changes to the server on background work and then
 * updates the member list page. On success it logs and shows a message with the edit count. After
 * success or a concurrent edit by another admin the page is refreshed; any other error closes it.
 * A wait cursor is shown for the whole operation and is disposed in the completion handler even if
 * that handler throws.
 */
using System.Collections.Generic;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.ViewModel.Managements;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// YD管理者権限変更
    /// </summary>
    public class UpdateYDAuthority : CommandBase
    {
        #region 変数

        // 確定ボタンを押したログインユーザーのユーザーKey
        private long _loginUserKey;
        // ObtatoID
        private string _obtatoId;
        // リスト
        private List<MemberInfoModel> _memberList;
        // ViewModel
        private MemberListPageViewModel _viewModel;

        #endregion

        #region Constractor

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public UpdateYDAuthority(long loginUserKey, string obtatoId, List<MemberInfoModel> memberList, MemberListPageViewModel viewModel)
        {
            _loginUserKey = loginUserKey;
            _obtatoId = obtatoId;
            _memberList = memberList;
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
            new Logger().Info("管理権限の変更確定を開始します。");
            // Shown before the background work starts and released only in the completion
            // handler's finally.
            var cursorWaiter = new MouseCursorWaiter();
            // The request model is built once and is used both for the API call and for the page
            // refresh.
            var target = new MemberListModel()
            {
                LoginUserKey = _loginUserKey,
                ObtatoId = _obtatoId,
                MemberList = _memberList
            };
            // Background mode starts here and is ended first in the completion handler.
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
            manager.GetBackgroundModel();
            var backgroundTarget = new DelegateCommand(() =>
            {
                var model = new ApiUpdateYDAuthority(target, isBackground: true);
                var target0 = new ServerRequest(model, isShowErrorMessageOnBusinessException: true, editOtherAdminMessageKind: EditOtherAdminMessageKind.MemberList);
                target0.Execute(null);
            });
            System.EventHandler<BackgroundResultEventArgs> onBackgroundTargetEnded = (sender, e) =>

            {
                try
                {
                    manager.End();

                    if (e.Error == null)
                    {
                        new Logger().Info("管理権限の変更確定が正常終了しました。");
                        // The message shows the view model's current edit count.
                        ObtatoMessages.Instance.ShowM1504_01(this._viewModel.EditCount);
                    }
                    // An EditOtherAdminException still refreshes the page. Any other error closes
                    // it.
                    if (e.Error == null || e.Error is Bussiness.Entity.Ex.Exception.EditOtherAdminException)
                    {
                        // ビューの再作成を実行する
                        this._viewModel.Refresh(target);
                    }
                    else
                    {
                        // API失敗時、画面を閉じる
                        this._viewModel.CloseByError();
                    }
                }
                finally
                {
                    // Runs even when End, the message or the refresh throws, so the cursor never
                    // stays in its busy state.
                    cursorWaiter.Dispose();
                }
            };
            (new ExecuteBackground(backgroundTarget, onBackgroundTargetEnded)).Execute(null);
        }

        #endregion
    }
}
