/*
 * Wraps a WCF service proxy for one channel type so that subclasses can expose service operations
 * as plain methods and properties. Each call goes through CallService. It refuses to run after
 * Dispose, and it runs the delegate against the proxy's channel while dispatcher processing is
 * suspended. If the delegate throws, it aborts the proxy and rethrows. The typed overload feeds
 * into the void one by capturing the result in a closure.
 */
using System;
using System.ServiceModel;

using System.Windows.Threading;

namespace Obtato.Kaikei.Shotoku.Library.Wrapper
{
    /// <summary>
    /// サービスアダプタラップの基底クラス
    /// </summary>
    public class AdapterWrapperBase<TProxyChannel> : IDisposable where TProxyChannel : class
    {
        /// <summary>
        /// サービスプロキシ
        /// </summary>
        protected ServiceProxy.ServiceProxy<TProxyChannel> proxy;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="endPoint">エンドポイントアドレス</param>
        public AdapterWrapperBase(string endPoint)
        {
            // Each wrapper instance owns one proxy, created here and released by Dispose.
            this.proxy = new ServiceProxy.ServiceProxy<TProxyChannel>(endPoint);
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        public void Dispose()
        {
            if (this.proxy != null)
            {
                this.proxy.Close();
                // Nulling the field makes a second Dispose do nothing.
                this.proxy = null;
            }
        }


        /// <summary>
        /// サービスを呼び出す
        /// </summary>
        /// <param name="action"></param>
        protected TResult CallService<TResult>(Func<TProxyChannel, TResult> action)
        {
            TResult result = default(TResult);
            // The result starts as default(TResult) and is overwritten only when the delegate
            // returns, so a failed call throws rather than yielding the default.
            CallService(delegate(TProxyChannel channel) {
                result = action(channel);
            });
			return result;
        }

        protected void CallService(Action<TProxyChannel> action)
        {

            try
            {
                if (this.proxy == null)
                {
                    throw new ObjectDisposedException(this.GetType().ToString());
                }

				//WPFの場合、サービス通信中にUI の操作を不能に！
                Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
				if (dispatcher != null) {	//WPF
					// DisableProcessing stops the dispatcher from processing queued work until the
					// returned object is disposed, so UI input waits while the blocking service
					// call runs.
					using (DispatcherProcessingDisabled disabled = dispatcher.DisableProcessing()) {
						action(this.proxy.Channel); 
					}
				} else {	//ASP.Netなど
					action(this.proxy.Channel); 
				}
				
            }
            catch (Exception)
            {
                // The proxy is aborted before the original exception is rethrown with its stack
                // trace intact.
                this.proxy.Abort();
                throw;
            }
        }


		/// <summary>
		/// UI ブロックを行いながら処理を実行する
		/// </summary>
		/// <param name="action"></param>
		private void DisableDispatchWrapper(Action action)
		{
			//WPFの場合、サービス通信中にUI の操作を不能に！
			Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
			if (dispatcher != null) {	//WPF
				using (DispatcherProcessingDisabled disabled = dispatcher.DisableProcessing()) {
					action(); 
				}
			} else {	//ASP.Netなど
				action(); 
			}
		}
		
		

        static private readonly log4net.ILog log = Logger.Logger.GetLogger();
    }
}
