#pragma warning disable 1591

namespace Obtato.Kaikei.Shotoku.Data {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="収支内訳書_一般用Page1事業専従者")]
    public class 収支内訳書_一般用Page1事業専従者 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 氏名Type 氏名Field;
        
        private System.Nullable<decimal> 年齢Field;
        
        private 続柄Type 続柄Field;
        
        private System.Nullable<decimal> 従事月数Field;
        
        public 収支内訳書_一般用Page1事業専従者() {
            this.続柄Field = new 続柄Type();
            this.氏名Field = new 氏名Type();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 年齢 {
            get {
                return this.年齢Field;
            }
            set {
                if ((System.Nullable.Equals(this.年齢Field, value) != true)) {
                    this.年齢Field = value;
                    this.OnPropertyChanged("年齢");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 従事月数 {
            get {
                return this.従事月数Field;
            }
            set {
                if ((System.Nullable.Equals(this.従事月数Field, value) != true)) {
                    this.従事月数Field = value;
                    this.OnPropertyChanged("従事月数");
                }
            }
        }
        
        public virtual int 年齢_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 従事月数_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 年齢_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 従事月数_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
