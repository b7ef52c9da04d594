namespace Obtato.Kaikei.Shotoku.Data {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BTochiTatePage3購入土地建物種類固定")]
    public class 申告書BTochiTatePage3購入土地建物種類固定 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 住所Type 住所Field;
        
        private B表氏名Type 氏名Field;
        
        private System.Nullable<System.DateTime> 年月日Field;
        
        private System.Nullable<decimal> 購入建築代金又は譲渡価額の5パーセントField;
        
        public 申告書BTochiTatePage3購入土地建物種類固定() {
            this.氏名Field = new B表氏名Type();
            this.住所Field = new 住所Type();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((object.ReferenceEquals(this.住所Field, value) != true)) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 年月日 {
            get {
                return this.年月日Field;
            }
            set {
                if ((this.年月日Field.Equals(value) != true)) {
                    this.年月日Field = value;
                    this.OnPropertyChanged("年月日");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 購入建築代金又は譲渡価額の5パーセント {
            get {
                return this.購入建築代金又は譲渡価額の5パーセントField;
            }
            set {
                if ((this.購入建築代金又は譲渡価額の5パーセントField.Equals(value) != true)) {
                    this.購入建築代金又は譲渡価額の5パーセントField = value;
                    this.OnPropertyChanged("購入建築代金又は譲渡価額の5パーセント");
                }
            }
        }
        
        /// <remarks/>
        public virtual int 購入建築代金又は譲渡価額の5パーセント_totalDigits {
            get {
                return 9;
            }
        }
        
        /// <remarks/>
        public virtual int 購入建築代金又は譲渡価額の5パーセント_fractionDigits {
            get {
                return 0;
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
