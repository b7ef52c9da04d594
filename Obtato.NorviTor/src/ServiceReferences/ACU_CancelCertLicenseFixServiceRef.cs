// Generated-style service reference: the parts of the ACU_CancelCertLicenseFix client that the shipped
// Reference files lack (written from the callers and the sibling references).
namespace Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef {

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AcceptCancelCertLicenseIWebRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_AcceptCancelCertLicenseIWebRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AcceptCancelCertLicenseRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_AcceptCancelCertLicenseRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AccountInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_AccountInstNumRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AddWlAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_AddWlAccountNumRes : ResContBase {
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

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CertLicenseHistoryRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_CertLicenseHistoryRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_CreateInstNumRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateWlFromAccountNumDirectRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_CreateWlFromAccountNumDirectRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateWlFromAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_CreateWlFromAccountNumRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateWlFromSerialCdRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_CreateWlFromSerialCdRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_DeleteIWebImportJobRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_DeleteIWebImportJobRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_DeleteWlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_DeleteWlRes : ResContBase {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class ACU_GetAccountNumRes : Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ResContBase {
        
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

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetCertCancelReasonRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_GetCertCancelReasonRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetIWebImportJobRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_GetIWebImportJobRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_GetInstNumRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetLicenseCountRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_GetLicenseCountRes : ResContBase {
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

    /// <summary>
    /// ACU_GetUserSegmentRes
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetUserSegmentRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class ACU_GetUserSegmentRes : Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ResContBase {
        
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

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetWlStateRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_GetWlStateRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_IdDecodeRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_IdDecodeRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_InstallationCheckRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_InstallationCheckRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_ReIssueInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_ReIssueInstNumRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_RegMVersionUsersAndCreateWlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_RegMVersionUsersAndCreateWlRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_ReleaseTempDisableWlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_ReleaseTempDisableWlRes : ResContBase {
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
    public partial class ACU_UrlListRes : Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_UrlListRes.ActivateInfo[] listField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_UrlListRes.ActivateInfo[] list {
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
    public partial class CertCancelLicenseRes : Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ResContBase {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CertLicenseRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class CertLicenseRes : Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ResContBase {
        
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

    [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpInstallCompleteRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class MajorVersionUpInstallCompleteRes_V2_0 : ResContBase {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResContBase", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_GetAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_GetAcntStateRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_CreateInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_DeleteWlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_ReIssueInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_SetLicenseCountRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_UpdateWlAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_GetInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_ReleaseWlAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_GetUserSegmentRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_InstallationCheckRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.LicenseKeyInvalidRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_UrlListRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_AccountInstNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_AcceptCancelCertLicenseRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_GetLicenseStateRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_CertLicenseHistoryRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_ReleaseTempDisableWlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_GetWlStateRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_GetLicenseCountRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_RegMVersionUsersAndCreateWlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.MajorVersionUpInstallCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_GetCertCancelReasonRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_AcceptCancelCertLicenseIWebRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_BLCheckRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_GetIWebImportJobRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_DeleteIWebImportJobRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_TempDisableWlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_TempDisableWlBulkRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_AddWlAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ServerErrRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.UserCertReqLA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_IdDecodeRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.CertLicenseRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.CertLicenseKeyInvalidRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.CertLicenseCntOverRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.CertLicenseFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.CertCancelLicenseRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.UnregCertLicenseKeyRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.CertLicenseCntExpRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.CertCancelLicenseFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.UserCertResLA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.UpdateListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_CreateWlFromAccountNumRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_CreateWlFromAccountNumDirectRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ACU_CreateWlFromSerialCdRes))]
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ServerErrRes")]
    public class ServerErrRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="UnregCertLicenseKeyRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UnregCertLicenseKeyRes : ResContBase {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateListRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UpdateListRes_V2_0 : Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UpdateListRes_V2_0.UpdateModuleInfo_V2_0[] listField;
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UpdateListRes_V2_0.UpdateModuleInfo_V2_0[] list {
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
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Runtime.Serialization.DataContractAttribute(Name="UpdateListRes_V2_0.UpdateModuleInfo_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public partial class UpdateModuleInfo_V2_0 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int actionField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string cmd_line_infoField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string descriptionField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string description_urlField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int dl_statusField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string filenameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int filesizeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private long module_idField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string passwordField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int requiredField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string segmentField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string timestampField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string urlField;
            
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
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public int action {
                get {
                    return this.actionField;
                }
                set {
                    if ((this.actionField.Equals(value) != true)) {
                        this.actionField = value;
                        this.RaisePropertyChanged("action");
                    }
                }
            }
            
            /// <remarks/>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string cmd_line_info {
                get {
                    return this.cmd_line_infoField;
                }
                set {
                    if ((object.ReferenceEquals(this.cmd_line_infoField, value) != true)) {
                        this.cmd_line_infoField = value;
                        this.RaisePropertyChanged("cmd_line_info");
                    }
                }
            }
            
            /// <remarks/>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string description {
                get {
                    return this.descriptionField;
                }
                set {
                    if ((object.ReferenceEquals(this.descriptionField, value) != true)) {
                        this.descriptionField = value;
                        this.RaisePropertyChanged("description");
                    }
                }
            }
            
            /// <remarks/>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string description_url {
                get {
                    return this.description_urlField;
                }
                set {
                    if ((object.ReferenceEquals(this.description_urlField, value) != true)) {
                        this.description_urlField = value;
                        this.RaisePropertyChanged("description_url");
                    }
                }
            }
            
            /// <remarks/>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public int dl_status {
                get {
                    return this.dl_statusField;
                }
                set {
                    if ((this.dl_statusField.Equals(value) != true)) {
                        this.dl_statusField = value;
                        this.RaisePropertyChanged("dl_status");
                    }
                }
            }
            
            /// <remarks/>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string filename {
                get {
                    return this.filenameField;
                }
                set {
                    if ((object.ReferenceEquals(this.filenameField, value) != true)) {
                        this.filenameField = value;
                        this.RaisePropertyChanged("filename");
                    }
                }
            }
            
            /// <remarks/>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public int filesize {
                get {
                    return this.filesizeField;
                }
                set {
                    if ((this.filesizeField.Equals(value) != true)) {
                        this.filesizeField = value;
                        this.RaisePropertyChanged("filesize");
                    }
                }
            }
            
            /// <remarks/>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public long module_id {
                get {
                    return this.module_idField;
                }
                set {
                    if ((this.module_idField.Equals(value) != true)) {
                        this.module_idField = value;
                        this.RaisePropertyChanged("module_id");
                    }
                }
            }
            
            /// <remarks/>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string module_name {
                get {
                    return this.module_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.module_nameField, value) != true)) {
                        this.module_nameField = value;
                        this.RaisePropertyChanged("module_name");
                    }
                }
            }
            
            /// <remarks/>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            /// <remarks/>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public int @required {
                get {
                    return this.requiredField;
                }
                set {
                    if ((this.requiredField.Equals(value) != true)) {
                        this.requiredField = value;
                        this.RaisePropertyChanged("required");
                    }
                }
            }
            
            /// <remarks/>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string segment {
                get {
                    return this.segmentField;
                }
                set {
                    if ((object.ReferenceEquals(this.segmentField, value) != true)) {
                        this.segmentField = value;
                        this.RaisePropertyChanged("segment");
                    }
                }
            }
            
            /// <remarks/>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string timestamp {
                get {
                    return this.timestampField;
                }
                set {
                    if ((object.ReferenceEquals(this.timestampField, value) != true)) {
                        this.timestampField = value;
                        this.RaisePropertyChanged("timestamp");
                    }
                }
            }
            
            /// <remarks/>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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

    [System.Runtime.Serialization.DataContractAttribute(Name="UserCertReqLA", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UserCertReqLA : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="UserCertResLA", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UserCertResLA : ResContBase {
    }

    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ACU_CancelCertLicenseFixServiceRef.IACU_CancelCertLicenseFixService")]
    public interface IACU_CancelCertLicenseFixService {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IACU_CancelCertLicenseFixService/ACU_CancelCertLicenseFix", ReplyAction="http://tempuri.org/IACU_CancelCertLicenseFixService/ACU_CancelCertLicenseFixResponse")]
        ResContBase ACU_CancelCertLicenseFix(CertLicenseReq require);
    }

    public partial class ACU_CancelCertLicenseFixServiceClient : System.ServiceModel.ClientBase<IACU_CancelCertLicenseFixService>, IACU_CancelCertLicenseFixService {

        public ACU_CancelCertLicenseFixServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public ResContBase ACU_CancelCertLicenseFix(CertLicenseReq require) {
            return base.Channel.ACU_CancelCertLicenseFix(require);
        }
    }
}
