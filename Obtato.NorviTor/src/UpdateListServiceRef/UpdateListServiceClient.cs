namespace Obtato.NorviTor.UpdateListServiceRef {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UpdateListServiceClient : System.ServiceModel.ClientBase<Obtato.NorviTor.UpdateListServiceRef.IUpdateListService>, Obtato.NorviTor.UpdateListServiceRef.IUpdateListService {
        /// <summary>
        /// UpdateListServiceClient クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UpdateListServiceClient() {
        }
        
        /// <summary>
        /// UpdateListServiceClient クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="endpointConfigurationName">構成ファイル内のエンドポイントの構成名。</param>
        public UpdateListServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// UpdateListServiceClient クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="endpointConfigurationName">構成ファイル内のエンドポイントの構成名。</param>
        /// <param name="remoteAddress">エンドポイントを送信するリモート アドレス。</param>
        public UpdateListServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// UpdateListServiceClient クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="endpointConfigurationName">構成ファイル内のエンドポイントの構成名。</param>
        /// <param name="remoteAddress">エンドポイントを送信するリモート アドレス。</param>
        public UpdateListServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// UpdateListServiceClient クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="binding">使用するバインド。</param>
        /// <param name="remoteAddress">エンドポイントを送信するリモート アドレス。</param>
        public UpdateListServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Obtato.NorviTor.UpdateListServiceRef.ResContBase COUIF01000(Obtato.NorviTor.UpdateListServiceRef.UpdateListReq requite) {
            return base.Channel.COUIF01000(requite);
        }
        
        public Obtato.NorviTor.UpdateListServiceRef.ResContBase COUIF01020(Obtato.NorviTor.UpdateListServiceRef.UpdateListReq_V2_0 requite) {
            return base.Channel.COUIF01020(requite);
        }
    }
}
