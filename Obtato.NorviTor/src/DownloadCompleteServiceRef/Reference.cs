namespace Obtato.NorviTor.DownloadCompleteServiceRef {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModuleDownloadCompleteReq", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NorviTor.DownloadCompleteServiceRef.ModuleDownloadCompleteReq_V2_0))]
    [global::System.SerializableAttribute()]
    public class ModuleDownloadCompleteReq : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {

        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int account_numField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string com_idField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long module_idField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve1Field;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve2Field;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve3Field;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve4Field;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reserve_nuField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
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
        public string com_id {
            get {
                return this.com_idField;
            }
            set {
                if ((object.ReferenceEquals(this.com_idField, value) != true)) {
                    this.com_idField = value;
                    this.RaisePropertyChanged("com_id");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ModuleDownloadCompleteReq_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.SerializableAttribute()]
    public class ModuleDownloadCompleteReq_V2_0 : NorviTor.DownloadCompleteServiceRef.ModuleDownloadCompleteReq {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string com_id_dateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string computer_nameField;
        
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
    }
}
