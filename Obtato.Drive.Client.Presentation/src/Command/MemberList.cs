/*
 * Command that fetches a member list from the server in the background and hands the result to a
 * MemberListPageViewModel. Execute shows a busy cursor, enters background mode and runs a request
 * that works on a MemberListModel. The completion handler ends background mode, then refreshes the
 * view model with that model on success or closes it when the result carries an error. The busy
 * cursor is released here unless the view model implements INotifyCellsRendered, in which case the
 * waiter is handed to the view model.
 */
using System;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Client.Model.Presentation.Managements.Interfaces;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.ViewModel.Managements;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// 会社内ユーザ一覧表示のコマンド
    /// </summary>
    public class MemberList : CommandBase
    {
        /// <summary>
        /// 会計ID
        /// </summary>
        string _obtatoId;

        /// <summary>
        /// ユーザーキー
        /// </summary>
        long _userKey;

        /// <summary>
        /// Viewmodel
        /// </summary>
        MemberListPageViewModel _viewModel;

        public MemberList(string obtatoId, long userkey, MemberListPageViewModel viewModel)
        {
            this._obtatoId = obtatoId;
            this._userKey = userkey;
            this._viewModel = viewModel;
        }

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object parameter)
        {
            // カーソルをビジー状態に変更する
            var cursorWaiter = new MouseCursorWaiter();            

            // The same targetModel instance goes to ApiMemberList and later to Refresh, so
            // whatever the request writes into it is what the view model receives.
            var targetModel = new MemberListModel() { ObtatoId = _obtatoId };
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
            manager.GetBackgroundModel();

            var readCommand = new DelegateCommand(() =>
            {
                new ServerRequest(new ApiMemberList(targetModel, _userKey, true), true).Execute(null);
            });

            var resultsHandler = new EventHandler<BackgroundResultEventArgs>((sender, e) =>
            {
                var notifyCellsRendered = _viewModel as INotifyCellsRendered;
                var isTransferCursorAuthorityViewModel = false;
                try
                {
                    // Ends the background mode begun in Execute before any view-model work, on
                    // success and on error alike.
                    manager.End();
                    

                    if (e.Error == null)
                    {
                        if (notifyCellsRendered != null)
                        {
                            // カーソルをWaiter持ち主から後続者に渡す（後続が一覧表示完了の後通知で操作を受け取り、表示が終り通知がでたらカーソルを解除）
                            notifyCellsRendered.SetCursorWaiter(cursorWaiter);

                            // カーソルを渡して成功したならDisposeを後続者に任せる
                            isTransferCursorAuthorityViewModel = true;
                        }

                        _viewModel.Refresh(targetModel);
                    }
                    else
                    {
                        _viewModel.CloseByError();
                    }
                }
                catch
                {
                    // On an exception the waiter is disposed even if it was already handed over,
                    // and the exception is then rethrown.
                    cursorWaiter.Dispose();
                    throw;
                }
                finally
                {
                    if (!isTransferCursorAuthorityViewModel)
                    {
                        // 取得成功したがカーソルを渡しそびれたならここで消す、それ以外は一連の処理が終わってから消す
                        cursorWaiter.Dispose();
                    }                    
                }
            });

            var readProcess = new ExecuteBackground(readCommand, resultsHandler);
            readProcess.Execute(null);
        }
    }
}
