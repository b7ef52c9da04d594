namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2扶養控除_印刷_V2_0))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2扶養控除_印刷")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage2扶養控除_印刷_V2_0))]
    public class 申告書BPage2扶養控除_印刷 : System.ComponentModel.INotifyPropertyChanged {
        
        private B表氏名Type 氏名Field;
        
        private 続柄Type 続柄Field;
        
        private System.Nullable<System.DateTime> 生年月日Field;
        
        private System.Nullable<decimal> 控除額Field;
        
        public 申告書BPage2扶養控除_印刷() {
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
                if ((ReferenceEquals(this.氏名Field, value) != true)) {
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
                if ((ReferenceEquals(this.続柄Field, value) != true)) {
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
                if ((this.生年月日Field != value)) {
                    this.生年月日Field = value;
                    this.OnPropertyChanged("生年月日");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 控除額 {
            get {
                return this.控除額Field;
            }
            set {
                if ((this.控除額Field != value)) {
                    this.控除額Field = value;
                    this.OnPropertyChanged("控除額");
                }
            }
        }
        
        public virtual int 控除額_totalDigits {
            get {
                return 6;
            }
        }
        
        public virtual int 控除額_fractionDigits {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2扶養控除_印刷_V2_0")]
    public class 申告書BPage2扶養控除_印刷_V2_0 : 申告書BPage2扶養控除_印刷, System.ComponentModel.INotifyPropertyChanged {
        
        private bool 国外居住Field;
        
        private 個人番号Type 個人番号Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 国外居住 {
            get {
                return this.国外居住Field;
            }
            set {
                if ((this.国外居住Field != value)) {
                    this.国外居住Field = value;
                    this.OnPropertyChanged("国外居住");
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2OCR印刷オプション_V2_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2OCR印刷オプション_V11))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2OCR印刷オプション")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage2OCR印刷オプション_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage2OCR印刷オプション_V11))]
    public class 申告書BPage2OCR印刷オプション : System.ComponentModel.INotifyPropertyChanged {
        
        private bool 年度Field;
        
        private bool 番号Field;
        
        private bool 住所Field;
        
        private bool 屋号Field;
        
        private bool 氏名Field;
        
        private bool 扶養控除の内訳Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 年度 {
            get {
                return this.年度Field;
            }
            set {
                if ((this.年度Field != value)) {
                    this.年度Field = value;
                    this.OnPropertyChanged("年度");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 番号 {
            get {
                return this.番号Field;
            }
            set {
                if ((this.番号Field != value)) {
                    this.番号Field = value;
                    this.OnPropertyChanged("番号");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((this.住所Field != value)) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 屋号 {
            get {
                return this.屋号Field;
            }
            set {
                if ((this.屋号Field != value)) {
                    this.屋号Field = value;
                    this.OnPropertyChanged("屋号");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 氏名 {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 扶養控除の内訳 {
            get {
                return this.扶養控除の内訳Field;
            }
            set {
                if ((this.扶養控除の内訳Field != value)) {
                    this.扶養控除の内訳Field = value;
                    this.OnPropertyChanged("扶養控除の内訳");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2OCR印刷オプション_V11))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2OCR印刷オプション_V2_0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage2OCR印刷オプション_V11))]
    public class 申告書BPage2OCR印刷オプション_V2_0 : 申告書BPage2OCR印刷オプション, System.ComponentModel.INotifyPropertyChanged {
        
        private bool 住民税_16歳未満の扶養親族の内訳Field;
        
        private bool 事業専従者の内訳Field;
        
        public 申告書BPage2OCR印刷オプション_V2_0() {
            this.住民税_16歳未満の扶養親族の内訳Field = true;
            this.事業専従者の内訳Field = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 住民税_16歳未満の扶養親族の内訳 {
            get {
                return this.住民税_16歳未満の扶養親族の内訳Field;
            }
            set {
                if ((this.住民税_16歳未満の扶養親族の内訳Field != value)) {
                    this.住民税_16歳未満の扶養親族の内訳Field = value;
                    this.OnPropertyChanged("住民税_16歳未満の扶養親族の内訳");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 事業専従者の内訳 {
            get {
                return this.事業専従者の内訳Field;
            }
            set {
                if ((this.事業専従者の内訳Field != value)) {
                    this.事業専従者の内訳Field = value;
                    this.OnPropertyChanged("事業専従者の内訳");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]  
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2住民税_16歳未満の扶養親族_印刷_V2_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2住民税_16歳未満の扶養親族_V2_0))]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2住民税_16歳未満の扶養親族")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage2住民税_16歳未満の扶養親族_印刷_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage2住民税_16歳未満の扶養親族_V2_0))]
    public class 申告書BPage2住民税_16歳未満の扶養親族 : System.ComponentModel.INotifyPropertyChanged {
        
        private B表氏名Type 扶養親族の氏名Field;
        
        private 続柄Type 続柄Field;
        
        private System.Nullable<System.DateTime> 生年月日Field;

        private 住所Type 別居の場合の住所_上段Field;

        private 住所Type 別居の場合の住所_下段Field;

        public 申告書BPage2住民税_16歳未満の扶養親族() {
            this.別居の場合の住所_下段Field = new 住所Type();
            this.別居の場合の住所_上段Field = new 住所Type();
            this.続柄Field = new 続柄Type();
            this.扶養親族の氏名Field = new B表氏名Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public B表氏名Type 扶養親族の氏名 {
            get {
                return this.扶養親族の氏名Field;
            }
            set {
                if ((ReferenceEquals(this.扶養親族の氏名Field, value) != true)) {
                    this.扶養親族の氏名Field = value;
                    this.OnPropertyChanged("扶養親族の氏名");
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
                if ((ReferenceEquals(this.続柄Field, value) != true)) {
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
                if ((this.生年月日Field != value)) {
                    this.生年月日Field = value;
                    this.OnPropertyChanged("生年月日");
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
                if ((ReferenceEquals(this.別居の場合の住所_上段Field, value) != true)) {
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
                if ((ReferenceEquals(this.別居の場合の住所_下段Field, value) != true)) {
                    this.別居の場合の住所_下段Field = value;
                    this.OnPropertyChanged("別居の場合の住所_下段");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2住民税_16歳未満の扶養親族_印刷_V2_0")]
    public class 申告書BPage2住民税_16歳未満の扶養親族_印刷_V2_0 : 申告書BPage2住民税_16歳未満の扶養親族, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2住民税_16歳未満の扶養親族_V2_0")]
    public class 申告書BPage2住民税_16歳未満の扶養親族_V2_0 : 申告書BPage2住民税_16歳未満の扶養親族, System.ComponentModel.INotifyPropertyChanged {
        
        private bool 個人番号_16歳未満の扶養親族_BizチェックField;
        
        private 個人番号Type 個人番号_eTax用Field;
        
        private 個人番号Type 個人番号Field;
        
        public 申告書BPage2住民税_16歳未満の扶養親族_V2_0() {
            this.個人番号_eTax用Field = new 個人番号Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 個人番号_16歳未満の扶養親族_Bizチェック {
            get {
                return this.個人番号_16歳未満の扶養親族_BizチェックField;
            }
            set {
                if ((this.個人番号_16歳未満の扶養親族_BizチェックField != value)) {
                    this.個人番号_16歳未満の扶養親族_BizチェックField = value;
                    this.OnPropertyChanged("個人番号_16歳未満の扶養親族_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 個人番号Type 個人番号_eTax用 {
            get {
                return this.個人番号_eTax用Field;
            }
            set {
                if ((ReferenceEquals(this.個人番号_eTax用Field, value) != true)) {
                    this.個人番号_eTax用Field = value;
                    this.OnPropertyChanged("個人番号_eTax用");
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2所得内訳_申告分離課税に該当する")]
    public class 申告書BPage2所得内訳_申告分離課税に該当する : System.ComponentModel.INotifyPropertyChanged {
        
        private bool 申告分離課税に該当するField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 申告分離課税に該当する {
            get {
                return this.申告分離課税に該当するField;
            }
            set {
                if ((this.申告分離課税に該当するField != value)) {
                    this.申告分離課税に該当するField = value;
                    this.OnPropertyChanged("申告分離課税に該当する");
                }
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
