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

        public void Fatal(MaintenanceCode code, string message)
        {
            Write("FATAL", code, message, null);
        }

        public void Debug(string message)
        {
            Write("DEBUG", null, message, null);
        }

        public void Debug(MaintenanceCode code, string message)
        {
            Write("DEBUG", code, message, null);
        }

        /// <summary>呼び出し元のモジュール (このライブラリを読み込んだ実行ファイル) のパスとバージョンを記録します。</summary>
        public void InfoVersionLog()
        {
            var entry = System.Reflection.Assembly.GetEntryAssembly() ?? typeof(Logger).Assembly;
            InfoVersionLog(entry.Location);
        }

        /// <summary>指定したモジュールのパスとファイルバージョンを記録します。</summary>
        public void InfoVersionLog(string modulePath)
        {
            string version = System.IO.File.Exists(modulePath) ? FileVersionInfo.GetVersionInfo(modulePath).FileVersion : null;
            Write("INFO", null, string.Format("{0} {1}", modulePath, version), null);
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
