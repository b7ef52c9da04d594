using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using Obtato.CommonApp.CCProxy;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Presentation.Command.Common;
using Obtato.Drive.Client.Presentation.Entity.File;

namespace Obtato.Drive.Client.Presentation.Observer
{
    /// <summary>
    /// 開いたファイルを編集しているプロセスの監視
    /// YDInfo に記録したプロセスが終了したら、そのファイルの変更をドライブへ反映(UpdateFileReflection)する。
    /// プロセスが動いている間も、即時アップロード指定のファイルは反映する。
    /// </summary>
    public class ExternalProcessObserver
    {
        /// <summary>
        /// 監視間隔(ミリ秒)
        /// </summary>
        private const int INTERVAL = 3000;

        /// <summary>
        /// 唯一のインスタンス
        /// </summary>
        public static ExternalProcessObserver Instance { get; } = new ExternalProcessObserver();

        private Timer _timer;

        private Dispatcher _dispatcher;

        /// <summary>
        /// 監視中か(ファイル編集の監視が止まっていればfalse)
        /// </summary>
        public bool IsBusy
        {
            get { return _timer != null; }
        }

        private ExternalProcessObserver()
        {
        }

        /// <summary>
        /// 監視を始める。反映処理は渡されたDispatcher(UIスレッド)で行う。
        /// </summary>
        public void StartProcess(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
            if (_timer == null)
            {
                _timer = new Timer(Observe, null, INTERVAL, INTERVAL);
            }
        }

        /// <summary>
        /// 監視を止める。
        /// </summary>
        public void StopProcess()
        {
            var timer = _timer;
            _timer = null;
            timer?.Dispose();
        }

        /// <summary>
        /// セッション終了(シャットダウン・ログオフ)の待機を解く。
        /// </summary>
        public void EndSession()
        {
            AppModel.Instance.EndUpdateSelect = AppModel.EndUpdate.CompleteEndSession;
        }

        private void Observe(object state)
        {
            try
            {
                YDInfo ydInfo = new YDInfo();
                using (ydInfo)
                {
                    ydInfo.Begin();
                    ydInfo.ReadFile();
                    ydInfo.End();
                }

                // プロセスごとに、終了していれば全ファイル(0)、動いていれば即時アップロード指定のファイル(1)を反映する
                foreach (var files in ydInfo.OpenFiles.Where(n => n.IsLoginUserFile() && n.OpenApp == 0 && !string.IsNullOrEmpty(n.ProcessName))
                    .GroupBy(n => n.ProcessName, StringComparer.OrdinalIgnoreCase))
                {
                    var processName = files.Key;
                    int mode;
                    if (!IsRunning(processName))
                    {
                        mode = 0;
                    }
                    else if (files.Any(n => n.ImmediateUpload))
                    {
                        mode = 1;
                    }
                    else
                    {
                        continue;
                    }

                    _dispatcher?.BeginInvoke(new Action(() => new UpdateFileReflection().Execute(new object[] { processName, mode })));
                }
            }
            catch (Exception ex)
            {
                new Logger().Error(MaintenanceCode.Empty, "外部プロセスの監視に失敗しました。", ex);
            }
        }

        private static bool IsRunning(string processName)
        {
            var name = Path.GetFileNameWithoutExtension(processName);
            return Process.GetProcessesByName(name).Any();
        }

        /// <summary>
        /// 通信センター(CCProxy)を使う間、その準備と後始末をする
        /// </summary>
        public class CCProxyWrapper : IDisposable
        {
            private readonly CCProxySetup _setup = new CCProxySetup();

            public CCProxyWrapper()
            {
                _setup.Setup();
            }

            public void Dispose()
            {
                _setup.Teardown();
            }
        }

        /// <summary>
        /// 通信センターのログイン状態を確認する
        /// </summary>
        public class LoginChecker : IDisposable
        {
            private readonly CCProxyWrapper _wrapper = new CCProxyWrapper();

            public bool IsLoggedIn()
            {
                return new LoginExternal().IsLoggedIn();
            }

            public void Dispose()
            {
                _wrapper.Dispose();
            }
        }

        /// <summary>
        /// 共有プロセス(ファイルを開く製品)のパスを通信センターから得る
        /// </summary>
        public class GetSharedProcessPathWrapper
        {
            public string GetSharedProcessPath()
            {
                using (new CCProxyWrapper())
                {
                    return new GetSharedProcessPath().Execute();
                }
            }
        }
    }
}
