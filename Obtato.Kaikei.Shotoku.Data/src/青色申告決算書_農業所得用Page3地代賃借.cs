namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(青色申告決算書_農業所得用Page3地代賃借_V12))]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_農業所得用Page3地代賃借")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(青色申告決算書_農業所得用Page3地代賃借_V12))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 青色申告決算書_農業所得用Page3地代賃借 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 住所1行Type 住所Field;
        
        private 氏名Type 氏名Field;
        
        private string 小作賃耕等の別Field;
        
        private string 面積数量Field;
        
        private System.Nullable<decimal> 支払額Field;
        
        public 青色申告決算書_農業所得用Page3地代賃借() {
            this.氏名Field = new 氏名Type();
            this.住所Field = new 住所1行Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所1行Type 住所 {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 氏名Type 氏名 {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 小作賃耕等の別 {
            get {
                return this.小作賃耕等の別Field;
            }
            set {
                if ((this.小作賃耕等の別Field != value)) {
                    this.小作賃耕等の別Field = value;
                    this.OnPropertyChanged("小作賃耕等の別");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 面積数量 {
            get {
                return this.面積数量Field;
            }
            set {
                if ((this.面積数量Field != value)) {
                    this.面積数量Field = value;
                    this.OnPropertyChanged("面積数量");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 支払額 {
            get {
                return this.支払額Field;
            }
            set {
                if ((this.支払額Field.Equals(value) != true)) {
                    this.支払額Field = value;
                    this.OnPropertyChanged("支払額");
                }
            }
        }

        public virtual int 小作賃耕等の別_totalDigits {
            get {
                return 20;
            }
        }
        
        public virtual int 面積数量_totalDigits {
            get {
                return 7;
            }
        }
        
        public virtual int 支払額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 支払額_fractionDigits {
            get {
                return 0;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
