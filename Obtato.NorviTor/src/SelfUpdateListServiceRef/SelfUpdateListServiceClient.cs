namespace Obtato.NorviTor.SelfUpdateListServiceRef {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SelfUpdateListServiceClient : System.ServiceModel.ClientBase<ISelfUpdateListService>, ISelfUpdateListService {
        
        public SelfUpdateListServiceClient() {
        }
        
        public SelfUpdateListServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SelfUpdateListServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SelfUpdateListServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SelfUpdateListServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ResContBase CDUIF01000(SelfUpdateListReq require) {
            return base.Channel.CDUIF01000(require);
        }
        
        public ResContBase CDUIF01020(SelfUpdateListReq_V2_0 require) {
            return base.Channel.CDUIF01020(require);
        }
    }
}
