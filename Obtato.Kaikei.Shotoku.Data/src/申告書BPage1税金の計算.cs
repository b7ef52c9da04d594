namespace Obtato.Kaikei.Shotoku.Data {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BPage1税金の計算")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1税金の計算_V2_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1税金の計算_V4_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1税金の計算_V9))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1税金の計算_V13))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1税金の計算_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1税金の計算_V4_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1税金の計算_V9))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1税金の計算_V13))]
    public class 申告書BPage1税金の計算 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 課税対象所得金額_26Field;
        
        private bool 課税対象所得金額_26_編集Field;
        
        private System.Nullable<decimal> 上の26に対する租税_27Field;
        
        private bool 上の26に対する租税_27_編集Field;
        
        private System.Nullable<decimal> 配当控除_28Field;
        
        private bool 配当控除_28_編集Field;
        
        private B表名称Type 税額控除_名称_29Field;
        
        private System.Nullable<decimal> 税額控除_区分_29Field;
        
        private System.Nullable<decimal> 税額控除_金額_29Field;
        
        private System.Nullable<decimal> 住宅借入金等特別控除_30Field;
        
        private System.Nullable<decimal> 政党等寄附金特別控除_31Field;
        
        private System.Nullable<decimal> 住宅耐震改修特別控除等_区分Field;
        
        private System.Nullable<decimal> 住宅耐震改修特別控除等_金額Field;
        
        private bool 住宅耐震改修特別控除等_適用Field;
        
        private bool 住宅特定改修_適用Field;
        
        private bool 認定長期優良_適用Field;
        
        private System.Nullable<decimal> 電子証明書等特別控除_35Field;

        private System.Nullable<decimal> 差引所得税額_36Field;
        
        private bool 災害減免額_使用Field;
        
        private bool 外国税額控除_使用Field;
        
        private System.Nullable<decimal> 災害減免額_外国税額控除_金額Field;
        
        private bool 災害減免額_外国税額控除_金額_BizチェックField;
        
        private System.Nullable<decimal> 源泉徴収税額_39Field;
        
        private System.Nullable<decimal> 申告納税額_40Field;
        
        private System.Nullable<decimal> 予定納税額_41Field;
        
        private System.Nullable<decimal> 第3期分の税額_納める税金_42Field;
        
        private System.Nullable<decimal> 第3期分の税額_還付される税金_43Field;
        
        public 申告書BPage1税金の計算() {
            this.税額控除_名称_29Field = new B表名称Type();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 課税対象所得金額_26 {
            get {
                return this.課税対象所得金額_26Field;
            }
            set {
                if ((this.課税対象所得金額_26Field.Equals(value) != true)) {
                    this.課税対象所得金額_26Field = value;
                    this.OnPropertyChanged("課税対象所得金額_26");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 課税対象所得金額_26_編集 {
            get {
                return this.課税対象所得金額_26_編集Field;
            }
            set {
                if ((this.課税対象所得金額_26_編集Field.Equals(value) != true)) {
                    this.課税対象所得金額_26_編集Field = value;
                    this.OnPropertyChanged("課税対象所得金額_26_編集");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 上の26に対する租税_27 {
            get {
                return this.上の26に対する租税_27Field;
            }
            set {
                if ((this.上の26に対する租税_27Field.Equals(value) != true)) {
                    this.上の26に対する租税_27Field = value;
                    this.OnPropertyChanged("上の26に対する租税_27");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 上の26に対する租税_27_編集 {
            get {
                return this.上の26に対する租税_27_編集Field;
            }
            set {
                if ((this.上の26に対する租税_27_編集Field.Equals(value) != true)) {
                    this.上の26に対する租税_27_編集Field = value;
                    this.OnPropertyChanged("上の26に対する租税_27_編集");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 配当控除_28 {
            get {
                return this.配当控除_28Field;
            }
            set {
                if ((this.配当控除_28Field.Equals(value) != true)) {
                    this.配当控除_28Field = value;
                    this.OnPropertyChanged("配当控除_28");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 配当控除_28_編集 {
            get {
                return this.配当控除_28_編集Field;
            }
            set {
                if ((this.配当控除_28_編集Field.Equals(value) != true)) {
                    this.配当控除_28_編集Field = value;
                    this.OnPropertyChanged("配当控除_28_編集");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public B表名称Type 税額控除_名称_29 {
            get {
                return this.税額控除_名称_29Field;
            }
            set {
                if ((object.ReferenceEquals(this.税額控除_名称_29Field, value) != true)) {
                    this.税額控除_名称_29Field = value;
                    this.OnPropertyChanged("税額控除_名称_29");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税額控除_区分_29 {
            get {
                return this.税額控除_区分_29Field;
            }
            set {
                if ((this.税額控除_区分_29Field.Equals(value) != true)) {
                    this.税額控除_区分_29Field = value;
                    this.OnPropertyChanged("税額控除_区分_29");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税額控除_金額_29 {
            get {
                return this.税額控除_金額_29Field;
            }
            set {
                if ((this.税額控除_金額_29Field.Equals(value) != true)) {
                    this.税額控除_金額_29Field = value;
                    this.OnPropertyChanged("税額控除_金額_29");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 住宅借入金等特別控除_30 {
            get {
                return this.住宅借入金等特別控除_30Field;
            }
            set {
                if ((this.住宅借入金等特別控除_30Field.Equals(value) != true)) {
                    this.住宅借入金等特別控除_30Field = value;
                    this.OnPropertyChanged("住宅借入金等特別控除_30");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 政党等寄附金特別控除_31 {
            get {
                return this.政党等寄附金特別控除_31Field;
            }
            set {
                if ((this.政党等寄附金特別控除_31Field.Equals(value) != true)) {
                    this.政党等寄附金特別控除_31Field = value;
                    this.OnPropertyChanged("政党等寄附金特別控除_31");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 住宅耐震改修特別控除等_区分 {
            get {
                return this.住宅耐震改修特別控除等_区分Field;
            }
            set {
                if ((this.住宅耐震改修特別控除等_区分Field.Equals(value) != true)) {
                    this.住宅耐震改修特別控除等_区分Field = value;
                    this.OnPropertyChanged("住宅耐震改修特別控除等_区分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 住宅耐震改修特別控除等_金額 {
            get {
                return this.住宅耐震改修特別控除等_金額Field;
            }
            set {
                if ((this.住宅耐震改修特別控除等_金額Field.Equals(value) != true)) {
                    this.住宅耐震改修特別控除等_金額Field = value;
                    this.OnPropertyChanged("住宅耐震改修特別控除等_金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 住宅耐震改修特別控除等_適用 {
            get {
                return this.住宅耐震改修特別控除等_適用Field;
            }
            set {
                if ((this.住宅耐震改修特別控除等_適用Field.Equals(value) != true)) {
                    this.住宅耐震改修特別控除等_適用Field = value;
                    this.OnPropertyChanged("住宅耐震改修特別控除等_適用");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 住宅特定改修_適用 {
            get {
                return this.住宅特定改修_適用Field;
            }
            set {
                if ((this.住宅特定改修_適用Field.Equals(value) != true)) {
                    this.住宅特定改修_適用Field = value;
                    this.OnPropertyChanged("住宅特定改修_適用");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 認定長期優良_適用 {
            get {
                return this.認定長期優良_適用Field;
            }
            set {
                if ((this.認定長期優良_適用Field.Equals(value) != true)) {
                    this.認定長期優良_適用Field = value;
                    this.OnPropertyChanged("認定長期優良_適用");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=16, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 電子証明書等特別控除_35 {
            get {
                return this.電子証明書等特別控除_35Field;
            }
            set {
                if ((this.電子証明書等特別控除_35Field.Equals(value) != true)) {
                    this.電子証明書等特別控除_35Field = value;
                    this.OnPropertyChanged("電子証明書等特別控除_35");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引所得税額_36 {
            get {
                return this.差引所得税額_36Field;
            }
            set {
                if ((this.差引所得税額_36Field.Equals(value) != true)) {
                    this.差引所得税額_36Field = value;
                    this.OnPropertyChanged("差引所得税額_36");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 災害減免額_使用 {
            get {
                return this.災害減免額_使用Field;
            }
            set {
                if ((this.災害減免額_使用Field.Equals(value) != true)) {
                    this.災害減免額_使用Field = value;
                    this.OnPropertyChanged("災害減免額_使用");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 外国税額控除_使用 {
            get {
                return this.外国税額控除_使用Field;
            }
            set {
                if ((this.外国税額控除_使用Field.Equals(value) != true)) {
                    this.外国税額控除_使用Field = value;
                    this.OnPropertyChanged("外国税額控除_使用");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 災害減免額_外国税額控除_金額 {
            get {
                return this.災害減免額_外国税額控除_金額Field;
            }
            set {
                if ((this.災害減免額_外国税額控除_金額Field.Equals(value) != true)) {
                    this.災害減免額_外国税額控除_金額Field = value;
                    this.OnPropertyChanged("災害減免額_外国税額控除_金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 災害減免額_外国税額控除_金額_Bizチェック {
            get {
                return this.災害減免額_外国税額控除_金額_BizチェックField;
            }
            set {
                if ((this.災害減免額_外国税額控除_金額_BizチェックField.Equals(value) != true)) {
                    this.災害減免額_外国税額控除_金額_BizチェックField = value;
                    this.OnPropertyChanged("災害減免額_外国税額控除_金額_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 源泉徴収税額_39 {
            get {
                return this.源泉徴収税額_39Field;
            }
            set {
                if ((this.源泉徴収税額_39Field.Equals(value) != true)) {
                    this.源泉徴収税額_39Field = value;
                    this.OnPropertyChanged("源泉徴収税額_39");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 申告納税額_40 {
            get {
                return this.申告納税額_40Field;
            }
            set {
                if ((this.申告納税額_40Field.Equals(value) != true)) {
                    this.申告納税額_40Field = value;
                    this.OnPropertyChanged("申告納税額_40");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 予定納税額_41 {
            get {
                return this.予定納税額_41Field;
            }
            set {
                if ((this.予定納税額_41Field.Equals(value) != true)) {
                    this.予定納税額_41Field = value;
                    this.OnPropertyChanged("予定納税額_41");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 第3期分の税額_納める税金_42 {
            get {
                return this.第3期分の税額_納める税金_42Field;
            }
            set {
                if ((this.第3期分の税額_納める税金_42Field.Equals(value) != true)) {
                    this.第3期分の税額_納める税金_42Field = value;
                    this.OnPropertyChanged("第3期分の税額_納める税金_42");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 第3期分の税額_還付される税金_43 {
            get {
                return this.第3期分の税額_還付される税金_43Field;
            }
            set {
                if ((this.第3期分の税額_還付される税金_43Field.Equals(value) != true)) {
                    this.第3期分の税額_還付される税金_43Field = value;
                    this.OnPropertyChanged("第3期分の税額_還付される税金_43");
                }
            }
        }

        public virtual int 課税対象所得金額_26_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 上の26に対する租税_27_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 配当控除_28_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 税額控除_区分_29_totalDigits {
            get {
                return 1;
            }
        }

        public virtual int 税額控除_金額_29_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 住宅借入金等特別控除_30_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 政党等寄附金特別控除_31_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 住宅耐震改修特別控除等_金額_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 差引所得税額_36_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 災害減免額_外国税額控除_金額_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 源泉徴収税額_39_totalDigits {
            get {
                return 10;
            }
        }

        public virtual int 申告納税額_40_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 予定納税額_41_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 第3期分の税額_納める税金_42_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 第3期分の税額_還付される税金_43_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 課税対象所得金額_26_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 上の26に対する租税_27_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 配当控除_28_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 税額控除_区分_29_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 税額控除_金額_29_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 住宅借入金等特別控除_30_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 政党等寄附金特別控除_31_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 住宅耐震改修特別控除等_金額_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 差引所得税額_36_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 災害減免額_外国税額控除_金額_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 源泉徴収税額_39_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 申告納税額_40_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 予定納税額_41_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 第3期分の税額_納める税金_42_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 第3期分の税額_還付される税金_43_fractionDigits {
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
        
        public 申告書BPage1税金の計算_V9 AsV90() {
            return this as 申告書BPage1税金の計算_V9;
        }
        
        public 申告書BPage1税金の計算_V13 AsV130() {
            return this as 申告書BPage1税金の計算_V13;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BPage1税金の計算_V2_0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1税金の計算_V4_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1税金の計算_V9))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1税金の計算_V13))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1税金の計算_V4_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1税金の計算_V9))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1税金の計算_V13))]
    public class 申告書BPage1税金の計算_V2_0 : 申告書BPage1税金の計算, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 政党等寄附金等特別控除区分Field;
        
        private System.Nullable<decimal> 住宅借入金等特別控除区分Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 政党等寄附金等特別控除区分 {
            get {
                return this.政党等寄附金等特別控除区分Field;
            }
            set {
                if ((this.政党等寄附金等特別控除区分Field.Equals(value) != true)) {
                    this.政党等寄附金等特別控除区分Field = value;
                    this.OnPropertyChanged("政党等寄附金等特別控除区分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 住宅借入金等特別控除区分 {
            get {
                return this.住宅借入金等特別控除区分Field;
            }
            set {
                if ((this.住宅借入金等特別控除区分Field.Equals(value) != true)) {
                    this.住宅借入金等特別控除区分Field = value;
                    this.OnPropertyChanged("住宅借入金等特別控除区分");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BPage1税金の計算_V4_0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1税金の計算_V9))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1税金の計算_V13))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1税金の計算_V9))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1税金の計算_V13))]
    public class 申告書BPage1税金の計算_V4_0 : 申告書BPage1税金の計算_V2_0, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 災害減免額Field;
        
        private System.Nullable<decimal> 再差引所得税額Field;
        
        private System.Nullable<decimal> 復興特別所得税額Field;
        
        private System.Nullable<decimal> 所得税及び復興特別所得税の額Field;
        
        private System.Nullable<decimal> 外国税額控除_区分Field;
        
        private System.Nullable<decimal> 外国税額控除_金額Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 災害減免額 {
            get {
                return this.災害減免額Field;
            }
            set {
                if ((this.災害減免額Field.Equals(value) != true)) {
                    this.災害減免額Field = value;
                    this.OnPropertyChanged("災害減免額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 再差引所得税額 {
            get {
                return this.再差引所得税額Field;
            }
            set {
                if ((this.再差引所得税額Field.Equals(value) != true)) {
                    this.再差引所得税額Field = value;
                    this.OnPropertyChanged("再差引所得税額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 復興特別所得税額 {
            get {
                return this.復興特別所得税額Field;
            }
            set {
                if ((this.復興特別所得税額Field.Equals(value) != true)) {
                    this.復興特別所得税額Field = value;
                    this.OnPropertyChanged("復興特別所得税額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得税及び復興特別所得税の額 {
            get {
                return this.所得税及び復興特別所得税の額Field;
            }
            set {
                if ((this.所得税及び復興特別所得税の額Field.Equals(value) != true)) {
                    this.所得税及び復興特別所得税の額Field = value;
                    this.OnPropertyChanged("所得税及び復興特別所得税の額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 外国税額控除_区分 {
            get {
                return this.外国税額控除_区分Field;
            }
            set {
                if ((this.外国税額控除_区分Field.Equals(value) != true)) {
                    this.外国税額控除_区分Field = value;
                    this.OnPropertyChanged("外国税額控除_区分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 外国税額控除_金額 {
            get {
                return this.外国税額控除_金額Field;
            }
            set {
                if ((this.外国税額控除_金額Field.Equals(value) != true)) {
                    this.外国税額控除_金額Field = value;
                    this.OnPropertyChanged("外国税額控除_金額");
                }
            }
        }

        public virtual int 災害減免額_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 再差引所得税額_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 復興特別所得税額_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 所得税及び復興特別所得税の額_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 外国税額控除_区分_totalDigits {
            get {
                return 1;
            }
        }

        public virtual int 外国税額控除_金額_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 災害減免額_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 再差引所得税額_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 復興特別所得税額_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 所得税及び復興特別所得税の額_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 外国税額控除_区分_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 外国税額控除_金額_fractionDigits {
            get {
                return 0;
            }
        }
    }
}
