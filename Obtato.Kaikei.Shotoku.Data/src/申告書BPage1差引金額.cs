namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1所得金額等_V9))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BPage1所得金額_V4_0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1所得金額等_V9))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書BPage1所得金額_V4_0 : 申告書BPage1所得金額, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 給与_区分Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 給与_区分 {
            get {
                return this.給与_区分Field;
            }
            set {
                if ((this.給与_区分Field.Equals(value) != true)) {
                    this.給与_区分Field = value;
                    this.OnPropertyChanged("給与_区分");
                }
            }
        }

        public virtual int 給与_区分_totalDigits {
            get {
                return 3;
            }
        }

        public virtual int 給与_区分_fractionDigits {
            get {
                return 0;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1差引金額_V2_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1差引金額_V4_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1差引金額_V8_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1差引金額_V9))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BPage1差引金額")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1差引金額_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1差引金額_V4_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1差引金額_V8_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1差引金額_V9))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書BPage1差引金額 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 雑損控除_10Field;
        
        private bool 雑損控除_10_編集Field;
        
        private bool 雑損控除_10_BizチェックField;
        
        private System.Nullable<decimal> 医療費控除_11Field;
        
        private bool 医療費控除_11_編集Field;
        
        private System.Nullable<decimal> 社会保険料控除_12Field;
        
        private System.Nullable<decimal> 小規模企業共済等掛金控除_13Field;
        
        private System.Nullable<decimal> 生命保険料控除_14Field;
        
        private bool 生命保険料控除_14_編集Field;
        
        private System.Nullable<decimal> 地震保険料控除_15Field;
        
        private bool 地震保険料控除_15_編集Field;
        
        private System.Nullable<decimal> 寄附金控除_16Field;
        
        private bool 寄附金控除_16_編集Field;
        
        private System.Nullable<decimal> 寡婦寡夫控除_18Field;
        
        private bool 寡婦寡夫控除_18_編集Field;
        
        private System.Nullable<decimal> 勤労学生障害者控除_19_20Field;
        
        private bool 勤労学生障害者控除_19_20_編集Field;
        
        private System.Nullable<decimal> 配偶者控除_21Field;
        
        private System.Nullable<decimal> 配偶者特別控除_22Field;
        
        private bool 配偶者特別控除_22_編集Field;
        
        private System.Nullable<decimal> 扶養控除_23Field;
        
        private System.Nullable<decimal> 基礎控除_24Field;
        
        private System.Nullable<decimal> 合計_25Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雑損控除_10 {
            get {
                return this.雑損控除_10Field;
            }
            set {
                if ((this.雑損控除_10Field.Equals(value) != true)) {
                    this.雑損控除_10Field = value;
                    this.OnPropertyChanged("雑損控除_10");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 雑損控除_10_編集 {
            get {
                return this.雑損控除_10_編集Field;
            }
            set {
                if ((this.雑損控除_10_編集Field.Equals(value) != true)) {
                    this.雑損控除_10_編集Field = value;
                    this.OnPropertyChanged("雑損控除_10_編集");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 雑損控除_10_Bizチェック {
            get {
                return this.雑損控除_10_BizチェックField;
            }
            set {
                if ((this.雑損控除_10_BizチェックField.Equals(value) != true)) {
                    this.雑損控除_10_BizチェックField = value;
                    this.OnPropertyChanged("雑損控除_10_Bizチェック");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 医療費控除_11 {
            get {
                return this.医療費控除_11Field;
            }
            set {
                if ((this.医療費控除_11Field.Equals(value) != true)) {
                    this.医療費控除_11Field = value;
                    this.OnPropertyChanged("医療費控除_11");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 医療費控除_11_編集 {
            get {
                return this.医療費控除_11_編集Field;
            }
            set {
                if ((this.医療費控除_11_編集Field.Equals(value) != true)) {
                    this.医療費控除_11_編集Field = value;
                    this.OnPropertyChanged("医療費控除_11_編集");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 社会保険料控除_12 {
            get {
                return this.社会保険料控除_12Field;
            }
            set {
                if ((this.社会保険料控除_12Field.Equals(value) != true)) {
                    this.社会保険料控除_12Field = value;
                    this.OnPropertyChanged("社会保険料控除_12");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 小規模企業共済等掛金控除_13 {
            get {
                return this.小規模企業共済等掛金控除_13Field;
            }
            set {
                if ((this.小規模企業共済等掛金控除_13Field.Equals(value) != true)) {
                    this.小規模企業共済等掛金控除_13Field = value;
                    this.OnPropertyChanged("小規模企業共済等掛金控除_13");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 生命保険料控除_14 {
            get {
                return this.生命保険料控除_14Field;
            }
            set {
                if ((this.生命保険料控除_14Field.Equals(value) != true)) {
                    this.生命保険料控除_14Field = value;
                    this.OnPropertyChanged("生命保険料控除_14");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 生命保険料控除_14_編集 {
            get {
                return this.生命保険料控除_14_編集Field;
            }
            set {
                if ((this.生命保険料控除_14_編集Field.Equals(value) != true)) {
                    this.生命保険料控除_14_編集Field = value;
                    this.OnPropertyChanged("生命保険料控除_14_編集");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 地震保険料控除_15 {
            get {
                return this.地震保険料控除_15Field;
            }
            set {
                if ((this.地震保険料控除_15Field.Equals(value) != true)) {
                    this.地震保険料控除_15Field = value;
                    this.OnPropertyChanged("地震保険料控除_15");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 地震保険料控除_15_編集 {
            get {
                return this.地震保険料控除_15_編集Field;
            }
            set {
                if ((this.地震保険料控除_15_編集Field.Equals(value) != true)) {
                    this.地震保険料控除_15_編集Field = value;
                    this.OnPropertyChanged("地震保険料控除_15_編集");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 寄附金控除_16 {
            get {
                return this.寄附金控除_16Field;
            }
            set {
                if ((this.寄附金控除_16Field.Equals(value) != true)) {
                    this.寄附金控除_16Field = value;
                    this.OnPropertyChanged("寄附金控除_16");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 寄附金控除_16_編集 {
            get {
                return this.寄附金控除_16_編集Field;
            }
            set {
                if ((this.寄附金控除_16_編集Field.Equals(value) != true)) {
                    this.寄附金控除_16_編集Field = value;
                    this.OnPropertyChanged("寄附金控除_16_編集");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 寡婦寡夫控除_18 {
            get {
                return this.寡婦寡夫控除_18Field;
            }
            set {
                if ((this.寡婦寡夫控除_18Field.Equals(value) != true)) {
                    this.寡婦寡夫控除_18Field = value;
                    this.OnPropertyChanged("寡婦寡夫控除_18");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 寡婦寡夫控除_18_編集 {
            get {
                return this.寡婦寡夫控除_18_編集Field;
            }
            set {
                if ((this.寡婦寡夫控除_18_編集Field.Equals(value) != true)) {
                    this.寡婦寡夫控除_18_編集Field = value;
                    this.OnPropertyChanged("寡婦寡夫控除_18_編集");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 勤労学生障害者控除_19_20 {
            get {
                return this.勤労学生障害者控除_19_20Field;
            }
            set {
                if ((this.勤労学生障害者控除_19_20Field.Equals(value) != true)) {
                    this.勤労学生障害者控除_19_20Field = value;
                    this.OnPropertyChanged("勤労学生障害者控除_19_20");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 勤労学生障害者控除_19_20_編集 {
            get {
                return this.勤労学生障害者控除_19_20_編集Field;
            }
            set {
                if ((this.勤労学生障害者控除_19_20_編集Field.Equals(value) != true)) {
                    this.勤労学生障害者控除_19_20_編集Field = value;
                    this.OnPropertyChanged("勤労学生障害者控除_19_20_編集");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 配偶者控除_21 {
            get {
                return this.配偶者控除_21Field;
            }
            set {
                if ((this.配偶者控除_21Field.Equals(value) != true)) {
                    this.配偶者控除_21Field = value;
                    this.OnPropertyChanged("配偶者控除_21");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 配偶者特別控除_22 {
            get {
                return this.配偶者特別控除_22Field;
            }
            set {
                if ((this.配偶者特別控除_22Field.Equals(value) != true)) {
                    this.配偶者特別控除_22Field = value;
                    this.OnPropertyChanged("配偶者特別控除_22");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 配偶者特別控除_22_編集 {
            get {
                return this.配偶者特別控除_22_編集Field;
            }
            set {
                if ((this.配偶者特別控除_22_編集Field.Equals(value) != true)) {
                    this.配偶者特別控除_22_編集Field = value;
                    this.OnPropertyChanged("配偶者特別控除_22_編集");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 扶養控除_23 {
            get {
                return this.扶養控除_23Field;
            }
            set {
                if ((this.扶養控除_23Field.Equals(value) != true)) {
                    this.扶養控除_23Field = value;
                    this.OnPropertyChanged("扶養控除_23");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 基礎控除_24 {
            get {
                return this.基礎控除_24Field;
            }
            set {
                if ((this.基礎控除_24Field.Equals(value) != true)) {
                    this.基礎控除_24Field = value;
                    this.OnPropertyChanged("基礎控除_24");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 合計_25 {
            get {
                return this.合計_25Field;
            }
            set {
                if ((this.合計_25Field.Equals(value) != true)) {
                    this.合計_25Field = value;
                    this.OnPropertyChanged("合計_25");
                }
            }
        }
        
        public virtual int 雑損控除_10_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 雑損控除_10_編集_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 医療費控除_11_totalDigits {
            get {
                return 7;
            }
        }
        
        public virtual int 医療費控除_11_編集_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 社会保険料控除_12_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 小規模企業共済等掛金控除_13_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 生命保険料控除_14_totalDigits {
            get {
                return 6;
            }
        }
        
        public virtual int 生命保険料控除_14_編集_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 地震保険料控除_15_totalDigits {
            get {
                return 5;
            }
        }
        
        public virtual int 地震保険料控除_15_編集_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 寄附金控除_16_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 寄附金控除_16_編集_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 寡婦寡夫控除_18_totalDigits {
            get {
                return 6;
            }
        }
        
        public virtual int 勤労学生障害者控除_19_20_totalDigits {
            get {
                return 7;
            }
        }
        
        public virtual int 勤労学生障害者控除_19_20_編集_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 配偶者控除_21_totalDigits {
            get {
                return 6;
            }
        }
        
        public virtual int 配偶者特別控除_22_totalDigits {
            get {
                return 6;
            }
        }
        
        public virtual int 配偶者特別控除_22_編集_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 扶養控除_23_totalDigits {
            get {
                return 7;
            }
        }
        
        public virtual int 基礎控除_24_totalDigits {
            get {
                return 6;
            }
        }
        
        public virtual int 合計_25_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 雑損控除_10_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 医療費控除_11_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 社会保険料控除_12_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 小規模企業共済等掛金控除_13_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 生命保険料控除_14_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 地震保険料控除_15_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 寄附金控除_16_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 寡婦寡夫控除_18_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 勤労学生障害者控除_19_20_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 配偶者控除_21_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 配偶者特別控除_22_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 扶養控除_23_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 基礎控除_24_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 合計_25_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler changed = this.PropertyChanged;
            if ((changed != null)) {
                changed(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<bool> 寄附金控除_16_編集Prev {
            get;
            set;
        }
        
        public 申告書BPage1差引金額_V9 AsV90() {
            return this as 申告書BPage1差引金額_V9;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1差引金額_V4_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1差引金額_V8_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1差引金額_V9))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BPage1差引金額_V2_0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1差引金額_V4_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1差引金額_V8_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1差引金額_V9))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書BPage1差引金額_V2_0 : 申告書BPage1差引金額, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 寄附金控除区分Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 寄附金控除区分 {
            get {
                return this.寄附金控除区分Field;
            }
            set {
                if ((this.寄附金控除区分Field.Equals(value) != true)) {
                    this.寄附金控除区分Field = value;
                    this.OnPropertyChanged("寄附金控除区分");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1差引金額_V8_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1差引金額_V9))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BPage1差引金額_V4_0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1差引金額_V8_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1差引金額_V9))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書BPage1差引金額_V4_0 : 申告書BPage1差引金額_V2_0, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 配偶者控除区分Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 配偶者控除区分 {
            get {
                return this.配偶者控除区分Field;
            }
            set {
                if ((this.配偶者控除区分Field.Equals(value) != true)) {
                    this.配偶者控除区分Field = value;
                    this.OnPropertyChanged("配偶者控除区分");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1差引金額_V9))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BPage1差引金額_V8_0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1差引金額_V9))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書BPage1差引金額_V8_0 : 申告書BPage1差引金額_V4_0, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 小計Field;
        
        private bool 小計_編集Field;
        
        private bool 基礎控除額_OCRオプションオフField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 小計 {
            get {
                return this.小計Field;
            }
            set {
                if ((this.小計Field.Equals(value) != true)) {
                    this.小計Field = value;
                    this.OnPropertyChanged("小計");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 小計_編集 {
            get {
                return this.小計_編集Field;
            }
            set {
                if ((this.小計_編集Field.Equals(value) != true)) {
                    this.小計_編集Field = value;
                    this.OnPropertyChanged("小計_編集");
                }
            }
        }
        
        public virtual int 小計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 小計_fractionDigits {
            get {
                return 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool 基礎控除額_OCRオプションオフ {
            get {
                return this.基礎控除額_OCRオプションオフField;
            }
            set {
                if ((this.基礎控除額_OCRオプションオフField.Equals(value) != true)) {
                    this.基礎控除額_OCRオプションオフField = value;
                    this.OnPropertyChanged("基礎控除額_OCRオプションオフ");
                }
            }
        }
    }
}
