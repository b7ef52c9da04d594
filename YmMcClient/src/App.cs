using System;
using System.Windows;

namespace Obtato.MessageCenter.Client
{
    /// <summary>
    /// マイポータル (メッセージセンター) のプログラム。起動引数から起動理由を読み (StartupState)、
    /// 常駐の本体 (Host: 多重起動の防止、タスクトレイのアイコン、メイン画面、お知らせの定期取得) を始めます。
    /// 既に動いているときは、そちらに依頼を渡して終わります。終了はトレイのメニューから行います。
    /// </summary>
    internal class App : Application
    {
        private Host host;

        [STAThread]
        public static int Main(string[] args)
        {
            var app = new App { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            return app.Run();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            try
            {
                this.host = new Host(new StartupState(e.Args));
            }
            catch (ApplicationAlreadyRunningException)
            {
                this.Shutdown();
                return;
            }

            this.host.Start();
            this.MainWindow = this.host.WindowManager.Window;
        }

        protected override void OnExit(ExitEventArgs e)
        {
            if (this.host != null)
            {
                this.host.Dispose();
            }
            base.OnExit(e);
        }
    }
}
