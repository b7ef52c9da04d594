/*
 * Client proxy that asks the background download worker to cancel its download over a fixed
 * named-pipe address with no security; Dispose closes the channel factory.
 */
using System;
using System.ServiceModel;
using Obtato.NorviTor.ProcessInterface;

namespace Obtato.YmUpdate
{
    /// <summary>
    /// ダウンロードの中止通知サービスのクライアントです。
    /// </summary>
    class WorkerCancelClient : IDisposable
    {
        ChannelFactory<ICancelService> chFactory;
        ICancelService service;

        /// <summary>
        /// ダウンロードの中止通知サービスのクライアントを初期化します。
        /// </summary>
        public WorkerCancelClient()
        {
            NetNamedPipeBinding binding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.None);
            EndpointAddress address = new EndpointAddress("net.pipe://Obtato.YmUpdateWorker/BackgroundDownload/Cancellation");

            // プロキシの作成
            chFactory = new ChannelFactory<ICancelService>(binding, address);
            // The channel opens on the first call, so constructing this client does not need the
            // worker to be running.
            service = chFactory.CreateChannel();
        }

        /// <summary>
        /// 中止通知を行います。
        /// </summary>
        public void Cancel()
        {
            // If no service listens at the address, this call throws a communication exception
            // rather than returning.
            service.Cancel();
        }

        /// <summary>
        /// サービスプロキシを解放します。
        /// </summary>
        public void Dispose()
        {
            chFactory.Close();
            chFactory = null;
        }
    }
}
