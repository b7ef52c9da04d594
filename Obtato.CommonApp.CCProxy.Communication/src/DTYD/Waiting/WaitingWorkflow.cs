/*
 * Runs a drive upload on a worker thread while a waiting dialog is shown. Execute starts an STA
 * thread on ObtatoDriveUpload and shows the dialog over a dummy window for the parent handle. It
 * then joins the thread and shows a message box on success only. The worker waits for the dialog
 * handle, gets an access token on the dispatcher thread, checks the user's info and registration,
 * and calls the upload sender. Its outcome goes into result, which the two threads share along
 * with waitingManager, and the dialog is closed or given an error message.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Threading;
using System.Windows.Threading;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;
using Obtato.CommonApp.CCProxy.Communication.DTYD.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.DTYD.Utility;
using Obtato.CommonApp.CCProxy.Communication.DTYD.UI.View;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Logger = Obtato.CommonApp.CCProxy.Communication.Util.Logger;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.Waiting
{
    /// <summary>
    /// 待機ワークフロー
    /// </summary>
    public class WaitingWorkflow : IWaitingWorkflow
    {

        /// <summary>
        /// 待機ダイアログ
        /// </summary>
        private WaitingDialogManager waitingManager;

        /// <summary>
        /// リザルト
        /// </summary>
        private UpLoadDataResult result;

        /// <summary>
        /// ディスパッチャ
        /// </summary>
        protected Dispatcher dispatcher;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WaitingWorkflow()
        {
            // Captured at construction, so InvokeAction later runs GetToken on the thread that
            // created this object rather than on the worker.
            dispatcher = Dispatcher.CurrentDispatcher;
            result = new UpLoadDataResult();
            waitingManager = new WaitingDialogManager();
        }

        /// <summary>
        /// 弥生ドライブアップロード処理
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="dataPath"></param>
        /// <returns></returns>
        public UpLoadDataResult Execute(IntPtr parent, String dataPath)
        {
            Logger.Info("弥生ドライブアップロード開始");
            MessageCaption.Singleton.Caption = StaticString.Dialog_Caption;

            Thread thread = new Thread(ObtatoDriveUpload);
            thread.SetApartmentState(ApartmentState.STA);
            // The worker receives parent and dataPath as an object array, the shape
            // ObtatoDriveUpload unpacks.
            thread.Start(new object[] { parent, dataPath });

            using (DummyWindowManager dummy = new DummyWindowManager(parent))
            {
                // The dummy window is disposed as soon as Show returns; the worker can still be
                // running until the Join below.
                waitingManager.Show(dummy.Handle);
            }

            // Join makes sure the worker has finished writing result before it is read and
            // returned.
            thread.Join();
            Logger.Info("弥生ドライブアップロード終了");

            // Only success shows a message box here. Errors and cancels return the result without
            // one; error text has already been set on the waiting dialog by the worker.
            if (result.ResultType == ResultType.Success)
            {
                System.Windows.Forms.MessageBox.Show(
                    new Win32Window(parent),
                    Properties.Resources.MSG1005,
                    "弥生ドライブ",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            return result;
        }

        /// <summary>
        /// ドキュメント操作結果 P005
        /// </summary>
        /// <param name="args">スレッドから来る処理引数args</param>
        public void ObtatoDriveUpload(Object args)
        {
            Object[] param = (Object[])args;
            IntPtr parent = (IntPtr)param[0];
            String dataPath = (String)param[1];

            String accessToken = null;
            IntPtr handle = IntPtr.Zero;

            try
            {
                // Polls every 100 ms until the waiting dialog has a window handle, which GetToken
                // receives; the wait has no upper bound.
                do
                {
                    Thread.Sleep(100);
                    handle = waitingManager.GetDialogHandle();
                } while (handle == IntPtr.Zero);

                Func<string> func = () =>
                {
                    return GetToken(handle);
                };

                // Dispatcher.Invoke blocks this worker until GetToken finishes on the dispatcher
                // thread. A null token ends the run as error 997 with MSG1002.
                accessToken = (string)InvokeAction(func);

                if (accessToken == null)
                {
                    throw new RelationException(997.ToString(), Properties.Resources.MSG1002);
                }

                GetUserInfo getUserInfo = new GetUserInfo();

                UserInfoAccessRight userInfo = getUserInfo.Execute(accessToken);

                // A missing user, a status other than "200" and an unregistered product all give
                // the same error, 996 with MSG1004.
                if (userInfo == null)
                {
                    throw new RelationException(996.ToString(), Properties.Resources.MSG1004);
                }
                else if (userInfo.StatusCode != 200.ToString())
                {
                    throw new RelationException(996.ToString(), Properties.Resources.MSG1004);
                }
                else if (userInfo.IsProductRegistration() == false)
                {
                    throw new RelationException(996.ToString(), Properties.Resources.MSG1004);
                }

                // On true, the cache folder path is read from the sender's static property and the
                // dialog is closed. On false, the dialog is only closed, and result keeps what it
                // held after construction.
                if (ObtatoDriveUploadEventSender.ObtatoDriveUpload(dataPath, waitingManager))
                {
                    result.CacheFolderPath =
                        ObtatoDriveUploadEventSender.CacheFolderPath;
                    result.ResultType = ResultType.Success;
                    result.ResultCode = null;
                    result.ResultMessage = null;
                    Logger.Info("弥生ドライブアップロード正常終了");

                    if (waitingManager != null)
                    {
                        waitingManager.CloseDialog();
                    }
                }
                else
                {
                    if (waitingManager != null)
                    {
                        waitingManager.CloseDialog();
                    }
                }
            }
            catch (RelationException yre)
            {
                // A RelationException without an error code is treated as a user cancel: Abort,
                // with no code or message, and the dialog is closed. With a code, the dialog shows
                // the error and is not closed here.
                if (yre.error_code != null)
                {
                    waitingManager.SetErrorMessage(
                        yre.error_code, yre.error_message);
                    result.ResultType = ResultType.Error;
                    result.ResultCode = yre.error_code;
                    result.ResultMessage = yre.error_message;
                    Logger.Error("弥生ドライブ連携エラー", yre);
                }
                else
                {
                    result.ResultType = ResultType.Abort;
                    result.ResultCode = null;
                    result.ResultMessage = null;
                    Logger.Info("弥生ドライブユーザーキャンセル");

                    if (waitingManager != null)
                    {
                        waitingManager.CloseDialog();
                    }
                }
            }
            catch (Exception e)
            {
                // Any other exception becomes error 999 with MSG999, shown on the dialog and
                // copied into result.
                waitingManager.SetErrorMessage(
                    999.ToString(),
                    StaticString.MSG999);
                result.ResultType = ResultType.Error;
                result.ResultCode = 999.ToString();
                result.ResultMessage = StaticString.MSG999;
                Logger.Error("弥生ドライブ連携で想定外のエラーが発生しました", e);
            }
        }

        /// <summary>
        /// トークンを取得する
        /// </summary>
        /// <param name="handle">待機ハンドル</param>
        /// <returns>トークン</returns>
        private string GetToken(IntPtr handle)
        {
            return DTSmartCommon.GetAccessToken(handle);
        }

        /// <summary>
        /// ディスパッチャを使いスレッド間アクセスする
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        protected object InvokeAction(Func<string> action)
        {
            // Returns the delegate's result after it has run on the dispatcher thread; the caller
            // casts it back to string.
            return dispatcher.Invoke(action);
        }

        /// <summary>
        /// ディスパッチャを使いスレッド間アクセスする
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="function"></param>
        /// <returns></returns>
        protected T InvokeFunction<T>(Delegate function)
        {
            // Same marshalling for any delegate. The result is cast to T, so a mismatched type
            // throws InvalidCastException.
            return (T)dispatcher.Invoke(function);
        }
        /// <summary>
        /// セカンダリ実行用ウィンドウクラス
        /// </summary>
        class Win32Window : System.Windows.Forms.IWin32Window
        {
            /// <summary>
            /// System.Windows.Forms.IWin32Window実装用
            /// </summary>
            public IntPtr Handle { get; private set; }

            /// <summary>
            /// System.Windows.Forms.IWin32Window実装用
            /// </summary>
            /// <param name="ptr">ウィンドウハンドル</param>
            internal Win32Window(IntPtr ptr)
            {
                // Wraps a raw handle so a WinForms MessageBox can use the parent window as its
                // owner; the parameterless constructor sets IntPtr.Zero.
                this.Handle = ptr;
            }

            /// <summary>
            /// System.Windows.Forms.IWin32Window実装用
            /// </summary>
            internal Win32Window()
            {
                this.Handle = IntPtr.Zero;

            }
        }
    }
}
