namespace Obtato.Kaikei.Shotoku.Data {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2事業専従者_印刷_V2_0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書BPage2事業専従者_印刷_V2_0 : System.ComponentModel.INotifyPropertyChanged {
        
        private B表氏名Type 氏名Field;
        
        private 続柄Type 続柄Field;
        
        private System.Nullable<System.DateTime> 生年月日Field;
        
        private string 従事月数Field;
        
        private string 仕事内容Field;
        
        private System.Nullable<decimal> 専従者給与額Field;
        
        private 個人番号Type 個人番号Field;
        
        public 申告書BPage2事業専従者_印刷_V2_0() {
            this.続柄Field = new 続柄Type();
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 続柄Type 続柄 {
            get {
                return this.続柄Field;
            }
            set {
                if ((object.ReferenceEquals(this.続柄Field, value) != true)) {
                    this.続柄Field = value;
                    this.OnPropertyChanged("続柄");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 従事月数 {
            get {
                return this.従事月数Field;
            }
            set {
                if ((this.従事月数Field != value)) {
                    this.従事月数Field = value;
                    this.OnPropertyChanged("従事月数");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 仕事内容 {
            get {
                return this.仕事内容Field;
            }
            set {
                if ((this.仕事内容Field != value)) {
                    this.仕事内容Field = value;
                    this.OnPropertyChanged("仕事内容");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 専従者給与額 {
            get {
                return this.専従者給与額Field;
            }
            set {
                if ((this.専従者給与額Field.Equals(value) != true)) {
                    this.専従者給与額Field = value;
                    this.OnPropertyChanged("専従者給与額");
                }
            }
        }
        
        public virtual int 従事月数_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 仕事内容_totalDigits {
            get {
                return 20;
            }
        }
        
        public virtual int 専従者給与額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 専従者給与額_fractionDigits {
            get {
                return 0;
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
