// Generated-style service reference: the parts of the ACU_UrlList client that the shipped
// Reference files lack (written from the callers and the sibling references).
namespace Obtato.NorviTor.ACU_UrlListServiceRef {

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AddWlAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_AddWlAccountNumRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_CreateInstNumRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateWlFromSerialCdRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_CreateWlFromSerialCdRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_DeleteWlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_DeleteWlRes : ResContBase {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class ACU_GetAccountNumRes : Obtato.NorviTor.ACU_UrlListServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> accountNumField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> accountNum {
            get {
                return this.accountNumField;
            }
            set {
                if ((this.accountNumField.Equals(value) != true)) {
                    this.accountNumField = value;
                    this.RaisePropertyChanged("accountNum");
                }
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetAcntStateRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_GetAcntStateRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_InstallationCheckRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_InstallationCheckRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_ReleaseWlAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_ReleaseWlAccountNumRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_SetLicenseCountRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_SetLicenseCountRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_TempDisableWlBulkRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_TempDisableWlBulkRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_TempDisableWlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_TempDisableWlRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_UpdateWlAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_UpdateWlAccountNumRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="CertCancelLicenseFixRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class CertCancelLicenseFixRes : ResContBase {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CertCancelLicenseRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class CertCancelLicenseRes : Obtato.NorviTor.ACU_UrlListServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string idField;
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                if ((object.ReferenceEquals(this.idField, value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="CertLicenseCntExpRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class CertLicenseCntExpRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="CertLicenseCntOverRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class CertLicenseCntOverRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="CertLicenseFixRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class CertLicenseFixRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="CertLicenseKeyInvalidRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class CertLicenseKeyInvalidRes : ResContBase {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CertLicenseRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class CertLicenseRes : Obtato.NorviTor.ACU_UrlListServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string idField;
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                if ((object.ReferenceEquals(this.idField, value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseKeyInvalidRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class LicenseKeyInvalidRes : ResContBase {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ServerErrRes")]
    public class ServerErrRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="UnregCertLicenseKeyRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UnregCertLicenseKeyRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="UserCertReqLA", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UserCertReqLA : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="UserCertResLA", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UserCertResLA : ResContBase {
    }

    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ACU_UrlListServiceRef.IACU_UrlListService")]
    public interface IACU_UrlListService {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IACU_UrlListService/ACU_UrlList", ReplyAction="http://tempuri.org/IACU_UrlListService/ACU_UrlListResponse")]
        ResContBase ACU_UrlList(UrlReq_V2_0 require);
    }

    public partial class ACU_UrlListServiceClient : System.ServiceModel.ClientBase<IACU_UrlListService>, IACU_UrlListService {

        public ACU_UrlListServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public ResContBase ACU_UrlList(UrlReq_V2_0 require) {
            return base.Channel.ACU_UrlList(require);
        }
    }
}
