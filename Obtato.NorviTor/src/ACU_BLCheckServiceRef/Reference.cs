namespace Obtato.NorviTor.ACU_BLCheckServiceRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_BLCheckReq", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_BLCheckReq : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int productMverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string senderField;
        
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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResContBase", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_GetAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_GetAcntStateRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_CreateInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_DeleteWlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_ReIssueInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_SetLicenseCountRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_UpdateWlAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_GetInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_ReleaseWlAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_GetUserSegmentRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_InstallationCheckRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.LicenseKeyInvalidRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_UrlListRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_AccountInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_AcceptCancelCertLicenseRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_GetLicenseStateRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_CertLicenseHistoryRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_ReleaseTempDisableWlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_GetWlStateRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_GetLicenseCountRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_RegMVersionUsersAndCreateWlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.MajorVersionUpInstallCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_GetCertCancelReasonRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_AcceptCancelCertLicenseIWebRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_BLCheckRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_GetIWebImportJobRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_DeleteIWebImportJobRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_TempDisableWlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_TempDisableWlBulkRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_AddWlAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ServerErrRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.UserCertReqLA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_IdDecodeRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.CertLicenseRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.CertLicenseKeyInvalidRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.CertLicenseCntOverRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.CertLicenseFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.CertCancelLicenseRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.UnregCertLicenseKeyRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.CertLicenseCntExpRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.CertCancelLicenseFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.UserCertResLA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.UpdateListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_CreateWlFromAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_CreateWlFromAccountNumDirectRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_CreateWlFromSerialCdRes))]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_GetAccountNumRes : Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> accountNumField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_ReIssueInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_ReIssueInstNumRes : Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_GetInstNumRes : Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetUserSegmentRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_GetUserSegmentRes : Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string upperSegmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userSegmentField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string upperSegment {
            get {
                return this.upperSegmentField;
            }
            set {
                if ((object.ReferenceEquals(this.upperSegmentField, value) != true)) {
                    this.upperSegmentField = value;
                    this.RaisePropertyChanged("upperSegment");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_UrlListRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_UrlListRes : Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_UrlListRes.ActivateInfo[] listField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_UrlListRes.ActivateInfo[] list {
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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="ACU_UrlListRes.ActivateInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public class ActivateInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AccountInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_AccountInstNumRes : Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_AccountInstNumRes.InstrationNumber[] instrationNumberListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_AccountInstNumRes.InstrationNumber[] instrationNumberList {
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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AccountInstNumRes.InstrationNumber", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public class InstrationNumber : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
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
            private int productMVerField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string productMVerNameField;
            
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
            public int productMVer {
                get {
                    return this.productMVerField;
                }
                set {
                    if ((this.productMVerField.Equals(value) != true)) {
                        this.productMVerField = value;
                        this.RaisePropertyChanged("productMVer");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string productMVerName {
                get {
                    return this.productMVerNameField;
                }
                set {
                    if ((object.ReferenceEquals(this.productMVerNameField, value) != true)) {
                        this.productMVerNameField = value;
                        this.RaisePropertyChanged("productMVerName");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AcceptCancelCertLicenseRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_AcceptCancelCertLicenseRes : Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetLicenseStateRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_GetLicenseStateRes : Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase {
        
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
}
