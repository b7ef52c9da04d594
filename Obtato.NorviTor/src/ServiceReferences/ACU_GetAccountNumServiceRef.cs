// Generated-style service reference: the parts of the ACU_GetAccountNum client that the shipped
// Reference files lack (written from the callers and the sibling references).
namespace Obtato.NorviTor.ACU_GetAccountNumServiceRef {

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AcceptCancelCertLicenseRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_AcceptCancelCertLicenseRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AccountInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_AccountInstNumRes : ResContBase {
    }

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

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetAccountNumReq", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_GetAccountNumReq : object, System.Runtime.Serialization.IExtensibleDataObject {

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string licenseId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sender { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class ACU_GetAccountNumRes : Obtato.NorviTor.ACU_GetAccountNumServiceRef.ResContBase {
        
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

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_IdDecodeRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_IdDecodeRes : ResContBase {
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

    /// <summary>
    /// ACU_UrlListRes
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_UrlListRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class ACU_UrlListRes : Obtato.NorviTor.ACU_GetAccountNumServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_UrlListRes.ActivateInfo[] listField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_UrlListRes.ActivateInfo[] list {
            get {
                return this.listField;
            }
            set {
                if ((object.ReferenceEquals(this.listField, value) != true)) {
                    this.listField = value;
                    this.RaisePropertyChanged("list");
                }
            }
        }
        
        /// <summary>
        /// ACU_UrlListRes.ActivateInfo
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute(Name="ACU_UrlListRes.ActivateInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public partial class ActivateInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string interfaceIdField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string urlField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string interfaceId {
                get {
                    return this.interfaceIdField;
                }
                set {
                    if ((object.ReferenceEquals(this.interfaceIdField, value) != true)) {
                        this.interfaceIdField = value;
                        this.RaisePropertyChanged("interfaceId");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string url {
                get {
                    return this.urlField;
                }
                set {
                    if ((object.ReferenceEquals(this.urlField, value) != true)) {
                        this.urlField = value;
                        this.RaisePropertyChanged("url");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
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
    public partial class CertCancelLicenseRes : Obtato.NorviTor.ACU_GetAccountNumServiceRef.ResContBase {
        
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
    public partial class CertLicenseRes : Obtato.NorviTor.ACU_GetAccountNumServiceRef.ResContBase {
        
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

    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ACU_GetAccountNumServiceRef.IACU_GetAccountNumService")]
    public interface IACU_GetAccountNumService {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IACU_GetAccountNumService/ACU_GetAccountNum", ReplyAction="http://tempuri.org/IACU_GetAccountNumService/ACU_GetAccountNumResponse")]
        ResContBase ACU_GetAccountNum(ACU_GetAccountNumReq require);
    }

    public partial class ACU_GetAccountNumServiceClient : System.ServiceModel.ClientBase<IACU_GetAccountNumService>, IACU_GetAccountNumService {

        public ACU_GetAccountNumServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public ResContBase ACU_GetAccountNum(ACU_GetAccountNumReq require) {
            return base.Channel.ACU_GetAccountNum(require);
        }
    }
}
