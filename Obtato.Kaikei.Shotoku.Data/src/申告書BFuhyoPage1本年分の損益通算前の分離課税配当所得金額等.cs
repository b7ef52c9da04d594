namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等_V2_0))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等_V2_0))]
    public class 申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string 所得の生ずる場所Field;
        
        private System.Nullable<decimal> 配当等の収入金額Field;
        
        private System.Nullable<decimal> 負債の利子Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 所得の生ずる場所 {
            get {
                return this.所得の生ずる場所Field;
            }
            set {
                if ((this.所得の生ずる場所Field != value)) {
                    this.所得の生ずる場所Field = value;
                    this.OnPropertyChanged("所得の生ずる場所");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 配当等の収入金額 {
            get {
                return this.配当等の収入金額Field;
            }
            set {
                if ((this.配当等の収入金額Field.Equals(value) != true)) {
                    this.配当等の収入金額Field = value;
                    this.OnPropertyChanged("配当等の収入金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 負債の利子 {
            get {
                return this.負債の利子Field;
            }
            set {
                if ((this.負債の利子Field.Equals(value) != true)) {
                    this.負債の利子Field = value;
                    this.OnPropertyChanged("負債の利子");
                }
            }
        }
        
        public virtual int 所得の生ずる場所_totalDigits {
            get {
                return 50;
            }
        }
        
        public virtual int 配当等の収入金額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 負債の利子_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 配当等の収入金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 負債の利子_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
