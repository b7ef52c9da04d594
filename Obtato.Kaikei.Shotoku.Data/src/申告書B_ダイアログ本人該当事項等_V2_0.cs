namespace Obtato.Kaikei.Shotoku.Data {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ本人該当事項等_V2_0")]
    public class 申告書B_ダイアログ本人該当事項等_V2_0 : Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ本人該当事項等, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ本人該当事項等扶養親族_V2_0> 扶養親族_V2_0Field;
        
        public 申告書B_ダイアログ本人該当事項等_V2_0() {
            this.扶養親族_V2_0Field = new System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ本人該当事項等扶養親族_V2_0>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("扶養親族_V2_0", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ本人該当事項等扶養親族_V2_0> 扶養親族_V2_0 {
            get {
                return this.扶養親族_V2_0Field;
            }
            set {
                if ((object.ReferenceEquals(this.扶養親族_V2_0Field, value) != true)) {
                    this.扶養親族_V2_0Field = value;
                    this.OnPropertyChanged("扶養親族_V2_0");
                }
            }
        }
    }
}
