/*
 * Defines the data shapes exchanged with a remote service: a request root, LicenseReq, with one
 * extended form, and a family of reply types rooted at ResContBase. DataContractSerializer maps
 * each class to its contract name in one shared XML namespace. The KnownType lists on the two
 * roots let a member declared as a root type carry any listed derived type, so a caller can tell
 * which kind of reply arrived from the runtime type it receives. Every class keeps unrecognised
 * incoming elements in ExtensionData, so they survive a read-then-write round trip. Each data
 * property writes a private backing field and raises PropertyChanged only when the stored value
 * differs, comparing strings and arrays by reference and numbers by value; nothing here validates
 * a value or ties one member to another.
 */
namespace Obtato.NorviTor.LicenseAuthFixServiceRef {
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LicenseReq", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseReq_V2_0))]
    public partial class LicenseReq : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// LicenseReq is the request root. This field holds any elements the data-contract
        /// serializer reads that no member here maps, and writes them back on output. NonSerialized
        /// keeps it out of the runtime serialization that the Serializable attribute enables, so
        /// only the data-contract path carries this data.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets the Serializable-attribute path read an older stream that lacks this
        /// field without throwing. On the data-contract path a missing element leaves the field at
        /// its default, which is null for every string member here.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string id1Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string id2Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string id3Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string id4Field;
        
        /// <summary>
        /// An absent referer_type element leaves this field at 0, so a receiver cannot tell an
        /// omitted value from an explicit 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int referer_typeField;
        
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
        
        /// <summary>
        /// ResContBase has a member with the same name, but the two classes are unrelated, so the
        /// fields are separate and a change to one class does not affect the other.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int typeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string version_ifField;
        
        /// <summary>
        /// Browsable(false) hides this property from property grids and designers. Its setter
        /// assigns directly and raises no PropertyChanged, so bindings are not told when the
        /// extension data is replaced.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// With no Name given, the element name on the wire is the property name "id1", so renaming
        /// the property breaks the contract. With no Order given, the serializer writes base-class
        /// members first and then this class's members in alphabetical order.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string id1 {
            get {
                return this.id1Field;
            }
            set {
                // Strings are compared by reference, not by content. Example: after id1 = "A",
                // assigning new string('A', 1) stores the new instance and raises PropertyChanged
                // again even though the text is the same. Assigning the same instance raises
                // nothing. Going from null to null raises nothing, and going from null to a string
                // raises once.
                if ((object.ReferenceEquals(this.id1Field, value) != true)) {
                    this.id1Field = value;
                    this.RaisePropertyChanged("id1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string id4 {
            get {
                return this.id4Field;
            }
            set {
                if ((object.ReferenceEquals(this.id4Field, value) != true)) {
                    this.id4Field = value;
                    this.RaisePropertyChanged("id4");
                }
            }
        }
        
        /// <summary>
        /// Unlike the string members, this int member is compared by value. Example: with
        /// referer_type at 0, setting it to 3 raises "referer_type" once, and setting 3 again is
        /// ignored.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// reserve1 through reserve4 and reserve_nu are plain strings that the code here neither
        /// reads nor fills. They travel as-is, and each one is null when it is absent from the
        /// incoming data.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// type follows the same rule as referer_type: it is compared by value and reads as 0 when
        /// the element is absent.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// version_if is stored as free text. Nothing here parses it or checks it against the
        /// members present.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// Every data setter above raises this event, and so do the setters in the derived request
        /// type. Setting ExtensionData does not raise it.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The handler is copied to a local before the null check. If the last subscriber
        /// unsubscribes on another thread between the check and the call, the local copy still
        /// holds the delegate and no null invocation happens. Each caller passes the property name
        /// as a string literal, so renaming a property also requires changing its literal, or
        /// bindings will listen for a name that is never raised.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LicenseReq_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseReq_V2_0 : LicenseReq {
        
        /// <summary>
        /// LicenseReq_V2_0 adds two members to the request root. Because LicenseReq lists it as a
        /// known type, an instance can be passed where LicenseReq is declared; the serializer then
        /// marks the element with this contract name, and the receiver reads it as the derived
        /// type. On the wire, its own members follow all the base members.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int account_numField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string computer_nameField;
        
        /// <summary>
        /// account_num reads as 0 when it is absent, and its setter compares by value. It uses the
        /// inherited RaisePropertyChanged, so subscribers to the base PropertyChanged event see
        /// this change too.
        /// </summary>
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
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ResContBase", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ComIDRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(NoticeUpdModuleCntRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ModuleDownloadCompleteRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ModuleDownloadCompleteRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SelfUpdaterDownloadCompleteRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(MajorVersionUpListRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ServerErrRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthUrlRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthUrlRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseDeauthUrlRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseDeauthUrlRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(OnlineUpdateUrlRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(MajorVersionUpUrlRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseKeyInvalidRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseCntOverRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthFixRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthFixRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseDeauthRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseDeauthRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(UnregLicenseKeyRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseCntExpRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseDeauthFixRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseDeauthFixRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(UserAuthRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(UserAuthErrRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(UpdateListRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(UpdateListRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(LicenseAuthHistoryRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(MajorVersionUpDownloadCompleteRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(MajorVersionUpInstallCompleteRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SelfUpdateCompleteRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SelfUpdateListRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SelfUpdateListRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(OnlineUpdateCompleteRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(OnlineUpdateCompleteRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(IdDecodeRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(IdDecodeRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ValidSysDateRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(InvalidSysDateRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(InstallationNumStatusCheckRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(AccountInstNumRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(InstNumberDisRelationRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(OnlineUpdateHistoryRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(OnlineUpdateUrlRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(UserAuthResLA_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(InstNumberRelationRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(MajorVersionUpHistoryRes_V2_0))]
    public partial class ResContBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        // ResContBase is the root of every reply type. It mirrors the request root's pattern but
        // shares no code with it. Its KnownType list names the derived reply types the serializer
        // will accept where ResContBase is declared. A derived type that is not listed is rejected
        // at deserialization with a SerializationException, so each new reply type must be added
        // there.
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        // message and message_id are carried as text. Nothing here looks one up from the other or
        // requires either to be present.
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string messageField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string message_idField;
        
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
        
        // result is an int that reads as 0 when the element is absent. No code in this type gives
        // meaning to any value of it, so callers must not read 0 as success or as failure on the
        // strength of this type alone.
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int resultField;
        
        // type here is independent of LicenseReq.type. The two are separate classes, so a value
        // copied between them is copied by hand.
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int typeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string version_ifField;
        
        // This ExtensionData behaves like the request root's. Unknown reply elements, such as ones
        // from a newer contract, are kept here rather than dropped, and replacing it raises no
        // change notification.
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        // Every derived reply type inherits message, and the base-first ordering rule places it
        // before the derived type's own members on the wire.
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        // The reserve members mirror the request root's set by name only. Nothing copies values
        // between a request and a reply.
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        // Compared by value. Example: a reply read with result 0 followed by setting result = 0
        // raises nothing, while setting it to 1 raises "result" once.
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        // version_if is kept as text. Nothing here checks it against the runtime type that was
        // actually deserialized.
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        // Derived reply types declare no event of their own. Every setter in them raises this one,
        // through the protected method below.
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        // This method uses the same local-copy pattern as the request root's method to avoid a
        // race with unsubscribing. Because it is protected, any derived reply class can call it
        // with its own member names.
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ComIDRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ComIDRes_V2_0 : ResContBase {
        
        /// <summary>
        /// ComIDRes_V2_0 adds two string members to the base reply. com_id_date is held as a
        /// string, not a DateTime, so no parsing or culture handling happens here, and the format
        /// is whatever the sender wrote.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string com_id_dateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string com_id_numberField;
        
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
        
        /// <summary>
        /// com_id_number is text. A value with leading zeros keeps them, since it is never
        /// converted to a number.
        /// </summary>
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
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="NoticeUpdModuleCntRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class NoticeUpdModuleCntRes : ResContBase {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ModuleDownloadCompleteRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ModuleDownloadCompleteRes_V2_0))]
    public partial class ModuleDownloadCompleteRes : ResContBase {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ModuleDownloadCompleteRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ModuleDownloadCompleteRes_V2_0 : ModuleDownloadCompleteRes {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SelfUpdaterDownloadCompleteRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class SelfUpdaterDownloadCompleteRes : ResContBase {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpListRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class MajorVersionUpListRes_V2_0 : ResContBase {
        
        /// <summary>
        /// MajorVersionUpListRes_V2_0 carries a module list. count is a separate member, and no
        /// code keeps it equal to list.Length; a reply with count 3 and a list of 2 entries is
        /// accepted as it is, so callers that loop should bound the loop by the array.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        /// <summary>
        /// Inside namespace Obtato.NorviTor.LicenseAuthFixServiceRef, the name NorviTor resolves to
        /// Obtato.NorviTor through the enclosing namespace, so this path names the nested type
        /// declared below.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private NorviTor.LicenseAuthFixServiceRef.MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo[] listField;
        
        /// <summary>
        /// module_id_list is separate from the module_id inside each list entry. Nothing here
        /// checks that the two agree or that they are in the same order.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] module_id_listField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int product_idField;
        
        /// <summary>
        /// Compared by value. A count that is absent from the reply reads as 0 even when list has
        /// entries.
        /// </summary>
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
        
        /// <summary>
        /// Arrays are compared by reference, so replacing an element inside the current array
        /// raises nothing. Assign a new array to notify subscribers. The array is null when the
        /// element is absent and empty when the element is present but has no items.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public NorviTor.LicenseAuthFixServiceRef.MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo[] list {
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
        
        /// <summary>
        /// module_id_list holds 64-bit ids. Assigning the same array instance after editing it
        /// raises no change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long[] module_id_list {
            get {
                return this.module_id_listField;
            }
            set {
                if ((object.ReferenceEquals(this.module_id_listField, value) != true)) {
                    this.module_id_listField = value;
                    this.RaisePropertyChanged("module_id_list");
                }
            }
        }
        
        /// <summary>
        /// product_id reads as 0 when absent. Nothing here compares it with any request value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.SerializableAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public partial class MajorVersionUpModuleInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            /// <summary>
            /// MajorVersionUpModuleInfo describes one module in the list. Its contract name
            /// includes the outer type's name and a dot, which keeps it distinct from any top-level
            /// type with the same short name. It has its own PropertyChanged, so editing an entry
            /// does not raise the event on the containing reply.
            /// </summary>
            [global::System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string filenameField;
            
            /// <summary>
            /// filesize is a long, so sizes above int's 2,147,483,647 bytes fit. Example: a
            /// 3,000,000,000-byte file is held exactly.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private long filesizeField;
            
            /// <summary>
            /// list holds the pieces of this module. No code checks that the pieces' filesize
            /// values add up to this module's filesize; for example, pieces of 100 and 200 against
            /// a total of 250 pass through unchanged.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private NorviTor.LicenseAuthFixServiceRef.MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo.DividedModuleInfo[] listField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private long module_idField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string timestampField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string versionField;
            
            /// <summary>
            /// Unknown elements inside a list entry are kept per entry here. Replacing the
            /// extension data raises no notification.
            /// </summary>
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            /// <summary>
            /// filename is plain text. Nothing here checks it for path characters or links it to
            /// the entries in the pieces list.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public long filesize {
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public NorviTor.LicenseAuthFixServiceRef.MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo.DividedModuleInfo[] list {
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
            
            /// <summary>
            /// module_id is compared by value. A missing element reads as 0, which is
            /// indistinguishable from an id of 0.
            /// </summary>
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
            
            /// <summary>
            /// module_name is held as text and is compared by reference in the setter.
            /// </summary>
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
            
            /// <summary>
            /// timestamp is a string, not a date, so no parsing or time-zone handling takes place
            /// here.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            /// <summary>
            /// version is text. Ordinal string ordering puts "10.0" before "9.0", so any version
            /// comparison a caller needs has to parse the value first.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string version {
                get {
                    return this.versionField;
                }
                set {
                    if ((object.ReferenceEquals(this.versionField, value) != true)) {
                        this.versionField = value;
                        this.RaisePropertyChanged("version");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            /// <summary>
            /// This method raises only on this entry. Code that holds the containing reply must
            /// subscribe to each entry separately to see changes within it.
            /// </summary>
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
            
            /// <remarks/>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            [global::System.SerializableAttribute()]
            [global::System.Diagnostics.DebuggerStepThroughAttribute()]
            [global::System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpListRes_V2_0.MajorVersionUpModuleInfo.DividedModuleInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
            public partial class DividedModuleInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
                
                /// <summary>
                /// DividedModuleInfo is one piece of a module, with its own name, size and address.
                /// Its contract name nests under both outer types, and it carries its own extension
                /// data and change event.
                /// </summary>
                [global::System.NonSerializedAttribute()]
                private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
                
                [global::System.Runtime.Serialization.OptionalFieldAttribute()]
                private string filenameField;
                
                /// <summary>
                /// filesize is a long, as on the containing entry. A piece that is absent from the
                /// data reads as size 0.
                /// </summary>
                [global::System.Runtime.Serialization.OptionalFieldAttribute()]
                private long filesizeField;
                
                /// <summary>
                /// url is a string, not a Uri, so nothing here checks that it is well formed or
                /// absolute.
                /// </summary>
                [global::System.Runtime.Serialization.OptionalFieldAttribute()]
                private string urlField;
                
                public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                    get {
                        return this.extensionDataField;
                    }
                    set {
                        this.extensionDataField = value;
                    }
                }
                
                [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                
                [global::System.Runtime.Serialization.DataMemberAttribute()]
                public long filesize {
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
                
                /// <summary>
                /// The setter compares by reference. A url read from the wire and then set again
                /// from a different string instance with the same text raises a change.
                /// </summary>
                [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                
                /// <summary>
                /// This method uses the same local-copy pattern. Events raised here are not
                /// forwarded to the containing entry or to the reply.
                /// </summary>
                protected void RaisePropertyChanged(string propertyName) {
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                    if ((propertyChanged != null)) {
                        propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                    }
                }
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ServerErrRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ServerErrRes : ResContBase {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthUrlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseAuthUrlRes : ResContBase {
        
        /// <summary>
        /// LicenseAuthUrlRes adds two string members to the base reply. The code gives them no
        /// meaning beyond carrying them, and each is null when absent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string claif01000Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string claif02000Field;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// claif02000 follows the same reference-comparison rule as the other strings.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthUrlRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseAuthUrlRes_V2_0 : ResContBase {
        
        /// <summary>
        /// LicenseAuthUrlRes_V2_0 derives straight from ResContBase, not from LicenseAuthUrlRes. It
        /// therefore has no claif01000 or claif02000, and a check such as "reply is
        /// LicenseAuthUrlRes" is false for it, unlike ModuleDownloadCompleteRes_V2_0, which does
        /// derive from its earlier form.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ccmif01000Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string claif01020Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string claif02020Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cuaif02000Field;
        
        /// <summary>
        /// Its four string members are written in alphabetical order after the base members,
        /// because no member here sets an Order.
        /// </summary>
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
        
        /// <summary>
        /// claif02020 is separate from LicenseAuthUrlRes.claif02000. Nothing here copies or maps
        /// one to the other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// cuaif02000 has no counterpart in the earlier reply type. It is null when the element is
        /// absent.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
}
