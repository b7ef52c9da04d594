namespace Obtato.NorviTor.LicenseAuthServiceRef {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResContBase", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.ComIDRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.NoticeUpdModuleCntRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.ModuleDownloadCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.ModuleDownloadCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.SelfUpdaterDownloadCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.MajorVersionUpListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.ServerErrRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.LicenseAuthUrlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.LicenseAuthUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.LicenseDeauthUrlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.LicenseDeauthUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.OnlineUpdateUrlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.MajorVersionUpUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.LicenseAuthRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.LicenseAuthRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.LicenseKeyInvalidRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.LicenseCntOverRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.LicenseAuthFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.LicenseAuthFixRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.LicenseDeauthRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.LicenseDeauthRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.UnregLicenseKeyRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.LicenseCntExpRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.LicenseDeauthFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.LicenseDeauthFixRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.UserAuthRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.UserAuthErrRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.UpdateListRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.UpdateListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.LicenseAuthHistoryRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.MajorVersionUpDownloadCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.MajorVersionUpInstallCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.SelfUpdateCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.SelfUpdateListRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.SelfUpdateListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.OnlineUpdateCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.OnlineUpdateCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.IdDecodeRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.IdDecodeRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.ValidSysDateRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.InvalidSysDateRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.InstallationNumStatusCheckRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.AccountInstNumRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.InstNumberDisRelationRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.OnlineUpdateHistoryRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.OnlineUpdateUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.UserAuthResLA_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.InstNumberRelationRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.MajorVersionUpHistoryRes_V2_0))]
    [System.SerializableAttribute()]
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComIDRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class ComIDRes_V2_0 : Obtato.NorviTor.LicenseAuthServiceRef.ResContBase {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NoticeUpdModuleCntRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class NoticeUpdModuleCntRes : Obtato.NorviTor.LicenseAuthServiceRef.ResContBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModuleDownloadCompleteRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.LicenseAuthServiceRef.ModuleDownloadCompleteRes_V2_0))]
    [System.SerializableAttribute()]
    public partial class ModuleDownloadCompleteRes : Obtato.NorviTor.LicenseAuthServiceRef.ResContBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModuleDownloadCompleteRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class ModuleDownloadCompleteRes_V2_0 : Obtato.NorviTor.LicenseAuthServiceRef.ModuleDownloadCompleteRes {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SelfUpdaterDownloadCompleteRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class SelfUpdaterDownloadCompleteRes : Obtato.NorviTor.LicenseAuthServiceRef.ResContBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpListRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class MajorVersionUpListRes_V2_0 : Obtato.NorviTor.LicenseAuthServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obtato.NorviTor.LicenseAuthServiceRef.MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo[] listField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] module_id_listField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int product_idField;
        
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
        public Obtato.NorviTor.LicenseAuthServiceRef.MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo[] list {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        [System.SerializableAttribute()]
        public partial class MajorVersionUpModuleInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string filenameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private long filesizeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Obtato.NorviTor.LicenseAuthServiceRef.MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo.DividedModuleInfo[] listField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private long module_idField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string timestampField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string versionField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public Obtato.NorviTor.LicenseAuthServiceRef.MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo.DividedModuleInfo[] list {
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
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
            
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo.DividedModuleInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
            [System.SerializableAttribute()]
            public partial class DividedModuleInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
                
                [System.NonSerializedAttribute()]
                private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
                
                [System.Runtime.Serialization.OptionalFieldAttribute()]
                private string filenameField;
                
                [System.Runtime.Serialization.OptionalFieldAttribute()]
                private long filesizeField;
                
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServerErrRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class ServerErrRes : Obtato.NorviTor.LicenseAuthServiceRef.ResContBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthUrlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class LicenseAuthUrlRes : Obtato.NorviTor.LicenseAuthServiceRef.ResContBase {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthUrlRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public partial class LicenseAuthUrlRes_V2_0 : Obtato.NorviTor.LicenseAuthServiceRef.ResContBase {
        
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
}
