using System;

namespace Obtato.MessageCenter.Client.Log
{
    /// <summary>
    /// 通信部品 (CCProxy) のログの受け口。CCProxy は実行中のプログラムからこの型を名前で探し、
    /// 静的メソッド (主コード, 枝番, メッセージ, 例外) を呼び出します。
    /// </summary>
    public static class LoggerExtRef
    {
        public static void Debug(int mainCode, int subCode, string message, Exception ex)
        {
            Logger.Instance.Debug(new MaintenanceCode(mainCode, subCode), message, ex);
        }

        public static void Info(int mainCode, int subCode, string message, Exception ex)
        {
            Logger.Instance.Info(new MaintenanceCode(mainCode, subCode), message, ex);
        }

        public static void Warn(int mainCode, int subCode, string message, Exception ex)
        {
            Logger.Instance.Warn(new MaintenanceCode(mainCode, subCode), message, ex);
        }

        public static void Error(int mainCode, int subCode, string message, Exception ex)
        {
            Logger.Instance.Error(new MaintenanceCode(mainCode, subCode), message, ex);
        }

        public static void Fatal(int mainCode, int subCode, string message, Exception ex)
        {
            Logger.Instance.Fatal(new MaintenanceCode(mainCode, subCode), message, ex);
        }
    }
}
