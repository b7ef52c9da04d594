using System;
using System.Configuration;
using System.ServiceModel;
using Torrera.Transfer.Core;
using Obtato.Drive.Client.Common;

namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// ドライブサービスへのプロキシ。チャネルを持ち、サービスから返された業務例外
    /// (FaultException&lt;WrapExceptionBase&gt;)を元の例外に戻して投げる。
    /// </summary>
    public class ObtatoDriveServiceProxy : IServiceBase
    {
        /// <summary>設定ファイル(appSettings)のドライブサービスURLのキー</summary>
        public const string SERVICE_URL_KEY_NAME = "ServiceUrl";

        /// <summary>設定がない時のドライブサービスURL</summary>
        private const string DEF_SERVICE_URL = "https://drive-dev.example/WcfService.svc";

        /// <summary>送受信のタイムアウト(大きなファイルのストリーム転送に合わせて2時間)</summary>
        private static readonly TimeSpan TIMEOUT = TimeSpan.FromHours(2);

        private static string _serviceUrl;

        /// <summary>
        /// ドライブサービスのURL。設定ファイルのServiceUrlを既定とし、設定で差し替えられる。
        /// </summary>
        public static string ServiceUrl
        {
            get { return _serviceUrl ?? ConfigurationManager.AppSettings[SERVICE_URL_KEY_NAME] ?? DEF_SERVICE_URL; }
            set { _serviceUrl = value; }
        }

        private ChannelFactory<IServiceBase> _factory;

        private IServiceBase _channel;

        public ObtatoDriveServiceProxy()
        {
            ReCreate();
        }

        /// <summary>
        /// チャネルがそのまま使える(閉じても障害状態でもない)か
        /// </summary>
        public bool IsClear
        {
            get
            {
                var state = ((ICommunicationObject)_channel)?.State;
                return state == CommunicationState.Created || state == CommunicationState.Opened;
            }
        }

        /// <summary>
        /// チャネルを作り直す
        /// </summary>
        public void ReCreate()
        {
            Close();

            var address = new Uri(ServiceUrl);
            var binding = new BasicHttpBinding(address.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            binding.AllowCookies = true;
            // MTOMとストリーム転送で、大きなファイルもメッセージ全体をバッファせずに送受信する
            binding.MessageEncoding = WSMessageEncoding.Mtom;
            binding.TransferMode = TransferMode.Streamed;
            binding.MaxReceivedMessageSize = long.MaxValue;
            binding.MaxBufferPoolSize = long.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxDepth = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            binding.SendTimeout = TIMEOUT;
            binding.ReceiveTimeout = TIMEOUT;
            binding.OpenTimeout = TIMEOUT;
            binding.CloseTimeout = TIMEOUT;

            _factory = new ChannelFactory<IServiceBase>(binding, new EndpointAddress(address));
            _channel = _factory.CreateChannel();
        }

        public ResponseBase Execute(RequestBase container)
        {
            return Call(() => _channel.Execute(container));
        }

        public StreamContainer Upload(StreamContainer message)
        {
            return Call(() => _channel.Upload(message));
        }

        public StreamContainer Download(MessageContainer message)
        {
            return Call(() => _channel.Download(message));
        }

        /// <summary>
        /// 呼び出し、サービスの業務例外は元の例外にして投げ直す
        /// </summary>
        private static T Call<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (FaultException<WrapExceptionBase> ex)
            {
                throw ex.Detail.GetException();
            }
        }

        public void Dispose()
        {
            Close();
        }

        private void Close()
        {
            var channel = (ICommunicationObject)_channel;
            _channel = null;
            if (channel != null)
            {
                if (channel.State == CommunicationState.Faulted) channel.Abort(); else channel.Close();
            }
            var factory = _factory;
            _factory = null;
            if (factory != null)
            {
                if (factory.State == CommunicationState.Faulted) factory.Abort(); else factory.Close();
            }
        }
    }
}
