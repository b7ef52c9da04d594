namespace Obtato.NorviTor.DateThresholdCheckServiceRef {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComIDRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public class ComIDRes_V2_0 : ResContBase {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="InvalidSysDateRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public class InvalidSysDateRes_V2_0 : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string server_dateField;
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthHistoryRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public class LicenseAuthHistoryRes_V2_0 : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LicenseAuthHistoryRes_V2_0.ActivateInfo[] listField;
        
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
        public LicenseAuthHistoryRes_V2_0.ActivateInfo[] list {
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
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthHistoryRes_V2_0.ActivateInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        [System.SerializableAttribute()]
        public class ActivateInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string activate_statusField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string activate_status_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_dateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_numberField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string computer_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string init_licence_countField;

            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string instration_numberField;
            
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
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int referer_typeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string referer_type_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string refix_dateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string reserve_license_countField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string activate_status {
                get {
                    return this.activate_statusField;
                }
                set {
                    if ((object.ReferenceEquals(this.activate_statusField, value) != true)) {
                        this.activate_statusField = value;
                        this.RaisePropertyChanged("activate_status");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string activate_status_name {
                get {
                    return this.activate_status_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.activate_status_nameField, value) != true)) {
                        this.activate_status_nameField = value;
                        this.RaisePropertyChanged("activate_status_name");
                    }
                }
            }
            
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string init_licence_count {
                get {
                    return this.init_licence_countField;
                }
                set {
                    if ((object.ReferenceEquals(this.init_licence_countField, value) != true)) {
                        this.init_licence_countField = value;
                        this.RaisePropertyChanged("init_licence_count");
                    }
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string referer_type_name {
                get {
                    return this.referer_type_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.referer_type_nameField, value) != true)) {
                        this.referer_type_nameField = value;
                        this.RaisePropertyChanged("referer_type_name");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string refix_date {
                get {
                    return this.refix_dateField;
                }
                set {
                    if ((object.ReferenceEquals(this.refix_dateField, value) != true)) {
                        this.refix_dateField = value;
                        this.RaisePropertyChanged("refix_date");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string reserve_license_count {
                get {
                    return this.reserve_license_countField;
                }
                set {
                    if ((object.ReferenceEquals(this.reserve_license_countField, value) != true)) {
                        this.reserve_license_countField = value;
                        this.RaisePropertyChanged("reserve_license_count");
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateHistoryRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public class OnlineUpdateHistoryRes_V2_0 : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OnlineUpdateHistoryRes_V2_0.OnLineUpDateHistoryInfo[] listField;
        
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
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateHistoryRes_V2_0.OnLineUpDateHistoryInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        [System.SerializableAttribute()]
        public class OnLineUpDateHistoryInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int account_numField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_dateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_numberField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string computer_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_stateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_state_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_state_updateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private long module_idField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_updateField;
            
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpHistoryRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public class MajorVersionUpHistoryRes_V2_0 : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo[] listField;
        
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
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        [System.SerializableAttribute()]
        public class MajorVersionUpHistoryInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int account_numField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_dateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_numberField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string computer_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_stateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_state_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_state_updateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private long module_idField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_updateField;
            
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
}
