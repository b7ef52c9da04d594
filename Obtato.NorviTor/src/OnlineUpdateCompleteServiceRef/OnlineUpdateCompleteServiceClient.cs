namespace Obtato.NorviTor.OnlineUpdateCompleteServiceRef {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OnlineUpdateCompleteServiceClient : System.ServiceModel.ClientBase<IOnlineUpdateCompleteService>, IOnlineUpdateCompleteService {
        /// <remarks/>
        public OnlineUpdateCompleteServiceClient() {
        }

        /// <remarks/>
        public OnlineUpdateCompleteServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        /// <remarks/>
        public OnlineUpdateCompleteServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <remarks/>
        public OnlineUpdateCompleteServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <remarks/>
        public OnlineUpdateCompleteServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <remarks/>
        public ResContBase COUIF04000(OnlineUpdateCompleteReq requite) {
            return base.Channel.COUIF04000(requite);
        }

        /// <remarks/>
        public ResContBase COUIF04020(OnlineUpdateCompleteReq_V2_0 require) {
            return base.Channel.COUIF04020(require);
        }    }
}
