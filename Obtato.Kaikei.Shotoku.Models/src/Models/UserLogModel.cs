/*
 * Sends operation-log events to a remote log service. UserLogModel owns one UserLogProxy, forwards
 * start, end and per-screen operation calls to it, and closes it on Dispose. UserLogProxy wraps
 * each call to the IUserLogService channel in CallService, which it inherits from ProxyBase.
 */
using System;
using System.ServiceModel;
using Obtato.Kaikei.Shotoku.ServiceContract;
using Obtato.Kaikei.Shotoku.ServiceProxy;

namespace Obtato.Kaikei.Shotoku.Models
{

    /// <summary>
    /// 操作ログ出力モデルクラスです。
    /// </summary>
    public class UserLogModel : IDisposable
    {
        #region フィールド

        /// <summary>
        /// Created in the constructor and set to null on Dispose. After that, any logging call
        /// dereferences null and throws NullReferenceException.
        /// </summary>
        private IUserLogProxy proxy;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 操作ログ出力モデルクラスの新しいインスタンスを初期化します。
        /// </summary>
        public UserLogModel()
        {
            // The proxy's constructor fixes the endpoint to ServiceEndpoint.UserLogService.
            proxy = new UserLogProxy();
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// 業務の開始時点を出力します。
        /// </summary>
        public void Bootstrap()
        {
            proxy.Bootstrap();
        }

        /// <summary>
        /// 業務の終了時点を出力します。
        /// </summary>
        public void Shutdown()
        {
            proxy.Shutdown();
        }

        /// <summary>
        /// 操作時点を出力します。
        /// </summary>
        /// <param name="screenName">画面名</param>
        /// <param name="description">操作説明</param>
        public void Print(string screenName, string description)
        {
            proxy.Print(screenName, description);
        }
        #endregion

        #region IDisposable メンバー

        public void Dispose()
        {
            // The null check makes a second Dispose a no-op.
            if (proxy != null)
            {
                // Close is the call that ends the proxy here. UserLogProxy.Dispose has an empty
                // body, so disposing the proxy instead would do nothing.
                proxy.Close();
                proxy = null;
            }
        }

        #endregion
    }

    /// <summary>
    /// 操作ログサービスプロキシクラスです。
    /// </summary>
    public class UserLogProxy : ProxyBase<IUserLogService>, IUserLogProxy
    {
        #region コンストラクタ
        /// <summary>
        /// 操作ログサービスプロキシクラスの新しいインスタンスを初期化します。
        /// </summary>
        public UserLogProxy()
            : base(ServiceEndpoint.UserLogService)
        {
        }
        #endregion

        #region IDisposable メンバー

        /// <summary>
        /// 破棄処理を行います。
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region IUserLogService メンバー

        /// <summary>
        /// 業務の開始時点を出力します。
        /// </summary>
        public void Bootstrap()
        {
            CallService(Channel =>
            {
                Channel.Bootstrap();
            });
        }

        /// <summary>
        /// 業務の終了時点を出力します。
        /// </summary>
        public void Shutdown()
        {
            CallService(Channel =>
            {
                Channel.Shutdown();
            });
        }

        /// <summary>
        /// 操作時点を出力します。
        /// </summary>
        /// <param name="screenName">画面名</param>
        /// <param name="description">操作説明</param>
        public void Print(string screenName, string description)
        {
            CallService(Channel =>
            {
                // The lambda captures screenName and description, so CallService hands over only
                // the channel and the values travel with the closure.
                Channel.Print(screenName, description);
            });
        }

        #endregion
    }

}
