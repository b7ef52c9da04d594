namespace Obtato.NorviTor.LicenseDeauthServiceRef {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountInstNumRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class AccountInstNumRes_V2_0 : ResContBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private AccountInstNumRes_V2_0.InstrationNumber[] instration_number_listField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccountInstNumRes_V2_0.InstrationNumber[] instration_number_list {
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
        public partial class InstrationNumber : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string instration_numberField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int licence_countField;
            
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
    [System.Runtime.Serialization.DataContractAttribute(Name="InstNumberDisRelationRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class InstNumberDisRelationRes : ResContBase {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateHistoryRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class OnlineUpdateHistoryRes_V2_0 : ResContBase {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private OnlineUpdateHistoryRes_V2_0.OnLineUpDateHistoryInfo[] listField;
        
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
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.SerializableAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateHistoryRes_V2_0.OnLineUpDateHistoryInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public partial class OnLineUpDateHistoryInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [global::System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private int account_numField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_dateField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_numberField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string computer_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_stateField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_state_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_state_updateField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private long module_idField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_updateField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private int product_gradeField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string product_grade_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private int product_mverField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string product_mver_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private int product_typeField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string product_type_nameField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateUrlRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class OnlineUpdateUrlRes_V2_0 : ResContBase {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ccmif01000Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cduif01020Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cduif02000Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cduif03000Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string clcif01000Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string couif01020Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string couif02020Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string couif03020Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string couif04020Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cuaif01000Field;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="UserAuthResLA_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UserAuthResLA_V2_0 : ResContBase {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="InstNumberRelationRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class InstNumberRelationRes : ResContBase {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpHistoryRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class MajorVersionUpHistoryRes_V2_0 : ResContBase {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo[] listField;
        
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
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.SerializableAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public partial class MajorVersionUpHistoryInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [global::System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private int account_numField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_dateField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_numberField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string computer_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_stateField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_state_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_state_updateField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private long module_idField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_updateField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private int product_gradeField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string product_grade_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private int product_mverField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string product_mver_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private int product_typeField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string product_type_nameField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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

namespace Obtato.NorviTor.LicenseDeauthServiceRef {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class LicenseDeauthServiceClient : System.ServiceModel.ClientBase<ILicenseDeauthService>, ILicenseDeauthService {
        
        public LicenseDeauthServiceClient() {
        }
        
        public LicenseDeauthServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LicenseDeauthServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseDeauthServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseDeauthServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ResContBase CLDIF01000(LicenseReq require) {
            return base.Channel.CLDIF01000(require);
        }
        
        public ResContBase CLDIF01020(LicenseReq_V2_0 require) {
            return base.Channel.CLDIF01020(require);
        }
    }
}
