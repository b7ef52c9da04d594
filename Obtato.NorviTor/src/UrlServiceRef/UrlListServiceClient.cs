namespace Obtato.NorviTor.UrlServiceRef {
    using System.Runtime.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseKeyInvalidRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseKeyInvalidRes : ResContBase {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseCntOverRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseCntOverRes : ResContBase {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class UrlListServiceClient : System.ServiceModel.ClientBase<IUrlListService>, IUrlListService {

        /// <remarks/>
        public UrlListServiceClient() {
        }

        /// <remarks/>
        public UrlListServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName) {
        }

        /// <remarks/>
        public UrlListServiceClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        /// <remarks/>
        public UrlListServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        /// <remarks/>
        public UrlListServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress) {
        }

        /// <remarks/>
        public Obtato.NorviTor.UrlServiceRef.ResContBase SHRIF01000(Obtato.NorviTor.UrlServiceRef.UrlReq requite) {
            return base.Channel.SHRIF01000(requite);
        }

        /// <remarks/>
        public Obtato.NorviTor.UrlServiceRef.ResContBase SHRIF01001(Obtato.NorviTor.UrlServiceRef.UrlReq requite) {
            return base.Channel.SHRIF01001(requite);
        }

        /// <remarks/>
        public Obtato.NorviTor.UrlServiceRef.ResContBase SHRIF01002(Obtato.NorviTor.UrlServiceRef.UrlReq requite) {
            return base.Channel.SHRIF01002(requite);
        }

        /// <remarks/>
        public Obtato.NorviTor.UrlServiceRef.ResContBase SHRIF01003(Obtato.NorviTor.UrlServiceRef.UrlReq_V2_0 requite) {
            return base.Channel.SHRIF01003(requite);
        }

        /// <remarks/>
        public Obtato.NorviTor.UrlServiceRef.ResContBase SHRIF01020(Obtato.NorviTor.UrlServiceRef.UrlReq_V2_0 require) {
            return base.Channel.SHRIF01020(require);
        }

        /// <remarks/>
        public Obtato.NorviTor.UrlServiceRef.ResContBase SHRIF01021(Obtato.NorviTor.UrlServiceRef.UrlReq_V2_0 require) {
            return base.Channel.SHRIF01021(require);
        }

        /// <remarks/>
        public Obtato.NorviTor.UrlServiceRef.ResContBase SHRIF01022(Obtato.NorviTor.UrlServiceRef.UrlReq_V2_0 require) {
            return base.Channel.SHRIF01022(require);
        }
    }
}
