namespace Obtato.NorviTor.ACU_UrlListServiceRef {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResContBase", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_SetLicenseCountRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_CreateWlFromAccountNumDirectRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_GetLicenseStateRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_GetAcntStateRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_TempDisableWlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_TempDisableWlBulkRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_CreateInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_DeleteWlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_ReIssueInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_CreateWlFromAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_UpdateWlAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_GetInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_ReleaseWlAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_GetUserSegmentRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_InstallationCheckRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.LicenseKeyInvalidRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_UrlListRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_AccountInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_AcceptCancelCertLicenseRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_IdDecodeRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_GetAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_CreateWlFromSerialCdRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ACU_AddWlAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.ServerErrRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.UserCertReqLA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.CertLicenseRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.CertLicenseKeyInvalidRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.CertLicenseCntOverRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.CertLicenseFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.CertCancelLicenseRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.UnregCertLicenseKeyRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.CertLicenseCntExpRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.CertCancelLicenseFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_UrlListServiceRef.UserCertResLA))]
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateWlFromAccountNumDirectRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_CreateWlFromAccountNumDirectRes : Obtato.NorviTor.ACU_UrlListServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instNumField;
        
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetLicenseStateRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_GetLicenseStateRes : Obtato.NorviTor.ACU_UrlListServiceRef.ResContBase {
        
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_ReIssueInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_ReIssueInstNumRes : Obtato.NorviTor.ACU_UrlListServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instNumField;
        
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateWlFromAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_CreateWlFromAccountNumRes : Obtato.NorviTor.ACU_UrlListServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instNumField;
        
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_GetInstNumRes : Obtato.NorviTor.ACU_UrlListServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instNumField;
        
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetUserSegmentRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_GetUserSegmentRes : Obtato.NorviTor.ACU_UrlListServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string upper_segmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userSegmentField;
        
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_UrlListRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_UrlListRes : Obtato.NorviTor.ACU_UrlListServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obtato.NorviTor.ACU_UrlListServiceRef.ACU_UrlListRes.ActivateInfo[] listField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obtato.NorviTor.ACU_UrlListServiceRef.ACU_UrlListRes.ActivateInfo[] list {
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
        
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="ACU_UrlListRes.ActivateInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AccountInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_AccountInstNumRes : Obtato.NorviTor.ACU_UrlListServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obtato.NorviTor.ACU_UrlListServiceRef.ACU_AccountInstNumRes.InstrationNumber[] instrationNumberListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obtato.NorviTor.ACU_UrlListServiceRef.ACU_AccountInstNumRes.InstrationNumber[] instrationNumberList {
            get {
                return this.instrationNumberListField;
            }
            set {
                if ((object.ReferenceEquals(this.instrationNumberListField, value) != true)) {
                    this.instrationNumberListField = value;
                    this.RaisePropertyChanged("instrationNumberList");
                }
            }
        }
        
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AccountInstNumRes.InstrationNumber", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public partial class InstrationNumber : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string instNumField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int licenseCountField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int productGradeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string productGradeNameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int productMverField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string productMverNameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int productTypeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string productTypeNameField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int licenseCount {
                get {
                    return this.licenseCountField;
                }
                set {
                    if ((this.licenseCountField.Equals(value) != true)) {
                        this.licenseCountField = value;
                        this.RaisePropertyChanged("licenseCount");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int productGrade {
                get {
                    return this.productGradeField;
                }
                set {
                    if ((this.productGradeField.Equals(value) != true)) {
                        this.productGradeField = value;
                        this.RaisePropertyChanged("productGrade");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string productGradeName {
                get {
                    return this.productGradeNameField;
                }
                set {
                    if ((object.ReferenceEquals(this.productGradeNameField, value) != true)) {
                        this.productGradeNameField = value;
                        this.RaisePropertyChanged("productGradeName");
                    }
                }
            }
            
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string productMverName {
                get {
                    return this.productMverNameField;
                }
                set {
                    if ((object.ReferenceEquals(this.productMverNameField, value) != true)) {
                        this.productMverNameField = value;
                        this.RaisePropertyChanged("productMverName");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int productType {
                get {
                    return this.productTypeField;
                }
                set {
                    if ((this.productTypeField.Equals(value) != true)) {
                        this.productTypeField = value;
                        this.RaisePropertyChanged("productType");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string productTypeName {
                get {
                    return this.productTypeNameField;
                }
                set {
                    if ((object.ReferenceEquals(this.productTypeNameField, value) != true)) {
                        this.productTypeNameField = value;
                        this.RaisePropertyChanged("productTypeName");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AcceptCancelCertLicenseRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_AcceptCancelCertLicenseRes : Obtato.NorviTor.ACU_UrlListServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int licenseCountField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int licenseCount {
            get {
                return this.licenseCountField;
            }
            set {
                if ((this.licenseCountField.Equals(value) != true)) {
                    this.licenseCountField = value;
                    this.RaisePropertyChanged("licenseCount");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_IdDecodeRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_IdDecodeRes : Obtato.NorviTor.ACU_UrlListServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> accountNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string basicItemCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string comidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string comidDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> idTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> licenceCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> productIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string productSerialCdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string basicItemCd {
            get {
                return this.basicItemCdField;
            }
            set {
                if ((object.ReferenceEquals(this.basicItemCdField, value) != true)) {
                    this.basicItemCdField = value;
                    this.RaisePropertyChanged("basicItemCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string comid {
            get {
                return this.comidField;
            }
            set {
                if ((object.ReferenceEquals(this.comidField, value) != true)) {
                    this.comidField = value;
                    this.RaisePropertyChanged("comid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string comidDate {
            get {
                return this.comidDateField;
            }
            set {
                if ((object.ReferenceEquals(this.comidDateField, value) != true)) {
                    this.comidDateField = value;
                    this.RaisePropertyChanged("comidDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> idType {
            get {
                return this.idTypeField;
            }
            set {
                if ((this.idTypeField.Equals(value) != true)) {
                    this.idTypeField = value;
                    this.RaisePropertyChanged("idType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> licenceCount {
            get {
                return this.licenceCountField;
            }
            set {
                if ((this.licenceCountField.Equals(value) != true)) {
                    this.licenceCountField = value;
                    this.RaisePropertyChanged("licenceCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> productId {
            get {
                return this.productIdField;
            }
            set {
                if ((this.productIdField.Equals(value) != true)) {
                    this.productIdField = value;
                    this.RaisePropertyChanged("productId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string productSerialCd {
            get {
                return this.productSerialCdField;
            }
            set {
                if ((object.ReferenceEquals(this.productSerialCdField, value) != true)) {
                    this.productSerialCdField = value;
                    this.RaisePropertyChanged("productSerialCd");
                }
            }
        }
    }
}
