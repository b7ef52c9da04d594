namespace Obtato.NorviTor.ACU_CertLicenseFixServiceRef {
    using System.Runtime.Serialization;
    using System;
    
    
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResContBase", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_SetLicenseCountRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_CreateWlFromAccountNumDirectRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_GetLicenseStateRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_GetAcntStateRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_TempDisableWlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_TempDisableWlBulkRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_CreateInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_DeleteWlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_ReIssueInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_CreateWlFromAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_UpdateWlAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_GetInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_ReleaseWlAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_GetUserSegmentRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_InstallationCheckRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseKeyInvalidRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_UrlListRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_AccountInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_AcceptCancelCertLicenseRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_IdDecodeRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_GetAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_CreateWlFromSerialCdRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ACU_AddWlAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServerErrRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserCertReqLA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CertLicenseRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CertLicenseKeyInvalidRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CertLicenseCntOverRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CertLicenseFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CertCancelLicenseRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UnregCertLicenseKeyRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CertLicenseCntExpRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CertCancelLicenseFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserCertResLA))]
    public partial class ResContBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string messageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string message_idField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve_nuField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int resultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int typeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string version_ifField;
        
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
        public string message {
            get {
                return this.messageField;
            }
            set {
                if ((object.ReferenceEquals(this.messageField, value) != true)) {
                    this.messageField = value;
                    this.RaisePropertyChanged("message");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string message_id {
            get {
                return this.message_idField;
            }
            set {
                if ((object.ReferenceEquals(this.message_idField, value) != true)) {
                    this.message_idField = value;
                    this.RaisePropertyChanged("message_id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string reserve1 {
            get {
                return this.reserve1Field;
            }
            set {
                if ((object.ReferenceEquals(this.reserve1Field, value) != true)) {
                    this.reserve1Field = value;
                    this.RaisePropertyChanged("reserve1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string reserve2 {
            get {
                return this.reserve2Field;
            }
            set {
                if ((object.ReferenceEquals(this.reserve2Field, value) != true)) {
                    this.reserve2Field = value;
                    this.RaisePropertyChanged("reserve2");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string reserve3 {
            get {
                return this.reserve3Field;
            }
            set {
                if ((object.ReferenceEquals(this.reserve3Field, value) != true)) {
                    this.reserve3Field = value;
                    this.RaisePropertyChanged("reserve3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string reserve4 {
            get {
                return this.reserve4Field;
            }
            set {
                if ((object.ReferenceEquals(this.reserve4Field, value) != true)) {
                    this.reserve4Field = value;
                    this.RaisePropertyChanged("reserve4");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string reserve_nu {
            get {
                return this.reserve_nuField;
            }
            set {
                if ((object.ReferenceEquals(this.reserve_nuField, value) != true)) {
                    this.reserve_nuField = value;
                    this.RaisePropertyChanged("reserve_nu");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int result {
            get {
                return this.resultField;
            }
            set {
                if ((this.resultField.Equals(value) != true)) {
                    this.resultField = value;
                    this.RaisePropertyChanged("result");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int type {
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string version_if {
            get {
                return this.version_ifField;
            }
            set {
                if ((object.ReferenceEquals(this.version_ifField, value) != true)) {
                    this.version_ifField = value;
                    this.RaisePropertyChanged("version_if");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateWlFromAccountNumDirectRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class ACU_CreateWlFromAccountNumDirectRes : Obtato.NorviTor.ACU_CertLicenseFixServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instNumField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string instNum {
            get {
                return this.instNumField;
            }
            set {
                if ((object.ReferenceEquals(this.instNumField, value) != true)) {
                    this.instNumField = value;
                    this.RaisePropertyChanged("instNum");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetLicenseStateRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class ACU_GetLicenseStateRes : Obtato.NorviTor.ACU_CertLicenseFixServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string activationStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string contractEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string contractStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dtlActivationStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int productMverField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string activationState {
            get {
                return this.activationStateField;
            }
            set {
                if ((object.ReferenceEquals(this.activationStateField, value) != true)) {
                    this.activationStateField = value;
                    this.RaisePropertyChanged("activationState");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string contractEndDate {
            get {
                return this.contractEndDateField;
            }
            set {
                if ((object.ReferenceEquals(this.contractEndDateField, value) != true)) {
                    this.contractEndDateField = value;
                    this.RaisePropertyChanged("contractEndDate");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string contractStartDate {
            get {
                return this.contractStartDateField;
            }
            set {
                if ((object.ReferenceEquals(this.contractStartDateField, value) != true)) {
                    this.contractStartDateField = value;
                    this.RaisePropertyChanged("contractStartDate");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string dtlActivationState {
            get {
                return this.dtlActivationStateField;
            }
            set {
                if ((object.ReferenceEquals(this.dtlActivationStateField, value) != true)) {
                    this.dtlActivationStateField = value;
                    this.RaisePropertyChanged("dtlActivationState");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int productMver {
            get {
                return this.productMverField;
            }
            set {
                if ((this.productMverField.Equals(value) != true)) {
                    this.productMverField = value;
                    this.RaisePropertyChanged("productMver");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_ReIssueInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class ACU_ReIssueInstNumRes : Obtato.NorviTor.ACU_CertLicenseFixServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instNumField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string instNum {
            get {
                return this.instNumField;
            }
            set {
                if ((object.ReferenceEquals(this.instNumField, value) != true)) {
                    this.instNumField = value;
                    this.RaisePropertyChanged("instNum");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateWlFromAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class ACU_CreateWlFromAccountNumRes : Obtato.NorviTor.ACU_CertLicenseFixServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instNumField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string instNum {
            get {
                return this.instNumField;
            }
            set {
                if ((object.ReferenceEquals(this.instNumField, value) != true)) {
                    this.instNumField = value;
                    this.RaisePropertyChanged("instNum");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class ACU_GetInstNumRes : Obtato.NorviTor.ACU_CertLicenseFixServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instNumField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string instNum {
            get {
                return this.instNumField;
            }
            set {
                if ((object.ReferenceEquals(this.instNumField, value) != true)) {
                    this.instNumField = value;
                    this.RaisePropertyChanged("instNum");
                }
            }
        }
    }
}
