namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Schema;
    using System.Xml;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BShinkoku3特例適用条文")]
    public class 申告書BShinkoku3特例適用条文 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 申告書BShinkoku3特例適用条文特例適用条文_所措法区分 特例適用条文_所措法区分Field;
        
        private System.Nullable<decimal> 特例適用条文_条_条名Field;
        
        private System.Nullable<decimal> 特例適用条文_条_枝番号1Field;
        
        private System.Nullable<decimal> 特例適用条文_条_枝番号2Field;
        
        private System.Nullable<decimal> 特例適用条文_項Field;
        
        private System.Nullable<decimal> 特例適用条文_号Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BShinkoku3特例適用条文特例適用条文_所措法区分 特例適用条文_所措法区分 {
            get {
                return this.特例適用条文_所措法区分Field;
            }
            set {
                if ((this.特例適用条文_所措法区分Field.Equals(value) != true)) {
                    this.特例適用条文_所措法区分Field = value;
                    this.OnPropertyChanged("特例適用条文_所措法区分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特例適用条文_条_条名 {
            get {
                return this.特例適用条文_条_条名Field;
            }
            set {
                if ((this.特例適用条文_条_条名Field.Equals(value) != true)) {
                    this.特例適用条文_条_条名Field = value;
                    this.OnPropertyChanged("特例適用条文_条_条名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特例適用条文_条_枝番号1 {
            get {
                return this.特例適用条文_条_枝番号1Field;
            }
            set {
                if ((this.特例適用条文_条_枝番号1Field.Equals(value) != true)) {
                    this.特例適用条文_条_枝番号1Field = value;
                    this.OnPropertyChanged("特例適用条文_条_枝番号1");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特例適用条文_条_枝番号2 {
            get {
                return this.特例適用条文_条_枝番号2Field;
            }
            set {
                if ((this.特例適用条文_条_枝番号2Field.Equals(value) != true)) {
                    this.特例適用条文_条_枝番号2Field = value;
                    this.OnPropertyChanged("特例適用条文_条_枝番号2");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特例適用条文_項 {
            get {
                return this.特例適用条文_項Field;
            }
            set {
                if ((this.特例適用条文_項Field.Equals(value) != true)) {
                    this.特例適用条文_項Field = value;
                    this.OnPropertyChanged("特例適用条文_項");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特例適用条文_号 {
            get {
                return this.特例適用条文_号Field;
            }
            set {
                if ((this.特例適用条文_号Field.Equals(value) != true)) {
                    this.特例適用条文_号Field = value;
                    this.OnPropertyChanged("特例適用条文_号");
                }
            }
        }
        
        public virtual int 特例適用条文_条_条名_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 特例適用条文_条_枝番号1_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 特例適用条文_条_枝番号2_totalDigits {
            get {
                return 1;
            }
        }
        
        public virtual int 特例適用条文_項_totalDigits {
            get {
                return 1;
            }
        }
        
        public virtual int 特例適用条文_号_totalDigits {
            get {
                return 1;
            }
        }
        
        public virtual int 特例適用条文_条_条名_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 特例適用条文_条_枝番号1_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 特例適用条文_条_枝番号2_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 特例適用条文_項_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 特例適用条文_号_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler eh = this.PropertyChanged;
            if ((eh != null)) {
                eh(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項")]
    public class 申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項分離課税の短期_長期譲渡所得に関する事項_区分 分離課税の短期_長期譲渡所得に関する事項_区分Field;
        
        private 住所Type 分離課税の短期_長期譲渡所得に関する事項_所得の生ずる場所_住所Field;
        
        private System.Nullable<decimal> 分離課税の短期_長期譲渡所得に関する事項_必要経費Field;
        
        private System.Nullable<decimal> 分離課税の短期_長期譲渡所得に関する事項_差引金額Field;
        
        private string 分離課税の短期_長期譲渡所得に関する事項_差引金額_下段Field;
        
        private System.Nullable<decimal> 分離課税の短期_長期譲渡所得に関する事項_差引金額_下段_数値Field;
        
        private System.Nullable<decimal> 分離課税の短期_長期譲渡所得に関する事項_特別控除額Field;
        
        public 申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項() {
            this.分離課税の短期_長期譲渡所得に関する事項_所得の生ずる場所_住所Field = new 住所Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項分離課税の短期_長期譲渡所得に関する事項_区分 分離課税の短期_長期譲渡所得に関する事項_区分 {
            get {
                return this.分離課税の短期_長期譲渡所得に関する事項_区分Field;
            }
            set {
                if ((this.分離課税の短期_長期譲渡所得に関する事項_区分Field.Equals(value) != true)) {
                    this.分離課税の短期_長期譲渡所得に関する事項_区分Field = value;
                    this.OnPropertyChanged("分離課税の短期_長期譲渡所得に関する事項_区分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 分離課税の短期_長期譲渡所得に関する事項_所得の生ずる場所_住所 {
            get {
                return this.分離課税の短期_長期譲渡所得に関する事項_所得の生ずる場所_住所Field;
            }
            set {
                if ((((object)this.分離課税の短期_長期譲渡所得に関する事項_所得の生ずる場所_住所Field) != ((object)value))) {
                    this.分離課税の短期_長期譲渡所得に関する事項_所得の生ずる場所_住所Field = value;
                    this.OnPropertyChanged("分離課税の短期_長期譲渡所得に関する事項_所得の生ずる場所_住所");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 分離課税の短期_長期譲渡所得に関する事項_必要経費 {
            get {
                return this.分離課税の短期_長期譲渡所得に関する事項_必要経費Field;
            }
            set {
                if ((this.分離課税の短期_長期譲渡所得に関する事項_必要経費Field.Equals(value) != true)) {
                    this.分離課税の短期_長期譲渡所得に関する事項_必要経費Field = value;
                    this.OnPropertyChanged("分離課税の短期_長期譲渡所得に関する事項_必要経費");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 分離課税の短期_長期譲渡所得に関する事項_差引金額 {
            get {
                return this.分離課税の短期_長期譲渡所得に関する事項_差引金額Field;
            }
            set {
                if ((this.分離課税の短期_長期譲渡所得に関する事項_差引金額Field.Equals(value) != true)) {
                    this.分離課税の短期_長期譲渡所得に関する事項_差引金額Field = value;
                    this.OnPropertyChanged("分離課税の短期_長期譲渡所得に関する事項_差引金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 分離課税の短期_長期譲渡所得に関する事項_差引金額_下段 {
            get {
                return this.分離課税の短期_長期譲渡所得に関する事項_差引金額_下段Field;
            }
            set {
                if ((this.分離課税の短期_長期譲渡所得に関する事項_差引金額_下段Field != value)) {
                    this.分離課税の短期_長期譲渡所得に関する事項_差引金額_下段Field = value;
                    this.OnPropertyChanged("分離課税の短期_長期譲渡所得に関する事項_差引金額_下段");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 分離課税の短期_長期譲渡所得に関する事項_差引金額_下段_数値 {
            get {
                return this.分離課税の短期_長期譲渡所得に関する事項_差引金額_下段_数値Field;
            }
            set {
                if ((this.分離課税の短期_長期譲渡所得に関する事項_差引金額_下段_数値Field.Equals(value) != true)) {
                    this.分離課税の短期_長期譲渡所得に関する事項_差引金額_下段_数値Field = value;
                    this.OnPropertyChanged("分離課税の短期_長期譲渡所得に関する事項_差引金額_下段_数値");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 分離課税の短期_長期譲渡所得に関する事項_特別控除額 {
            get {
                return this.分離課税の短期_長期譲渡所得に関する事項_特別控除額Field;
            }
            set {
                if ((this.分離課税の短期_長期譲渡所得に関する事項_特別控除額Field.Equals(value) != true)) {
                    this.分離課税の短期_長期譲渡所得に関する事項_特別控除額Field = value;
                    this.OnPropertyChanged("分離課税の短期_長期譲渡所得に関する事項_特別控除額");
                }
            }
        }
        
        public virtual int 分離課税の短期_長期譲渡所得に関する事項_所得の生ずる場所_住所_totalDigits {
            get {
                return 20;
            }
        }
        
        public virtual int 分離課税の短期_長期譲渡所得に関する事項_必要経費_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 分離課税の短期_長期譲渡所得に関する事項_差引金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 分離課税の短期_長期譲渡所得に関する事項_特別控除額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 分離課税の短期_長期譲渡所得に関する事項_必要経費_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 分離課税の短期_長期譲渡所得に関する事項_差引金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 分離課税の短期_長期譲渡所得に関する事項_特別控除額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler eh = this.PropertyChanged;
            if ((eh != null)) {
                eh(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BShinkoku3OCR印刷オプション")]
    public class 申告書BShinkoku3OCR印刷オプション : 申告書BShinkoku4OCR印刷オプション, System.ComponentModel.INotifyPropertyChanged {
        
        private bool 屋号Field;
        
        public 申告書BShinkoku3OCR印刷オプション() {
            this.屋号Field = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 屋号 {
            get {
                return this.屋号Field;
            }
            set {
                if ((this.屋号Field.Equals(value) != true)) {
                    this.屋号Field = value;
                    this.OnPropertyChanged("屋号");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BShinkoku4OCR印刷オプション")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BShinkoku3OCR印刷オプション))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BShinkoku3OCR印刷オプション))]
    public class 申告書BShinkoku4OCR印刷オプション : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool 年度確定区分Field;
        
        private bool 住所Field;
        
        private bool 氏名Field;
        
        private bool 番号Field;
        
        public 申告書BShinkoku4OCR印刷オプション() {
            this.年度確定区分Field = true;
            this.住所Field = true;
            this.氏名Field = true;
            this.番号Field = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 年度確定区分 {
            get {
                return this.年度確定区分Field;
            }
            set {
                if ((this.年度確定区分Field.Equals(value) != true)) {
                    this.年度確定区分Field = value;
                    this.OnPropertyChanged("年度確定区分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((this.住所Field.Equals(value) != true)) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((this.氏名Field.Equals(value) != true)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 番号 {
            get {
                return this.番号Field;
            }
            set {
                if ((this.番号Field.Equals(value) != true)) {
                    this.番号Field = value;
                    this.OnPropertyChanged("番号");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler eh = this.PropertyChanged;
            if ((eh != null)) {
                eh(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BShinkoku3_V4_0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BShinkoku3_V11))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BShinkoku3_V8_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BShinkoku3_V8_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BShinkoku3_V11))]
    public class 申告書BShinkoku3_V4_0 : 申告書BShinkoku3, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 退職所得に関する事項_収入金額Field;
        
        private System.Nullable<decimal> 退職所得に関する事項_収入金額_特定Field;
        
        private System.Nullable<decimal> 退職所得に関する事項_退職所得控除額_特定Field;
        
        private string 退職所得に関する事項_収入金額_特定_eTaxField;
        
        private string 退職所得に関する事項_退職所得控除額_特定_eTaxField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 退職所得に関する事項_収入金額 {
            get {
                return this.退職所得に関する事項_収入金額Field;
            }
            set {
                if ((this.退職所得に関する事項_収入金額Field.Equals(value) != true)) {
                    this.退職所得に関する事項_収入金額Field = value;
                    this.OnPropertyChanged("退職所得に関する事項_収入金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 退職所得に関する事項_収入金額_特定 {
            get {
                return this.退職所得に関する事項_収入金額_特定Field;
            }
            set {
                if ((this.退職所得に関する事項_収入金額_特定Field.Equals(value) != true)) {
                    this.退職所得に関する事項_収入金額_特定Field = value;
                    this.OnPropertyChanged("退職所得に関する事項_収入金額_特定");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 退職所得に関する事項_退職所得控除額_特定 {
            get {
                return this.退職所得に関する事項_退職所得控除額_特定Field;
            }
            set {
                if ((this.退職所得に関する事項_退職所得控除額_特定Field.Equals(value) != true)) {
                    this.退職所得に関する事項_退職所得控除額_特定Field = value;
                    this.OnPropertyChanged("退職所得に関する事項_退職所得控除額_特定");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 退職所得に関する事項_収入金額_特定_eTax {
            get {
                return this.退職所得に関する事項_収入金額_特定_eTaxField;
            }
            set {
                if ((this.退職所得に関する事項_収入金額_特定_eTaxField != value)) {
                    this.退職所得に関する事項_収入金額_特定_eTaxField = value;
                    this.OnPropertyChanged("退職所得に関する事項_収入金額_特定_eTax");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 退職所得に関する事項_退職所得控除額_特定_eTax {
            get {
                return this.退職所得に関する事項_退職所得控除額_特定_eTaxField;
            }
            set {
                if ((this.退職所得に関する事項_退職所得控除額_特定_eTaxField != value)) {
                    this.退職所得に関する事項_退職所得控除額_特定_eTaxField = value;
                    this.OnPropertyChanged("退職所得に関する事項_退職所得控除額_特定_eTax");
                }
            }
        }
        
        public virtual int 退職所得に関する事項_収入金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 退職所得に関する事項_収入金額_特定_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 退職所得に関する事項_退職所得控除額_特定_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 退職所得に関する事項_収入金額_特定_eTax_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 退職所得に関する事項_退職所得控除額_特定_eTax_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 退職所得に関する事項_収入金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 退職所得に関する事項_収入金額_特定_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 退職所得に関する事項_退職所得控除額_特定_fractionDigits {
            get {
                return 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BShinkoku3_V8_0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BShinkoku3_V11))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BShinkoku3_V11))]
    public class 申告書BShinkoku3_V8_0 : 申告書BShinkoku3_V4_0, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 分離課税の短期_長期譲渡所得に関する事項_特別控除額の合計額Field;
        
        private System.Nullable<decimal> 上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額Field;
        
        private bool 上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_編集チェックField;
        
        private bool 上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_編集チェック_表示チェックField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 分離課税の短期_長期譲渡所得に関する事項_特別控除額の合計額 {
            get {
                return this.分離課税の短期_長期譲渡所得に関する事項_特別控除額の合計額Field;
            }
            set {
                if ((this.分離課税の短期_長期譲渡所得に関する事項_特別控除額の合計額Field.Equals(value) != true)) {
                    this.分離課税の短期_長期譲渡所得に関する事項_特別控除額の合計額Field = value;
                    this.OnPropertyChanged("分離課税の短期_長期譲渡所得に関する事項_特別控除額の合計額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額 {
            get {
                return this.上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額Field;
            }
            set {
                if ((this.上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額Field.Equals(value) != true)) {
                    this.上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額Field = value;
                    this.OnPropertyChanged("上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_編集チェック {
            get {
                return this.上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_編集チェックField;
            }
            set {
                if ((this.上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_編集チェックField.Equals(value) != true)) {
                    this.上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_編集チェックField = value;
                    this.OnPropertyChanged("上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_編集チェック_表示チェック {
            get {
                return this.上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_編集チェック_表示チェックField;
            }
            set {
                if ((this.上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_編集チェック_表示チェックField.Equals(value) != true)) {
                    this.上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_編集チェック_表示チェックField = value;
                    this.OnPropertyChanged("上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_編集チェック_表示チェック");
                }
            }
        }
        
        public virtual int 分離課税の短期_長期譲渡所得に関する事項_特別控除額の合計額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 分離課税の短期_長期譲渡所得に関する事項_特別控除額の合計額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_fractionDigits {
            get {
                return 0;
            }
        }
    }
}
