namespace Obtato.NorviTor.ComIdIssueServiceRef {
    using System.Runtime.Serialization;

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResContBase", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IdDecodeRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IdDecodeRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ComIDRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserAuthResLA_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MajorVersionUpDownloadCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UpdateListRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServerErrRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthUrlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OnlineUpdateUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseDeauthUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OnlineUpdateUrlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MajorVersionUpUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseKeyInvalidRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseCntOverRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthFixRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseDeauthRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseDeauthRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UnregLicenseKeyRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseCntExpRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseDeauthFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseDeauthFixRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserAuthRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserAuthErrRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UpdateListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MajorVersionUpListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseDeauthUrlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MajorVersionUpInstallCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SelfUpdaterDownloadCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SelfUpdateCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SelfUpdateListRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SelfUpdateListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NoticeUpdModuleCntRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModuleDownloadCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModuleDownloadCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OnlineUpdateCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OnlineUpdateCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValidSysDateRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InvalidSysDateRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InstallationNumStatusCheckRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AccountInstNumRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthHistoryRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OnlineUpdateHistoryRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MajorVersionUpHistoryRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InstNumberRelationRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InstNumberDisRelationRes))]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="IdDecodeRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IdDecodeRes_V2_0))]
    public partial class IdDecodeRes : Obtato.NorviTor.ComIdIssueServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string basic_item_cdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string comidField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int id_typeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int license_numField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int product_idField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long serial_numField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sub_start_dateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int sub_update_numField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string basic_item_cd {
            get {
                return this.basic_item_cdField;
            }
            set {
                if ((object.ReferenceEquals(this.basic_item_cdField, value) != true)) {
                    this.basic_item_cdField = value;
                    this.RaisePropertyChanged("basic_item_cd");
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
        public int id_type {
            get {
                return this.id_typeField;
            }
            set {
                if ((this.id_typeField.Equals(value) != true)) {
                    this.id_typeField = value;
                    this.RaisePropertyChanged("id_type");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int license_num {
            get {
                return this.license_numField;
            }
            set {
                if ((this.license_numField.Equals(value) != true)) {
                    this.license_numField = value;
                    this.RaisePropertyChanged("license_num");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int product_id {
            get {
                return this.product_idField;
            }
            set {
                if ((this.product_idField.Equals(value) != true)) {
                    this.product_idField = value;
                    this.RaisePropertyChanged("product_id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long serial_num {
            get {
                return this.serial_numField;
            }
            set {
                if ((this.serial_numField.Equals(value) != true)) {
                    this.serial_numField = value;
                    this.RaisePropertyChanged("serial_num");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sub_start_date {
            get {
                return this.sub_start_dateField;
            }
            set {
                if ((object.ReferenceEquals(this.sub_start_dateField, value) != true)) {
                    this.sub_start_dateField = value;
                    this.RaisePropertyChanged("sub_start_date");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int sub_update_num {
            get {
                return this.sub_update_numField;
            }
            set {
                if ((this.sub_update_numField.Equals(value) != true)) {
                    this.sub_update_numField = value;
                    this.RaisePropertyChanged("sub_update_num");
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IdDecodeRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class IdDecodeRes_V2_0 : Obtato.NorviTor.ComIdIssueServiceRef.IdDecodeRes {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string com_id_dateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string com_id_date {
            get {
                return this.com_id_dateField;
            }
            set {
                if ((object.ReferenceEquals(this.com_id_dateField, value) != true)) {
                    this.com_id_dateField = value;
                    this.RaisePropertyChanged("com_id_date");
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComIDRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ComIDRes_V2_0 : Obtato.NorviTor.ComIdIssueServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string com_id_dateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string com_id_numberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string com_id_date {
            get {
                return this.com_id_dateField;
            }
            set {
                if ((object.ReferenceEquals(this.com_id_dateField, value) != true)) {
                    this.com_id_dateField = value;
                    this.RaisePropertyChanged("com_id_date");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string com_id_number {
            get {
                return this.com_id_numberField;
            }
            set {
                if ((object.ReferenceEquals(this.com_id_numberField, value) != true)) {
                    this.com_id_numberField = value;
                    this.RaisePropertyChanged("com_id_number");
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAuthResLA_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UserAuthResLA_V2_0 : Obtato.NorviTor.ComIdIssueServiceRef.ResContBase {
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpDownloadCompleteRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class MajorVersionUpDownloadCompleteRes_V2_0 : Obtato.NorviTor.ComIdIssueServiceRef.ResContBase {
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateListRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UpdateListRes : Obtato.NorviTor.ComIdIssueServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obtato.NorviTor.ComIdIssueServiceRef.UpdateListRes.UpdateModuleInfo[] listField;
        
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
        public Obtato.NorviTor.ComIdIssueServiceRef.UpdateListRes.UpdateModuleInfo[] list {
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
        [System.Runtime.Serialization.DataContractAttribute(Name="UpdateListRes.UpdateModuleInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public partial class UpdateModuleInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int actionField;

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
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int required {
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ServerErrRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ServerErrRes : Obtato.NorviTor.ComIdIssueServiceRef.ResContBase {
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthUrlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseAuthUrlRes : Obtato.NorviTor.ComIdIssueServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string claif01000Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string claif02000Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string claif01000 {
            get {
                return this.claif01000Field;
            }
            set {
                if ((object.ReferenceEquals(this.claif01000Field, value) != true)) {
                    this.claif01000Field = value;
                    this.RaisePropertyChanged("claif01000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string claif02000 {
            get {
                return this.claif02000Field;
            }
            set {
                if ((object.ReferenceEquals(this.claif02000Field, value) != true)) {
                    this.claif02000Field = value;
                    this.RaisePropertyChanged("claif02000");
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthUrlRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseAuthUrlRes_V2_0 : Obtato.NorviTor.ComIdIssueServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ccmif01000Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string claif01020Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string claif02020Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cuaif02000Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ccmif01000 {
            get {
                return this.ccmif01000Field;
            }
            set {
                if ((object.ReferenceEquals(this.ccmif01000Field, value) != true)) {
                    this.ccmif01000Field = value;
                    this.RaisePropertyChanged("ccmif01000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string claif01020 {
            get {
                return this.claif01020Field;
            }
            set {
                if ((object.ReferenceEquals(this.claif01020Field, value) != true)) {
                    this.claif01020Field = value;
                    this.RaisePropertyChanged("claif01020");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string claif02020 {
            get {
                return this.claif02020Field;
            }
            set {
                if ((object.ReferenceEquals(this.claif02020Field, value) != true)) {
                    this.claif02020Field = value;
                    this.RaisePropertyChanged("claif02020");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cuaif02000 {
            get {
                return this.cuaif02000Field;
            }
            set {
                if ((object.ReferenceEquals(this.cuaif02000Field, value) != true)) {
                    this.cuaif02000Field = value;
                    this.RaisePropertyChanged("cuaif02000");
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateUrlRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class OnlineUpdateUrlRes_V2_0 : Obtato.NorviTor.ComIdIssueServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ccmif01000Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cduif01020Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cduif02000Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cduif03000Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string clcif01000Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string couif01020Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string couif02020Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string couif03020Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string couif04020Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cuaif01000Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ccmif01000 {
            get {
                return this.ccmif01000Field;
            }
            set {
                if ((object.ReferenceEquals(this.ccmif01000Field, value) != true)) {
                    this.ccmif01000Field = value;
                    this.RaisePropertyChanged("ccmif01000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cduif01020 {
            get {
                return this.cduif01020Field;
            }
            set {
                if ((object.ReferenceEquals(this.cduif01020Field, value) != true)) {
                    this.cduif01020Field = value;
                    this.RaisePropertyChanged("cduif01020");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cduif02000 {
            get {
                return this.cduif02000Field;
            }
            set {
                if ((object.ReferenceEquals(this.cduif02000Field, value) != true)) {
                    this.cduif02000Field = value;
                    this.RaisePropertyChanged("cduif02000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cduif03000 {
            get {
                return this.cduif03000Field;
            }
            set {
                if ((object.ReferenceEquals(this.cduif03000Field, value) != true)) {
                    this.cduif03000Field = value;
                    this.RaisePropertyChanged("cduif03000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string clcif01000 {
            get {
                return this.clcif01000Field;
            }
            set {
                if ((object.ReferenceEquals(this.clcif01000Field, value) != true)) {
                    this.clcif01000Field = value;
                    this.RaisePropertyChanged("clcif01000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string couif01020 {
            get {
                return this.couif01020Field;
            }
            set {
                if ((object.ReferenceEquals(this.couif01020Field, value) != true)) {
                    this.couif01020Field = value;
                    this.RaisePropertyChanged("couif01020");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string couif02020 {
            get {
                return this.couif02020Field;
            }
            set {
                if ((object.ReferenceEquals(this.couif02020Field, value) != true)) {
                    this.couif02020Field = value;
                    this.RaisePropertyChanged("couif02020");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string couif03020 {
            get {
                return this.couif03020Field;
            }
            set {
                if ((object.ReferenceEquals(this.couif03020Field, value) != true)) {
                    this.couif03020Field = value;
                    this.RaisePropertyChanged("couif03020");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string couif04020 {
            get {
                return this.couif04020Field;
            }
            set {
                if ((object.ReferenceEquals(this.couif04020Field, value) != true)) {
                    this.couif04020Field = value;
                    this.RaisePropertyChanged("couif04020");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cuaif01000 {
            get {
                return this.cuaif01000Field;
            }
            set {
                if ((object.ReferenceEquals(this.cuaif01000Field, value) != true)) {
                    this.cuaif01000Field = value;
                    this.RaisePropertyChanged("cuaif01000");
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseDeauthUrlRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseDeauthUrlRes_V2_0 : Obtato.NorviTor.ComIdIssueServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cldif01020Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cldif02020Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cldif01020 {
            get {
                return this.cldif01020Field;
            }
            set {
                if ((object.ReferenceEquals(this.cldif01020Field, value) != true)) {
                    this.cldif01020Field = value;
                    this.RaisePropertyChanged("cldif01020");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cldif02020 {
            get {
                return this.cldif02020Field;
            }
            set {
                if ((object.ReferenceEquals(this.cldif02020Field, value) != true)) {
                    this.cldif02020Field = value;
                    this.RaisePropertyChanged("cldif02020");
                }
            }
        }
    }
}
