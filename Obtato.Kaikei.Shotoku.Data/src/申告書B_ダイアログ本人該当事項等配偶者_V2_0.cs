namespace Obtato.Kaikei.Shotoku.Data {
    using System;
    
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書B_ダイアログ本人該当事項等配偶者_V3_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(配偶者_V9))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(配偶者_V13))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ本人該当事項等配偶者_V2_0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書B_ダイアログ本人該当事項等配偶者_V3_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(配偶者_V9))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(配偶者_V13))]
    public class 申告書B_ダイアログ本人該当事項等配偶者_V2_0 : Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ本人該当事項等配偶者, System.ComponentModel.INotifyPropertyChanged {
        
        private 住所Type 別居の場合の住所_上段Field;
        
        private 住所Type 別居の場合の住所_下段Field;
        
        private 氏名生年月日設定エラー 氏名生年月日設定エラーField;
        
        public 申告書B_ダイアログ本人該当事項等配偶者_V2_0() {
            this.別居の場合の住所_下段Field = new 住所Type();
            this.別居の場合の住所_上段Field = new 住所Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 別居の場合の住所_上段 {
            get {
                return this.別居の場合の住所_上段Field;
            }
            set {
                if ((object.ReferenceEquals(this.別居の場合の住所_上段Field, value) != true)) {
                    this.別居の場合の住所_上段Field = value;
                    this.OnPropertyChanged("別居の場合の住所_上段");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 別居の場合の住所_下段 {
            get {
                return this.別居の場合の住所_下段Field;
            }
            set {
                if ((object.ReferenceEquals(this.別居の場合の住所_下段Field, value) != true)) {
                    this.別居の場合の住所_下段Field = value;
                    this.OnPropertyChanged("別居の場合の住所_下段");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public 氏名生年月日設定エラー 氏名生年月日設定エラー {
            get {
                return this.氏名生年月日設定エラーField;
            }
            set {
                if ((this.氏名生年月日設定エラーField.Equals(value) != true)) {
                    this.氏名生年月日設定エラーField = value;
                    this.OnPropertyChanged("氏名生年月日設定エラー");
                }
            }
        }
    }
}
