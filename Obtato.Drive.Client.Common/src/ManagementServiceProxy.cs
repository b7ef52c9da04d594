using System;
using System.Configuration;
using System.IO;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Text;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Management.Interface.DTO;

namespace Obtato.Drive.Client.Common
{
    /// <summary>
    /// 管理サービス(IManagementService)との通信。要求・応答のDTOはJSON文字列でMessageContainerに載せる。
    /// </summary>
    public static class ManagementServiceProxy
    {
        /// <summary>設定ファイル(appSettings)の管理サービスURLのキー</summary>
        public const string SERVICE_URL_KEY_NAME = "ManagementServiceUrl";

        /// <summary>設定がない時の管理サービスURL</summary>
        private const string DEF_SERVICE_URL = "https://drive-dev.example/ManagementService.svc";

        private static string _serviceUrl;

        /// <summary>
        /// 管理サービスのURL。設定ファイルのManagementServiceUrlを既定とし、設定で差し替えられる。
        /// </summary>
        public static string ServiceUrl
        {
            get { return _serviceUrl ?? ConfigurationManager.AppSettings[SERVICE_URL_KEY_NAME] ?? DEF_SERVICE_URL; }
            set { _serviceUrl = value; }
        }

        /// <summary>
        /// 管理サービスのチャネルファクトリを作成する(使い終わったら破棄する)
        /// </summary>
        public static ChannelFactory<T> ChannelFactory<T>()
        {
            var address = new Uri(ServiceUrl);
            var binding = new BasicHttpBinding(address.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                AllowCookies = true,
            };
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            SecurityProtocolUtil.SetTLS12();
            return new ChannelFactory<T>(binding, new EndpointAddress(address));
        }

        /// <summary>
        /// DTOをJSON文字列にする
        /// </summary>
        public static string Serialize<T>(T value)
        {
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(T)).WriteObject(stream, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// JSON文字列からDTOを戻す
        /// </summary>
        public static T Deserialize<T>(string value)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(value ?? string.Empty)))
            {
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
            }
        }

        /// <summary>
        /// API結果を確認し、失敗なら業務例外を投げる
        /// </summary>
        public static void CheckObtatoDriveApiResult(ResultInfo result)
        {
            CheckObtatoDriveApiResult(result, default(long));
        }

        /// <summary>
        /// API結果を確認し、失敗なら業務例外を投げる(更新件数はログに残す)
        /// </summary>
        public static void CheckObtatoDriveApiResult(ResultInfo result, long updateCount)
        {
            if (result != null && result.Success)
            {
                if (updateCount != default(long))
                {
                    new Logger().Info($"更新件数：{updateCount}");
                }
                return;
            }
            throw new BussinessExceptionBase
            {
                ErrorCode = result?.ResultCode.ToString(),
                ExceptionMessage = result?.Message,
            };
        }
    }
}
