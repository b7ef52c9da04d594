using Obtato.Drive.Client.Common.Logging;

namespace Obtato.Drive.Client.Common.OpeLog
{
    /// <summary>
    /// 操作ログの出力(操作コードと付加情報をログに残す)
    /// </summary>
    public class OpeLogger18
    {
        /// <summary>唯一のインスタンス</summary>
        public static OpeLogger18 Instance { get; } = new OpeLogger18();

        private OpeLogger18()
        {
        }

        /// <summary>
        /// 操作ログを出力する
        /// </summary>
        /// <param name="operationCode">操作コード(例 YD010-010)</param>
        /// <param name="detail">付加情報(なければnull)</param>
        public void WriteOperationLog(string operationCode, string detail)
        {
            new Logger().Info(detail == null ? $"操作ログ：{operationCode}" : $"操作ログ：{operationCode} {detail}");
        }
    }
}
