using System;
using System.IO;
using System.Net;
using Obtato.IxroTo.BizLogic.NetworkSettingDialog;

namespace Obtato.IxroTo.BizLogic.Proxy
{
    /// <summary>
    /// 通信に使うプロキシを決めます。
    /// </summary>
    public static class ProxyConfig
    {
        /// <summary>プロキシを固定で指定するファイル (1 行目にアドレス、2 行目にポート)</summary>
        public static readonly string ProxyFilePath = Path.Combine(AppDataPath.Get("Proxy"), "proxy.txt");

        /// <summary>
        /// プロキシを取得します。useProxyFile のときは固定ファイル、そうでなければネットワーク設定
        /// (ProxyAddress/ProxyPort、https は HttpsProxyAddress/HttpsProxyPort を優先) を使います。
        /// どちらにも指定がなければシステムの設定に従います。ローカルアドレスはプロキシを通しません。
        /// </summary>
        public static IWebProxy GetProxy(bool isHttps, bool useProxyFile)
        {
            string address = null;
            int? port = null;
            if (useProxyFile)
            {
                if (File.Exists(ProxyFilePath))
                {
                    var lines = File.ReadAllLines(ProxyFilePath);
                    address = lines.Length > 0 ? lines[0].Trim() : null;
                    int value;
                    port = lines.Length > 1 && int.TryParse(lines[1].Trim(), out value) ? value : (int?)null;
                }
            }
            else
            {
                if (isHttps)
                {
                    address = NetworkSettingRegistry.GetString("HttpsProxyAddress");
                    port = NetworkSettingRegistry.GetInt("HttpsProxyPort");
                }
                if (string.IsNullOrEmpty(address))
                {
                    address = NetworkSettingRegistry.GetString("ProxyAddress");
                    port = NetworkSettingRegistry.GetInt("ProxyPort");
                }
            }

            if (string.IsNullOrEmpty(address))
            {
                return WebRequest.GetSystemWebProxy();
            }
            var builder = new UriBuilder(address.Contains("://") ? address : "http://" + address);
            if (port.HasValue)
            {
                builder.Port = port.Value;
            }
            return new WebProxy(builder.Uri, true);
        }
    }
}
