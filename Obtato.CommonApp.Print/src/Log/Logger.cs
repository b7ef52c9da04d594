/*
 * Provides log4net pattern converters and a static logging wrapper. The first use of Logger loads
 * a log4net configuration from an embedded resource into a repository created for the calling
 * assembly, then fetches the release-named logger. Info and Error forward messages at the matching
 * level. The converters let the configuration insert the user's Documents folder, or ProgramData
 * for the LocalSystem account, and the process name.
 */
using log4net;
using log4net.Config;
using log4net.Util;
using System;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using log4net.Core;
using log4net.Repository;
using log4net.Repository.Hierarchy;

namespace Obtato.CommonApp.Print.Log
{
    public class MyDocumentFolderPatternConverter : PatternConverter
    {
        protected override void Convert(TextWriter writer, object state)
        {
            string personalPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal); // "C:\Users\{User}\Docments"を取得
            // For an account other than LocalSystem without a Documents folder, nothing is
            // written. Any exception during the identity check is swallowed.
            if (!string.IsNullOrEmpty(personalPath))
            {
                writer.Write(personalPath);
            }
            else
            {
                // systemアカウントでService等で動いている場合は、SpecialFolder.Personalを取得できない
                try
                {
                    WindowsIdentity currentAccount = WindowsIdentity.GetCurrent();
                    if (currentAccount != null && currentAccount.User.IsWellKnown(WellKnownSidType.LocalSystemSid))
                    {
                        // "C:\ProgramData"を取得
                        string commonDocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                        writer.Write(commonDocumentsPath);
                    }
                }
                catch
                {
                }
            }
        }
    }

    public class ProcessNamePatternConverter : PatternConverter
    {
        protected override void Convert(TextWriter writer, object state)
        {
            writer.Write(System.Diagnostics.Process.GetCurrentProcess().ProcessName);
        }
    }

    public static class Logger
    {
        private const string LogConfig = "Obtato.CommonApp.Print.Log.log.config";
        private const string DebugLoggerName = "Obtato.CommonApp.Print.Debug";
        private const string ReleaseLoggerName = "Obtato.CommonApp.Print.Release";

        private static ILogger _logger;

        /// <summary>
        /// Runs once, before the first Info or Error call.
        /// </summary>
        static Logger()
        {
            LoadConfig();
        }

        /// <summary>
        /// log4netの設定ファイルをロード
        /// </summary>
        private static void LoadConfig()
        {
            // Every exception is swallowed, so loading the configuration can never make type
            // initialization fail.
            try
            {
                ILoggerRepository repository = LogManager.CreateRepository(Assembly.GetCallingAssembly(), typeof(Hierarchy));
                // The resource name must match the embedded config file's manifest name.
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(LogConfig))
                {
                    XmlConfigurator.Configure(repository, stream);
                }
                //結合テスト以降はReleaseのみ出力

                _logger = LoggerManager.GetLogger(Assembly.GetCallingAssembly(), ReleaseLoggerName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Log4Netへの情報ログ書込みのラッパー
        /// </summary>
        /// <param name="message">書込む情報メッセージ</param>
        public static void Info(string message)
        {
            // Passing typeof(Logger) as the stack boundary makes log4net report the caller of this
            // wrapper as the log location, not the wrapper itself.
            _logger.Log(typeof(Logger), Level.Info, message, null);
        }

        /// <summary>
        /// Log4Netへのエラーログ書込みのラッパー
        /// </summary>
        /// <param name="message">書込むエラーメッセージ</param>
        /// <param name="ex">例外</param>
        public static void Error(string message, Exception ex)
        {
            _logger.Log(typeof(Logger), Level.Error, message, ex);
        }

        /// <summary>
        /// Log4Netへのエラーログ書込みのラッパー
        /// </summary>
        /// <param name="message">書込むエラーメッセージ</param>
        public static void Error(string message)
        {
            _logger.Log(typeof(Logger), Level.Error, message, null);
        }
    }
}
