using System;
using log4net;

namespace Obtato.UserRegistration.Suggestion.Log
{
    /// <summary>
    /// ユーザー登録のログ出力。log4net のロガー "Obtato.UserRegistration" に書き、保守コードを
    /// "[61900-1] メッセージ" のように前に付けます。出力先は log4net の構成で決まります。
    /// </summary>
    public sealed class Logger
    {
        private static readonly Logger instance = new Logger();

        private readonly ILog log = LogManager.GetLogger("Obtato.UserRegistration");

        private Logger()
        {
        }

        /// <summary>ロガーのインスタンス</summary>
        public static Logger Instance
        {
            get { return instance; }
        }

        public void Info(MaintenanceCode code, string message, Exception exception = null)
        {
            log.Info(Format(code, message), exception);
        }

        public void Warn(MaintenanceCode code, string message, Exception exception = null)
        {
            log.Warn(Format(code, message), exception);
        }

        public void Error(MaintenanceCode code, string message, Exception exception = null)
        {
            log.Error(Format(code, message), exception);
        }

        private static string Format(MaintenanceCode code, string message)
        {
            return code == null ? message : string.Format("[{0}] {1}", code, message);
        }
    }
}
