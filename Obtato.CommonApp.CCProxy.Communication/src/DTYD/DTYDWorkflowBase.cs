/*
 * Runs a workflow on a separate STA thread, with the subclass supplying the work in Main and a
 * name for logging through FuncName. The constructor captures the dispatcher of the thread that
 * builds the object and creates a dialog manager. Execute starts MainAsync on the new thread with
 * the constructor arguments. In synchronous mode the calling thread then shows the dialog and
 * waits for the worker. MainAsync brackets Main with start and end log lines, ResultLog turns a
 * result code into an info or error entry, and the Invoke helpers run delegates back on the
 * captured dispatcher's thread.
 */
using System;
using System.Windows.Threading;
using System.Threading;
using Obtato.CommonApp.CCProxy.Communication.DTYD.UI;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD
{
    /// <summary>
    /// DTYDワークフロー基底クラス
    /// </summary>
    public abstract class DTYDWorkflowBase
    {
        /// <summary>
        /// DTYD表示ウィンドウマネージャ
        /// </summary>
        protected DTYDCommonDialogManager DialogManager;

        /// <summary>
        /// ディスパッチャ
        /// </summary>
        protected Dispatcher Dispatcher;

        /// <summary>
        /// 引数
        /// </summary>
        protected object[] Args;

        /// <summary>
        /// 同期実行フラグ
        /// </summary>
        private bool Sync;

        /// <summary>
        /// 機能名称
        /// </summary>
        protected abstract string FuncName { get; }

        /// <summary>
        /// ワークフロー
        /// </summary>
        /// <param name="args"></param>
        protected abstract void Main(object args);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sync">実行時に同期するか</param>
        /// <param name="args">実行引数</param>
        protected DTYDWorkflowBase(bool sync, params object[] args)
        {
            // CurrentDispatcher belongs to the thread running the constructor, and the Invoke
            // helpers send work to that thread, so the instance should be built on the thread that
            // is meant to run those delegates.
            Dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
            DialogManager = new DTYDCommonDialogManager();
            Args = args;
            Sync = sync;
        }

        /// <summary>
        /// ワークフロー実行
        /// </summary>
        /// <param name="parent">親ウィンドウのハンドル</param>
        public virtual void Execute(IntPtr parent)
        {
            // The worker receives Args as its single object parameter, so Main gets the params
            // array boxed as object[].
            var thread = new Thread(this.MainAsync);
            // The apartment state has to be set before Start, because it cannot be changed once
            // the thread is running.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start(Args);

            // In asynchronous mode Execute returns right after starting the thread, with no dialog
            // and no join.
            if (Sync)
            {
                // The dialog is shown on the calling thread first, and Join then blocks that
                // thread until Main has finished.
                DialogManager.Show(parent);
                thread.Join();
            }
        }

        /// <summary>
        /// ワークフロー
        /// </summary>
        /// <param name="args"></param>
        protected void MainAsync(object args)
        {
            try
            {
                Logger.Info(FuncName + "開始");
                this.Main(args);
            }
            finally
            {
                // The end line sits in finally, so it is logged even when Main throws; the
                // exception still leaves the worker thread.
                Logger.Info(FuncName + "終了");
            }
        }

        /// <summary>
        /// 処理結果のログ出力
        /// </summary>
        /// <param name="resultCode">処理結果コード</param>
        /// <param name="ex">Catchした例外</param>
        protected virtual void ResultLog(int resultCode = 0, Exception ex = null)
        {
            try
            {
                // Codes in the listed set are logged as expected errors without the exception, 0
                // as success and -1 as a user cancel; anything else, e.g. 999, falls to default
                // and is logged together with ex.
                switch (resultCode)
                {
                    case 994:
                    case 995:
                    case 72000:
                    case 72010:
                    case 72020:
                    case 72030:
                    case 72050:
                    case 73061:
                        // 想定エラー
                        Logger.Error(string.Format("弥生ドライブ連携エラー({0})", resultCode));
                        break;
                    case 0:
                        // 成功
                        Logger.Info(FuncName + "正常終了");
                        break;
                    case -1:
                        // キャンセル
                        Logger.Info("弥生ドライブユーザーキャンセル");
                        break;
                    default:
                        // 想定外エラー
                        Logger.Error(string.Format("弥生ドライブ連携で想定外のエラーが発生しました({0})", resultCode), ex);
                        break;
                }
            }
            catch
            {
                // ログ出力失敗時は何もしない
            }
        }

        /// <summary>
        /// ウェイトダイアログの表示
        /// </summary>
        protected IntPtr WaitDialogCreate()
        {
            return DialogManager.WaitDialogCreate();
        }

        /// <summary>Actionを呼び出し結果を返す</summary>
        protected object InvokeAction(Func<string> action)
        {
            // Dispatcher.Invoke runs the delegate synchronously on the dispatcher's thread and
            // blocks the caller until it returns; the string result comes back as object.
            return Dispatcher.Invoke(action, null);
        }

        /// <summary>Functionを呼び出し結果を返す</summary>
        protected T InvokeFunction<T>(Delegate function)
        {
            // The cast throws InvalidCastException when the delegate's return value is not a T.
            return (T)Dispatcher.Invoke(function, null);
        }
    }
}
