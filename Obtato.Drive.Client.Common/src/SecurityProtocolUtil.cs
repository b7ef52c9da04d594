using System.Net;

namespace Obtato.Drive.Client.Common
{
    /// <summary>
    /// 通信のセキュリティプロトコル設定
    /// </summary>
    public static class SecurityProtocolUtil
    {
        /// <summary>
        /// TLS1.2を使う(https通信の前に呼ぶ)
        /// </summary>
        public static void SetTLS12()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }
    }
}
