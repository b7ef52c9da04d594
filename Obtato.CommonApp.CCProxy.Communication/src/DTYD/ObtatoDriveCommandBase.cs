/*
 * Provides the shared run logic for drive commands: a subclass puts its request in TargetAction,
 * and Execute logs in when needed, runs that request and turns failures into SeldeNoException
 * result codes. Login and connection errors lead to a retry prompt and up to RetryMax login
 * attempts. After those, ReExecute sets _isRetry and calls Execute again, so each retry re-enters
 * Execute recursively rather than looping. One constructor obtains the access token itself through
 * the dialog manager. The other takes a parent handle and token and leaves DialogManager null,
 * which IsOutSide reflects. MsgBox shows the warning and retry prompts against Parent.
 */
using Torrera.Transfer.Core;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using System.ServiceModel;
using System.Transactions;
using Obtato.CommonApp.CCProxy.Communication;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WCF;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.DTYD;
using Obtato.CommonApp.CCProxy.Communication.DTYD.UI;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.OLRenkei.Interface.DTO;
using Obtato.CommonApp.CCProxy.Communication.Communicate;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD
{
    public abstract class ObtatoDriveCommandBase
    {
        /// <summary>リトライ（再試行）最大回数</summary>
        protected const int RetryMax = 3;
        /// <summary> リトライ実行判定フラグ設定 </summary>
        protected bool _isRetry;
        /// <summary> 親ウィンドウハンドル </summary>
        public IntPtr Parent { get; set; }
        /// <summary> アクセストークン取得・設定 </summary>
        protected string AccessToken { get; set; }
        /// <summary> 処理結果格納リスト </summary>
        public List<OLYDDataList> ResultData { get; protected set; }
        /// <summary> アクション実装メソッド </summary>
        protected abstract void TargetAction();
        /// <summary> DTYD表示ウィンドウマネージャー取得・設定 </summary>
        protected DTYDCommonDialogManager DialogManager { get; set; }
        /// <summary>メッセージボックス</summary>
        private IMessageManager MsgBox { get; set; }
        /// <summary> C-Tor (KNET用)</summary>
        /// <param name="dialogManager">DTYD表示ウィンドウマネージャ</param>
        public ObtatoDriveCommandBase(DTYDCommonDialogManager dialogManager)
        {
            // The dialog manager must already be able to return a handle, because that handle
            // becomes the parent for the token requests below.
            DialogManager = dialogManager;

            // ダイアログハンドルを親に設定
            Parent = DialogManager.GetDialogHandle();

            MsgBox = new MessageManager();
            try
            {
                // アクセストークンを取得してインスタンス変数へ
                string accessToken = DTYDCommon.GetAccessToken(Parent, false);
                if (accessToken == null)
                {
                    // アクセストークンの取得に失敗したら一時的にk-FileWindow以外のUIを無効にして再度アクセストークンの取得を行なう
                    dialogManager.DisableDialog();
                    accessToken = DTYDCommon.GetAccessToken(Parent, true);
                    dialogManager.EnableDialog();
                    if (accessToken == null)
                    {
                        // A null token after the second request is turned into an exception, so
                        // the catch below reports it as 72030, the same code used for any
                        // exception from GetAccessToken.
                        throw new Exception();
                    }
                }
                AccessToken = accessToken;
            }
            catch
            {
                // 正常に取得出来なかったらアクセストークン取得エラーとする 
                throw new SeldeNoException(72030, new string[] { });
            }
        }

        /// <summary> C-Tor (TCYDCommon用) </summary>
        /// <param name="parent">親ウィンドウのハンドル</param>
        /// <param name="accessToken">アクセストークン</param>
        public ObtatoDriveCommandBase(IntPtr parent, string accessToken)
        {
            // 親に設定
            this.Parent = parent;
            // No login or token check happens here; the token is used as given by Login and by the
            // retry paths.
            this.AccessToken = accessToken;

            MsgBox = new MessageManager();
        }
        /// <summary>外部環境か否か</summary>
        protected bool IsOutSide
        {
            // True only for instances built with the dialog-manager constructor; the value is
            // passed to GetBussinessMessage whenever result messages are built.
            get { return DialogManager != null; }
        }

        /// <summary> ログイン </summary>
        protected virtual void Login()
        {
            // The login flag is kept in the shared AppModel, so a server login is sent only while
            // that flag is false.
            if (!AppModel.Singleton.IsYDLogin)
            {
                ObtatoDriveServerApi.Login(this.AccessToken);
            }
        }
        /// <summary> 実行 </summary>
        public virtual void Execute()
        {
            try
            {
                this.Login();
                //ログインが失敗した場合
                if (!AppModel.Singleton.IsYDLogin)
                {
                    // The login result is read back from AppModel rather than from a return value;
                    // if the flag is still false, a warning is shown and 72000 is thrown, which
                    // the SeldeNoException catch below rethrows.
                    MsgBox.Show(Parent, MessageType.WarnOK, Properties.Resources.MSG1008);
                    throw new SeldeNoException(72000);
                }

                // 委譲先のアクションを実行
                TargetAction();
            }
            catch (SeldeNoException e)
            {
                // For 72020 with a wrapped server fault, the business exception is unpacked to
                // build ResultString; a FileLockException also turns on the help link on the
                // dialog, when there is one.
                if (e.ResultCode.Equals(72020))
                {
                    // アップロードエラー（ロック情報関連も含み）
                    var fe = e.InnerException as FaultException<WrapExceptionBase>;
                    if (fe != null)
                    {
                        var ex = (BussinessExceptionBase)fe.Detail.GetException();
                        if (ex is FileLockException && DialogManager != null)
                        {
                            DialogManager.SetIsHelpUrlVisible(true);
                            DialogManager.SetHelpLinkUrl("https://support.example/myportal/file-lock-notes");
                        }

                        e.ResultString = new[] { DTYDCommon.GetBussinessMessage(ex, this.IsOutSide) };
                    }
                }

                // Rethrows with the original stack; a SeldeNoException caught here never reaches
                // the general catch below.
                throw;
            }
            catch (Exception e)
            {
                #region new BSM1 create
                // A not-supported-version error, whether thrown directly or wrapped in a fault, is
                // checked before the relogin and retry branches and becomes 72050 carrying its
                // message.
                var versionEx = TryGetNotSupportedVersionException(e);
                if (versionEx != null)
                {
                    throw new SeldeNoException(72050, e, versionEx.ExceptionMessage);
                }
                #endregion
                // 特別対応が必要な例外の対応
                if (e is UnLoginException || e is IPAddressMismatchException)
                {
                    // 再ログイン要求例外
                    try
                    {
                        // When the relogin succeeds, the re-entered Execute has already run the
                        // command, so this call just returns; a SeldeNoException from that path
                        // gets its ResultString filled from any wrapped fault and is rethrown.
                        this.HandleReloginNeededException(this.AccessToken, e);
                        return;
                    }
                    catch (SeldeNoException ex)
                    {
                        var fe = ex.InnerException as FaultException<WrapExceptionBase>;
                        if (fe != null)
                        {
                            var bex = (BussinessExceptionBase)fe.Detail.GetException();
                            ex.ResultString = new[] { DTYDCommon.GetBussinessMessage(bex, this.IsOutSide) };
                        }

                        throw;
                    }
                }
                // リトライ対象例外
                else if (e is System.ServiceModel.CommunicationException ||
                         e is TransactionException ||
                         e is System.TimeoutException ||
                         e is WebException ||
                         e is SqlException ||
                         e is System.TimeoutException)
                {
                    try
                    {
                        // Communication, transaction, timeout, web and SQL errors follow the same
                        // pattern as the relogin branch, but they start at the user prompt rather
                        // than with a direct login.
                        this.RetryOnException(this.AccessToken, e);
                        return;
                    }
                    catch (SeldeNoException ex)
                    {
                        var fe = ex.InnerException as FaultException<WrapExceptionBase>;
                        if (fe != null)
                        {
                            var bex = (BussinessExceptionBase)fe.Detail.GetException();
                            ex.ResultString = new[] { DTYDCommon.GetBussinessMessage(bex, this.IsOutSide) };
                        }

                        throw;
                    }
                }
                //ここを抜けた場合は想定外の処理エラー
                throw new SeldeNoException(SeldeNoException.ExceptionCode.UnkownError, e);
            }
        }

        /// <summary>
        /// Returns the exception itself when it already has that type, otherwise the unwrapped
        /// detail of a WrapExceptionBase fault; any other exception, or a fault with a null Detail,
        /// gives null.
        /// </summary>
        private static NotSupportedVersionException TryGetNotSupportedVersionException(Exception e)
        {
            if (e is NotSupportedVersionException) { return (NotSupportedVersionException)e; }

            // Fault系として帰ってくる場合
            var fe = e as FaultException<WrapExceptionBase>;
            if (fe != null &&
                fe.Detail != null)
            {
                return fe.Detail.GetException() as NotSupportedVersionException;
            }

            return null;
        }

        /// <summary> 再ログイン要求処理ハンドラー </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="ex">Catchした例外</param>
        protected virtual void HandleReloginNeededException(string accessToken, Exception ex)
        {
            // On the first failure (_isRetry false) the login is retried without asking. Once a
            // re-execution has happened, a repeat goes through the user prompt, so further relogin
            // rounds happen only when the user agrees.
            if (_isRetry)
            {
                // リトライ後も同じ現象の場合はリトライ確認
                this.RetryOnException(accessToken, ex);
            }
            else
            {
                // 初回エラー時はログインリトライ
                this.RetryLogin(accessToken, ex);
            }
        }

        /// <summary> リトライ実行ハンドラー </summary>
        /// <param name="accessToken"></param>
        /// <param name="ex">Catchした例外</param>
        protected virtual void RetryOnException(string accessToken, Exception ex)
        {
            // Answering yes skips the throws and falls through to RetryLogin. Answering no maps
            // the error to 72000 for relogin errors, 72010 for retryable ones and the
            // unknown-error code otherwise. SeldeNoException passes through unchanged, while a
            // failure of the prompt itself becomes the unknown-error code.
            try
            {
                // エラー内容を表示してリトライを確認
                if (
                    !MsgBox.Show(Parent, MessageType.WarnYesNo, Properties.Resources.MSG1007)
                    )
                {
                    // リトライしない場合
                    if (ObtatoDriveServerApi.IsReloginException(ex))
                    {
                        // 処理を中断
                        //ログインエラー
                        throw new SeldeNoException(72000, ex);
                    }
                    else if (ObtatoDriveServerApi.IsRetryException(ex))
                    {
                        // リトライ
                        throw new SeldeNoException(72010, ex);
                    }
                    else
                    {
                        // 処理を中断
                        //異常
                        throw new SeldeNoException(SeldeNoException.ExceptionCode.UnkownError, ex);
                    }
                }
            }
            catch (SeldeNoException)
            {
                // 一切加工しない
                throw;
            }
            // ↑ 上記例外以外は全て↓で受けて処理終了の例外に加工
            catch (Exception ex2)
            {
                //異常
                throw new SeldeNoException(SeldeNoException.ExceptionCode.UnkownError, ex2);
            }

            // 再ログイン処理から実施
            RetryLogin(accessToken, ex);
        }

        /// <summary> リトライログイン </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="ex">Catchした例外</param>
        protected virtual void RetryLogin(string accessToken, Exception ex)
        {
            try
            {
                // lastEx holds the latest failure and is cleared on success, so a success after
                // earlier failed attempts still counts as a success.
                Exception lastEx = null;
                // Makes up to RetryMax (3) login attempts back to back with no delay; e.g. two
                // failures then a success stops at the third attempt and goes on to ReExecute.
                for (int i = 0; i < RetryMax; i++)
                {
                    try
                    {
                        ObtatoDriveServerApi.Login(accessToken);
                        lastEx = null;
                        break;
                    }
                    catch (Exception ex2)
                    {
                        lastEx = ex2;
                    }
                }

                if (lastEx != null)
                {
                    // When all three attempts fail, the last failure is wrapped as 72000.
                    throw new SeldeNoException(72000, lastEx);
                }
            }
            catch (SeldeNoException)
            {
                // 一切加工しない
                throw;
            }
            // ↑ 上記例外以外は全て↓で受けて処理終了の例外に加工
            catch (Exception ex2)
            {
                //異常
                throw new SeldeNoException(SeldeNoException.ExceptionCode.UnkownError, ex2);
            }

            // 再実行
            ReExecute();
        }
        /// <summary>再実行メソッド</summary>
        protected virtual void ReExecute()
        {
            // Set before re-entering Execute, so a further relogin error in that run goes to the
            // user prompt instead of another silent login; each retry nests one more Execute call
            // on the stack.
            _isRetry = true;

            // 本メソッドを呼び出したらExecuteメソッドを呼び出す
            this.Execute();
        }
    }
}
