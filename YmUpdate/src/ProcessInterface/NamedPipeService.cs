/*
 * Hosts a WCF service on a fixed named-pipe address through which installer-launch processes fetch
 * the update batch context and a network token. The constructor builds a single service object and
 * its endpoint, and Start opens the host. A client's Close call raises CloseRequested, which
 * disposes this object and closes the host.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using Obtato.NorviTor;
using Obtato.NorviTor.ProcessInterface;
using Obtato.NorviTor.Services;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.YmUpdate.ProcessInterface
{
    /// <summary>
    /// 各モジュールのインストーラー起動プロセスとオンラインアップデートモジュール(選択処理)の通信を行います。
    /// </summary>
    class NamedPipeService : UpdateBatchService
    {
        ServiceHost host;

        /// <summary>
        /// 各モジュールのインストーラー起動プロセスとオンラインアップデートモジュール(選択処理)の通信を行います。
        /// </summary>
        public NamedPipeService(UpdateBatchContext context)
        {
            var core = new UpdateBatchServiceCore(context);
            core.CloseRequested += this.ServiceCore_CloseRequested;

            // Passing an object instance to ServiceHost requires InstanceContextMode.Single, which
            // the core's ServiceBehavior sets; every client therefore shares this one core and its
            // context.
            host = new ServiceHost(core);

            // 名前付きパイプのバインド情報を取得
            Uri uri = new Uri("net.pipe://Obtato.YmUpdate/UpdateBatch/Parameters");
            // No transport security is applied, so clients must connect with the same unsecured
            // binding at this exact address.
            NetNamedPipeBinding binding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.None);
            host.AddServiceEndpoint(typeof(IUpdateBatchService), binding, uri);
        }

        /// <summary>
        /// 通信を開始します。
        /// </summary>
        public override void Start()
        {
            // サービスホストを起動
            host.Open();
        }

        /// <summary>
        /// サービスホストを終了します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // サービスホストを終了
            host.Close();
            // Dispose runs through the base class guard, so this is reached at most once and the
            // nulled host is never closed twice.
            host = null;
        }

        private void ServiceCore_CloseRequested(object sender, EventArgs e)
        {
            // Going through the public Dispose marks IsDisposed, so a later Dispose by the owner
            // does nothing.
            this.Dispose();
        }

        /// <summary>
        /// インストーラー起動プロセスからの通信を受け入れます。
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        class UpdateBatchServiceCore : IUpdateBatchService
        {
            public UpdateBatchServiceCore(UpdateBatchContext context)
            {
                this.Context = context;
            }

            public UpdateBatchContext Context { get; private set; }

            public event EventHandler CloseRequested;
            
            /// <summary>
            /// 設定情報を取得します。
            /// </summary>
            /// <returns></returns>
            public UpdateBatchContext GetContext()
            {
                return this.Context;
            }

            /// <summary>
            /// ネットワーク通信に必要な認証トークンを取得します。
            /// </summary>
            /// <returns></returns>
            public string GetNetworkSecurityToken()
            {
                return WCFSecurityToken.GetToken();
            }

            /// <summary>
            /// サービスを終了します。
            /// </summary>
            public void Close()
            {
                // With no subscriber, Close does nothing.
                if (this.CloseRequested != null)
                {
                    this.CloseRequested(this, EventArgs.Empty);
                }
            }
        }
    }
}
