namespace Obtato.NorviTor.ACU_GetLicenseStateServiceRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ACU_AccountInstNumRes")]
    public class ACU_AccountInstNumRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ACU_AccountInstNumRes.InstrationNumber[] instrationNumberListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ACU_AccountInstNumRes.InstrationNumber[] instrationNumberList {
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
        [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ACU_AccountInstNumRes.InstrationNumber")]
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ACU_AcceptCancelCertLicenseRes")]
    public class ACU_AcceptCancelCertLicenseRes : ResContBase {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ACU_IdDecodeRes")]
    public class ACU_IdDecodeRes : ResContBase {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ACU_GetAccountNumRes")]
    public class ACU_GetAccountNumRes : ResContBase {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ACU_CertLicenseHistoryRes")]
    public class ACU_CertLicenseHistoryRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ACU_CertLicenseHistoryRes.ActivateInfo[] listField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int count {
            get {
                return this.countField;
            }
            set {
                if ((this.countField.Equals(value) != true)) {
                    this.countField = value;
                    this.RaisePropertyChanged("count");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ACU_CertLicenseHistoryRes.ActivateInfo[] list {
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
        [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ACU_CertLicenseHistoryRes.ActivateInfo")]
        public class ActivateInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string activateStatusField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string activateStatusNameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string clientidField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string comidField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string comidDateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string computerNameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string initLicenceCountField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string instNumField;
            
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
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string reasonCdField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string reasonRemarkField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int refererTypeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string refererTypeNameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string refixDateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string reserveLicenseCountField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string activateStatus {
                get {
                    return this.activateStatusField;
                }
                set {
                    if ((object.ReferenceEquals(this.activateStatusField, value) != true)) {
                        this.activateStatusField = value;
                        this.RaisePropertyChanged("activateStatus");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string activateStatusName {
                get {
                    return this.activateStatusNameField;
                }
                set {
                    if ((object.ReferenceEquals(this.activateStatusNameField, value) != true)) {
                        this.activateStatusNameField = value;
                        this.RaisePropertyChanged("activateStatusName");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string clientid {
                get {
                    return this.clientidField;
                }
                set {
                    if ((object.ReferenceEquals(this.clientidField, value) != true)) {
                        this.clientidField = value;
                        this.RaisePropertyChanged("clientid");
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
            public string computerName {
                get {
                    return this.computerNameField;
                }
                set {
                    if ((object.ReferenceEquals(this.computerNameField, value) != true)) {
                        this.computerNameField = value;
                        this.RaisePropertyChanged("computerName");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string initLicenceCount {
                get {
                    return this.initLicenceCountField;
                }
                set {
                    if ((object.ReferenceEquals(this.initLicenceCountField, value) != true)) {
                        this.initLicenceCountField = value;
                        this.RaisePropertyChanged("initLicenceCount");
                    }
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string reasonCd {
                get {
                    return this.reasonCdField;
                }
                set {
                    if ((object.ReferenceEquals(this.reasonCdField, value) != true)) {
                        this.reasonCdField = value;
                        this.RaisePropertyChanged("reasonCd");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string reasonRemark {
                get {
                    return this.reasonRemarkField;
                }
                set {
                    if ((object.ReferenceEquals(this.reasonRemarkField, value) != true)) {
                        this.reasonRemarkField = value;
                        this.RaisePropertyChanged("reasonRemark");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int refererType {
                get {
                    return this.refererTypeField;
                }
                set {
                    if ((this.refererTypeField.Equals(value) != true)) {
                        this.refererTypeField = value;
                        this.RaisePropertyChanged("refererType");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string refererTypeName {
                get {
                    return this.refererTypeNameField;
                }
                set {
                    if ((object.ReferenceEquals(this.refererTypeNameField, value) != true)) {
                        this.refererTypeNameField = value;
                        this.RaisePropertyChanged("refererTypeName");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string refixDate {
                get {
                    return this.refixDateField;
                }
                set {
                    if ((object.ReferenceEquals(this.refixDateField, value) != true)) {
                        this.refixDateField = value;
                        this.RaisePropertyChanged("refixDate");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string reserveLicenseCount {
                get {
                    return this.reserveLicenseCountField;
                }
                set {
                    if ((object.ReferenceEquals(this.reserveLicenseCountField, value) != true)) {
                        this.reserveLicenseCountField = value;
                        this.RaisePropertyChanged("reserveLicenseCount");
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ACU_ReleaseTempDisableWlRes")]
    public class ACU_ReleaseTempDisableWlRes : ResContBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ACU_ReleaseWlAccountNumRes")]
    public class ACU_ReleaseWlAccountNumRes : ResContBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ACU_GetLicenseCountRes")]
    public class ACU_GetLicenseCountRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ACU_GetLicenseCountRes.ComIDInfo[] ComlistField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ACU_GetLicenseCountRes.VerSamInfo[] VerlistField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ACU_GetLicenseCountRes.ComIDInfo[] Comlist {
            get {
                return this.ComlistField;
            }
            set {
                if ((object.ReferenceEquals(this.ComlistField, value) != true)) {
                    this.ComlistField = value;
                    this.RaisePropertyChanged("Comlist");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ACU_GetLicenseCountRes.VerSamInfo[] Verlist {
            get {
                return this.VerlistField;
            }
            set {
                if ((object.ReferenceEquals(this.VerlistField, value) != true)) {
                    this.VerlistField = value;
                    this.RaisePropertyChanged("Verlist");
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ACU_GetLicenseCountRes.ComIDInfo")]
        public class ComIDInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string chargeNameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string comIdField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string comidDateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string computerNameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int productMverField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int refererTypeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string telField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string chargeName {
                get {
                    return this.chargeNameField;
                }
                set {
                    if ((object.ReferenceEquals(this.chargeNameField, value) != true)) {
                        this.chargeNameField = value;
                        this.RaisePropertyChanged("chargeName");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string comId {
                get {
                    return this.comIdField;
                }
                set {
                    if ((object.ReferenceEquals(this.comIdField, value) != true)) {
                        this.comIdField = value;
                        this.RaisePropertyChanged("comId");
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
            public string computerName {
                get {
                    return this.computerNameField;
                }
                set {
                    if ((object.ReferenceEquals(this.computerNameField, value) != true)) {
                        this.computerNameField = value;
                        this.RaisePropertyChanged("computerName");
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
            public int refererType {
                get {
                    return this.refererTypeField;
                }
                set {
                    if ((this.refererTypeField.Equals(value) != true)) {
                        this.refererTypeField = value;
                        this.RaisePropertyChanged("refererType");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string tel {
                get {
                    return this.telField;
                }
                set {
                    if ((object.ReferenceEquals(this.telField, value) != true)) {
                        this.telField = value;
                        this.RaisePropertyChanged("tel");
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
        [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ACU_GetLicenseCountRes.VerSamInfo")]
        public class VerSamInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int licenseCountField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int productMverField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int useLicenseCountField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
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
            public int useLicenseCount {
                get {
                    return this.useLicenseCountField;
                }
                set {
                    if ((this.useLicenseCountField.Equals(value) != true)) {
                        this.useLicenseCountField = value;
                        this.RaisePropertyChanged("useLicenseCount");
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ACU_RegMVersionUsersAndCreateWlRes")]
    public class ACU_RegMVersionUsersAndCreateWlRes : ResContBase {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="MajorVersionUpInstallCompleteRes_V2_0")]
    public class MajorVersionUpInstallCompleteRes_V2_0 : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string statusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string status {
            get {
                return this.statusField;
            }
            set {
                if ((object.ReferenceEquals(this.statusField, value) != true)) {
                    this.statusField = value;
                    this.RaisePropertyChanged("status");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ServerErrRes")]
    public class ServerErrRes : ResContBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="UserCertReqLA")]
    public class UserCertReqLA : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int account_numField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string passwordField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int account_num {
            get {
                return this.account_numField;
            }
            set {
                if ((this.account_numField.Equals(value) != true)) {
                    this.account_numField = value;
                    this.RaisePropertyChanged("account_num");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                if ((object.ReferenceEquals(this.passwordField, value) != true)) {
                    this.passwordField = value;
                    this.RaisePropertyChanged("password");
                }
            }
        }
    }
}
