using System;
using System.Diagnostics;
using System.Globalization;
using Obtato.IxroTo.Log;

namespace Obtato.YmUtil
{
    /// <summary>
    /// 保守コード付きのログを出力します。出力先はトレースリスナー (構成ファイルで設定) です。
    /// </summary>
    public class Logger
    {
        public void Info(MaintenanceCode code, string message)
        {
            Write("INFO", code, message, null);
        }

        public void Warn(MaintenanceCode code, string message)
        {
            Write("WARN", code, message, null);
        }

        public void Warn(MaintenanceCode code, string message, Exception exception)
        {
            Write("WARN", code, message, exception);
        }

        public void Error(MaintenanceCode code, string message)
        {
            Write("ERROR", code, message, null);
        }

        public void Error(MaintenanceCode code, string message, Exception exception)
        {
            Write("ERROR", code, message, exception);
        }

        public void Fatal(MaintenanceCode code, string message, Exception exception)
        {
            Write("FATAL", code, message, exception);
        }

        /// <summary>サーバーへのアクセス (URL と呼び出すメソッド) を記録します。</summary>
        public void ServerAccessLog(string url, string methodName)
        {
            Write("ACCESS", null, string.Format("{0} {1}", url, methodName), null);
        }

        private static void Write(string level, MaintenanceCode code, string message, Exception exception)
        {
            string line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy/MM/dd HH:mm:ss.fff} [{1}] {2,-5} ({3}) {4}",
                DateTime.Now, System.Threading.Thread.CurrentThread.ManagedThreadId, level, code, message);
            if (exception != null)
            {
                line += Environment.NewLine + exception;
            }
            Trace.WriteLine(line);
        }
    }
}
