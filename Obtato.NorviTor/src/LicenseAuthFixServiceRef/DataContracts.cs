/*
 * Declares the reply messages of the license service as WCF data contracts that the
 * DataContractSerializer fills from the service's XML. Every top-level reply derives from
 * ResContBase and adds its own members. The two history replies and the install-number reply also
 * carry arrays of nested record types. Those records implement IExtensibleDataObject, so members
 * this code does not declare survive a read-and-write round trip. Every data member setter raises
 * PropertyChanged only when the stored value actually changes. Contract names, namespaces and
 * member names make up the wire format, so they must stay in step with the service.
 */
namespace Obtato.NorviTor.LicenseAuthFixServiceRef {


    /// <summary>
    /// メジャーバージョンアップ発生履歴(V2.0)リプライ
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpHistoryRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.SerializableAttribute()]
    public partial class MajorVersionUpHistoryRes_V2_0 : ResContBase {
        
        /// <summary>
        /// Count reported by the service, kept apart from list: nothing here sets it from
        /// list.Length or checks that the two agree, so a reply with count 3 and two records is
        /// accepted as is. OptionalField lets formatter-based deserialization succeed when the
        /// field is absent, leaving it at 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        /// <summary>
        /// Stays null when the reply omits the element, so callers must test for null before
        /// reading Length or looping over it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obtato.NorviTor.LicenseAuthFixServiceRef.MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo[] listField;
        
        /// <summary>
        /// 累計数
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int count {
            get {
                return this.countField;
            }
            set {
                // Equals on the int makes assigning the current value a no-op: setting count to 5
                // on an instance that already holds 5 stores nothing and raises no
                // PropertyChanged, while going from 5 to 6 stores and notifies.
                if ((this.countField.Equals(value) != true)) {
                    this.countField = value;
                    // The string must equal the property name, because bindings and other
                    // listeners match on it; renaming the property without updating this literal
                    // leaves those listeners unaware of changes.
                    this.RaisePropertyChanged("count");
                }
            }
        }
        
        /// <summary>
        /// DataMember without a Name takes the property name as the XML element name, so renaming
        /// list or count changes what the serializer looks for, and the service's data would be
        /// skipped, leaving null or 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Obtato.NorviTor.LicenseAuthFixServiceRef.MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo[] list {
            get {
                return this.listField;
            }
            set {
                // Compares array references, not contents: assigning a new array with the same
                // records still notifies, while replacing or editing elements of the current array
                // raises nothing, so edits made in place go unnoticed by listeners.
                if ((object.ReferenceEquals(this.listField, value) != true)) {
                    this.listField = value;
                    this.RaisePropertyChanged("list");
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        [global::System.SerializableAttribute()]
        public partial class MajorVersionUpHistoryInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
            
            /// <summary>
            /// NonSerialized excludes this from formatter-based serialization under [Serializable];
            /// only the DataContractSerializer reads and writes it, through the ExtensionData
            /// property that IExtensibleDataObject requires.
            /// </summary>
            [global::System.NonSerializedAttribute()]
            private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            /// <summary>
            /// All record fields are OptionalField and typed as plain int, long or string, so a
            /// reply that omits one leaves 0 or null, and a 0 cannot be told apart from a value the
            /// service really sent as 0.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private int account_numField;
            
            /// <summary>
            /// Held as raw text: no date parsing or format check happens here, so callers receive
            /// exactly the string the service sent, or null.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_dateField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_numberField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string computer_nameField;
            
            /// <summary>
            /// The code and its display text arrive as separate members, inst_state and
            /// inst_state_name; nothing here derives one from the other or checks that they agree.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_stateField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_state_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_state_updateField;
            
            /// <summary>
            /// The only 64-bit member of the record; copying module_id into an int elsewhere would
            /// lose the value once ids pass 2,147,483,647.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private long module_idField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_nameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_updateField;
            
            /// <summary>
            /// product_grade, product_mver and product_type each pair an int code with a _name
            /// string taken straight from the reply; no lookup maps codes to names here.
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
            
            /// <summary>
            /// On deserialization the DataContractSerializer stores elements it has no member for
            /// in this object and writes them back when the record is serialized again, so service
            /// data these classes do not declare is kept rather than dropped. Browsable(false)
            /// hides it from property grids.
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
            /// Without Order values the serializer writes and expects members in ordinal
            /// alphabetical order of their names, which here matches declaration order; a new
            /// member lands at its alphabetical place, not at the end, and elements arriving out of
            /// that order can be left unread.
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
            public string com_id_date {
                get {
                    return this.com_id_dateField;
                }
                set {
                    // Strings are compared by reference, not by text: assigning com_id_date a
                    // different string instance holding the same characters, such as one read from
                    // another reply, still stores it and raises PropertyChanged.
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
                    // inst_state_name changes independently of inst_state, so a caller that
                    // updates only the code leaves this text describing the old state.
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
                    // Setting product_grade leaves product_grade_name untouched and raises no
                    // notification for it, so a caller that changes the code alone leaves the two
                    // out of step.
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
            /// Handlers are not part of the data contract, so the DataContractSerializer neither
            /// writes nor restores them; a record produced by deserialization starts with no
            /// subscribers, and listeners must attach to each new instance.
            /// </summary>
            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            /// <summary>
            /// Shared helper behind every DataMember setter in this record; it is called only after
            /// the field has been assigned, so a handler reading the property sees the new value.
            /// </summary>
            protected void RaisePropertyChanged(string propertyName) {
                // Reading the event into a local first means that if another thread removes the
                // last handler between the null check and the call, the copy still holds the
                // earlier delegate and no NullReferenceException occurs.
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                // With no subscribers the event field is null, and setters then only store the
                // value.
                if ((propertyChanged != null)) {
                    propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateHistoryRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.SerializableAttribute()]
    public partial class OnlineUpdateHistoryRes_V2_0 : ResContBase {
        
        /// <summary>
        /// Same shape as the major-version history reply: a count and an array of records, each
        /// optional and independent of the other, so a count that differs from list.Length is
        /// accepted unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        /// <summary>
        /// The element type OnLineUpDateHistoryInfo has the same sixteen data members as
        /// MajorVersionUpHistoryInfo but is a separate contract and class, so records cannot be
        /// assigned between the two arrays; moving data across means copying field by field.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obtato.NorviTor.LicenseAuthFixServiceRef.OnlineUpdateHistoryRes_V2_0.OnLineUpDateHistoryInfo[] listField;
        
        /// <summary>
        /// 累計数
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int count {
            get {
                return this.countField;
            }
            set {
                // count keeps whatever it was given: filtering or trimming list leaves count at
                // its old value unless it is set as well.
                if ((this.countField.Equals(value) != true)) {
                    this.countField = value;
                    this.RaisePropertyChanged("count");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Obtato.NorviTor.LicenseAuthFixServiceRef.OnlineUpdateHistoryRes_V2_0.OnLineUpDateHistoryInfo[] list {
            get {
                return this.listField;
            }
            set {
                // Only a new array reference notifies; sorting or editing the current array in
                // place keeps the same reference and raises nothing.
                if ((object.ReferenceEquals(this.listField, value) != true)) {
                    this.listField = value;
                    this.RaisePropertyChanged("list");
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateHistoryRes_V2_0.OnLineUpDateHistoryInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        [global::System.SerializableAttribute()]
        public partial class OnLineUpDateHistoryInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
            
            /// <summary>
            /// Filled only when the DataContractSerializer meets elements this record has no member
            /// for, otherwise left null; NonSerialized keeps it out of formatter-based
            /// serialization.
            /// </summary>
            [global::System.NonSerializedAttribute()]
            private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            /// <summary>
            /// The nested contract's Name is the outer name, a dot and the record name; changing
            /// that Name, or the Namespace shared by every contract here, stops the serializer from
            /// recognising the records in list.
            /// </summary>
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
            
            /// <summary>
            /// Unlike the data members, this setter stores without comparing or notifying, so
            /// replacing extension data is invisible to PropertyChanged listeners.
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
            
            /// <summary>
            /// com_id_date, inst_state_update and module_update stay raw strings here, as in the
            /// other history record, so any caller that parses them must handle null and unexpected
            /// text.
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
            
            /// <summary>
            /// module_id is 64-bit here as well; long.Equals compares all 64 bits, so a change only
            /// in the high part still counts and notifies.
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
            
            /// <summary>
            /// product_mver is an int code; its text comes separately through product_mver_name and
            /// is not derived from it.
            /// </summary>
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
            /// Each record instance has its own subscriber list; handlers on the outer reply are
            /// not told when a record inside list changes.
            /// </summary>
            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                // Same local-copy pattern as the other records, guarding against a handler being
                // removed between the check and the call.
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }
    
    /// <summary>
    /// アカウント別インスト番号(V2.0)リプライ
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AccountInstNumRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.SerializableAttribute()]
    public partial class AccountInstNumRes_V2_0 : ResContBase {
        
        /// <summary>
        /// Unlike the two history replies this one has no count; the number of install numbers is
        /// only the array length, and the array is null when the reply omits it, so check for null
        /// before reading Length.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obtato.NorviTor.LicenseAuthFixServiceRef.AccountInstNumRes_V2_0.InstrationNumber[] instration_number_listField;
        
        /// <summary>
        /// インスト番号リスト
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Obtato.NorviTor.LicenseAuthFixServiceRef.AccountInstNumRes_V2_0.InstrationNumber[] instration_number_list {
            get {
                return this.instration_number_listField;
            }
            set {
                // Reference comparison again: only assigning a different array notifies, and
                // assigning null over null counts as no change.
                if ((object.ReferenceEquals(this.instration_number_listField, value) != true)) {
                    this.instration_number_listField = value;
                    this.RaisePropertyChanged("instration_number_list");
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="AccountInstNumRes_V2_0.InstrationNumber", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        [global::System.SerializableAttribute()]
        public partial class InstrationNumber : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
            
            /// <summary>
            /// Holds elements the serializer found but this record does not declare, preserved so
            /// they are written back on serialization.
            /// </summary>
            [global::System.NonSerializedAttribute()]
            private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            /// <summary>
            /// The install number is a string, so leading zeros and any non-digit characters
            /// survive unchanged; converting it to a number elsewhere would lose them or fail.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string instration_numberField;
            
            /// <summary>
            /// A missing licence_count deserializes as 0, the same value as a real count of zero,
            /// so this field alone cannot tell an absent count from an empty one.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private int licence_countField;
            
            /// <summary>
            /// The product code and name pairs repeat those of the history records but belong to
            /// this contract, so each reply binds them on its own and the record types cannot stand
            /// in for each other.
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
            /// Serialized in ordinal alphabetical order like the other contracts:
            /// instration_number, licence_count, then the product members, which is also their
            /// declaration order.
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
            
            /// <summary>
            /// Notifies only about this record's own properties; the outer reply's
            /// instration_number_list setter raises its own separate notification.
            /// </summary>
            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                // The local copy avoids a race with handlers being removed on another thread.
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="InstNumberDisRelationRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.SerializableAttribute()]
    public partial class InstNumberDisRelationRes : ResContBase {
    }
    
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="InstNumberRelationRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.SerializableAttribute()]
    public partial class InstNumberRelationRes : ResContBase {
    }
    
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="UserAuthResLA_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.SerializableAttribute()]
    public partial class UserAuthResLA_V2_0 : ResContBase {
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateUrlRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [global::System.SerializableAttribute()]
    public partial class OnlineUpdateUrlRes_V2_0 : ResContBase {
        
        /// <summary>
        /// This reply carries ten string members named by codes and no nested records; each is
        /// OptionalField, so any the service leaves out stays null, and callers must check each one
        /// before use.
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
        /// Element names come from these property names and are matched case-sensitively, so
        /// renaming or re-casing any property stops the serializer from filling it, and the value
        /// is left null without an error.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ccmif01000 {
            get {
                return this.ccmif01000Field;
            }
            set {
                // ReferenceEquals(null, null) is true, so assigning null to a member that is
                // already null raises nothing, while null to a string, or one string instance to
                // another, stores and notifies.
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
        
        /// <summary>
        /// Wire order is ordinal alphabetical by name: ccmif01000, cduif01020, cduif02000,
        /// cduif03000, clcif01000, then the couif members and cuaif01000 last, which matches
        /// declaration order.
        /// </summary>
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
                // Each member notifies under its own name only; setting one couif member leaves
                // the other three unchanged.
                if ((object.ReferenceEquals(this.couif04020Field, value) != true)) {
                    this.couif04020Field = value;
                    this.RaisePropertyChanged("couif04020");
                }
            }
        }
        
        /// <summary>
        /// Last member both in declaration and in serialization order; a new member whose name
        /// sorts after cuaif01000 would follow it on the wire.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string cuaif01000 {
            get {
                return this.cuaif01000Field;
            }
            set {
                // As with the other members, text equal to the current value but held in another
                // string instance still counts as a change.
                if ((object.ReferenceEquals(this.cuaif01000Field, value) != true)) {
                    this.cuaif01000Field = value;
                    this.RaisePropertyChanged("cuaif01000");
                }
            }
        }
    }
}
