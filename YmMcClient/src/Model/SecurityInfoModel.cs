/*
 * Decides whether the TLS 1.2 guidance notice should be shown, through a single instance created
 * when the class is first used.
 */
namespace Obtato.MessageCenter.Client.Model
{
    using System.Runtime.ExceptionServices;
    using Obtato.CommonApp.CCProxy.Communication.Communicate;
    using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
    using Obtato.MessageCenter.Client.Files;
    using Obtato.MessageCenter.Client.Log;
    using Obtato.MessageCenter.Client.Properties;
    
    public class SecurityInfoModel
    {
        public static SecurityInfoModel Instance
        {
            get
            {
                return _Instance;
            }
        }

        private static SecurityInfoModel _Instance = new SecurityInfoModel();

        private SecurityInfoModel()
        {
        }

        public bool IsVisibleTls12NavigationMessage
        {
            get
            {
                // Because && short-circuits, TrySetTLS12 runs only when the client is online and
                // the TLS setting file is absent. Its result is read fresh on every access and
                // never cached.
                return  OnlineStatusWatcher.Instance.IsOnline &&
                        !TlsSettingFile.Exists() &&
                        !IsTls12Applied;
            }
        }

        private bool IsTls12Applied
        {
            get
            {
                return WebProxyUtility.TrySetTLS12();
            }
        }
    }
}
