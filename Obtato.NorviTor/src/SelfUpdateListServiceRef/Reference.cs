/*
 * Defines the data contracts that the client exchanges with a remote service through
 * DataContractSerializer. The caller builds request objects, and response objects are read back
 * from the wire. SelfUpdateListReq and its V2_0 subclass carry request fields. ResContBase holds
 * the fields shared by every reply, and its subclasses add members of their own or none at all.
 * The KnownType list on ResContBase lets a reply declared as the base type arrive as any listed
 * subclass, so callers test the runtime type to learn which reply came back. Each data member
 * setter raises PropertyChanged only when its stored value changes.
 */
namespace Obtato.NorviTor.SelfUpdateListServiceRef {
    /// <summary>
    /// Request contract. DataContractSerializer matches a type on both its contract Name and its
    /// Namespace, so changing either makes the other side see an unknown type. The KnownType entry
    /// lets a SelfUpdateListReq_V2_0 instance be sent wherever this base type is declared; it is
    /// then written with an xsi:type marker naming the subclass contract.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SelfUpdateListReq", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.SelfUpdateListReq_V2_0))]
    public class SelfUpdateListReq : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Holds any elements the serializer read but could not map to a member, so they survive a
        /// read-modify-write round trip. NonSerialized keeps this field out of the field-based
        /// binary serialization that the Serializable attribute enables.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField matters only to field-based binary deserialization: data lacking this
        /// field still loads, and the field is left null instead of throwing. For the data
        /// contract, the DataMember on the property decides what is written and read.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string com_idField;
        
        /// <summary>
        /// The four numbered reserve strings and reserve_nu are carried through untouched. Nothing
        /// in this class reads, checks or fills them, so they hold whatever the caller sets, or
        /// null if never set.
        /// </summary>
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
        /// version and version_if are separate strings with no rule linking them. The class never
        /// parses or compares either one, so any format requirement lies with the caller and the
        /// service.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string versionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string version_ifField;
        
        /// <summary>
        /// Implements IExtensibleDataObject. The serializer fills this on read and writes its
        /// contents back on the next write. Browsable(false) hides it from property grids, so only
        /// data members appear there. Setting it to null drops any unknown elements kept from an
        /// earlier read.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// The setter compares references, not text. Assigning the same string instance, or null
        /// over null, raises nothing. Assigning a different instance with equal characters still
        /// stores it and raises PropertyChanged for "com_id"; a string built at runtime replacing
        /// an equal literal is one such case.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// A DataMember without a Name uses the property name as the element name. Renaming this
        /// property therefore changes the wire element "reserve1", and the service would no longer
        /// match it. The private field name matters only to binary serialization.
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
        /// No member sets an Order, so the serializer writes base members first and then each
        /// type's members in ordinal alphabetical order. This type writes com_id, reserve1 to
        /// reserve4, reserve_nu, version, version_if. Reserve_nu follows reserve4 because the
        /// underscore sorts after digits.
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
        
        /// <summary>
        /// The event name passed is the literal "version_if". If the property is renamed, this
        /// string must change with it, or listeners keyed on the name stop matching.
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
        /// Raised only from the data member setters, and never on an assignment that leaves the
        /// value unchanged. The ExtensionData setter does not raise it.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so the setters in SelfUpdateListReq_V2_0 can reuse it. A field-like event can
        /// be invoked only inside its declaring class, so subclasses must raise it through this
        /// method.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The delegate is copied to a local first. A handler removed on another thread between
            // the null check and the call then cannot turn the call into a null dereference; the
            // handlers captured in the copy still run.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Handlers run synchronously on the setter's thread, before the setter returns. An
                // exception from a handler escapes the property assignment, and the new value has
                // already been stored by then.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Extends the request with two more members. An instance serializes the eight base members
    /// first, then com_id_date and computer_name, ten elements in all. This type declares no
    /// KnownType of its own; it is reachable because the base names it.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SelfUpdateListReq_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class SelfUpdateListReq_V2_0 : global::Obtato.NorviTor.SelfUpdateListServiceRef.SelfUpdateListReq {
        
        /// <summary>
        /// Like the base fields, these stay null when field-based binary deserialization finds them
        /// missing, and they are serialized through their DataMember properties in the contract.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string com_id_dateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string computer_nameField;
        
        /// <summary>
        /// com_id_date is held as a string, not a DateTime, so no date format is parsed or checked
        /// here. The text the caller sets is sent unchanged.
        /// </summary>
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
        /// Changes here go through the inherited RaisePropertyChanged. A subscriber attached
        /// through the base type's PropertyChanged therefore also hears about com_id_date and
        /// computer_name.
        /// </summary>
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
    
    // Holds the fields every reply shares. Each KnownType names a subclass the serializer may
    // produce when an operation's declared result is ResContBase. A reply whose xsi:type names a
    // contract the serializer does not know cannot be read as one of these types, so a new reply
    // type needs a known-type entry such as these.
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ResContBase", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseAuthHistoryRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.SelfUpdaterDownloadCompleteRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.SelfUpdateCompleteRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.MajorVersionUpDownloadCompleteRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.OnlineUpdateUrlRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseAuthUrlRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseAuthUrlRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseDeauthUrlRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseDeauthUrlRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.OnlineUpdateUrlRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.MajorVersionUpUrlRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseAuthRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseAuthRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseKeyInvalidRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseCntOverRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseAuthFixRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseAuthFixRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseDeauthRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseDeauthRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.UnregLicenseKeyRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseCntExpRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseDeauthFixRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseDeauthFixRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.UserAuthRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.UserAuthErrRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.UpdateListRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.UpdateListRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.MajorVersionUpListRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.ServerErrRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.MajorVersionUpInstallCompleteRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.SelfUpdateListRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.SelfUpdateListRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.NoticeUpdModuleCntRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.ModuleDownloadCompleteRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.ModuleDownloadCompleteRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.OnlineUpdateCompleteRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.OnlineUpdateCompleteRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.IdDecodeRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.IdDecodeRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.ValidSysDateRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.InvalidSysDateRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.InstallationNumStatusCheckRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.AccountInstNumRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.OnlineUpdateHistoryRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.MajorVersionUpHistoryRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.ComIDRes_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.UserAuthResLA_V2_0))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.InstNumberRelationRes))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Obtato.NorviTor.SelfUpdateListServiceRef.InstNumberDisRelationRes))]
    public class ResContBase : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        // As in the request, elements the service sends that match no member are kept here and
        // excluded from field-based binary serialization.
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        // message and message_id are independent strings. Neither is derived from result or type,
        // and nothing checks that they agree.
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
        
        // result and type are ints. A reply that omits them leaves 0, so this member alone cannot
        // tell an omitted value from an explicit 0.
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int resultField;
        
        // Wire order for this base type is message, message_id, reserve1 to reserve4, reserve_nu,
        // result, type, version_if. The reserve members precede result because their fourth
        // letter, e, sorts before u. Subclass members always follow these.
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int typeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string version_ifField;
        
        // Subclasses inherit this one extension slot, so unknown elements from any reply type end
        // up here.
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        // Assigning null over a non-null message counts as a change and raises "message".
        // Assigning null over null raises nothing.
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
        
        // int.Equals compares values. Setting 3 over 3 raises nothing, while setting 3 over 0
        // stores it and raises "result".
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
        
        // The same value comparison applies to type. Because the default is 0, assigning 0 to a
        // fresh instance raises no event.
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
        
        // A reference check as with the other strings, so an equal but distinct string still
        // raises "version_if".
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
        
        // This event is separate from the request's. Every ResContBase subclass raises the same
        // instance event through the helper below.
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        // Protected so that subclasses such as LicenseAuthHistoryRes_V2_0, OnlineUpdateUrlRes_V2_0
        // and LicenseAuthUrlRes can raise the base event from their own setters.
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy guards against a handler being removed between the null check and the
            // call.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// A reply that adds a count and an array of ActivateInfo entries to the base fields. Both are
    /// written after the base members, count before list, in alphabetical order.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthHistoryRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class LicenseAuthHistoryRes_V2_0 : global::Obtato.NorviTor.SelfUpdateListServiceRef.ResContBase {
        
        /// <summary>
        /// count is never computed from list. The serializer sets each from the payload on its own,
        /// so a count of 3 beside a two-entry list stays exactly as received. Safe indexing depends
        /// on list.Length, not count.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        /// <summary>
        /// Null when the reply carries no list element. Code that enumerates it must allow for null
        /// as well as for an empty array.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseAuthHistoryRes_V2_0.ActivateInfo[] listField;
        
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
        /// The setter compares array references. Assigning a new array raises "list", but replacing
        /// or editing elements inside the current array raises nothing, so bound views do not see
        /// such edits.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Obtato.NorviTor.SelfUpdateListServiceRef.LicenseAuthHistoryRes_V2_0.ActivateInfo[] list {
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
        /// A nested contract whose explicit Name includes the outer type's name, so renaming the C#
        /// classes leaves the wire name unchanged. It has its own extension data and its own event,
        /// so a change inside an entry does not raise the outer response's PropertyChanged.
        /// </summary>
        [global::System.SerializableAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthHistoryRes_V2_0.ActivateInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public class ActivateInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
            
            /// <summary>
            /// Each entry keeps its own unknown elements, separate from those of the outer
            /// response.
            /// </summary>
            [global::System.NonSerializedAttribute()]
            private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            /// <summary>
            /// activate_status is a string, while product_grade, product_mver, product_type and
            /// referer_type are ints. Comparisons must use the matching type.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string activate_statusField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string activate_status_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_dateField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_numberField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string computer_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string init_licence_countField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string instration_numberField;
            
            /// <summary>
            /// Each numeric member has a separate _name string beside it, and both arrive
            /// separately from the payload. Nothing here maps one to the other, and an omitted
            /// number reads as 0.
            /// </summary>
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
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private int referer_typeField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string referer_type_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string refix_dateField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string reserve_license_countField;
            
            /// <summary>
            /// Unlike the outer classes, this property has no Browsable(false), so property grids
            /// show it on entries.
            /// </summary>
            public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            /// <summary>
            /// Reference comparison, as elsewhere: only a different instance or a change to or from
            /// null raises "activate_status".
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            /// <summary>
            /// init_licence_count and reserve_license_count are strings, not numbers, so any
            /// arithmetic needs parsing by the caller. Their spellings are the wire element names
            /// and must stay as written to match the service.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            /// <summary>
            /// instration_number is likewise a wire name used as it stands; it is a string, so
            /// leading zeros or other text are kept exactly as sent.
            /// </summary>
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
            
            /// <summary>
            /// referer_type compares by value, so setting the same number again raises no event.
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            /// <summary>
            /// refix_date is a plain string like com_id_date, with no date parsing or validation
            /// here.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            /// <summary>
            /// Subscribers must attach to each entry they care about; entries received in a new
            /// list array start with no handlers.
            /// </summary>
            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The same copy-then-invoke pattern as the outer classes, kept separate because this
            /// nested class does not derive from ResContBase.
            /// </summary>
            protected void RaisePropertyChanged(string propertyName) {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }
    
    /// <summary>
    /// Adds no members. The reply's meaning lies in its runtime type, since it carries only the
    /// base fields, so callers tell it apart from other replies with a type test.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SelfUpdaterDownloadCompleteRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class SelfUpdaterDownloadCompleteRes : global::Obtato.NorviTor.SelfUpdateListServiceRef.ResContBase {
    }
    
    /// <summary>
    /// Another member-less reply that is distinguished from its siblings only by its contract name
    /// on the wire.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SelfUpdateCompleteRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class SelfUpdateCompleteRes : global::Obtato.NorviTor.SelfUpdateListServiceRef.ResContBase {
    }
    
    /// <summary>
    /// Member-less like the two above; it exists so the serializer can materialize this specific
    /// contract name as its own type.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpDownloadCompleteRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class MajorVersionUpDownloadCompleteRes_V2_0 : global::Obtato.NorviTor.SelfUpdateListServiceRef.ResContBase {
    }
    
    /// <summary>
    /// A reply with ten string members, written after the base fields in ordinal alphabetical
    /// order: ccmif01000, the three cduif members, clcif01000, the four couif members, then
    /// cuaif01000.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateUrlRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class OnlineUpdateUrlRes_V2_0 : global::Obtato.NorviTor.SelfUpdateListServiceRef.ResContBase {
        
        /// <summary>
        /// Each of these fields is null unless the reply carries the matching element. No member
        /// here is required by the contract, so callers must handle any subset being present.
        /// </summary>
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
        
        /// <summary>
        /// Reference comparison, so only a different string instance or a change to or from null
        /// raises "ccmif01000".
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
        
        /// <summary>
        /// The four couif members differ only in their digits. Each is a separate element, and
        /// nothing here relates one to another.
        /// </summary>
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
        
        /// <summary>
        /// The last member in wire order, since cu sorts after co. The value stays null if the
        /// reply omits it.
        /// </summary>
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
    
    /// <summary>
    /// A reply that adds two string members after the base fields, written as claif01000 and then
    /// claif02000.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthUrlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class LicenseAuthUrlRes : global::Obtato.NorviTor.SelfUpdateListServiceRef.ResContBase {
        
        /// <summary>
        /// Both fields stay null when the reply omits them, and nothing requires either one to be
        /// present.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string claif01000Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string claif02000Field;
        
        /// <summary>
        /// Reference comparison as in the other string setters; an unchanged reference raises
        /// nothing.
        /// </summary>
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
        /// Raises "claif02000" through the inherited base helper, so subscribers to the base
        /// PropertyChanged see the change.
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
}
