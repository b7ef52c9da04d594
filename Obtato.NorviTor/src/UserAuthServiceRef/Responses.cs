namespace Obtato.NorviTor.UserAuthServiceRef {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResContBase", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.AccountInstNumRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.LicenseCntExpRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.UserAuthRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.UserAuthErrRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.UpdateListRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.UpdateListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.MajorVersionUpListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.MajorVersionUpDownloadCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.MajorVersionUpInstallCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.UnregLicenseKeyRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.SelfUpdateCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.SelfUpdateListRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.SelfUpdateListRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.NoticeUpdModuleCntRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.ModuleDownloadCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.ModuleDownloadCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.OnlineUpdateCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.OnlineUpdateCompleteRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.IdDecodeRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.IdDecodeRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.LicenseDeauthRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.LicenseDeauthRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.InvalidSysDateRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.InstallationNumStatusCheckRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.LicenseAuthFixRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.LicenseAuthFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.OnlineUpdateHistoryRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.MajorVersionUpHistoryRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.LicenseAuthHistoryRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.ComIDRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.UserAuthResLA_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.InstNumberRelationRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.InstNumberDisRelationRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.OnlineUpdateUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.SelfUpdaterDownloadCompleteRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.LicenseDeauthFixRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.LicenseDeauthFixRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.ValidSysDateRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.ServerErrRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.LicenseAuthUrlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.LicenseAuthUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.LicenseDeauthUrlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.LicenseDeauthUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.OnlineUpdateUrlRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.MajorVersionUpUrlRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.LicenseAuthRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.LicenseAuthRes_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.LicenseKeyInvalidRes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthServiceRef.LicenseCntOverRes))]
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

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountInstNumRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class AccountInstNumRes_V2_0 : Obtato.NorviTor.UserAuthServiceRef.ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obtato.NorviTor.UserAuthServiceRef.AccountInstNumRes_V2_0.InstrationNumber[] instration_number_listField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obtato.NorviTor.UserAuthServiceRef.AccountInstNumRes_V2_0.InstrationNumber[] instration_number_list {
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
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="AccountInstNumRes_V2_0.InstrationNumber", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public partial class InstrationNumber : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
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

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseCntExpRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseCntExpRes : Obtato.NorviTor.UserAuthServiceRef.ResContBase {
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAuthRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UserAuthRes : Obtato.NorviTor.UserAuthServiceRef.ResContBase {
        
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

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAuthErrRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UserAuthErrRes : Obtato.NorviTor.UserAuthServiceRef.ResContBase {
        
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
}
