// Generated-style service reference: the parts of the ACU_CertLicense client that the shipped
// Reference files lack (written from the callers and the sibling references).
namespace Obtato.NorviTor.ACU_CertLicenseServiceRef {

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AddWlAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_AddWlAccountNumRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_CreateInstNumRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_DeleteWlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_DeleteWlRes : ResContBase {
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CertLicenseReq", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class CertLicenseReq : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string computer_nameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> product_m_verField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> referer_typeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string senderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> typeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string computer_name {
            get {
                return this.computer_nameField;
            }
            set {
                if ((object.ReferenceEquals(this.computer_nameField, value) != true)) {
                    this.computer_nameField = value;
                    this.RaisePropertyChanged("computer_name");
                }
            }
        }
        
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> product_m_ver {
            get {
                return this.product_m_verField;
            }
            set {
                if ((this.product_m_verField.Equals(value) != true)) {
                    this.product_m_verField = value;
                    this.RaisePropertyChanged("product_m_ver");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> referer_type {
            get {
                return this.referer_typeField;
            }
            set {
                if ((this.referer_typeField.Equals(value) != true)) {
                    this.referer_typeField = value;
                    this.RaisePropertyChanged("referer_type");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string sender {
            get {
                return this.senderField;
            }
            set {
                if ((object.ReferenceEquals(this.senderField, value) != true)) {
                    this.senderField = value;
                    this.RaisePropertyChanged("sender");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> type {
            get {
                return this.typeField;
            }
            set {
                if ((this.typeField.Equals(value) != true)) {
                    this.typeField = value;
                    this.RaisePropertyChanged("type");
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

    /// <summary>Values of CertLicenseReq.referer_type; the client only sends a control-code request.</summary>
    public enum CertLicenseReq_referer_type {
        制御コード指定 = 1,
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

    [System.Runtime.Serialization.DataContractAttribute(Name="UserCertResLA", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UserCertResLA : ResContBase {
    }

    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ACU_CertLicenseServiceRef.IACU_CertLicenseService")]
    public interface IACU_CertLicenseService {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IACU_CertLicenseService/ACU_CertLicense", ReplyAction="http://tempuri.org/IACU_CertLicenseService/ACU_CertLicenseResponse")]
        ResContBase ACU_CertLicense(CertLicenseReq require);
    }
}
