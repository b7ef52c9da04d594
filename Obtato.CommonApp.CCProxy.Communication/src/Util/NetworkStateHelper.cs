using System.Net.NetworkInformation;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// ネットワークへの接続状態を調べます。
    /// </summary>
    public interface INetworkStateHelper
    {
        /// <summary>いずれかのネットワーク接続が使用可能か</summary>
        bool IsAvailable { get; }
    }

    public class NetworkStateHelper : INetworkStateHelper
    {
        public bool IsAvailable
        {
            get { return NetworkInterface.GetIsNetworkAvailable(); }
        }
    }
}
