using System;
using System.Net;
using log4net;

namespace WebInstallerClient.Common.SecurityProtocol {
    /// <summary>
    /// 通信プロトコルの設定
    /// </summary>
    public static class SecurityProtocolUtil {
        /// <summary>
        /// TLS1.2を有効にする（設定できなければ既定のプロトコルのまま続行）
        /// </summary>
        public static void SetTLS12() {
            try {
                ServicePointManager.SecurityProtocol |= SecurityProtocolTypeExtensions.Tls12;
            } catch (NotSupportedException ex) {
                log4net.LogManager.GetLogger(System.Reflection.Assembly.GetExecutingAssembly().FullName).Error("TLS1.2を設定できませんでした", ex);
            }
        }
    }
}
