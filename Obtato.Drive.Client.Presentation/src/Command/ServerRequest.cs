/*
 * Runs a server-bound delegate or command and turns whatever it throws into user-facing handling.
 * Execute runs the target, and if the login state is no longer successful it replaces the failure
 * with LoggedOutServerRequestException; otherwise it logs unexpected errors and rethrows the
 * original. Outer catch clauses then sort the exception: lock errors offer a plain rerun, and
 * communication, transaction, timeout, web and SQL errors ask whether to retry through a fresh
 * login. Login and IP mismatch errors re-login at once on the first run; other known errors show a
 * message and rethrow or end in FatalErrorException. RetryLogin snapshots the previous auth
 * results, logs in again on the UI dispatcher, compares old and new results, and reruns the target
 * through ReExecute only when they match.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Transactions;
using System.Windows;
using System.Windows.Input;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Properties;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// サーバリクエストコマンド
    /// </summary>
    public class ServerRequest : CommandBase
    {
        /// <summary>
        /// 失敗した際の最大リトライ回数
        /// </summary>
        private const int RetryMax = 3;

        /// <summary>
        /// ターゲットメソッド
        /// </summary>
        private Action _targetAction;

        /// <summary>
        /// ターゲットメソッド
        /// </summary>
        private ICommand _targetCommand;
        /// <summary>
        /// 業務側の例外が発生した時にエラーメッセージを表示するかどうか
        /// 基本設定はtrueとして使用して下さい。
        /// 現在はプランが上位に変更された場合にオフ設定で使用しています。
        /// </summary>
        private bool _isShowErrorMessageOnBusinessException;

        /// <summary>
        /// 他の管理者による変更があった場合のメッセージ種別
        /// </summary>
        private EditOtherAdminMessageKind _editOtherAdminMessageKind;

        /// <summary>
        /// 再実行中かどうか
        /// </summary>
        private bool _isRetry;

        /// <summary>
        /// コンストラクタ
        /// 業務側の例外が発生した場合はエラーメッセージを出しません
        /// </summary>
        /// <param name="targetAction">ターゲットメソッド</param>
        public ServerRequest(Action targetAction)
            : this(targetAction, false, EditOtherAdminMessageKind.None)
        {
        }

        /// <summary>
        /// Wraps an ICommand; the defaults show no message for business exceptions and use the None
        /// kind for the other-admin message.
        /// </summary>
        public ServerRequest(ICommand command)
            : this(command, false, EditOtherAdminMessageKind.None)
        {
        }

        /// <summary>
        /// Same as the single-argument command constructor, but the caller picks whether business
        /// exceptions show a message.
        /// </summary>
        public ServerRequest(ICommand command, bool isShowErrorMessageOnBusinessException)
            : this(command, isShowErrorMessageOnBusinessException, EditOtherAdminMessageKind.None)

        {
        }

        /// <summary>
        /// Only _targetCommand is set here; TargetAction builds the action from it on each read.
        /// </summary>
        public ServerRequest(ICommand command, bool isShowErrorMessageOnBusinessException, EditOtherAdminMessageKind editOtherAdminMessageKind)
        {
            _targetCommand = command;
            _isShowErrorMessageOnBusinessException = isShowErrorMessageOnBusinessException;
            _editOtherAdminMessageKind = editOtherAdminMessageKind;
        }

        /// <summary>
        /// コンストラクタ
        /// 業務側の例外が発生した時にエラーメッセージを表示するかどうか
        /// </summary>
        /// <param name="targetAction">ターゲットメソッド</param>
        /// <param name="isShowErrorMessageOnBusinessException">業務側の例外が発生した時にエラーメッセージを表示するかどうか</param>
        public ServerRequest(Action targetAction, bool isShowErrorMessageOnBusinessException)
            : this(targetAction, isShowErrorMessageOnBusinessException, EditOtherAdminMessageKind.None)
        {

        }

        /// <summary>
        /// Only _targetAction is set here; _targetCommand stays null, so TargetAction returns this
        /// delegate unchanged.
        /// </summary>
        public ServerRequest(Action targetAction, bool isShowErrorMessageOnBusinessException, EditOtherAdminMessageKind editOtherAdminMessageKind)
        {
            _targetAction = targetAction;
            _isShowErrorMessageOnBusinessException = isShowErrorMessageOnBusinessException;
            _editOtherAdminMessageKind = editOtherAdminMessageKind;
        }

        /// <summary>
        /// The command wins when both are set: each read replaces _targetAction with a fresh lambda
        /// that calls the command's Execute with null. The parameter given to Execute is never
        /// forwarded, so a command target always receives null.
        /// </summary>
        protected Action TargetAction
        {
            get
            {
                if (_targetCommand != null)
                {
                    _targetAction = () => _targetCommand.Execute(null);
                }
                return _targetAction;
            }
        }

        /// <summary>
        /// Shortcut for callers with no parameter.
        /// </summary>
        public void Execute()
        {
            this.Execute(null);
        }

        private void ReExecute(object parameter)
        {
            // The flag sends a second UnLogin or IPAddressMismatch failure on this rerun through
            // the user prompt in HandleReloginNeededException, instead of another silent re-login.
            this._isRetry = true;
            this.Execute(parameter);
        }

        public override void Execute(object parameter)
        {
            try
            {
                try
                {
                    // The inner try lets every failure pass the shared cursor reset, login check
                    // and logging first. Whatever it throws, including
                    // LoggedOutServerRequestException, then reaches the outer catch clauses.
                    this.TargetAction();
                }
                catch (Exception ex)
                {
                    MouseCursorWaiter.ClearOverrideCursor();
                    // When the session has already dropped, no retry or message path below runs.
                    // The outer LoggedOutServerRequestException clause just rethrows it.
                    if (!AppModel.Instance.Login.IsSuccess)
                    {
                        throw new LoggedOutServerRequestException();
                    }
                    // These four types are expected and handled below, so only other failures are
                    // logged as server errors.
                    if (!((ex is UnLoginException) || (ex is EditOtherAdminException) || (ex is BnsIdNullException) || (ex is AccessTokenException)))
                    {
                        Logger logger = new Logger();
                        logger.Error(MaintenanceCode.Empty, "サーバー処理で例外が発生しました。", ex);
                    }
                    // A bare throw keeps the original type and stack, so the outer clauses below
                    // can pick a handler by exception type.
                    throw;
                }
            }
            catch (OperationLockException ex)
            {
                // A lock failure offers a plain rerun with no login step.
                this.RetryOnOperationLockException(parameter, ex);
            }
            catch (CommunicationException ex)
            {
                // An exception thrown from inside a catch handler is not caught by its sibling
                // clauses, so fatal or cancel exceptions from the retry helpers go straight to the
                // caller.
                this.RetryOnException(parameter, ex);
            }
            catch (TransactionException ex)
            {
                this.RetryOnException(parameter, ex);
            }
            catch (TimeoutException ex)
            {
                this.RetryOnException(parameter, ex);
            }
            catch (WebException ex)
            {
                this.RetryOnException(parameter, ex);
            }
            catch (SqlException ex)
            {
                this.RetryOnException(parameter, ex);
            }
            catch (UnLoginException ex)
            {
                // UnLogin and IP mismatch share one path: re-login at once on the first run, or
                // ask the user on a rerun.
                this.HandleReloginNeededException(parameter, ex);
            }
            catch (IPAddressMismatchException ex)
            {
                this.HandleReloginNeededException(parameter, ex);
            }
            catch (BnsIdNullException ex)
            {
                ObtatoMessages.Instance.ShowM1400();
                // No retry is offered; the M1400 message is shown and the application is ended
                // through FatalErrorException.
                throw new FatalErrorException("事業グループに所属していません。弥生ドライブを終了します。", ex);
            }
            catch (EditOtherAdminException)
            {
                Logger logger = new Logger();
                // The message depends on the kind given at construction. None, MemberList and any
                // unknown value all show M1504_02.
                switch (_editOtherAdminMessageKind)
                {
                    case EditOtherAdminMessageKind.None:
                        logger.Info(Resource.M1504_02);
                        ObtatoMessages.Instance.ShowM1504_02();
                        break;
                    case EditOtherAdminMessageKind.MemberList:
                        logger.Info(Resource.M1504_02);
                        ObtatoMessages.Instance.ShowM1504_02();
                        break;
                    case EditOtherAdminMessageKind.MyProductList:
                        logger.Info(Resource.M1702_03);
                        ObtatoMessages.Instance.ShowM1702_03();
                        break;
                    case EditOtherAdminMessageKind.PermissionList:
                        logger.Info(Resource.M1601);
                        ObtatoMessages.Instance.ShowM1601();
                        break;
                    default:
                        logger.Info(Resource.M1504_02);
                        ObtatoMessages.Instance.ShowM1504_02();
                        break;
                }
                // The handled exception is still rethrown, so the caller also sees the failure
                // after the message.
                throw;
            }
            catch (GetTableException)
            {
                ObtatoMessages.Instance.ShowM1702_04();
                throw;
            }
            catch (UpdateRecordException)
            {
                ObtatoMessages.Instance.ShowM1702_05();
                throw;
            }
            catch (DriveAdminChangeException ex)
            {
                Logger logger = new Logger();
                logger.Info(Resource.M1602);
                ObtatoMessages.Instance.ShowM1602(ex.UpdateCount);
                throw;
            }
            catch (UserKeyChangeException ex)
            {
                ObtatoMessages.Instance.ShowM021();
                // Unlike the login path, a user key change ends the application without trying to
                // log in again.
                throw new FatalErrorException("認証情報が変更されているため終了します。", ex);
            }
            catch (NoYDAuthorityException)
            {
                ObtatoMessages.Instance.ShowM1401();
                throw;
            }
            catch (AccessTokenException ex)
            {
                // Ends the application without showing a message first.
                throw new FatalErrorException("アクセストークンが取得できませんでした。", ex);
            }
            catch (BussinessExceptionBase ex)
            {
                // C# uses the first matching catch clause, so this base-type clause only gets
                // business exceptions not matched above. A message appears only when the
                // constructor enabled it; the exception is rethrown either way.
                if (this._isShowErrorMessageOnBusinessException)
                {
                    if (ex is OverSizeException)
                    {
                        // Oversize failures get the M017 message plus a help link; all other
                        // business exceptions show M017 with their own text.
                        ObtatoMessages.Instance.ShowM017WithHyperLink(ex.ExceptionMessage, Resource.M017_1, new Uri("https://support.example/common/myportal/gD5C8XeF"));
                    }
                    else
                    {
                        ObtatoMessages.Instance.ShowM017(ex.ExceptionMessage);
                    }
                }
                throw;
            }
            catch (LoggedOutServerRequestException)
            {
                //LoginCheck 等でログインエラーが出た場合は弥生IDを表示したままにしておきたいので障害対策として例外を挙げる。
                throw;
            }
            catch (Exception ex)
            {
                // Catch-all for anything unmatched above: shows M002 and ends the application.
                ObtatoMessages.Instance.ShowM002();
                throw new FatalErrorException("不明な例外のため終了します。", ex);
            }
        }

        private void HandleReloginNeededException(object parameter, Exception ex)
        {
            // On a rerun a repeated login failure asks the user first instead of looping through
            // silent re-logins.
            if (this._isRetry)
            {
                this.RetryOnException(parameter, ex);
                return;
            }

            this.RetryLogin(parameter, ex);
        }

        private void RetryLogin(object parameter, Exception ex)
        {
            Exception exception = ex;

            // A copy is taken before logging in, because Login replaces the live list and the old
            // results are needed to compare against.
            List<AuthResultModel> prevResult = new List<AuthResultModel>();
            prevResult.AddRange(AppModel.Instance.Login.AuthResultList);

            // The loop only goes on when Login throws. A login that completes either reruns the
            // target or throws a fatal error in the same pass. For example, if attempts 1 and 2
            // throw and attempt 3 completes with matching results, the target is rerun; if all
            // three throw, M018 is shown.
            for (int i = 0; i < RetryMax; i++)
            {
                try
                {
                    Exception exThrown = null;
                    // Login runs synchronously on the UI dispatcher. Its exception is caught
                    // inside the delegate and rethrown here, so it reaches this loop's catch on
                    // the calling thread.
                    Application.Current.Dispatcher.Invoke(delegate ()
                    {
                        try
                        {
                            new Common.Login().Execute(null);
                        }
                        catch (Exception ex1)
                        {
                            exThrown = ex1;
                        }
                    });
                    if (exThrown != null)
                    {
                        throw exThrown;
                    }
                }
                catch (Exception ex1)
                {
                    // The last login failure becomes the inner exception of the final fatal error.
                    exception = ex1;
                    continue;
                }
                // This check comes first, so an ID change or a failed portal login ends the
                // application before result sets are compared.
                if (!this.IsMyPortalLoginValid(prevResult))
                {
                    throw new FatalErrorException("弥生IDが変更されているか、ログインがキャンセルされたため終了します。", exception);
                }
                if (this.CheckLoginResult(prevResult))
                {
                    // ReExecute sets the retry flag and runs the target again with the same
                    // parameter.
                    this.ReExecute(parameter);
                    return;
                }
                else
                {
                    ObtatoMessages.Instance.ShowM021();
                    throw new FatalErrorException("認証情報が変更されているため終了します。", exception);
                }
            }

            ObtatoMessages.Instance.ShowM018();
            throw new FatalErrorException("ログイン上限のため終了します。", exception);
        }

        /// <summary>
        /// Only UniID logins, judged by the first AuthInfoList entry, are checked. A failed login
        /// is invalid only when no auth results came back. A successful login is invalid when the
        /// first result's Id differs from the first previous Id, which shows M021_01. Index 0
        /// assumes AuthInfoList is non-empty and, on success, both result lists are non-empty.
        /// </summary>
        private bool IsMyPortalLoginValid(List<AuthResultModel> prevResult)
        {
            //マイポータルではない場合
            if (AppModel.Instance.Login.AuthInfoList[0].AuthType != Bussiness.Entity.Ex.EnumType.AuthenticationType.UniID)
            {
                return true;
            }
            //ログインが失敗した場合
            if (!AppModel.Instance.Login.IsSuccess)
            {
                //認証情報を持たない場合
                if (AppModel.Instance.Login.AuthResultList.Count <= 0)
                {
                    return false;
                }
            }
            else
            {
                //ログインが無効な弥生IDになった場合
                if (AppModel.Instance.Login.AuthResultList[0].Id != prevResult[0].Id)
                {
                    ObtatoMessages.Instance.ShowM021_01();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 認証結果が以前と同一か
        /// </summary>
        /// <param name="prevResult">以前の認証結果</param>
        /// <returns>IsSame</returns>
        private bool CheckLoginResult(List<AuthResultModel> prevResult)
        {
            // ログインが失敗した場合
            if (!AppModel.Instance.Login.IsSuccess)
            {
                // A failed login never counts as the same result.
                return false;
            }
            // 認証情報を持たない場合
            if (AppModel.Instance.Login.AuthResultList
                .Where(c => c.CustomerNo != null && c.IsSuccess).Count() == 0)
            {
                // At least one current result must have a CustomerNo and be successful.
                return false;
            }

            // 以前と今を比較する
            foreach (AuthResultModel prev in prevResult)
            {
                // Entries without a CustomerNo are skipped in both directions. SingleOrDefault
                // throws if two current entries share a CustomerNo.
                if (prev.CustomerNo != null)
                {
                    AuthResultModel curr = AppModel.Instance.Login.AuthResultList
                            .Where(c => c.CustomerNo != null && c.CustomerNo == prev.CustomerNo)
                            .SingleOrDefault();
                    // 以前はあったが今はない
                    if (curr == null)
                    {
                        return false;
                    }
                    // A changed success flag counts as different. For example, a previous B:failed
                    // against a current B:success returns false.
                    if (curr.IsSuccess != prev.IsSuccess)
                    {
                        return false;
                    }
                }
            }

            // 以前はほかの認証結果が無かったが今はある
            foreach (AuthResultModel curr in AppModel.Instance.Login.AuthResultList)
            {
                if (curr.CustomerNo != null)
                {
                    AuthResultModel prev = prevResult
                            .Where(p => p.CustomerNo != null && p.CustomerNo == curr.CustomerNo)
                            .SingleOrDefault();
                    // 今はあったが以前はない
                    if (prev == null)
                    {
                        // A customer that appears only in the new results also counts as a change,
                        // so the two sets must match in both directions.
                        return false;
                    }
                }
            }

            return true;
        }

        private void RetryOnException(object parameter, Exception ex)
        {
            // Yes retries through a full re-login, not a plain rerun.
            MessageBoxResult ret = ObtatoMessages.Instance.ShowM019_01();

            if (MessageBoxResult.No == ret)
            {
                if (ex is BussinessExceptionBase)
                {
                    // The original exception is thrown again.
                    throw ex;
                }
                else
                {
                    // Any other type is replaced with a cancel exception.
                    throw new ServerRequestCancelledException();
                }
            }
            else
            {
                this.RetryLogin(parameter, ex);
            }
        }

        private void RetryOnOperationLockException(object parameter, Exception ex)
        {
            MessageBoxResult ret = ObtatoMessages.Instance.ShowM019_02();

            if (MessageBoxResult.No == ret)
            {
                // On No the original lock exception is thrown again to the caller.
                throw ex;
            }
            else
            {
                // On Yes the target reruns with the retry flag set, and any new failure goes
                // through the same handlers.
                this.ReExecute(parameter);
            }
        }
    }
}
