namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等_V2_0")]
    public class 申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等_V2_0 : 申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等 {
        
        private string 配当等の収入金額_開始括弧Field;
        
        private System.Nullable<decimal> 配当等の収入金額_外書きField;
        
        private string 配当等の収入金額_外書き括弧付き文字Field;
        
        private bool 配当等の収入金額_外書きの有無Field;
        
        private string 配当等の収入金額_終了括弧Field;
        
        private string 負債の利子_開始括弧Field;
        
        private System.Nullable<decimal> 負債の利子_外書きField;
        
        private string 負債の利子_外書き括弧付き文字Field;
        
        private bool 負債の利子_外書きの有無Field;
        
        private string 負債の利子_終了括弧Field;
        
        public 申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等_V2_0() {
            this.配当等の収入金額_開始括弧Field = "(";
            this.配当等の収入金額_終了括弧Field = ")";
            this.負債の利子_開始括弧Field = "(";
            this.負債の利子_終了括弧Field = ")";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 配当等の収入金額_開始括弧 {
            get {
                return this.配当等の収入金額_開始括弧Field;
            }
            set {
                if ((this.配当等の収入金額_開始括弧Field != value)) {
                    this.配当等の収入金額_開始括弧Field = value;
                    this.OnPropertyChanged("配当等の収入金額_開始括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 配当等の収入金額_外書き {
            get {
                return this.配当等の収入金額_外書きField;
            }
            set {
                if ((this.配当等の収入金額_外書きField.Equals(value) != true)) {
                    this.配当等の収入金額_外書きField = value;
                    this.OnPropertyChanged("配当等の収入金額_外書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 配当等の収入金額_外書き括弧付き文字 {
            get {
                return this.配当等の収入金額_外書き括弧付き文字Field;
            }
            set {
                if ((this.配当等の収入金額_外書き括弧付き文字Field != value)) {
                    this.配当等の収入金額_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("配当等の収入金額_外書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 配当等の収入金額_外書きの有無 {
            get {
                return this.配当等の収入金額_外書きの有無Field;
            }
            set {
                if ((this.配当等の収入金額_外書きの有無Field != value)) {
                    this.配当等の収入金額_外書きの有無Field = value;
                    this.OnPropertyChanged("配当等の収入金額_外書きの有無");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 配当等の収入金額_終了括弧 {
            get {
                return this.配当等の収入金額_終了括弧Field;
            }
            set {
                if ((this.配当等の収入金額_終了括弧Field != value)) {
                    this.配当等の収入金額_終了括弧Field = value;
                    this.OnPropertyChanged("配当等の収入金額_終了括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 負債の利子_開始括弧 {
            get {
                return this.負債の利子_開始括弧Field;
            }
            set {
                if ((this.負債の利子_開始括弧Field != value)) {
                    this.負債の利子_開始括弧Field = value;
                    this.OnPropertyChanged("負債の利子_開始括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 負債の利子_外書き {
            get {
                return this.負債の利子_外書きField;
            }
            set {
                if ((this.負債の利子_外書きField.Equals(value) != true)) {
                    this.負債の利子_外書きField = value;
                    this.OnPropertyChanged("負債の利子_外書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 負債の利子_外書き括弧付き文字 {
            get {
                return this.負債の利子_外書き括弧付き文字Field;
            }
            set {
                if ((this.負債の利子_外書き括弧付き文字Field != value)) {
                    this.負債の利子_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("負債の利子_外書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 負債の利子_外書きの有無 {
            get {
                return this.負債の利子_外書きの有無Field;
            }
            set {
                if ((this.負債の利子_外書きの有無Field != value)) {
                    this.負債の利子_外書きの有無Field = value;
                    this.OnPropertyChanged("負債の利子_外書きの有無");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 負債の利子_終了括弧 {
            get {
                return this.負債の利子_終了括弧Field;
            }
            set {
                if ((this.負債の利子_終了括弧Field != value)) {
                    this.負債の利子_終了括弧Field = value;
                    this.OnPropertyChanged("負債の利子_終了括弧");
                }
            }
        }
        
        public virtual int 配当等の収入金額_外書き_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 負債の利子_外書き_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 配当等の収入金額_外書き_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 負債の利子_外書き_fractionDigits {
            get {
                return 0;
            }
        }
    }
}
