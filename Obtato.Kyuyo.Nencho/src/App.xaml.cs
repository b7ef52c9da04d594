/*
 * Runs the background year-end adjustment process: startup reads `/key=value` arguments, takes an
 * optional parent process id (`ppid`), and shuts this process down when that parent exits or is
 * already gone. After that it runs the Bootstrapper. On exit, while the parent is still alive, it
 * tells the payroll side over the channel that the module is closing, then ends hosting. Unhandled
 * dispatcher exceptions are logged, turned into a message by exception type, and always end in a
 * shutdown.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Exceptions;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho
{
    /// <summary>
    /// App の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// DLLインポート
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        protected static extern bool AllowSetForegroundWindow(Int32 dwProcessId);
            
        /// <summary>
        /// Created at the end of OnStartup, so it stays null when startup stops early; OnExit
        /// checks for that.
        /// </summary>
        private Bootstrapper _bootStrapper;

        /// <summary>
        /// 親プロセス
        /// </summary>
        private Process _parentProcess;
        
        /// <summary>
        /// デバッグ用処理
        /// </summary>
        [Conditional("DEBUG")]
        private static void DebugPause()
        {
            // Because of Conditional("DEBUG"), calls to this method are removed from non-DEBUG
            // builds.
            var appSettingReader = new AppSettingsReader();

            bool isDebugPausing = false;

            // configの設定値チェック
            try
            {
                // GetValue throws InvalidOperationException when the DebugPause key is missing, so
                // the pause stays off by default.
                isDebugPausing = (bool)appSettingReader.GetValue("DebugPause", typeof(bool));
            }
            catch (InvalidOperationException) { }

            if (!isDebugPausing) return;

            // With a debugger already attached there is nothing to wait for, so no box is shown.
            if (Debugger.IsAttached) return;

            // デバッガがアタッチされていなければ
            var message = string.Format(
                "{0} (PID={1}, PATH={2}) が起動しました。\nプロセスのアタッチが可能です。",
                Assembly.GetEntryAssembly().GetName().Name,
                Process.GetCurrentProcess().Id,
                Assembly.GetEntryAssembly().Location);

            var caption = "DEBUG 用";

            // The modal box blocks startup before the Bootstrapper runs, giving time to attach a
            // debugger using the shown PID.
            MessageBox.Show(message, caption);
        }

        /// <summary>
        /// コマンドライン引数から、KeyとValueのセットを作成します。
        /// </summary>
        /// <param name="args">コマンドライン引数</param>
        /// <returns>コマンドライン引数の=で区切られたもの</returns>
        /// <remarks>引数形式：/option=value</remarks>
        private IDictionary<string, string> ParseCommandLine(string[] args)
        {
            var result = new SortedList<string, string>();
            foreach (string arg in args)
            {
                try
                {
                    // For "/ppid=1234", idx is 5, key is Substring(1, 4) = "ppid" and value is
                    // "1234"; the leading character is dropped whatever it is.
                    var idx = arg.IndexOf('=');
                    var key = arg.Substring(1, idx - 1);
                    // With no '=', idx is -1 and Substring(1, -2) throws
                    // ArgumentOutOfRangeException, so that argument is skipped; "=x" gives length
                    // -1 and is skipped the same way.
                    var value = arg.Substring(idx + 1);
                    result.Add(key, value);
                }
                catch (ArgumentOutOfRangeException)
                {
                    // 読み飛ばし
                }
            }

            return result;
        }

        /// <summary>
        /// このアプリケーションのエントリーポイント
        /// </summary>
        /// <param name="e">Arguments</param>
        protected override void OnStartup(StartupEventArgs e)
        {
            Logger.Instance.Info("アプリケーション開始処理【開始】");
            PerformanceLogger.StartTime("バックグランド年調プロセス起動");

            // A run with no arguments at all is refused with MSG001.
            if (e.Args.Length < 1)
            {
                MessageUtil.Instance.MSG001();
                Shutdown(0);
                return;
            }

            // 引数をパースしKeyとValueのセットに変換する
            IDictionary<string, string> commandLineDictionary = this.ParseCommandLine(e.Args);

            // 親プロセス取得。
            var pid = 0;
            try
            {
                // A missing ppid key throws KeyNotFoundException and bad text throws
                // FormatException; the bare catch leaves pid at 0, and no parent is tracked.
                pid = int.Parse(commandLineDictionary["ppid"]);
            }
            catch { } //キー存在しない時も無視

            // 親プロセスがある場合だけしかフォアグランドを取れない対策
            if (0 < pid)
            {
                // Lets the parent process bring its window to the foreground.
                AllowSetForegroundWindow(pid);
                try
                {
                    // GetProcessById throws ArgumentException when no process has this id, which
                    // is taken to mean the parent already exited.
                    this._parentProcess = Process.GetProcessById(pid);
                }
                catch (ArgumentException)
                {
                    Obtato.Kyuyo.Common.Logger.Instance.InfoFormat("親プロセス(pid={0})がすでに終了しているため、終了します。", pid);
                    Shutdown(0);
                    return;
                }

                if (this._parentProcess != null)
                {
                    // Exited is raised only when EnableRaisingEvents is true.
                    this._parentProcess.EnableRaisingEvents = true;
                    this._parentProcess.Exited += new EventHandler((sender, args) =>
                        {
                            Obtato.Kyuyo.Common.Logger.Instance.InfoFormat("親プロセス(pid={0})が終了したため、終了します。", ((Process)sender).Id);
                            // Exited is raised on a thread-pool thread, so Shutdown is marshalled
                            // onto the UI dispatcher.
                            Dispatcher.Invoke(new Action(() => Shutdown(0)));
                        });
                }
            }

            base.OnStartup(e);
            DebugPause();

            // The forms write the operation log through the startup proxy (..\YmStartupProxy.dll).
            OperationLogger.Setup();

            // Runs only after parent checks pass; the Bootstrapper's container is later used by
            // OnExit to resolve the channel and host controllers.
            _bootStrapper = new Bootstrapper();
            _bootStrapper.Run();
            Logger.Instance.Info("アプリケーション開始処理【終了】");
            PerformanceLogger.EndTime("バックグランド年調プロセス起動");
        }

        /// <summary>
        /// Applicationの終了処理
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnExit(ExitEventArgs e)
        {
            Logger.Instance.Info("アプリケーション終了処理【開始】");

            // When the parent has exited, notifying it over the channel is skipped along with
            // ending hosting.
            if( _parentProcess == null || !_parentProcess.HasExited )
            {
                if (_bootStrapper != null)
                {
                    {
                        var nenchoChannelController = _bootStrapper.Container.Resolve<KyuyoChannelController>();
                        // The closing notice and Terminate happen only while the channel is
                        // usable.
                        if (nenchoChannelController.CanChannelUses)
                        {
                            nenchoChannelController.Channel.NotifyNenchoModuleClosing();
                            Logger.Instance.Info("チャンネル終了を給与本体に通知");
                            nenchoChannelController.Terminate();
                            Logger.Instance.Info("チャンネル終了");
                        }
                    }

                    // ホスト終了
                    _bootStrapper.Container.Resolve<NenchoHostController>().EndHosting();
                    Logger.Instance.Info("ホスト終了");
                }
            }
            base.OnExit(e);
            Logger.Instance.Info("アプリケーション終了処理【終了】");
        }

        /// <summary>
        /// ハンドルされない例外が発生した時に送信される遅延の処理。
        /// </summary>
        /// <param name="sender">例外のソース。</param>
        /// <param name="e">イベント データ。</param>
        private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            Logger.Instance.Info("集約エラーハンドラ【開始】");

            // ロック取得前のエラー対応
            if (!DataAccessMutex.IsStarted())
            {
                // Before DataAccessMutex has started, the exception is only logged at Warn level
                // and the app exits without a message.
                Logger.Instance.Warn(e.Exception.InnerException);
                this.ExitApplication(e);
                return;
            }

            // 通信切断系の障害はログ書いて抜けるだけにする
            if (PipeExceptionValidator.IsPipeException(e.Exception))
            {
                // 内側の例外情報を書く
                Logger.Instance.Warn(e.Exception.InnerException);
                this.ExitApplication(e);
                return;
            }

            // Each HandleException returns true when e.Exception is of its type, so the first
            // matching type in this order wins and the rest are skipped. Specific types come
            // first, because Exception, last, matches any remaining one.
            if (!this.HandleException<MSG001Exception>(e, () => MessageUtil.Instance.MSG001())) //対象プロセスが起動していない場合
            if (!this.HandleException<MSG906Exception>(e, () => MessageUtil.MSG906())) //年末調整データがなくなっていた場合
            if (!this.HandleException<MSG909Exception>(e, () => MessageUtil.MSG909(e.Exception.Message))) //年末調整データが変更された場合
            if (!this.HandleException<PipeException>(e, () => { })) //PipeException対応
            if (!this.HandleException<Exception>(e, () => MessageUtil.Instance.MSG999(GetValidException(e))))
            {
                // 上記で処理されなかったらログ出力する。
                Logger.Instance.Fatal("未処理の例外発生", e.Exception);
            }

            // Every path of this handler ends here or in an earlier ExitApplication call, so any
            // unhandled exception shuts the app down.
            this.ExitApplication(e);
        }

        /// <summary>
        /// 有効な例外を取得します。
        /// </summary>
        /// <param name="e">未処理の例外イベントハンドラに渡される引数</param>
        /// <returns>有効な例外</returns>
        private Exception GetValidException( DispatcherUnhandledExceptionEventArgs e )
        {
            // Returns a placeholder rather than null so MSG999 always receives an exception.
            if (e == null || e.Exception == null) return new Exception("不明な例外");

            if (e.Exception.InnerException != null) return e.Exception.InnerException;

            return e.Exception;
        }

        /// <summary>
        /// アプリケーション実行時エラー発生時の処理
        /// </summary>
        /// <typeparam name="TException">例外の種類</typeparam>
        private bool HandleException<TException>(DispatcherUnhandledExceptionEventArgs e, Action showMessage) where TException : Exception
        {
            var exception = e.Exception as TException;
            if (exception != null)
            {
                // The message is shown only once a main window exists; the exception is logged
                // either way.
                if (this.MainWindow != null)
                {
                    showMessage();
                }

                // The inner exception is logged when present, matching GetValidException's
                // preference.
                if (exception.InnerException != null)
                {
                    Logger.Instance.Error(exception.InnerException);
                }
                else
                {
                    Logger.Instance.Error(exception);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Applicationの終了。
        /// </summary>
        /// <param name="e">ハンドルされない例外の情報を返すイベント データ。</param>
        private void ExitApplication(DispatcherUnhandledExceptionEventArgs e)
        {
            Logger.Instance.Info("集約エラーハンドラ【終了】");
            // Marking the exception handled stops WPF's default crash behaviour, so Shutdown(0)
            // ends the process with exit code 0.
            e.Handled = true;
            this.Shutdown(0);
        }
    }
}
