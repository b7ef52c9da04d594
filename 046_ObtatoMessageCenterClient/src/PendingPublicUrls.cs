using Obtato.CommonApp.CCProxy.Communication.Util;
using CommunicationResources = Obtato.CommonApp.CCProxy.Communication.Properties.Resources;

namespace Obtato.MessageCenter.Client
{
    /// <summary>
    /// 公開 URL のうち、通信部品 (CCProxy) の IPublicURLManager にまだ無いもの: 支払登録と契約内容のページ。
    /// 他の公開 URL と同じく、HKLM のデバッグ用キー (ServiceURL) の値で置き換えられ、無ければ既定値です。
    /// IPublicURLManager が持つようになれば、呼び出し元はそちらを使います。
    /// </summary>
    internal static class PendingPublicUrls
    {
        public static string ProductRegisterURL
        {
            get { return Get("ProductRegisterURL", Properties.Resources.ProductRegisterURL); }
        }

        public static string ContractInfoURL
        {
            get { return Get("ContractInfoURL", Properties.Resources.ContractInfoURL); }
        }

        private static string Get(string valueName, string defaultValue)
        {
            return new RegistryManager().GetFromHKLM<string>(CommunicationResources.RegistryKey_DebugServiceURL, valueName, defaultValue);
        }
    }
}
