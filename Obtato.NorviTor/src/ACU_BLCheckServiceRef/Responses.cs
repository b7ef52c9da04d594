namespace Obtato.NorviTor.ACU_BLCheckServiceRef {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CertLicenseHistoryRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_CertLicenseHistoryRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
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
        public partial class ActivateInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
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
            
            /// <remarks/>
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
    public partial class ACU_ReleaseTempDisableWlRes : ResContBase {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetWlStateRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_GetWlStateRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string accountNumRegistStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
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
    public partial class ACU_GetLicenseCountRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ACU_GetLicenseCountRes.ComIDInfo[] ComlistField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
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
        public partial class ComIDInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string certDateField;
            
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
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string certDate {
                get {
                    return this.certDateField;
                }
                set {
                    if ((object.ReferenceEquals(this.certDateField, value) != true)) {
                        this.certDateField = value;
                        this.RaisePropertyChanged("certDate");
                    }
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
        public partial class VerSamInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_RegMVersionUsersAndCreateWlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_RegMVersionUsersAndCreateWlRes : ResContBase {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpInstallCompleteRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class MajorVersionUpInstallCompleteRes_V2_0 : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string statusField;

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetCertCancelReasonRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_GetCertCancelReasonRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ACU_GetCertCancelReasonRes.ReasonInfo[] listField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ACU_GetCertCancelReasonRes.ReasonInfo[] list {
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
        [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetCertCancelReasonRes.ReasonInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public partial class ReasonInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string reasonField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string reasonCdField;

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
            public string reason {
                get {
                    return this.reasonField;
                }
                set {
                    if ((object.ReferenceEquals(this.reasonField, value) != true)) {
                        this.reasonField = value;
                        this.RaisePropertyChanged("reason");
                    }
                }
            }
            
            /// <remarks/>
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AcceptCancelCertLicenseIWebRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_AcceptCancelCertLicenseIWebRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_BLCheckRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_BLCheckRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string blRegistStateField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string blRegistState {
            get {
                return this.blRegistStateField;
            }
            set {
                if ((object.ReferenceEquals(this.blRegistStateField, value) != true)) {
                    this.blRegistStateField = value;
                    this.RaisePropertyChanged("blRegistState");
                }
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetIWebImportJobRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_GetIWebImportJobRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ACU_GetIWebImportJobRes.ImportJobInfo[] listField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ACU_GetIWebImportJobRes.ImportJobInfo[] list {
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
        [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetIWebImportJobRes.ImportJobInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public partial class ImportJobInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string fileNameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int jobIDField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int messageCountField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private System.Nullable<System.DateTime> refixDateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string refixNameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private System.Nullable<System.DateTime> registDateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string registNameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int statusField;
            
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
            public string fileName {
                get {
                    return this.fileNameField;
                }
                set {
                    if ((object.ReferenceEquals(this.fileNameField, value) != true)) {
                        this.fileNameField = value;
                        this.RaisePropertyChanged("fileName");
                    }
                }
            }
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int jobID {
                get {
                    return this.jobIDField;
                }
                set {
                    if ((this.jobIDField.Equals(value) != true)) {
                        this.jobIDField = value;
                        this.RaisePropertyChanged("jobID");
                    }
                }
            }
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int messageCount {
                get {
                    return this.messageCountField;
                }
                set {
                    if ((this.messageCountField.Equals(value) != true)) {
                        this.messageCountField = value;
                        this.RaisePropertyChanged("messageCount");
                    }
                }
            }
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<System.DateTime> refixDate {
                get {
                    return this.refixDateField;
                }
                set {
                    if ((this.refixDateField.Equals(value) != true)) {
                        this.refixDateField = value;
                        this.RaisePropertyChanged("refixDate");
                    }
                }
            }
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string refixName {
                get {
                    return this.refixNameField;
                }
                set {
                    if ((object.ReferenceEquals(this.refixNameField, value) != true)) {
                        this.refixNameField = value;
                        this.RaisePropertyChanged("refixName");
                    }
                }
            }
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<System.DateTime> registDate {
                get {
                    return this.registDateField;
                }
                set {
                    if ((this.registDateField.Equals(value) != true)) {
                        this.registDateField = value;
                        this.RaisePropertyChanged("registDate");
                    }
                }
            }
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string registName {
                get {
                    return this.registNameField;
                }
                set {
                    if ((object.ReferenceEquals(this.registNameField, value) != true)) {
                        this.registNameField = value;
                        this.RaisePropertyChanged("registName");
                    }
                }
            }
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int status {
                get {
                    return this.statusField;
                }
                set {
                    if ((this.statusField.Equals(value) != true)) {
                        this.statusField = value;
                        this.RaisePropertyChanged("status");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_DeleteIWebImportJobRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_DeleteIWebImportJobRes : ResContBase {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_TempDisableWlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_TempDisableWlRes : ResContBase {
    }
}
