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

        private void SetupLog4Net() {
            var appender = new log4net.Appender.FileAppender() {
                File = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), @"Obtato\SystemLog\Common\BatchInstaller\WebInstaller.txt")
            };
            appender.Layout = new log4net.Layout.PatternLayout("%d [%t] %-5p - %m%n");
            appender.ActivateOptions();
            log4net.Config.BasicConfigurator.Configure(appender);

            // ロガーの階層を探索してログレベルを設定
            ((log4net.Repository.Hierarchy.Hierarchy)log4net.LogManager.GetRepository()).Root.Level = log4net.Core.Level.All;
        }

        /// <summary>
        /// 会計ソフトから渡されたコマンドライン引数ただひとつ
        /// </summary>
        public string commandLine { get; private set; }
        public string moduleURL { get; set; }
        public string moduleID { get; set; }
        public uint fileSize { get; set; }
        public string latestModuleListPath { get; set; }
        public bool bParamSingle { get; set; }
        

        private void Application_Startup(object sender, StartupEventArgs e) {
            SetupLog4Net();
            //コマンドライン解析
            var logger = log4net.LogManager.GetLogger(System.Reflection.Assembly.GetExecutingAssembly().FullName);
            logger.Info("起動");

            if (e.Args.Length == 0) {
                logger.Error("コマンドライン引数なし");
                Environment.ExitCode = -1;
                this.Shutdown(Environment.ExitCode);
                return;
            }

            commandLine = e.Args[0].ToString();
            var cmdsplit = commandLine.Split(',');
            if(cmdsplit.Length == 3) {
                bParamSingle = false;
                moduleURL = cmdsplit[0].Trim();
                moduleID = cmdsplit[1].Trim();
                if (moduleID.Length != 10) {
                    logger.ErrorFormat("ModuleID不正:{0}", moduleID);
                    Environment.ExitCode = -1;
                    this.Shutdown(Environment.ExitCode);
                    return;
                }
                uint fileSize_;
                if (UInt32.TryParse(cmdsplit[2].Trim(), out fileSize_)) {
                    this.fileSize = fileSize_;
                } else {
                    logger.ErrorFormat("ファイルサイズ不正:{0}", cmdsplit[2]);
                    Environment.ExitCode = -1;
                    this.Shutdown(Environment.ExitCode);
                    return;
                }
            }else if(cmdsplit.Length == 1){
                bParamSingle = true;
                latestModuleListPath = cmdsplit[0].Trim();
            } else {
                logger.ErrorFormat("コマンドライン引数不正:{0}", commandLine);
                Environment.ExitCode = -1;
                this.Shutdown(Environment.ExitCode);
                return;
            }
        }

        protected override void OnExit(ExitEventArgs e) {
            e.ApplicationExitCode = Environment.ExitCode;
            base.OnExit(e);
            //Environment.ExitCodeで終了ステータスを返す
        }
    }
}
