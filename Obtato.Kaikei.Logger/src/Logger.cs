/*
 * Configures log4net once, on first use of Logger, from an XML file embedded in this assembly and
 * then from a same-named file beside the executable if one exists, so the external file is applied
 * after the embedded settings. GetLogger returns a logger of the fixed name from the repository
 * tied to its caller's assembly.
 */
using System;
using System.Reflection;
using System.IO;

namespace Obtato.Kaikei.Logger
{
    /// <summary>
    /// ロガー
    /// </summary>
    public static class Logger
    {
        #region Public 定数
        /// <summary>
        /// ログ設定ファイル名
        /// </summary>
        public const string LogConfig = "Obtato.Kaikei.Logger.config.xml";
        /// <summary>
        /// ロガー名
        /// </summary>
        public const string LoggerName = "Logger.Release";
        #endregion

        /// <summary>
        /// スタティックコンストラクタ
        /// </summary>
        static Logger()
        {
            // 埋め込みリソースとしてあるXMLファイルから設定を読む
            using (var s = typeof(Logger).Assembly.GetManifestResourceStream(LogConfig))
            {                
                log4net.Config.XmlConfigurator.Configure(s);
            }

            // exeと同じディレクトリにある、外部xmlファイルを読む
            string f = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LogConfig);
            // The external file is optional; without it only the embedded configuration applies.
            if (File.Exists(f))
            {
                using (var fs = new FileStream(f, FileMode.Open, FileAccess.Read))
                {
                    log4net.Config.XmlConfigurator.Configure((Stream)fs);
                }
            }
        }

        /// <summary>
        /// ロガーを取得する
        /// </summary>
        public static log4net.ILog GetLogger()
        {
            // GetCallingAssembly here yields the assembly that called GetLogger, which log4net
            // uses to pick the repository.
            return log4net.LogManager.GetLogger(Assembly.GetCallingAssembly(), LoggerName);
        }

    }
}
