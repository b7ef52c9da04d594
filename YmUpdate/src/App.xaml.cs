/*
 * Starts the update selection module: at startup it builds an AppFireworks from the command-line
 * arguments and fires it. An AbortException ends the app quietly, while other startup errors and
 * unhandled dispatcher exceptions are logged as fatal with distinct maintenance codes before
 * shutdown. Because Shutdown raises Exit, every path ends in Application_Exit, which disposes the
 * fireworks object if one was created and logs completion.
 */
using System;
using System.Windows;
using Obtato.IxroTo.Controls;
using Obtato.YmUpdate.Mvvm;
using Obtato.YmUtil;
using Obtato.IxroTo.Log;

namespace Obtato.YmUpdate
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : Application
	{
        private AppFireworks works;

        static readonly Logger log = new Logger();

        public App()
        {
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                // The field is assigned before Fire runs, so Application_Exit can still dispose it
                // if Fire throws; if Create itself throws, the field stays null.
                works = AppFireworks.Create(e.Args);
                works.Fire();
            }
            // 20110616_オンラインアップデートが動作しない不具合
            catch (AbortException) 
            {
                // 企業ネットワーク設定での、インストーラー起動依頼で終了が必要な場合。。。
                this.Shutdown();
            }
            catch (Exception ex)
            {
                log.Fatal(new MaintenanceCode(20200, 3), "エラーが発生しました。", ex);
                this.Shutdown();
            }
        }

        private void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                log.Fatal(new MaintenanceCode(20200, 4), "エラーが発生しました。", e.Exception);
            }
            catch
            {
            }
            this.Shutdown();
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            try
            {
                if (this.works != null)
                {
                    this.works.Dispose();
                }

                log.Info(new MaintenanceCode(42001), "オンラインアップデートモジュール(選択処理)が終了しました。");
            }
            catch
            {
            }
        }
    }
}
