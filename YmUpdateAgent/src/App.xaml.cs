/*
 * WPF application that runs a single update-notification pass at startup and then quits. Startup
 * logs the first module's path and a start message, runs AppFireworks.Fire synchronously and calls
 * Shutdown. Exit disposes that AppFireworks instance, and unhandled dispatcher exceptions are
 * logged before shutting down.
 */
using System.Windows;

namespace Obtato.YmUpdateAgent
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        private static readonly Obtato.YmUtil.Logger logger = new Obtato.YmUtil.Logger();

        private AppFireworks works;

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                // FullyQualifiedName is the first module's full file path, not a version number,
                // and that path is what InfoVersionLog receives.
                string version = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
                //  アップデートDLLのバージョンの出力
                logger.InfoVersionLog(version);
                logger.Info(new Obtato.IxroTo.Log.MaintenanceCode(20333), "アップデート通知を起動しました。");
                //　通知の開始
                works = new AppFireworks();
                // Fire blocks until every check and product has been handled, so Shutdown below
                // runs only after the whole pass.
                works.Fire(e.Args);
                //　通知の終了
                Shutdown();
            }
            catch (System.Exception exc)
            {
                logger.Fatal(new Obtato.IxroTo.Log.MaintenanceCode(20335), "エラーが発生しました。", exc);
                // Any exception from Fire, including the rethrown WMI retry failure, ends here, so
                // the process still shuts down instead of staying idle.
                Shutdown();
            }
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            try
            {
                // works is null if startup failed before the instance was created.
                if (works != null)
                {
                    works.Dispose();
                }
                logger.Info(new Obtato.IxroTo.Log.MaintenanceCode(20334), "アップデート通知を終了しました。");
            }
            catch
            {
            }
        }

        private void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                logger.Fatal(new Obtato.IxroTo.Log.MaintenanceCode(20335), "エラーが発生しました。", e.Exception);
            }
            catch
            {
            }
            // Shutdown sits outside the try so it runs even if logging throws.
            Shutdown();
        }
    }
}
