using System.Net;

namespace Obtato.YmUtil
{
    /// <summary>
    /// 通信の暗号化プロトコルを設定します。
    /// </summary>
    public static class SecurityProtocolUtil
    {
        /// <summary>既に有効なプロトコルはそのままに、TLS 1.2 を有効にします。</summary>
        public static void SetTLS12()
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
        }
    }
}
