/*
 * Holds one lazily created WCF channel to the drive service. Proxy builds a ChannelFactory and a
 * channel on first use from a binding with transport security, MTOM streaming, maximal quotas and
 * two-hour timeouts, reading the URL from the registry. Clear or Dispose closes and drops both, so
 * the next Proxy access rebuilds them. ObtatoDriveServerApi calls Clear after a logout or a login
 * that did not hold.
 */
using System;
using System.ServiceModel;
using Torrera.Transfer.Core;

using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WCF
{
	/// <summary>
	/// ヤヨイドライブサービス
	/// </summary>
	public class ObtatoDriveService : IDisposable
	{
		/// <summary>
		/// Assigned only by the Singleton getter while still null; Clear and Dispose release the
		/// channel inside it, not the instance, so the same object stays in use.
		/// </summary>
		private static ObtatoDriveService singleton;

		/// <summary>
		/// レジストリ管理インスタンス
		/// </summary>
		private static IRegistryManager registry = new RegistryManager();

		/// <summary>
		/// サービスファクトリ
		/// </summary>
		private ChannelFactory<IServiceBase> factory;

		#region サービス定数

		/// <summary>
		/// Serviceのプロパティに設定する最大受信サイズ
		/// </summary>
		private const long MAX_RECEIVED_MESSAGE_SIZE = Int64.MaxValue;

		/// <summary>
		/// Serviceのプロパティに設定する最大サイズ
		/// </summary>
		private const long MAX_BUFFER_POOL_SIZE = Int64.MaxValue;

		/// <summary>
		/// Serviceのプロパティに設定する最大サイズ
		/// </summary>
		private const int MAX_BUFFER_SIZE = int.MaxValue;

		/// <summary>
		/// Serviceのプロパティに設定する最大文字列長
		/// </summary>
		private const int MAX_STRING_CONTENT_LENGTH = int.MaxValue;

		/// <summary>
		/// Serviceのプロパティに設定する最大配列数
		/// </summary>
		private const int MAX_ARRAY_LENGTH = int.MaxValue;

		/// <summary>
		/// Serviceのプロパティに設定する最大配列数
		/// </summary>
		private const int MAX_DEPTH = int.MaxValue;

		/// <summary>
		/// Serviceのプロパティに設定する最大配列数
		/// </summary>
		private const int MAX_BYTES_PER_READ = int.MaxValue;

		/// <summary>
		/// Serviceのプロパティに設定する最大配列数
		/// </summary>
		private const int MAX_NAME_TABLE_CHAR_COUNT = int.MaxValue;

		/// <summary>
		/// Serviceのプロパティに設定するタイムアウト時間
		/// </summary>
		private const int SEND_TIMEOUT = 60 * 60 * 2;
		/// <summary>
		/// The receive, open and close timeouts use the same 7,200-second value as SEND_TIMEOUT.
		/// </summary>
		private const int RECEIVED_TIMEOUT = 60 * 60 * 2;
		private const int OPEN_TIMEOUT = 60 * 60 * 2;
		private const int CLOSE_TIMEOUT = 60 * 60 * 2;

		#endregion

		/// <summary>
		/// URL読み出し失敗時のdefault値
		/// </summary>
		private const string DEF_ServiceUrl = "https://drive-dev.example/WcfService.svc";

		public static ObtatoDriveService Singleton
		{
			get
			{
				if (singleton == null)
				{
					singleton = new ObtatoDriveService();
				}
				return singleton;
			}
		}

		/// <summary>
		/// サービスオブジェクト
		/// </summary>
		private IServiceBase proxy { get; set; }

		/// <summary>
		/// サービスオブジェクト
		/// </summary>
		public IServiceBase Proxy
		{
			get
			{
				// The channel is rebuilt only when factory and proxy are both null, which holds at
				// start and after Clear.
				if (factory == null && proxy == null)
				{
					Init();
				}

				return proxy;
			}
		}

		/// <summary>
		/// プロキシを初期化する
		/// </summary>
		public void Clear()
		{
			// Runs the same release as Dispose but does not suppress finalization, leaving the
			// object ready to rebuild through Proxy.
			Dispose(true);
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// サービスファクトリの解放処理
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Release happens only while a factory exists, so a second Clear does nothing. The
				// proxy channel is disposed and both fields are set to null, so the null checks in
				// Proxy call Init again.
				if (factory != null)
				{
					factory.Close();
					((IDisposable)factory)?.Dispose();

					factory = null;

					((IDisposable)proxy).Dispose();
					proxy = null;
				}
			}
		}

		/// <summary>
		/// URL
		/// </summary>
		private static string ServiceUrl
		{
			get
			{
				// Read through IRegistryManager on every access, with Resources values as its
				// arguments; Init reads it once per rebuild.
				return registry.GetFromHKLM(Resources.RegistryKey_DebugSeldeNoSvcUrl, Resources.Registry_DebugSeldeNoSvcUrlKey, Resources.SeldeNoSvcUrlRoot);
			}
		}

		/// <summary>
		/// 初期化
		/// </summary>
		private void Init()
		{
			//TLS1.2のみ使う
			WebProxyUtility.SetTLS12();

			EndpointAddress endpoint = new EndpointAddress(ServiceUrl);

			// Transport mode needs an https address. Streamed transfer with MTOM lets large file
			// bodies move without buffering the whole message, and the maximal quotas keep the
			// reader from rejecting large entities.
			BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
			// With AllowCookies, the channel keeps cookies the server sets and sends them back on
			// later calls, until Clear discards the channel.
			binding.AllowCookies = true;
			binding.MessageEncoding = WSMessageEncoding.Mtom;
			binding.TransferMode = TransferMode.Streamed;
			binding.MaxReceivedMessageSize = MAX_RECEIVED_MESSAGE_SIZE;
			binding.MaxBufferPoolSize = MAX_BUFFER_POOL_SIZE;
			binding.MaxBufferSize = MAX_BUFFER_SIZE;
			binding.ReaderQuotas.MaxStringContentLength = MAX_STRING_CONTENT_LENGTH;
			binding.ReaderQuotas.MaxArrayLength = MAX_ARRAY_LENGTH;
			binding.ReaderQuotas.MaxDepth = MAX_DEPTH;
			binding.ReaderQuotas.MaxBytesPerRead = MAX_BYTES_PER_READ;
			binding.ReaderQuotas.MaxNameTableCharCount = MAX_NAME_TABLE_CHAR_COUNT;
			// TimeSpan(0, 0, s) takes seconds, so each timeout is 60 × 60 × 2 = 7,200 seconds, two
			// hours.
			binding.SendTimeout = new TimeSpan(0, 0, SEND_TIMEOUT);
			binding.ReceiveTimeout = new TimeSpan(0, 0, RECEIVED_TIMEOUT);
			binding.OpenTimeout = new TimeSpan(0, 0, OPEN_TIMEOUT);
			binding.CloseTimeout = new TimeSpan(0, 0, CLOSE_TIMEOUT);

			factory = new ChannelFactory<IServiceBase>(binding, endpoint);

			// Proxy settings are applied before CreateChannel because the factory opens on its
			// first channel creation, and its settings are fixed after that.
			WebProxyUtility.ApplyProxyServerSettings(factory);

			proxy = factory.CreateChannel();
		}
	}
}
