using System;
using System.ServiceModel.Channels;
using System.Windows.Threading;

namespace Obtato.Kaikei.Shotoku.ServiceProxy {
	/// <summary>
	/// ProxyBase
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class ProxyBase<T> : IProxyBase where T : class {

		/// <summary>
		/// proxy
		/// </summary>
		private IServiceProxy<T> _proxy;

		/// <summary>
		/// proxy
		/// </summary>
		private IServiceProxy<T> proxy {
			get {
				if (_proxy == null) {
					// Proxy生成
					_proxy = new ServiceProxy<T>(endPoint);
				}
				return _proxy;
			}
			set {
				_proxy = value;
			}
		}

		/// <summary>
		/// endPoint
		/// </summary>
		private string endPoint { get; set; }

		/// <summary>
		/// ProxyBase
		/// </summary>
		/// <param name="endPoint">endPoint</param>
		public ProxyBase(string endPoint) {
			this.endPoint = endPoint;
		}

		/// <summary>
		/// Close
		/// </summary>
		public void Close() {
			this.proxy.Close();
		}

		/// <summary>
		/// CallService
		/// </summary>
		/// <param name="action"></param>
		protected void CallService(Action<T> action) {
			try {
				// 画面操作をブロック
				Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
				if (dispatcher != null) {
					// DisableProcessing stops the dispatcher from handling queued messages until
					// the using block ends, so the screen cannot react while the call runs.
					using (var proc = dispatcher.DisableProcessing()) {
						// サービス呼び出し
						action(this.proxy.Channel);
					}
				} else {
					// サービス呼び出し
					action(this.proxy.Channel);
				}
			} catch {
				// エラー時
				this.proxy.Abort();
				// プロキシ再生成
				proxy = null;
				// Any failure aborts and discards the proxy so the next call builds a new channel;
				// the caller still receives the original exception.
				throw;
			}
		}

		/// <summary>
		/// CallService
		/// </summary>
		/// <typeparam name="TResult"></typeparam>
		/// <param name="func"></param>
		/// <returns></returns>
		protected TResult CallService<TResult>(Func<T, TResult> func) {
			TResult result = default(TResult);
			// Goes through the void overload so the same blocking and recovery rules apply.
			CallService((T px) => { result = func(px); });
			return result;
		}
	}
}
