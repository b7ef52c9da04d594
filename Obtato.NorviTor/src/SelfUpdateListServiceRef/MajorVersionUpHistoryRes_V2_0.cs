namespace Obtato.NorviTor.SelfUpdateListServiceRef {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpHistoryRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class MajorVersionUpHistoryRes_V2_0 : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MajorVersionUpHistoryInfo[] listField;
        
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
        public MajorVersionUpHistoryInfo[] list {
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
        [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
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
