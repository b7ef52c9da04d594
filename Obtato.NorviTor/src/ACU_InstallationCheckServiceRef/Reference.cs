#pragma warning disable 1591

namespace Obtato.NorviTor.ACU_InstallationCheckServiceRef {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AccountInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_AccountInstNumRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private ACU_AccountInstNumRes.InstrationNumber[] instrationNumberListField;
        
        /// <remarks/>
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

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AccountInstNumRes.InstrationNumber", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public class InstrationNumber : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerialized()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string instNumField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int licenseCountField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int productGradeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string productGradeNameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int productMVerField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string productMVerNameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int productTypeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string productTypeNameField;
            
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AcceptCancelCertLicenseRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_AcceptCancelCertLicenseRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private int licenseCountField;
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_IdDecodeRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_IdDecodeRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> accountNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string basicItemCdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string comidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string comidDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> idTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> licenceCountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> productIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string productSerialCdField;
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_GetAccountNumRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> accountNumField;
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CertLicenseHistoryRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_CertLicenseHistoryRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private int countField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ACU_CertLicenseHistoryRes.ActivateInfo[] listField;
        
        /// <remarks/>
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
        
        /// <remarks/>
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

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CertLicenseHistoryRes.ActivateInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public class ActivateInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerialized()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string activateStatusField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string activateStatusNameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string comidField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string comidDateField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string computerNameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string initLicenceCountField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string instNumField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int productGradeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string productGradeNameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int productMverField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string productMverNameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int productTypeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string productTypeNameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int refererTypeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string refererTypeNameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string refixDateField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string reserveLicenseCountField;
            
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_ReleaseTempDisableWlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_ReleaseTempDisableWlRes : ResContBase {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetWlStateRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_GetWlStateRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private string accountNumRegistStateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string productSerialCdRegistStateField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string accountNumRegistState {
            get {
                return this.accountNumRegistStateField;
            }
            set {
                if ((object.ReferenceEquals(this.accountNumRegistStateField, value) != true)) {
                    this.accountNumRegistStateField = value;
                    this.RaisePropertyChanged("accountNumRegistState");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string productSerialCdRegistState {
            get {
                return this.productSerialCdRegistStateField;
            }
            set {
                if ((object.ReferenceEquals(this.productSerialCdRegistStateField, value) != true)) {
                    this.productSerialCdRegistStateField = value;
                    this.RaisePropertyChanged("productSerialCdRegistState");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetLicenseCountRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ACU_GetLicenseCountRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private ACU_GetLicenseCountRes.ComIDInfo[] ComlistField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ACU_GetLicenseCountRes.VerSamInfo[] VerlistField;
        
        /// <remarks/>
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
        
        /// <remarks/>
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

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetLicenseCountRes.ComIDInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public class ComIDInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerialized()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string chargeNameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string comIdField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string comidDateField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string computerNameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int productMverField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int refererTypeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string telField;
            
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetLicenseCountRes.VerSamInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public class VerSamInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerialized()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int licenseCountField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int productMverField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int useLicenseCountField;
            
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
            
            /// <remarks/>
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
}

#pragma warning restore 1591
