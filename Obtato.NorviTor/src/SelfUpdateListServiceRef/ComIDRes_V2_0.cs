namespace Obtato.NorviTor.SelfUpdateListServiceRef {
    
    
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
}
