using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Obtato.NorviTor.Services
{
    /// <summary>
    /// WCFクライアントのエンドポイントに <see cref="WCFHttpHeaderInspector"/> を組み込むビヘイビアです。
    /// </summary>
    internal class WCFHttpHeaderBehavior : IEndpointBehavior
    {
        private readonly WCFHttpHeaderInspector inspector;

        /// <param name="onetimeToken">ワンタイムトークン。</param>
        public WCFHttpHeaderBehavior(string onetimeToken)
        {
            this.inspector = new WCFHttpHeaderInspector(onetimeToken);
        }

        /// <summary>
        /// サーバーから受け取ったレスポンストークンを取得します。
        /// </summary>
        public string ResponseToken
        {
            get { return this.inspector.ResponseToken; }
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(this.inspector);
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
