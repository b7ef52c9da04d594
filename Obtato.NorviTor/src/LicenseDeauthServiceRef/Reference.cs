namespace Obtato.NorviTor.LicenseDeauthServiceRef {
    /// <summary>
    /// ライセンス解除要求のコンテナ
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseReq_V2_0))]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LicenseReq", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.SerializableAttribute()]
    public class LicenseReq : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string id1Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string id2Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string id3Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string id4Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int referer_typeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve1Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve2Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve3Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve4Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve_nuField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int typeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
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
        public string id1 {
            get {
                return this.id1Field;
            }
            set {
                if ((object.ReferenceEquals(this.id1Field, value) != true)) {
                    this.id1Field = value;
                    this.RaisePropertyChanged("id1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string id2 {
            get {
                return this.id2Field;
            }
            set {
                if ((object.ReferenceEquals(this.id2Field, value) != true)) {
                    this.id2Field = value;
                    this.RaisePropertyChanged("id2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string id3 {
            get {
                return this.id3Field;
            }
            set {
                if ((object.ReferenceEquals(this.id3Field, value) != true)) {
                    this.id3Field = value;
                    this.RaisePropertyChanged("id3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string id4 {
            get {
                return this.id4Field;
            }
            set {
                if ((object.ReferenceEquals(this.id4Field, value) != true)) {
                    this.id4Field = value;
                    this.RaisePropertyChanged("id4");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int referer_type {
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

        /// <summary>
        /// PropertyChanged イベントを発生させる
        /// </summary>
        /// <param name="propertyName">変更のあったプロパティ名</param>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// ライセンス解除要求のコンテナ(V2.0)
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LicenseReq_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.SerializableAttribute()]
    public class LicenseReq_V2_0 : NorviTor.LicenseDeauthServiceRef.LicenseReq {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int account_numField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string computer_nameField;
        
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
    }
    
    /// <summary>
    /// 戻り値結果コンテナ
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ComIDRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NoticeUpdModuleCntRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModuleDownloadCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModuleDownloadCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SelfUpdaterDownloadCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MajorVersionUpListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServerErrRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthUrlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseDeauthUrlRes))]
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
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UpdateListRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UpdateListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthHistoryRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MajorVersionUpDownloadCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MajorVersionUpInstallCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SelfUpdateCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SelfUpdateListRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SelfUpdateListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OnlineUpdateCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OnlineUpdateCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IdDecodeRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IdDecodeRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValidSysDateRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InvalidSysDateRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InstallationNumStatusCheckRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AccountInstNumRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InstNumberDisRelationRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OnlineUpdateHistoryRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OnlineUpdateUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserAuthResLA_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InstNumberRelationRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MajorVersionUpHistoryRes_V2_0))]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ResContBase", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.SerializableAttribute()]
    public class ResContBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string messageField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string message_idField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve1Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve2Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve3Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve4Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve_nuField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int resultField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int typeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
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

        /// <summary>
        /// PropertyChanged イベントを発生させる
        /// </summary>
        /// <param name="propertyName">変更のあったプロパティ名</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// COM-ID配布通知のコンテナ（V2.0）
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ComIDRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.SerializableAttribute()]
    public class ComIDRes_V2_0 : NorviTor.LicenseDeauthServiceRef.ResContBase {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string com_id_dateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string com_id_numberField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
    /// <summary>
    /// メジャーバージョンアップモジュール一覧のコンテナ
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpListRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.SerializableAttribute()]
    public class MajorVersionUpListRes_V2_0 : NorviTor.LicenseDeauthServiceRef.ResContBase {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private NorviTor.LicenseDeauthServiceRef.MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo[] listField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] module_id_listField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int product_idField;
        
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public NorviTor.LicenseDeauthServiceRef.MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo[] list {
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long[] module_id_list {
            get {
                return this.module_id_listField;
            }
            set {
                if ((object.ReferenceEquals(this.module_id_listField, value) != true)) {
                    this.module_id_listField = value;
                    this.RaisePropertyChanged("module_id_list");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// メジャーバージョンアップモジュール情報
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        [global::System.SerializableAttribute()]
        public class MajorVersionUpModuleInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [global::System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string filenameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private long filesizeField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private NorviTor.LicenseDeauthServiceRef.MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo.DividedModuleInfo[] listField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private long module_idField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string timestampField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string versionField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public long filesize {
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public NorviTor.LicenseDeauthServiceRef.MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo.DividedModuleInfo[] list {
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string version {
                get {
                    return this.versionField;
                }
                set {
                    if ((object.ReferenceEquals(this.versionField, value) != true)) {
                        this.versionField = value;
                        this.RaisePropertyChanged("version");
                    }
                }
            }

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// PropertyChanged イベントを発生させる
            /// </summary>
            /// <param name="propertyName">変更のあったプロパティ名</param>
            protected void RaisePropertyChanged(string propertyName)
            {
                var propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null))
                {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
            
            /// <summary>
            /// メジャーバージョンアップ分割モジュール情報
            /// </summary>
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [global::System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo.DividedModuleInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
            [global::System.SerializableAttribute()]
            public class DividedModuleInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
                
                [global::System.NonSerializedAttribute()]
                private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
                
                [global::System.Runtime.Serialization.OptionalFieldAttribute()]
                private string filenameField;
                
                [global::System.Runtime.Serialization.OptionalFieldAttribute()]
                private long filesizeField;
                
                [global::System.Runtime.Serialization.OptionalFieldAttribute()]
                private string urlField;
                
                public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                    get {
                        return this.extensionDataField;
                    }
                    set {
                        this.extensionDataField = value;
                    }
                }
                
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
                
                [global::System.Runtime.Serialization.DataMemberAttribute()]
                public long filesize {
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

                /// <summary>
                /// PropertyChanged イベントを発生させる
                /// </summary>
                /// <param name="propertyName">変更のあったプロパティ名</param>
                protected void RaisePropertyChanged(string propertyName)
                {
                    var propertyChanged = this.PropertyChanged;
                    if ((propertyChanged != null))
                    {
                        propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// ライセンス認証用URL取得の戻り値コンテナ
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthUrlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.SerializableAttribute()]
    public class LicenseAuthUrlRes : NorviTor.LicenseDeauthServiceRef.ResContBase {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string claif01000Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string claif02000Field;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
}
