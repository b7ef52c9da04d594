/*
 * Builds the named-pipe WCF binding used between processes. Every message, buffer and reader quota
 * is set to one shared limit, and the receive and pooled-connection idle timeouts are made
 * unlimited. Each call returns a new binding instance.
 */
namespace Obtato.Kaikei.Shotoku.Contract.ServiceContract
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    /// <summary>
    /// .NetBindingAPIを便利に使うためのバインディングヘルパクラスです
    /// </summary>
    public static class BindingHelper
    {
        /// <summary>
        /// One size limit reused for the buffer, received-message, buffer-pool, array-length and
        /// bytes-per-read quotas, so all of them grow or shrink together.
        /// </summary>
        static readonly int _MaxSize = 4194304;
        
        /// <summary>
        /// NetNamedPipeBindingを取得します。
        /// </summary>
        /// <returns></returns>
        public static Binding GetNetNamedPipeBinding()
        {
            var binding = new NetNamedPipeBinding
            {
                MaxBufferSize = _MaxSize,
                MaxReceivedMessageSize = _MaxSize,
                MaxBufferPoolSize = _MaxSize,
                ReaderQuotas = { MaxArrayLength = _MaxSize, MaxBytesPerRead = _MaxSize },
                ReceiveTimeout = TimeSpan.MaxValue,
            };
            var netNamedPipeTransport = binding.CreateBindingElements().Find<NamedPipeTransportBindingElement>();
            if (netNamedPipeTransport != null)
            {
                netNamedPipeTransport.ConnectionPoolSettings.IdleTimeout = TimeSpan.MaxValue;
            }
            return binding;
        }
    }
}
