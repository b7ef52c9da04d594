namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ事業専従者")]
    [System.Runtime.Serialization.KnownType(typeof(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ事業専従者_V3_0))]
    [System.Runtime.Serialization.KnownType(typeof(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ事業専従者_V4_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ事業専従者_V3_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ事業専従者_V4_0))]
    public class 申告書B_ダイアログ事業専従者 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ事業専従者専従者給与内訳> 専従者給与内訳Field;
        
        private System.Nullable<decimal> 専従者給与_計Field;
        
        public 申告書B_ダイアログ事業専従者() {
            this.専従者給与内訳Field = new System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ事業専従者専従者給与内訳>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("専従者給与内訳", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ事業専従者専従者給与内訳> 専従者給与内訳 {
            get {
                return this.専従者給与内訳Field;
            }
            set {
                if ((this.専従者給与内訳Field != value)) {
                    this.専従者給与内訳Field = value;
                    this.OnPropertyChanged("専従者給与内訳");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 専従者給与_計 {
            get {
                return this.専従者給与_計Field;
            }
            set {
                if ((this.専従者給与_計Field.Equals(value) != true)) {
                    this.専従者給与_計Field = value;
                    this.OnPropertyChanged("専従者給与_計");
                }
            }
        }
        
        public virtual int 専従者給与内訳_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 専従者給与_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 専従者給与_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ事業専従者専従者給与内訳")]
    [System.Runtime.Serialization.KnownType(typeof(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ事業専従者専従者給与内訳_V3_0))]
    [System.Runtime.Serialization.KnownType(typeof(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ事業専従者専従者給与内訳_V4_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ事業専従者専従者給与内訳_V3_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ事業専従者専従者給与内訳_V4_0))]
    public class 申告書B_ダイアログ事業専従者専従者給与内訳 : System.ComponentModel.INotifyPropertyChanged {
        
        private B表氏名Type 氏名Field;
        
        private System.Nullable<System.DateTime> 生年月日Field;
        
        private 続柄Type 続柄Field;
        
        private System.Nullable<decimal> 従事月数Field;
        
        private string 仕事内容Field;
        
        private System.Nullable<decimal> 専従者給与額Field;
        
        public 申告書B_ダイアログ事業専従者専従者給与内訳() {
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
                if ((this.氏名Field != value)) {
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
        public 続柄Type 続柄 {
            get {
                return this.続柄Field;
            }
            set {
                if ((this.続柄Field != value)) {
                    this.続柄Field = value;
                    this.OnPropertyChanged("続柄");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 従事月数 {
            get {
                return this.従事月数Field;
            }
            set {
                if ((this.従事月数Field.Equals(value) != true)) {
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
                return 4;
            }
        }
        
        public virtual int 仕事内容_totalDigits {
            get {
                return 20;
            }
        }
        
        public virtual int 専従者給与額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 従事月数_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 専従者給与額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ事業専従者専従者給与内訳_V3_0")]
    [System.Runtime.Serialization.KnownType(typeof(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ事業専従者専従者給与内訳_V4_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ事業専従者専従者給与内訳_V4_0))]
    public class 申告書B_ダイアログ事業専従者専従者給与内訳_V3_0 : 申告書B_ダイアログ事業専従者専従者給与内訳, System.ComponentModel.INotifyPropertyChanged {
        
        private Obtato.Kaikei.Shotoku.Data.専従者給与内訳申告区分 専従者給与内訳申告区分Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obtato.Kaikei.Shotoku.Data.専従者給与内訳申告区分 専従者給与内訳申告区分 {
            get {
                return this.専従者給与内訳申告区分Field;
            }
            set {
                if ((this.専従者給与内訳申告区分Field != value)) {
                    this.専従者給与内訳申告区分Field = value;
                    this.OnPropertyChanged("専従者給与内訳申告区分");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ事業専従者専従者給与内訳_V4_0")]
    public class 申告書B_ダイアログ事業専従者専従者給与内訳_V4_0 : 申告書B_ダイアログ事業専従者専従者給与内訳_V3_0, System.ComponentModel.INotifyPropertyChanged {
        
        private 個人番号Type 個人番号Field;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ事業専従者_V3_0")]
    [System.Runtime.Serialization.KnownType(typeof(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ事業専従者_V4_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ事業専従者_V4_0))]
    public class 申告書B_ダイアログ事業専従者_V3_0 : 申告書B_ダイアログ事業専従者, System.ComponentModel.INotifyPropertyChanged {
        
        private bool 決算書から転記Field;
        
        private bool 初期化実施フラグField;
        
        private System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ事業専従者専従者給与内訳_V3_0> 専従者給与内訳_V3_0Field;
        
        public 申告書B_ダイアログ事業専従者_V3_0() {
            this.専従者給与内訳_V3_0Field = new System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ事業専従者専従者給与内訳_V3_0>();
            this.決算書から転記Field = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 決算書から転記 {
            get {
                return this.決算書から転記Field;
            }
            set {
                if ((this.決算書から転記Field != value)) {
                    this.決算書から転記Field = value;
                    this.OnPropertyChanged("決算書から転記");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 初期化実施フラグ {
            get {
                return this.初期化実施フラグField;
            }
            set {
                if ((this.初期化実施フラグField != value)) {
                    this.初期化実施フラグField = value;
                    this.OnPropertyChanged("初期化実施フラグ");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("専従者給与内訳_V3_0", Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute("参照禁止:申告書B_ダイアログ事業専従者専従者給与内訳.専従者給与内訳 を使用してください。", true)]
        public System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ事業専従者専従者給与内訳_V3_0> 専従者給与内訳_V3_0 {
            get {
                return this.専従者給与内訳_V3_0Field;
            }
            set {
                if ((this.専従者給与内訳_V3_0Field != value)) {
                    this.専従者給与内訳_V3_0Field = value;
                    this.OnPropertyChanged("専従者給与内訳_V3_0");
                }
            }
        }
        
        public virtual int 専従者給与内訳_V3_0_totalDigits {
            get {
                return 2;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ事業専従者_V4_0")]
    public class 申告書B_ダイアログ事業専従者_V4_0 : 申告書B_ダイアログ事業専従者_V3_0, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ事業専従者専従者給与内訳_V4_0> 専従者給与内訳_V4_0Field;
        
        public 申告書B_ダイアログ事業専従者_V4_0() {
            this.専従者給与内訳_V4_0Field = new System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ事業専従者専従者給与内訳_V4_0>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("専従者給与内訳_V4_0", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute("参照禁止:申告書B_ダイアログ事業専従者専従者給与内訳.専従者給与内訳 を使用してください。", true)]
        public System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ事業専従者専従者給与内訳_V4_0> 専従者給与内訳_V4_0 {
            get {
                return this.専従者給与内訳_V4_0Field;
            }
            set {
                if ((this.専従者給与内訳_V4_0Field != value)) {
                    this.専従者給与内訳_V4_0Field = value;
                    this.OnPropertyChanged("専従者給与内訳_V4_0");
                }
            }
        }
        
        public virtual int 専従者給与内訳_V4_0_totalDigits {
            get {
                return 6;
            }
        }
    }
}
