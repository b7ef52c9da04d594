/*
 * Hosts one IntegralServiceImpl instance in a WCF ServiceHost over a named-pipe binding, exposing
 * it at every address in the dictionary passed to the constructor. It also relays the service's
 * OnAccessErr event to this object's own subscribers. The constructor builds and configures the
 * host completely, adding a throttling behavior and debug logging of lifecycle events. Open then
 * starts listening, and Dispose aborts the host and drops it. OnAccessErr can be subscribed
 * between construction and Open.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;
using Obtato.Kaikei.Shotoku.Models.BizService.ServiceContractImpl;
using Obtato.Kaikei.Shotoku.Models.BizService.ServiceContractImpl.ImplBase;

using Log = Obtato.Kaikei.Logger.Logger;
using log4net;
using Obtato.Kaikei.Shotoku.Models.BizService.Properties;

namespace Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil
{
    /// <summary>
    /// ホスト管理クラス
    /// </summary>
    public sealed class HostManager : IHostManager, IDisposable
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
        /// <remarks>思考:リフレクションを排除し静的生成を行う</remarks>
        public HostManager(IDictionary<string,Type> endPoints)
        {
            // A single instance is created and handed to ServiceHost below, so every endpoint and
            // every call is served by this one object.
            IntegralServiceImpl isvc = new IntegralServiceImpl();
            
            // Chains the service's error event to HostManager_OnAccessErr, which re-raises it with
            // this manager as sender; with no subscriber on OnAccessErr the event is dropped
            // there.
            isvc.OnAccessErr += new EventHandler(this.HostManager_OnAccessErr);

            host = new ServiceHost(isvc);

            // One binding object is shared by all endpoints added in the loop.
            binding = BindingHelper.GetNetNamedPipeBinding();

            // Each key is an endpoint address and each value the contract type exposed there; an
            // empty dictionary leaves the host without endpoints.
            foreach (var item in endPoints)
            {
                //エンドポイントの追加
                host.AddServiceEndpoint(item.Value, binding, item.Key);
            }

            //サービスにスロットリングを追加
            var beh = host.Description.Behaviors.Find<ServiceThrottlingBehavior>();

            // A throttling behavior already present in the description is kept untouched, so its
            // limits take precedence over the MaxCallsCount resource.
            if (beh == null)
            {
                beh = new ServiceThrottlingBehavior();

                // int.Parse throws FormatException if the resource is not an integer, failing the
                // constructor; concurrent calls and sessions share that one limit.
                beh.MaxConcurrentCalls = int.Parse(Properties.Resources.MaxCallsCount);
                beh.MaxConcurrentSessions = int.Parse(Properties.Resources.MaxCallsCount);

                host.Description.Behaviors.Add(beh);
            }

            // The lifecycle handlers below only write debug log lines naming the service; they do
            // not change host state.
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
            log.Debug("enter");

            // Listening starts here, not in the constructor, and the Opening and Opened log lines
            // fire during this call.
            host.Open();

            log.Debug("exit");
        }

        #region IDisposable メンバ

        /// <summary>
        /// 廃棄
        /// </summary>
        public void Dispose()
        {
            if (host != null)
            {
                // Abort tears the host down at once without waiting for in-progress calls, unlike
                // Close; nulling the field makes a second Dispose a no-op.
                host.Abort();
                host = null;
            }
        }

        #endregion
    }
}
