namespace Obtato.NorviTor.DownloadCompleteServiceRef {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResContBase", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.AccountInstNumRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.LicenseCntExpRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.UserAuthRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.UserAuthErrRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.UpdateListRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.UpdateListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.MajorVersionUpListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.MajorVersionUpDownloadCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.MajorVersionUpInstallCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.UnregLicenseKeyRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.SelfUpdateCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.SelfUpdateListRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.SelfUpdateListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.NoticeUpdModuleCntRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.ModuleDownloadCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.ModuleDownloadCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.OnlineUpdateCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.OnlineUpdateCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.IdDecodeRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.IdDecodeRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.LicenseDeauthRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.LicenseDeauthRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.InvalidSysDateRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.InstallationNumStatusCheckRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.LicenseAuthFixRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.LicenseAuthFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.OnlineUpdateHistoryRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.MajorVersionUpHistoryRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.LicenseAuthHistoryRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.ComIDRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.UserAuthResLA_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.InstNumberRelationRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.InstNumberDisRelationRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.OnlineUpdateUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.SelfUpdaterDownloadCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.LicenseDeauthFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.LicenseDeauthFixRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.ValidSysDateRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.ServerErrRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.LicenseAuthUrlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.LicenseAuthUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.LicenseDeauthUrlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.LicenseDeauthUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.OnlineUpdateUrlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.MajorVersionUpUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.LicenseAuthRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.LicenseAuthRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.LicenseKeyInvalidRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.DownloadCompleteServiceRef.LicenseCntOverRes))]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountInstNumRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class AccountInstNumRes_V2_0 : Obtato.NorviTor.DownloadCompleteServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obtato.NorviTor.DownloadCompleteServiceRef.AccountInstNumRes_V2_0.InstrationNumber[] instration_number_listField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obtato.NorviTor.DownloadCompleteServiceRef.AccountInstNumRes_V2_0.InstrationNumber[] instration_number_list {
            get {
                return this.instration_number_listField;
            }
            set {
                if ((object.ReferenceEquals(this.instration_number_listField, value) != true)) {
                    this.instration_number_listField = value;
                    this.RaisePropertyChanged("instration_number_list");
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="AccountInstNumRes_V2_0.InstrationNumber", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public class InstrationNumber : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string instration_numberField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int licence_countField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int product_gradeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string product_grade_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int product_mverField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string product_mver_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int product_typeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string product_type_nameField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string instration_number {
                get {
                    return this.instration_numberField;
                }
                set {
                    if ((object.ReferenceEquals(this.instration_numberField, value) != true)) {
                        this.instration_numberField = value;
                        this.RaisePropertyChanged("instration_number");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int licence_count {
                get {
                    return this.licence_countField;
                }
                set {
                    if ((this.licence_countField.Equals(value) != true)) {
                        this.licence_countField = value;
                        this.RaisePropertyChanged("licence_count");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int product_grade {
                get {
                    return this.product_gradeField;
                }
                set {
                    if ((this.product_gradeField.Equals(value) != true)) {
                        this.product_gradeField = value;
                        this.RaisePropertyChanged("product_grade");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string product_grade_name {
                get {
                    return this.product_grade_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.product_grade_nameField, value) != true)) {
                        this.product_grade_nameField = value;
                        this.RaisePropertyChanged("product_grade_name");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int product_mver {
                get {
                    return this.product_mverField;
                }
                set {
                    if ((this.product_mverField.Equals(value) != true)) {
                        this.product_mverField = value;
                        this.RaisePropertyChanged("product_mver");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string product_mver_name {
                get {
                    return this.product_mver_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.product_mver_nameField, value) != true)) {
                        this.product_mver_nameField = value;
                        this.RaisePropertyChanged("product_mver_name");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int product_type {
                get {
                    return this.product_typeField;
                }
                set {
                    if ((this.product_typeField.Equals(value) != true)) {
                        this.product_typeField = value;
                        this.RaisePropertyChanged("product_type");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string product_type_name {
                get {
                    return this.product_type_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.product_type_nameField, value) != true)) {
                        this.product_type_nameField = value;
                        this.RaisePropertyChanged("product_type_name");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseCntExpRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class LicenseCntExpRes : Obtato.NorviTor.DownloadCompleteServiceRef.ResContBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAuthRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class UserAuthRes : Obtato.NorviTor.DownloadCompleteServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int account_numField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string end_dateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string segmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string start_dateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int support_flgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string upper_segmentField;
        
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
        public string end_date {
            get {
                return this.end_dateField;
            }
            set {
                if ((object.ReferenceEquals(this.end_dateField, value) != true)) {
                    this.end_dateField = value;
                    this.RaisePropertyChanged("end_date");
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
        public string start_date {
            get {
                return this.start_dateField;
            }
            set {
                if ((object.ReferenceEquals(this.start_dateField, value) != true)) {
                    this.start_dateField = value;
                    this.RaisePropertyChanged("start_date");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int support_flg {
            get {
                return this.support_flgField;
            }
            set {
                if ((this.support_flgField.Equals(value) != true)) {
                    this.support_flgField = value;
                    this.RaisePropertyChanged("support_flg");
                }
            }
        }
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAuthErrRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class UserAuthErrRes : Obtato.NorviTor.DownloadCompleteServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int account_numField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string new_passwordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string old_passwordField;
        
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
        public string new_password {
            get {
                return this.new_passwordField;
            }
            set {
                if ((object.ReferenceEquals(this.new_passwordField, value) != true)) {
                    this.new_passwordField = value;
                    this.RaisePropertyChanged("new_password");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string old_password {
            get {
                return this.old_passwordField;
            }
            set {
                if ((object.ReferenceEquals(this.old_passwordField, value) != true)) {
                    this.old_passwordField = value;
                    this.RaisePropertyChanged("old_password");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateListRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class UpdateListRes : Obtato.NorviTor.DownloadCompleteServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obtato.NorviTor.DownloadCompleteServiceRef.UpdateListRes.UpdateModuleInfo[] listField;
        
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
        public Obtato.NorviTor.DownloadCompleteServiceRef.UpdateListRes.UpdateModuleInfo[] list {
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
        [System.Runtime.Serialization.DataContractAttribute(Name="UpdateListRes.UpdateModuleInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public class UpdateModuleInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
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
}
