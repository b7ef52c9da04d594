/*
 * Sets up log4net for the calling assembly. LoadConfig creates a repository for that assembly and
 * configures it from an XML resource embedded in this assembly. If a file with the same name
 * exists in the given directory, it then configures the repository again from that file. GetLogger
 * fetches the named logger from the calling assembly's repository, so it finds that setup only
 * when called from the same assembly that called LoadConfig. The two pattern converters write the
 * Documents folder path and the process name wherever a layout uses them.
 */
using System.IO;
using System.Reflection;
using log4net;
using log4net.Config;
using log4net.Repository;
using log4net.Repository.Hierarchy;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.Util.Loggers
{
    /// <summary>
    /// Logger Help
    /// </summary>
    public class ConfiguredLogger
    {
        /// <summary>
        /// ロガー名
        /// </summary>
        public const string LoggerName = "Logger.Release";

        /// <summary>
        /// 設定ファイルの名称
        /// </summary>
        public static readonly string LogConfig = typeof(ConfiguredLogger).Namespace + ".Obtato.Kaikei.Logger.config.xml";

        /// <summary>
        /// ロガーの作成
        /// </summary>
        /// <param name="appDir">アプリケーションパス</param>
        public static void LoadConfig(string appDir)
        {
            try
            {
                // A second call for the same assembly makes log4net refuse to create the
                // repository again, and the catch below turns that into a silent no-op.
                ILoggerRepository repository = LogManager.CreateRepository(Assembly.GetCallingAssembly(), typeof(Hierarchy));
                //EmbeddedResourceストリームの取得
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(LogConfig))
                {
                    XmlConfigurator.Configure(repository, stream);
                }

                // ApplicationDirectoryにLogConfigがあったら、ロガーの設定取得
                string fullConfigPath = Path.Combine(appDir, LogConfig);
                // LogConfig begins with this namespace, so the file looked for is appDir plus
                // Obtato.CommonApp.CCProxy.Communication.Util.Loggers.Obtato.Kaikei.Logger.config.xml.
                if (File.Exists(fullConfigPath))
                {
                    using (FileStream fs = new FileStream(fullConfigPath, FileMode.Open, FileAccess.Read))
                    {
                        // This runs after the embedded configuration, so settings in the file are
                        // layered on top of it.
                        XmlConfigurator.Configure(repository, fs);
                    }
                }
            }
            catch
            {
                // Every failure is ignored, and logging keeps whatever configuration was applied
                // before the exception.
                ;
            }
        }

        /// <summary>
        /// ロガーの取得
        /// </summary>
        /// <returns>ロガー</returns>
        public static ILog GetLogger()
        {
            return LogManager.GetLogger(Assembly.GetCallingAssembly(), LoggerName);
        }
    }

    public class MyDocumentFolderPatternConverter : log4net.Util.PatternConverter
    {
        protected override void Convert(TextWriter writer, object state)
        {
            // SpecialFolder.Personal is the user's Documents folder.
            writer.Write(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
        }
    }

    public class ProcessNamePatternConverter : log4net.Util.PatternConverter
    {
        protected override void Convert(TextWriter writer, object state)
        {
            // ProcessName has no path or file extension.
            writer.Write(System.Diagnostics.Process.GetCurrentProcess().ProcessName);
        }
    }
}
