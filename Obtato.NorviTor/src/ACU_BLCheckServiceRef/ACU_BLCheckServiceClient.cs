namespace Obtato.NorviTor.ACU_BLCheckServiceRef {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserCertReqLA", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UserCertReqLA : Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int account_numField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string passwordField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_IdDecodeRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_IdDecodeRes : Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase {
        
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string productSerialCd
		{
			get
			{
				return this.productSerialCdField;
			}
			set
			{
				if ((object.ReferenceEquals(this.productSerialCdField, value) != true))
				{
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CertLicenseRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class CertLicenseRes : Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CertCancelLicenseRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class CertCancelLicenseRes : Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateListRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UpdateListRes_V2_0 : Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateWlFromAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_CreateWlFromAccountNumRes : Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instNumField;
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateWlFromAccountNumDirectRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_CreateWlFromAccountNumDirectRes : Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instNumField;
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateWlFromSerialCdRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_CreateWlFromSerialCdRes : Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instNumField;
        
        /// <remarks/>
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ACU_BLCheckServiceClient : System.ServiceModel.ClientBase<Obtato.NorviTor.ACU_BLCheckServiceRef.IACU_BLCheckService>, Obtato.NorviTor.ACU_BLCheckServiceRef.IACU_BLCheckService {

        public ACU_BLCheckServiceClient() {
        }

        public ACU_BLCheckServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public ACU_BLCheckServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public ACU_BLCheckServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public ACU_BLCheckServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }
        
        public Obtato.NorviTor.ACU_BLCheckServiceRef.ResContBase ACU_BLCheck(Obtato.NorviTor.ACU_BLCheckServiceRef.ACU_BLCheckReq require) {
            return base.Channel.ACU_BLCheck(require);
        }
    }
}
