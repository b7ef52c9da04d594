namespace Obtato.Kaikei.Shotoku.Data {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2住民税_同一生計配偶者")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書BPage2住民税_同一生計配偶者 : System.ComponentModel.INotifyPropertyChanged {
        
        private B表氏名Type 氏名Field;
        
        private System.Nullable<System.DateTime> 生年月日Field;
        
        private 個人番号Type 個人番号_eTax用Field;
        
        private 住所Type 別居の場合の住所_上段Field;
        
        private 住所Type 別居の場合の住所_下段Field;
        
        private 個人番号Type 個人番号Field;
        
        public 申告書BPage2住民税_同一生計配偶者() {
            this.別居の場合の住所_下段Field = new 住所Type();
            this.別居の場合の住所_上段Field = new 住所Type();
            this.個人番号_eTax用Field = new 個人番号Type();
            this.氏名Field = new B表氏名Type();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public B表氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.氏名Field, value) != true)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 生年月日 {
            get {
                return this.生年月日Field;
            }
            set {
                if ((this.生年月日Field.Equals(value) != true)) {
                    this.生年月日Field = value;
                    this.OnPropertyChanged("生年月日");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 個人番号Type 個人番号_eTax用 {
            get {
                return this.個人番号_eTax用Field;
            }
            set {
                if ((object.ReferenceEquals(this.個人番号_eTax用Field, value) != true)) {
                    this.個人番号_eTax用Field = value;
                    this.OnPropertyChanged("個人番号_eTax用");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
        public 個人番号Type 個人番号 {
            get {
                if ((this.個人番号Field == null)) {
                    this.個人番号Field = new 個人番号Type();
                }
                return this.個人番号Field;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
