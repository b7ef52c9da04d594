/*
 * Shows a web page by writing a temporary HTML file from the Resources.AutoPost template and
 * opening it with the default handler. The template is filled with the post address, the target
 * URL, the current access token and a Misoca flag. CreateWebPage reads the token from the shared
 * memory mapping. ShowWeb opens the file, then starts a background worker that deletes it after
 * the WPF application exits or 60 seconds pass. With showWaiting, the same work is handed to the
 * waiting dialog's ThreadAction instead of running on the calling thread.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.ShowWeb.View;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common
{
    public class ShowWebWithAuth : IShowWebWithAuth
    {
        /// <summary>
        /// Milliseconds the cleanup worker waits for application exit before deleting the temporary
        /// file; 60000 ms is 60 s.
        /// </summary>
        private readonly static int WaitforFileDelete = 60000;

        private bool isDisposed = false;

        private IRegistryManager registry = null;              // レジストリの値を取得するManager
        private IProcessWrapper process = null;                // プロセスの起動を行うManager

        // Webページ簡易表示ダイアログ
        private IShowWebWithAuthViewManager progress = null;

        public ShowWebWithAuth()
        {
            registry = new RegistryManager();
            process = new ProcessWrapper();
            progress = new ShowWebWithAuthViewManager();
        }

        public void Execute(IntPtr parent, string url, bool showWaiting)
        {
            Execute(parent, url, showWaiting, false);
        }

        public void Execute(IntPtr parent, string url, bool showWaiting, bool isMisoca)
        {
            Action showAction = () =>
            {
                var path = CreateWebPage(url, isMisoca);
                ShowWeb(path);
            };

            // The dialog receives the action and is shown owned by the parent handle. Whether this
            // blocks depends on the view manager.
            if (showWaiting)
            {
                // 表示への指示
                progress.ThreadAction = showAction;
                progress.Show(parent);
            }
            else
            {
                showAction();
            }
        }

        private string CreateWebPage(string url, bool isMisoca)
        {
            // Files go into a folder named by Resources.CCProcessName under the temp path, created
            // on first use.
            var tmpFolderPath = Path.Combine(Path.GetTempPath(), Resources.CCProcessName);
            if (!Directory.Exists(tmpFolderPath))
            {
                Directory.CreateDirectory(tmpFolderPath);
            }
            string path;
            // Retries random names until one is free, so the append-mode writer below starts a
            // fresh file rather than extending an old one.
            do
            {
                path = Path.Combine(tmpFolderPath, Path.GetRandomFileName() + Resources.Ext_Html);
            } while (File.Exists(path));

            using (var mmfManager = new MMFManager(Resources.MMFName))
            {
                // Opened directly, without MMFSetup's boot step, so the mapping must already
                // exist. The token is whatever is stored at this moment.
                mmfManager.Open();
                var current = mmfManager.Read<UniIDAuthInfo>();

                var token = current.AccessToken;
                // The Misoca flag enters the template as 1 or 0. The post URL, target URL and
                // token are HTML-encoded because they are placed into HTML.
                var isMisocaValue = isMisoca ? 1 : 0;

                // 社内で開発をするときは、社内のWebアプリケーションを見るようにする。
                var autoPost = string.Format(Resources.AutoPost, HttpUtility.HtmlEncode(postUrl), HttpUtility.HtmlEncode(url), HttpUtility.HtmlEncode(token), isMisocaValue);

                using (var writer = new StreamWriter(path, true, Encoding.UTF8))
                {
                    writer.WriteLine(autoPost);
                }
            }
            return path;
        }

        private void ShowWeb(string path)
        {
            // The file is handed to the default handler before the cleanup worker starts, so it
            // still exists when the handler is launched.
            process.ExecuteDefault(path);
            var worker = new BackgroundWorker();
            worker.DoWork += (s, e) =>
            {
                try
                {
                    var waitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
                    Action register = new Action(() =>
                    {
                        // The Exit handler is attached on the WPF application's dispatcher thread.
                        // If there is no WPF application, the null reference is caught below and
                        // the file stays in place.
                        Application.Current.Exit += ((sender, args) =>
                        {
                            waitHandle.Set();
                        });
                    });
                    Application.Current.Dispatcher.Invoke(register);
                    // WaitOne is true when the application exited and false on timeout; the file
                    // is deleted in both cases.
                    e.Result = waitHandle.WaitOne(WaitforFileDelete);
                    File.Delete(path);
                }
                catch
                {
                    // 一時ファイルが消せなかった場合は、どうしようもないので、そのままにしておく
                }
            };
            worker.RunWorkerAsync();
        }

        private string postUrl
        {
            get
            {
                return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL,
                     Resources.Registry_LoginGeneratorYSATURL, Resources.LoginGeneratorYSATURL);
            }
        }

        #region FinalizeとDispose
        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~ShowWebWithAuth()
        {
            Dispose(false);
        }

        /// <summary>
        /// ファイナライザからのコール、もしくはIDisposeからのコール
        /// </summary>
        /// <param name="disposing">IDisposeからならばtrue、ファイナライザからならばfalse</param>
        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
            {
                return;
            }
            isDisposed = true;

            // ディスポーザ処理をここに記述
            // 他のIDisposableオブジェクトは、disposingがtrueの時のみファイナライズしてください
        }

        /// <summary>
        /// もしusingで囲めないとき(Win32などのAPI呼び出しなど)はこれを直接コールしてください
        /// </summary>
        public void Dispose()
        {
            // 先にディスポーザ処理をして
            Dispose(true);

            // ファイナライザの起動をしないように
            // これが警告が出るのでぬわぁぁぁぁ。。。・゜・(ノД`)・゜・。
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
