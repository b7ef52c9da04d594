/*
 * Hosts a WCF named-pipe endpoint through which another process can ask the background download to
 * cancel. A single CancelServiceCore instance is given to ServiceHost, and the outer
 * CancelRequested event forwards subscriptions to the core's event, so a remote Cancel call
 * invokes the attached handlers. Start opens the host, and Dispose closes it.
 */
using System;
using System.ServiceModel;
using Obtato.NorviTor.ProcessInterface;
using Obtato.IxroTo;

namespace Obtato.YmUpdateWorker
{
    /// <summary>
    /// <see cref="ICancelService"/> を起動します。
    /// </summary>
    class CancelService : IDisposable
    {
        CancelServiceCore core;
        ServiceHost host;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public CancelService()
        {
            this.core = new CancelServiceCore();
            // Passing an object instance to ServiceHost requires a single-instance service, which
            // the ServiceBehavior attribute on CancelServiceCore provides.
            this.host = new ServiceHost(this.core);

            Uri endpoint = new Uri("net.pipe://Obtato.YmUpdateWorker/BackgroundDownload/Cancellation");
            NetNamedPipeBinding binding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.None);

            this.host.AddServiceEndpoint(
                typeof(Obtato.NorviTor.ProcessInterface.ICancelService),
                binding,
                endpoint);
        }

        /// <summary>
        /// キャンセル要求を受け取ったときに発生します。
        /// </summary>
        public event EventHandler CancelRequested
        {
            // Subscriptions go straight to the core, so handlers added before or after Start both
            // receive remote cancel calls.
            add { this.core.CancelRequested += value; }
            remove { this.core.CancelRequested -= value; }
        }

        /// <summary>
        /// サービスを開始します。
        /// </summary>
        public void Start()
        {
            this.host.Open();
        }

        /// <summary>
        /// サービスを停止し、リソースを開放します。
        /// </summary>
        public void Dispose()
        {
            this.host.Close();
            this.host = null;
        }

        /// <summary>
        /// バックグラウンド処理の中断を処理します。
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        sealed class CancelServiceCore : Obtato.NorviTor.ProcessInterface.ICancelService
        {
            /// <summary>
            /// 中断を処理するメソッドです。
            /// </summary>
            public void Cancel()
            {
                // With no subscriber attached, a Cancel call does nothing.
                if (this.CancelRequested != null)
                {
                    this.CancelRequested(this, EventArgs.Empty);
                }
            }

            /// <summary>
            /// キャンセル要求を受け取ったときに発生します。
            /// </summary>
            public event EventHandler CancelRequested;
        }
    }
}
