#pragma warning disable 1591

namespace Obtato.Kaikei.Shotoku.Data {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="収支内訳書_一般用Page1給料賃金")]
    public class 収支内訳書_一般用Page1給料賃金 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 氏名Type 氏名Field;
        
        private System.Nullable<decimal> 年齢Field;
        
        private System.Nullable<decimal> 従事月数Field;
        
        private System.Nullable<decimal> 給料賃金Field;
        
        private System.Nullable<decimal> 賞与Field;
        
        private System.Nullable<decimal> 合計Field;
        
        private System.Nullable<decimal> 源泉徴収税額Field;
        
        public 収支内訳書_一般用Page1給料賃金() {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 給料賃金 {
            get {
                return this.給料賃金Field;
            }
            set {
                if ((System.Nullable.Equals(this.給料賃金Field, value) != true)) {
                    this.給料賃金Field = value;
                    this.OnPropertyChanged("給料賃金");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 賞与 {
            get {
                return this.賞与Field;
            }
            set {
                if ((System.Nullable.Equals(this.賞与Field, value) != true)) {
                    this.賞与Field = value;
                    this.OnPropertyChanged("賞与");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 合計 {
            get {
                return this.合計Field;
            }
            set {
                if ((System.Nullable.Equals(this.合計Field, value) != true)) {
                    this.合計Field = value;
                    this.OnPropertyChanged("合計");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 源泉徴収税額 {
            get {
                return this.源泉徴収税額Field;
            }
            set {
                if ((System.Nullable.Equals(this.源泉徴収税額Field, value) != true)) {
                    this.源泉徴収税額Field = value;
                    this.OnPropertyChanged("源泉徴収税額");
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
        
        public virtual int 給料賃金_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 賞与_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 合計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 源泉徴収税額_totalDigits {
            get {
                return 11;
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
        
        public virtual int 給料賃金_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 賞与_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 合計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 源泉徴収税額_fractionDigits {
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
