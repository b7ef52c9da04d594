/*
 * Builds the named-pipe WCF binding used to reach services, with enlarged size limits, and receive
 * and idle timeouts set to TimeSpan.MaxValue so quiet connections are not closed by timeout.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Obtato.Kaikei.Shotoku.Contract.ServiceContract
{
    /// <summary>
    /// サービス接続用バインディングを提供する。
    /// </summary>
    public static class BindingHelper
    {
        /// <summary>
        /// One limit shared by the message, buffer, buffer pool, array length and bytes-per-read
        /// quotas.
        /// </summary>
        private static readonly int _MaxSize = 4194304;

        /// <summary>
        /// 名前付きパイプのバインディングを取得する。
        /// </summary>
        /// <returns>バインディング</returns>
        public static Binding GetNetNamedPipeBinding()
        {
            var binding = new NetNamedPipeBinding()
            {
                MaxBufferSize = _MaxSize,
                MaxReceivedMessageSize = _MaxSize,
                MaxBufferPoolSize = _MaxSize,
                ReceiveTimeout = TimeSpan.MaxValue
            };
            binding.ReaderQuotas.MaxArrayLength = _MaxSize;
            binding.ReaderQuotas.MaxBytesPerRead = _MaxSize;

            // Find returns null when no named-pipe transport element is present, hence the check
            // below.
            var transport = binding.CreateBindingElements().Find<NamedPipeTransportBindingElement>();
            if (transport != null)
            {
                transport.ConnectionPoolSettings.IdleTimeout = TimeSpan.MaxValue;
            }
            return binding;
        }
    }
}
