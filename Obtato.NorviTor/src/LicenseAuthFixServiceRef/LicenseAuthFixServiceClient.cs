/*
 * Calls the license service over WCF: ClientBase<ILicenseAuthFixService> builds the channel from
 * the endpoint settings the chosen constructor names. Each operation passes its request to that
 * channel and returns the reply typed as ResContBase, which callers must test or cast to a derived
 * response.
 */
namespace Obtato.NorviTor.LicenseAuthFixServiceRef {
    
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LicenseAuthFixServiceClient : System.ServiceModel.ClientBase<ILicenseAuthFixService>, ILicenseAuthFixService {
        
        /// <summary>
        /// Uses the endpoint configured for the contract in the application's configuration, and
        /// throws if none or more than one is found.
        /// </summary>
        public LicenseAuthFixServiceClient() {
        }
        
        public LicenseAuthFixServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LicenseAuthFixServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseAuthFixServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseAuthFixServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Service faults and transport failures surface as exceptions from this call.
        /// </summary>
        public Obtato.NorviTor.LicenseAuthFixServiceRef.ResContBase CLAIF02000(Obtato.NorviTor.LicenseAuthFixServiceRef.LicenseReq require) {
            return base.Channel.CLAIF02000(require);
        }
        
        public Obtato.NorviTor.LicenseAuthFixServiceRef.ResContBase CLAIF02020(Obtato.NorviTor.LicenseAuthFixServiceRef.LicenseReq_V2_0 require) {
            return base.Channel.CLAIF02020(require);
        }
    }
}
