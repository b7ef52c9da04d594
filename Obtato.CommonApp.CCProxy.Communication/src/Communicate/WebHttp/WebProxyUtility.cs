/*
 * Holds network helpers shared by the web calls: timeout values, proxy discovery, WCF proxy
 * configuration and the TLS protocol switch. GetWebProxy loads a proxy module through reflection,
 * and ApplyProxyServerSettings uses its result to configure a BasicHttpBinding. Only GetTimeout
 * reads the registry, through RegQueryDWORD.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using log4net;
using log4net.Filter;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;
using Microsoft.Win32;
using Obtato.CommonApp.CCProxy.Communication.Properties;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    public static class WebProxyUtility
    {
        #region 定数

        /// <summary>
        /// 自分のプロダクトアンダーのパス
        /// </summary>
        private const string _registryPathCommon = @"Software\Obtato\";
        /// <summary>
        /// オンライン設定のパス
        /// </summary>
        private const string _onlineSettingPath = @"Software\Obtato\OnlineSetting\";
        /// <summary>
        /// タイムアウトSec
        /// </summary>
        private const string _keyTimeOutSec = "TimeoutSec";
        /// <summary>
        /// タイムアウトSecデフォルト値
        /// </summary>
        private const int _defaultTimeOutSec = 10;

        /// <summary>
        /// ログイン情報取得用タイムアウト
        /// </summary>
        private const int _loginTimeOutSec = 60;
        /// <summary>
        /// スマートOCR用タイムアウト
        /// </summary>
        private const int _smartTimeOutSec = 180;
        /// <summary>
        /// ログ送信用タイムアウト
        /// </summary>
        private const int _logTimeOutSec = 600;

        #endregion

        /// <summary>
        /// Created once in the static constructor and used only by GetWebProxy.
        /// </summary>
        private static IModulePathManager pathManager;

        static WebProxyUtility()
        {
            pathManager = new ModulePathManager();
        }

        public static IWebProxy GetWebProxy()
        {
            try
            {
                // Loads the assembly by file path, looks up the type and method named in the
                // resources, and invokes the method statically with arguments true and false. A
                // return value that is not an IWebProxy becomes null through as. A missing type or
                // method throws NullReferenceException directly, and this catch does not handle
                // it.
                return Assembly.LoadFile(Path.Combine(pathManager.YDFolder, Resources.ModuleName_StartupProxy))
                    .GetType(Resources.TypeName_StartupProxy).GetMethod(Resources.MethodName_GetWebProxy)
                    .Invoke(null, new object[2] { true, false }) as IWebProxy;
            }
            catch (TargetInvocationException ex)
            {
                // Only a NullReferenceException raised inside the invoked method is treated as no
                // proxy; any other failure is rethrown.
                if (ex.InnerException is NullReferenceException)
                {
                    return null;
                }

                throw;
            }
        }

        /// <summary>
        /// 通常のタイムアウトを取得
        /// </summary>
        /// <returns>タイムアウトSec</returns>
        public static int GetTimeout()
        {
            try
            {
                // Reads HKCU Software\Obtato\OnlineSetting\TimeoutSec. Any failure gives 10
                // seconds.
                return RegQueryDWORD(_onlineSettingPath, _keyTimeOutSec, _defaultTimeOutSec);
            }
            catch
            {
                return _defaultTimeOutSec;
            }
        }

        /// <summary>
        /// ログイン情報取得用タイムアウトを取得
        /// </summary>
        /// <returns>タイムアウトSec</returns>
        public static int GetTimeoutLoginAPI()
        {
            // This getter and the next two return fixed values of 60, 180 and 600 seconds and read
            // no registry.
            return _loginTimeOutSec;
        }

        /// <summary>
        /// スマートOCR用タイムアウトを取得
        /// </summary>
        /// <returns>タイムアウトSec</returns>
        public static int GetTimeoutSmartAPI()
        {
            return _smartTimeOutSec;
        }

        /// <summary>
        /// ログ送信用タイムアウトを取得
        /// </summary>
        /// <returns>タイムアウトSec</returns>
        public static int GetTimeoutLogAPI()
        {
            return _logTimeOutSec;
        }

        /// <summary>
        /// プロキシサーバ設定を適用
        /// </summary>
        /// <typeparam name="T">ChannelFactoryの方</typeparam>
        /// <param name="factory">ChannelFactory</param>
        public static void ApplyProxyServerSettings<T>(ChannelFactory<T> factory)
        {
            // The binding is cast with as, so an endpoint whose binding is not a BasicHttpBinding
            // gives null here and fails at the first property assignment below.
            BasicHttpBinding binding = factory.Endpoint.Binding as BasicHttpBinding;
            IWebProxy webProxy = GetWebProxy();
            // There are three outcomes. No proxy means the binding ignores the system default
            // proxy. A proxy of another IWebProxy type means the default proxy is used. A WebProxy
            // means its address is set explicitly below.
            if (webProxy == null)
            {
                binding.UseDefaultWebProxy = false;
                return;
            }

            if (!(webProxy is WebProxy))
            {
                binding.UseDefaultWebProxy = true;
                return;
            }

            binding.UseDefaultWebProxy = false;
            WebProxy webProxy2 = webProxy as WebProxy;
            if (webProxy2.Credentials != null)
            {
                // Any existing ClientCredentials behavior is replaced by one carrying the proxy
                // user name and password, and the proxy is set to Basic authentication.
                ClientCredentials item = factory.Endpoint.Behaviors.Find<ClientCredentials>();
                factory.Endpoint.Behaviors.Remove(item);
                NetworkCredential credential = webProxy2.Credentials.GetCredential(null, null);
                factory.Endpoint.Behaviors.Add(
                    new ClientCredentials
                    {
                        UserName = { UserName = credential.UserName, Password = credential.Password }
                    });
                binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.Basic;
            }

            binding.ProxyAddress = webProxy2.Address;
            // Local addresses also go through the proxy.
            binding.BypassProxyOnLocal = false;
        }

        /// <summary>
        /// TLSバージョンを1.2に設定
        /// </summary>
        public static void SetTLS12()
        {
            try
            {
                // Replaces the whole protocol set with TLS 1.2 alone. If that assignment throws,
                // TLS 1.0 alone is set instead, and an exception from that second assignment
                // propagates.
                ServicePointManager.SecurityProtocol =
                    SecurityProtocolType.Tls12;
            }
            catch
            {
                ServicePointManager.SecurityProtocol =
                        SecurityProtocolType.Tls;
            }
        }

        /// <summary>
        /// TLSバージョンを1.2に設定する試行
        /// ［戻り値］
        ///   True：設定成功
        ///   False：設定失敗
        /// </summary>
        public static bool TrySetTLS12()
        {
            // Same switch as SetTLS12, but reports which protocol was applied: true for TLS 1.2,
            // false after falling back to TLS 1.0.
            try
            {
                ServicePointManager.SecurityProtocol =
                    SecurityProtocolType.Tls12;
                return true;
            }
            catch
            {
                ServicePointManager.SecurityProtocol =
                    SecurityProtocolType.Tls;
                return false;
            }
        }

        /// <summary>
        /// 現ユーザーの設定レジストリからDWORD値を取得。
        /// 取得できない場合は、デフォルト値を返す
        /// </summary>
        /// <param name="strPath">レジストリパス</param>
        /// <param name="strKey">キー</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <returns>DWORD値</returns>
        private static int RegQueryDWORD(string strPath, string strKey, int defaultValue)
        {
            RegistryKey regYa = null;

            try
            {
                // OpenSubKey opens the key read-only and returns null when it is missing. The
                // GetValue call then throws, and the catch below turns that into defaultValue.
                regYa = Registry.CurrentUser.OpenSubKey(strPath);

                object val = regYa.GetValue(strKey);
                if (val == null)
                {
                    return defaultValue;
                }

                // A DWORD value comes back as an int, so 30 gives 30. A string or QWORD value
                // makes the cast throw, which also ends in defaultValue.
                return (int)val;
            }
            catch { }
            finally
            {
                // Runs on every return path, including the early defaultValue return.
                if (regYa != null)
                    regYa.Close();
            }

            return defaultValue;
        }
    }
}
