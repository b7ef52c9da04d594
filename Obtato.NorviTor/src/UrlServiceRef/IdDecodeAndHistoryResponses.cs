namespace Obtato.NorviTor.UrlServiceRef {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IdDecodeRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IdDecodeRes_V2_0))]
    public partial class IdDecodeRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private string basic_item_cdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string comidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int id_typeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int license_numField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int product_idField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long serial_numField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string sub_start_dateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int sub_update_numField;
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IdDecodeRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class IdDecodeRes_V2_0 : IdDecodeRes {
        
        [System.Runtime.Serialization.OptionalField()]
        private string com_id_dateField;
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseDeauthRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseDeauthRes_V2_0))]
    public partial class LicenseDeauthRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private string id1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string id2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string id3Field;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseDeauthRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseDeauthRes_V2_0 : LicenseDeauthRes {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InvalidSysDateRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class InvalidSysDateRes_V2_0 : ResContBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private string server_dateField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string server_date {
            get {
                return this.server_dateField;
            }
            set {
                if ((object.ReferenceEquals(this.server_dateField, value) != true)) {
                    this.server_dateField = value;
                    this.RaisePropertyChanged("server_date");
                }
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InstallationNumStatusCheckRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class InstallationNumStatusCheckRes_V2_0 : ResContBase {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthFixRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseAuthFixRes_V2_0 : ResContBase {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthFixRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseAuthFixRes : ResContBase {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateHistoryRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class OnlineUpdateHistoryRes_V2_0 : ResContBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private int countField;
        
        [System.Runtime.Serialization.OptionalField()]
        private OnlineUpdateHistoryRes_V2_0.OnLineUpDateHistoryInfo[] listField;
        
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
        public OnlineUpdateHistoryRes_V2_0.OnLineUpDateHistoryInfo[] list {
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
        [System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateHistoryRes_V2_0.OnLineUpDateHistoryInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public partial class OnLineUpDateHistoryInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int account_numField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string com_id_dateField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string com_id_numberField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string computer_nameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string inst_stateField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string inst_state_nameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string inst_state_updateField;
            
            [System.Runtime.Serialization.OptionalField()]
            private long module_idField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string module_nameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string module_updateField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int product_gradeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string product_grade_nameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int product_mverField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string product_mver_nameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int product_typeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string product_type_nameField;
            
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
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
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string inst_state {
                get {
                    return this.inst_stateField;
                }
                set {
                    if ((object.ReferenceEquals(this.inst_stateField, value) != true)) {
                        this.inst_stateField = value;
                        this.RaisePropertyChanged("inst_state");
                    }
                }
            }
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string inst_state_name {
                get {
                    return this.inst_state_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.inst_state_nameField, value) != true)) {
                        this.inst_state_nameField = value;
                        this.RaisePropertyChanged("inst_state_name");
                    }
                }
            }
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string inst_state_update {
                get {
                    return this.inst_state_updateField;
                }
                set {
                    if ((object.ReferenceEquals(this.inst_state_updateField, value) != true)) {
                        this.inst_state_updateField = value;
                        this.RaisePropertyChanged("inst_state_update");
                    }
                }
            }
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string module_update {
                get {
                    return this.module_updateField;
                }
                set {
                    if ((object.ReferenceEquals(this.module_updateField, value) != true)) {
                        this.module_updateField = value;
                        this.RaisePropertyChanged("module_update");
                    }
                }
            }
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpHistoryRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class MajorVersionUpHistoryRes_V2_0 : ResContBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private int countField;
        
        [System.Runtime.Serialization.OptionalField()]
        private MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo[] listField;
        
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
        public MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo[] list {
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
        [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public partial class MajorVersionUpHistoryInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int account_numField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string com_id_dateField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string com_id_numberField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string computer_nameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string inst_stateField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string inst_state_nameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string inst_state_updateField;
            
            [System.Runtime.Serialization.OptionalField()]
            private long module_idField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string module_nameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string module_updateField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int product_gradeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string product_grade_nameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int product_mverField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string product_mver_nameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int product_typeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string product_type_nameField;
            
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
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
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string inst_state {
                get {
                    return this.inst_stateField;
                }
                set {
                    if ((object.ReferenceEquals(this.inst_stateField, value) != true)) {
                        this.inst_stateField = value;
                        this.RaisePropertyChanged("inst_state");
                    }
                }
            }
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string inst_state_name {
                get {
                    return this.inst_state_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.inst_state_nameField, value) != true)) {
                        this.inst_state_nameField = value;
                        this.RaisePropertyChanged("inst_state_name");
                    }
                }
            }
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string inst_state_update {
                get {
                    return this.inst_state_updateField;
                }
                set {
                    if ((object.ReferenceEquals(this.inst_state_updateField, value) != true)) {
                        this.inst_state_updateField = value;
                        this.RaisePropertyChanged("inst_state_update");
                    }
                }
            }
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string module_update {
                get {
                    return this.module_updateField;
                }
                set {
                    if ((object.ReferenceEquals(this.module_updateField, value) != true)) {
                        this.module_updateField = value;
                        this.RaisePropertyChanged("module_update");
                    }
                }
            }
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
            
            /// <remarks/>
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
}
