namespace Obtato.NorviTor.LicenseDeauthServiceRef {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseDeauthRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseDeauthRes_V2_0))]
    public class LicenseDeauthRes : ResContBase {
        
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAuthRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class UserAuthRes : ResContBase {
        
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAuthErrRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class UserAuthErrRes : ResContBase {
        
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateListRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class UpdateListRes : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UpdateListRes.UpdateModuleInfo[] listField;
        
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
        public UpdateListRes.UpdateModuleInfo[] list {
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
        
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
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

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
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
        }
    }
}
