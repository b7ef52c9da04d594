/*
 * Sets up file logging and reads the command line when the WPF application starts, shutting down
 * with exit code -1 if the arguments cannot be parsed. OnExit copies Environment.ExitCode into the
 * application exit code, so a value set anywhere in the process, including by Downloader after a
 * size mismatch, becomes the process exit status.
 */
using System;
using System.Windows;
using System.Runtime;
using log4net;

namespace WebInstallerClient {
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application {
        /// <summary>
        /// 会計ソフトから起動される画面
        /// </summary>
        public MainWindowBar mainBar { get; set; }

        /// <summary>
        /// Every log line goes to one text file under the user's Personal (Documents) folder,
        /// written as date, thread, level padded to five characters and message.
        /// </summary>
        private void SetupLog4Net() {
            var appender = new log4net.Appender.FileAppender() {
                File = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), @"Obtato\SystemLog\Common\BatchInstaller\WebInstaller.txt")
            };
            appender.Layout = new log4net.Layout.PatternLayout("%d [%t] %-5p - %m%n");
            // ActivateOptions must run after File and Layout are set so that the appender opens
            // the file with those settings; BasicConfigurator then attaches it to the root logger.
            appender.ActivateOptions();
            log4net.Config.BasicConfigurator.Configure(appender);

            // ロガーの階層を探索してログレベルを設定
            ((log4net.Repository.Hierarchy.Hierarchy)log4net.LogManager.GetRepository()).Root.Level = log4net.Core.Level.All;
        }

        /// <summary>
        /// 会計ソフトから渡されたコマンドライン引数ただひとつ
        /// </summary>
        public CommandLineParameter param { get; private set; }

        private void Application_Startup(object sender, StartupEventArgs e) {
            // Logging is configured first so that the startup message and any parse errors are
            // recorded.
            SetupLog4Net();
            //コマンドライン解析
            var logger = log4net.LogManager.GetLogger(System.Reflection.Assembly.GetExecutingAssembly().FullName);
            logger.Info("起動");

            param = new CommandLineParameter();
            // When parsing fails, startup stops here; the return prevents any further startup work
            // after Shutdown has been requested.
            if (!param.Parse(e.Args)) {
                Environment.ExitCode = -1;
                this.Shutdown(Environment.ExitCode);
                return;
            }
        }

        protected override void OnExit(ExitEventArgs e) {
            // Without this line, an exit code assigned to Environment.ExitCode after Shutdown was
            // called would not reach the process exit status.
            e.ApplicationExitCode = Environment.ExitCode;
            base.OnExit(e);
            //Environment.ExitCodeで終了ステータスを返す
        }
    }
}
