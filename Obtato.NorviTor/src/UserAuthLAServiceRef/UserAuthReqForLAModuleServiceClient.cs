namespace Obtato.NorviTor.UserAuthLAServiceRef {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseKeyInvalidRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class LicenseKeyInvalidRes : ResContBase {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseCntOverRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class LicenseCntOverRes : ResContBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class UserAuthReqForLAModuleServiceClient : System.ServiceModel.ClientBase<IUserAuthReqForLAModuleService>, IUserAuthReqForLAModuleService {
        
        public UserAuthReqForLAModuleServiceClient() {
        }
        
        public UserAuthReqForLAModuleServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UserAuthReqForLAModuleServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserAuthReqForLAModuleServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserAuthReqForLAModuleServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ResContBase CUAIF02000(UserAuthReqLA_V2_0 require) {
            return base.Channel.CUAIF02000(require);
        }
    }
}
