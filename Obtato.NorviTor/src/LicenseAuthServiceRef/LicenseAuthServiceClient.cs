namespace Obtato.NorviTor.LicenseAuthServiceRef {
    using System.Runtime.Serialization;
    using System;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountInstNumRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public class AccountInstNumRes_V2_0 : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AccountInstNumRes_V2_0.InstrationNumber[] instration_number_listField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="AccountInstNumRes_V2_0.InstrationNumber", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        [System.SerializableAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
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
    [System.Runtime.Serialization.DataContractAttribute(Name="InstNumberDisRelationRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public class InstNumberDisRelationRes : ResContBase {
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
            
            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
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
    [System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateUrlRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public class OnlineUpdateUrlRes_V2_0 : ResContBase {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAuthResLA_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public class UserAuthResLA_V2_0 : ResContBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InstNumberRelationRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    public class InstNumberRelationRes : ResContBase {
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
            
            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }
}

namespace Obtato.NorviTor.LicenseAuthServiceRef {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LicenseAuthServiceClient : System.ServiceModel.ClientBase<Obtato.NorviTor.LicenseAuthServiceRef.ILicenseAuthService>, Obtato.NorviTor.LicenseAuthServiceRef.ILicenseAuthService {
        
        public LicenseAuthServiceClient() {
        }
        
        public LicenseAuthServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LicenseAuthServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseAuthServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseAuthServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Obtato.NorviTor.LicenseAuthServiceRef.ResContBase CLAIF01000(Obtato.NorviTor.LicenseAuthServiceRef.LicenseReq require) {
            return base.Channel.CLAIF01000(require);
        }
        
        public Obtato.NorviTor.LicenseAuthServiceRef.ResContBase CLAIF01020(Obtato.NorviTor.LicenseAuthServiceRef.LicenseReq_V2_0 require) {
            return base.Channel.CLAIF01020(require);
        }
    }
}
