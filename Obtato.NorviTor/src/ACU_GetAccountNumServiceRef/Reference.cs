namespace Obtato.NorviTor.ACU_GetAccountNumServiceRef {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResContBase", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_SetLicenseCountRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_CreateWlFromAccountNumDirectRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_GetLicenseStateRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_GetAcntStateRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_TempDisableWlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_TempDisableWlBulkRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_CreateInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_DeleteWlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_ReIssueInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_CreateWlFromAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_UpdateWlAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_GetInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_ReleaseWlAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_GetUserSegmentRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_InstallationCheckRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.LicenseKeyInvalidRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_UrlListRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_AccountInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_AcceptCancelCertLicenseRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_IdDecodeRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_GetAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_CreateWlFromSerialCdRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ACU_AddWlAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.ServerErrRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.UserCertReqLA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.CertLicenseRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.CertLicenseKeyInvalidRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.CertLicenseCntOverRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.CertLicenseFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.CertCancelLicenseRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.UnregCertLicenseKeyRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.CertLicenseCntExpRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.CertCancelLicenseFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_GetAccountNumServiceRef.UserCertResLA))]
    public class ResContBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateWlFromAccountNumDirectRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_CreateWlFromAccountNumDirectRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instNumField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetLicenseStateRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_GetLicenseStateRes : ResContBase {
        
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_ReIssueInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_ReIssueInstNumRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instNumField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateWlFromAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_CreateWlFromAccountNumRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instNumField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_GetInstNumRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instNumField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetUserSegmentRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_GetUserSegmentRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string upper_segmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userSegmentField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string upper_segment {
            get {
                return this.upper_segmentField;
            }
            set {
                if ((object.ReferenceEquals(this.upper_segmentField, value) != true)) {
                    this.upper_segmentField = value;
                    this.RaisePropertyChanged("upper_segment");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string userSegment {
            get {
                return this.userSegmentField;
            }
            set {
                if ((object.ReferenceEquals(this.userSegmentField, value) != true)) {
                    this.userSegmentField = value;
                    this.RaisePropertyChanged("userSegment");
                }
            }
        }
    }
}
