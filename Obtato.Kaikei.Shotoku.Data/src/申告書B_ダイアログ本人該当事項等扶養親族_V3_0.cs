namespace Obtato.Kaikei.Shotoku.Data {
    using System;
    
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(扶養親族_V9))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(扶養親族_V12))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(扶養親族_V13))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ本人該当事項等扶養親族_V3_0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(扶養親族_V9))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(扶養親族_V12))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(扶養親族_V13))]
    public class 申告書B_ダイアログ本人該当事項等扶養親族_V3_0 : Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ本人該当事項等扶養親族_V2_0, System.ComponentModel.INotifyPropertyChanged {
        
        private 同居区分 同居区分Field;
        
        private bool 別居の場合の住所_制御Field;
        
        private 個人番号Type 個人番号Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 同居区分 同居区分 {
            get {
                return this.同居区分Field;
            }
            set {
                if ((this.同居区分Field.Equals(value) != true)) {
                    this.同居区分Field = value;
                    this.OnPropertyChanged("同居区分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 別居の場合の住所_制御 {
            get {
                return this.別居の場合の住所_制御Field;
            }
            set {
                if ((this.別居の場合の住所_制御Field.Equals(value) != true)) {
                    this.別居の場合の住所_制御Field = value;
                    this.OnPropertyChanged("別居の場合の住所_制御");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public 個人番号Type 個人番号 {
            get {
                if ((this.個人番号Field == null)) {
                    this.個人番号Field = new 個人番号Type();
                }
                return this.個人番号Field;
            }
        }
    }
}
