namespace Obtato.NorviTor.UserAuthLAServiceRef {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthHistoryRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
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

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthHistoryRes_V2_0.ActivateInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComIDRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateUrlRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidSysDateRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class ValidSysDateRes_V2_0 : ResContBase {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthUrlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class LicenseAuthUrlRes : ResContBase {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthUrlRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class LicenseAuthUrlRes_V2_0 : ResContBase {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseDeauthUrlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class LicenseDeauthUrlRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cldif01000Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cldif02000Field;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cldif01000 {
            get {
                return this.cldif01000Field;
            }
            set {
                if ((object.ReferenceEquals(this.cldif01000Field, value) != true)) {
                    this.cldif01000Field = value;
                    this.RaisePropertyChanged("cldif01000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cldif02000 {
            get {
                return this.cldif02000Field;
            }
            set {
                if ((object.ReferenceEquals(this.cldif02000Field, value) != true)) {
                    this.cldif02000Field = value;
                    this.RaisePropertyChanged("cldif02000");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseDeauthUrlRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class LicenseDeauthUrlRes_V2_0 : ResContBase {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateUrlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class OnlineUpdateUrlRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cduif01000Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cduif02000Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cduif03000Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string couif01000Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string couif02000Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string couif03000Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string couif04000Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cuaif01000Field;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cduif01000 {
            get {
                return this.cduif01000Field;
            }
            set {
                if ((object.ReferenceEquals(this.cduif01000Field, value) != true)) {
                    this.cduif01000Field = value;
                    this.RaisePropertyChanged("cduif01000");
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
        public string couif01000 {
            get {
                return this.couif01000Field;
            }
            set {
                if ((object.ReferenceEquals(this.couif01000Field, value) != true)) {
                    this.couif01000Field = value;
                    this.RaisePropertyChanged("couif01000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string couif02000 {
            get {
                return this.couif02000Field;
            }
            set {
                if ((object.ReferenceEquals(this.couif02000Field, value) != true)) {
                    this.couif02000Field = value;
                    this.RaisePropertyChanged("couif02000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string couif03000 {
            get {
                return this.couif03000Field;
            }
            set {
                if ((object.ReferenceEquals(this.couif03000Field, value) != true)) {
                    this.couif03000Field = value;
                    this.RaisePropertyChanged("couif03000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string couif04000 {
            get {
                return this.couif04000Field;
            }
            set {
                if ((object.ReferenceEquals(this.couif04000Field, value) != true)) {
                    this.couif04000Field = value;
                    this.RaisePropertyChanged("couif04000");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpUrlRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class MajorVersionUpUrlRes_V2_0 : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ccmif01000Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cmaif01000Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cmaif02000Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cmaif03000Field;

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
        public string cmaif01000 {
            get {
                return this.cmaif01000Field;
            }
            set {
                if ((object.ReferenceEquals(this.cmaif01000Field, value) != true)) {
                    this.cmaif01000Field = value;
                    this.RaisePropertyChanged("cmaif01000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cmaif02000 {
            get {
                return this.cmaif02000Field;
            }
            set {
                if ((object.ReferenceEquals(this.cmaif02000Field, value) != true)) {
                    this.cmaif02000Field = value;
                    this.RaisePropertyChanged("cmaif02000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cmaif03000 {
            get {
                return this.cmaif03000Field;
            }
            set {
                if ((object.ReferenceEquals(this.cmaif03000Field, value) != true)) {
                    this.cmaif03000Field = value;
                    this.RaisePropertyChanged("cmaif03000");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthRes_V2_0))]
    public class LicenseAuthRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string id1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string id2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string id3Field;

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
}
