using System;
using log4net;

namespace Obtato.Drive.Client.Common.Logging
{
    /// <summary>
    /// 保守コード(ログの分類)
    /// </summary>
    public enum MaintenanceCode
    {
        /// <summary>指定なし</summary>
        Empty = 0,
    }

    /// <summary>
    /// ドライブクライアントのログ出力(log4net)
    /// </summary>
    public class Logger
    {
        private static readonly ILog Log = LogManager.GetLogger("Obtato.Drive.Client");

        /// <summary>情報を出力する</summary>
        public void Info(string message)
        {
            Log.Info(message);
        }

        /// <summary>エラーを出力する</summary>
        public void Error(MaintenanceCode code, string message, Exception ex)
        {
            Log.Error(code == MaintenanceCode.Empty ? message : $"[{code}] {message}", ex);
        }
    }
}
