/*
 * Generic form of the named-pipe WCF host. It creates one TService instance, exposes it under the
 * contract type TChannel at each address given to the constructor, and relays the service's
 * OnAccessErr event through its own event. TService must derive from ServiceImplBase, which
 * supplies that event, and must have a parameterless constructor so the manager can create it.
 * Binding, throttling and lifecycle logging match the non-generic HostManager; Open starts the
 * host and Dispose aborts it.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;
using Obtato.Kaikei.Shotoku.Models.BizService.Properties;
using Obtato.Kaikei.Shotoku.Models.BizService.ServiceContractImpl.ImplBase;
using Log = Obtato.Kaikei.Logger.Logger;
using log4net;

namespace Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil
{
    /// <summary>
    /// ホスト管理クラス
    /// </summary>
    public sealed class HostManager<TService, TChannel> : IHostManager, IDisposable
                       where TService : ServiceImplBase, new()
                       where TChannel : class
    {
        //--------------------------------------------------------------
        //--フィールド
        //--------------------------------------------------------------

        ///<summary>
        ///ログ
        ///</summary>
        private static readonly ILog log = Log.GetLogger();

        /// <summary>
        /// ホスト
        /// </summary>
        private ServiceHost host;

        /// <summary>
        /// バインディング
        /// </summary>
        private Binding binding;

        /// <summary>
        /// サービスアクセス時にデータベースに対してエラーが発生したことを
        /// 契約側通知するイベント
        /// </summary>
        /// <remarks>DataAccessEngineからの発生を、ClientContractHelper経由でClientContract.dllに通知する
        /// </remarks>
        public event EventHandler OnAccessErr;

        /// <summary>
        /// サービス側通知に基づいた、クライアント側通知コントロールへの通知処理
        /// </summary>
        private void HostManager_OnAccessErr(object sender, EventArgs e)
        {
            //イベントが上流に購読されていた場合はイベントを通知する
            if (OnAccessErr != null)
            {
                //ClientContract.dllに通知するために、この.dllから通知する
                OnAccessErr(this, e);
            }
        }

        //--------------------------------------------------------------
        //--メソッド
        //--------------------------------------------------------------
        /// <summary> 
        /// コンストラクタ 
        /// </summary> 
        /// <param name="endpoints">エンドポイント</param> 
        public HostManager(params string[] endpoints)
        {
            // Possible through the new() constraint; this one instance serves all endpoints and
            // calls.
            TService isvc = new TService();

            // Subscribed before the host is built, so errors raised by the service reach
            // HostManager_OnAccessErr and from there this manager's subscribers.
            isvc.OnAccessErr += new EventHandler(this.HostManager_OnAccessErr);

            host = new ServiceHost(isvc);

            binding = BindingHelper.GetNetNamedPipeBinding();

            // Every address gets the same contract and shared binding; because of params, calling
            // the constructor with no arguments leaves the host without endpoints.
            Array.ForEach(endpoints, endpoint => host.AddServiceEndpoint(typeof(TChannel), binding, endpoint));

            //サービスにスロットリングを追加
            var beh = host.Description.Behaviors.Find<ServiceThrottlingBehavior>();

            // An existing throttling behavior is kept. A new one takes MaxCallsCount for both
            // calls and sessions, and a non-integer value makes int.Parse throw out of the
            // constructor.
            if (beh == null)
            {
                beh = new ServiceThrottlingBehavior();

                beh.MaxConcurrentCalls = int.Parse(Properties.Resources.MaxCallsCount);
                beh.MaxConcurrentSessions = int.Parse(Properties.Resources.MaxCallsCount);

                host.Description.Behaviors.Add(beh);
            }

            // These handlers only log the host's lifecycle transitions at debug level.
            host.Opening += new EventHandler(
                delegate
                {
                    log.DebugFormat("{0} Opening", host.Description.Name);
                });

            host.Opened += new EventHandler(
                delegate
                {
                    log.DebugFormat("{0} Opened", host.Description.Name);
                });

            host.Closing += new EventHandler(
                delegate
                {
                    log.DebugFormat("{0} Closing", host.Description.Name);
                });

            host.Closed += new EventHandler(
                delegate
                {
                    log.DebugFormat("{0} Closed", host.Description.Name);
                });

            host.Faulted += new EventHandler(
                delegate
                {
                    log.DebugFormat("{0} Faulted", host.Description.Name);
                });
        }

        /// <summary> 
        /// 開く 
        /// </summary> 
        public void Open()
        {
            // Unlike the non-generic Open, no enter or exit lines are logged around starting the
            // host.
            host.Open();
        }

        #region IDisposable メンバ

        /// <summary> 
        /// 廃棄 
        /// </summary> 
        public void Dispose()
        {
            if (host != null)
            {
                // Abort drops in-progress calls immediately, and the null assignment makes
                // repeated Dispose calls harmless.
                host.Abort();
                host = null;
            }
        }

        #endregion
    }
}
