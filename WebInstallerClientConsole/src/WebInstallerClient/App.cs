/*
 * Sets up log4net to write every level to a text file under the user's Documents folder, then
 * parses the first command-line argument. Three comma-separated parts fill moduleURL, moduleID and
 * fileSize; one part sets bParamSingle and latestModuleListPath for the main window to read.
 * Invalid input sets Environment.ExitCode to -1 and shuts down. OnExit copies Environment.ExitCode
 * into the process exit code, so other handlers report their result by setting it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using log4net;
using log4net.Config;
using log4net.Repository.Hierarchy;
using log4net.Appender;
using log4net.Layout;
using log4net.Core;

namespace WebInstallerClient
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Assigned by MainWindowBar when its window loads.
        /// </summary>
        public MainWindowBar mainBar
        {
            get;
            set;
        }

        public string commandLine
        {
            get;
            private set;
        }

        public string moduleURL
        {
            get;
            set;
        }

        public string moduleID
        {
            get;
            set;
        }

        public uint fileSize
        {
            get;
            set;
        }

        public string latestModuleListPath
        {
            get;
            set;
        }

        /// <summary>
        /// True selects the one-part module-list mode; the main window branches on it to pick its
        /// download URL.
        /// </summary>
        public bool bParamSingle
        {
            get;
            set;
        }

        private void SetupLog4Net()
        {
            FileAppender fa = new FileAppender();
            fa.File = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"Obtato\SystemLog\Common\BatchInstaller\WebInstaller.txt");
            fa.Layout = new PatternLayout("%d [%t] %-5p - %m%n");
            // Must run after File and Layout are set, since the appender applies its options only
            // then.
            fa.ActivateOptions();
            BasicConfigurator.Configure(fa);
            Hierarchy hr = (Hierarchy)LogManager.GetRepository();
            hr.Root.Level = Level.All;
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            //ログ初期化
            SetupLog4Net();
            ILog Log = LogManager.GetLogger(Assembly.GetExecutingAssembly().FullName);
            Log.Info("起動");

            //引数がなければエラー
            if (e.Args.Length == 0)
            {
                Log.Error("コマンドライン引数なし");
                Environment.ExitCode = -1;
                this.Shutdown(Environment.ExitCode);
                return;
            }

            //引数の分解
            commandLine = e.Args[0].ToString();
            // For example "url, ABCDEFGHIJ, 2048" gives three trimmed parts; two or four parts
            // reach the error branch, and a comma inside the URL changes the count.
            string[] strparams = commandLine.Split(',');
            if (strparams.Length == 3)
            {
                bParamSingle = false;
                moduleURL = strparams[0].Trim();

                //ModuleIDの長さチェック
                moduleID = strparams[1].Trim();
                // The ID must be exactly ten characters after trimming, or the program ends.
                if (moduleID.Length != 10)
                {
                    Log.ErrorFormat("ModuleID不正:{0}", moduleID);
                    Environment.ExitCode = -1;
                    this.Shutdown(Environment.ExitCode);
                    return;
                }

                //サイズが数値でなくてもエラー
                uint fSize;
                // Fails on text such as "-1", "2MB" or any number above 4294967295.
                if (uint.TryParse(strparams[2].Trim(), out fSize))
                {
                    fileSize = fSize;
                }
                else
                {
                    Log.ErrorFormat("ファイルサイズ不正:{0}", strparams[2]);
                    Environment.ExitCode = -1;
                    this.Shutdown(Environment.ExitCode);
                    return;
                }
            }
            else if (strparams.Length == 1)
            {
                bParamSingle = true;
                latestModuleListPath = strparams[0].Trim();
            }
            else
            {
                Log.ErrorFormat("コマンドライン引数不正:{0}", commandLine);
                Environment.ExitCode = -1;
                this.Shutdown(Environment.ExitCode);
                return;
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // Whatever Environment.ExitCode last held becomes the process exit code: 0 or -1 from
            // the window handlers, or -1 from the startup checks.
            e.ApplicationExitCode = Environment.ExitCode;
            base.OnExit(e);
        }
    }
}
