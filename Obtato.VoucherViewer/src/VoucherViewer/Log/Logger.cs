using System;
using log4net;

namespace Obtato.VoucherViewer.Log
{
    /// <summary>
    /// 証憑ビューアーのログ出力。log4net のロガー "Obtato.VoucherViewer" に書き、保守コードがあれば
    /// "[200-1] メッセージ" のように前に付けます。出力先は log4net の構成で決まります。
    /// </summary>
    public sealed class Logger
    {
        private static readonly Logger instance = new Logger();

        private readonly ILog log = LogManager.GetLogger("Obtato.VoucherViewer");

        private Logger()
        {
        }

        /// <summary>ロガーのインスタンス</summary>
        public static Logger Instance
        {
            get { return instance; }
        }

        public void Debug(MaintenanceCode code, string message)
        {
            log.Debug(Format(code, message));
        }

        public void Debug(MaintenanceCode code, string message, Exception exception)
        {
            log.Debug(Format(code, message), exception);
        }

        public void Info(string message)
        {
            log.Info(message);
        }

        public void Info(MaintenanceCode code, string message, Exception exception)
        {
            log.Info(Format(code, message), exception);
        }

        public void Error(string message)
        {
            log.Error(message);
        }

        public void Error(string message, Exception exception)
        {
            log.Error(message, exception);
        }

        private static string Format(MaintenanceCode code, string message)
        {
            return code == null ? message : string.Format("[{0}] {1}", code, message);
        }
    }
}
