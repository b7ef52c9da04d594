namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="分離課税の譲渡所得金額の計算_明細")]
    public class 分離課税の譲渡所得金額の計算_明細 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string 所得の生ずるところField;
        
        private System.Nullable<decimal> 収入金額Field;
        
        private System.Nullable<decimal> 必要経費Field;
        
        private System.Nullable<decimal> 差引金額_区分通算前Field;
        
        private System.Nullable<decimal> 差引金額_区分通算後Field;
        
        private bool 差引金額_区分通算後_編集チェックField;
        
        private System.Nullable<decimal> 特別控除額Field;
        
        private System.Nullable<decimal> 所得金額_グループ内通算前Field;
        
        private System.Nullable<decimal> 所得金額_グループ内通算後Field;
        
        private bool 所得金額_グループ内通算後_編集チェックField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 所得の生ずるところ {
            get {
                return this.所得の生ずるところField;
            }
            set {
                if ((this.所得の生ずるところField != value)) {
                    this.所得の生ずるところField = value;
                    this.OnPropertyChanged("所得の生ずるところ");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 収入金額 {
            get {
                return this.収入金額Field;
            }
            set {
                if ((this.収入金額Field.Equals(value) != true)) {
                    this.収入金額Field = value;
                    this.OnPropertyChanged("収入金額");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 必要経費 {
            get {
                return this.必要経費Field;
            }
            set {
                if ((this.必要経費Field.Equals(value) != true)) {
                    this.必要経費Field = value;
                    this.OnPropertyChanged("必要経費");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額_区分通算前 {
            get {
                return this.差引金額_区分通算前Field;
            }
            set {
                if ((this.差引金額_区分通算前Field.Equals(value) != true)) {
                    this.差引金額_区分通算前Field = value;
                    this.OnPropertyChanged("差引金額_区分通算前");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額_区分通算後 {
            get {
                return this.差引金額_区分通算後Field;
            }
            set {
                if ((this.差引金額_区分通算後Field.Equals(value) != true)) {
                    this.差引金額_区分通算後Field = value;
                    this.OnPropertyChanged("差引金額_区分通算後");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 差引金額_区分通算後_編集チェック {
            get {
                return this.差引金額_区分通算後_編集チェックField;
            }
            set {
                if ((this.差引金額_区分通算後_編集チェックField.Equals(value) != true)) {
                    this.差引金額_区分通算後_編集チェックField = value;
                    this.OnPropertyChanged("差引金額_区分通算後_編集チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特別控除額 {
            get {
                return this.特別控除額Field;
            }
            set {
                if ((this.特別控除額Field.Equals(value) != true)) {
                    this.特別控除額Field = value;
                    this.OnPropertyChanged("特別控除額");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_グループ内通算前 {
            get {
                return this.所得金額_グループ内通算前Field;
            }
            set {
                if ((this.所得金額_グループ内通算前Field.Equals(value) != true)) {
                    this.所得金額_グループ内通算前Field = value;
                    this.OnPropertyChanged("所得金額_グループ内通算前");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_グループ内通算後 {
            get {
                return this.所得金額_グループ内通算後Field;
            }
            set {
                if ((this.所得金額_グループ内通算後Field.Equals(value) != true)) {
                    this.所得金額_グループ内通算後Field = value;
                    this.OnPropertyChanged("所得金額_グループ内通算後");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_グループ内通算後_編集チェック {
            get {
                return this.所得金額_グループ内通算後_編集チェックField;
            }
            set {
                if ((this.所得金額_グループ内通算後_編集チェックField.Equals(value) != true)) {
                    this.所得金額_グループ内通算後_編集チェックField = value;
                    this.OnPropertyChanged("所得金額_グループ内通算後_編集チェック");
                }
            }
        }

        public virtual int 所得の生ずるところ_totalDigits {
            get { return 40; }
        }

        public virtual int 収入金額_totalDigits {
            get { return 9; }
        }

        public virtual int 必要経費_totalDigits {
            get { return 9; }
        }

        public virtual int 差引金額_区分通算前_totalDigits {
            get { return 9; }
        }

        public virtual int 差引金額_区分通算後_totalDigits {
            get { return 9; }
        }

        public virtual int 特別控除額_totalDigits {
            get { return 9; }
        }

        public virtual int 所得金額_グループ内通算前_totalDigits {
            get { return 9; }
        }

        public virtual int 所得金額_グループ内通算後_totalDigits {
            get { return 9; }
        }

        public virtual int 収入金額_fractionDigits {
            get { return 0; }
        }

        public virtual int 必要経費_fractionDigits {
            get { return 0; }
        }

        public virtual int 差引金額_区分通算前_fractionDigits {
            get { return 0; }
        }

        public virtual int 差引金額_区分通算後_fractionDigits {
            get { return 0; }
        }

        public virtual int 特別控除額_fractionDigits {
            get { return 0; }
        }

        public virtual int 所得金額_グループ内通算前_fractionDigits {
            get { return 0; }
        }

        public virtual int 所得金額_グループ内通算後_fractionDigits {
            get { return 0; }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> 差引金額_区分通算後_転記用 { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="分離課税の上場株式等の配当所得金額の計算")]
    public class 分離課税の上場株式等の配当所得金額の計算 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool 確定申告書付表から転記Field;
        
        private bool 確定申告書付表から転記_入力チェックField;
        
        private bool 確定申告書付表から転記_有効チェックField;
        
        private bool 確定申告書付表から転記_入力チェック_有効チェックField;
        
        private 分離課税の上場株式等の配当所得金額の計算区分 区分Field;
        
        private string 区分等Field;
        
        private string 所得の生ずる場所Field;
        
        private System.Nullable<decimal> 収入金額Field;
        
        private System.Nullable<decimal> 必要経費等Field;
        
        private System.Nullable<decimal> 差引金額Field;
        
        private System.Nullable<decimal> 所得金額Field;
        
        public 分離課税の上場株式等の配当所得金額の計算() {
            this.確定申告書付表から転記Field = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 確定申告書付表から転記 {
            get {
                return this.確定申告書付表から転記Field;
            }
            set {
                if ((this.確定申告書付表から転記Field != value)) {
                    this.確定申告書付表から転記Field = value;
                    this.OnPropertyChanged("確定申告書付表から転記");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 確定申告書付表から転記_入力チェック {
            get {
                return this.確定申告書付表から転記_入力チェックField;
            }
            set {
                if ((this.確定申告書付表から転記_入力チェックField != value)) {
                    this.確定申告書付表から転記_入力チェックField = value;
                    this.OnPropertyChanged("確定申告書付表から転記_入力チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 確定申告書付表から転記_有効チェック {
            get {
                return this.確定申告書付表から転記_有効チェックField;
            }
            set {
                if ((this.確定申告書付表から転記_有効チェックField != value)) {
                    this.確定申告書付表から転記_有効チェックField = value;
                    this.OnPropertyChanged("確定申告書付表から転記_有効チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 確定申告書付表から転記_入力チェック_有効チェック {
            get {
                return this.確定申告書付表から転記_入力チェック_有効チェックField;
            }
            set {
                if ((this.確定申告書付表から転記_入力チェック_有効チェックField != value)) {
                    this.確定申告書付表から転記_入力チェック_有効チェックField = value;
                    this.OnPropertyChanged("確定申告書付表から転記_入力チェック_有効チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 分離課税の上場株式等の配当所得金額の計算区分 区分 {
            get {
                return this.区分Field;
            }
            set {
                if ((this.区分Field != value)) {
                    this.区分Field = value;
                    this.OnPropertyChanged("区分");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 区分等 {
            get {
                return this.区分等Field;
            }
            set {
                if ((this.区分等Field != value)) {
                    this.区分等Field = value;
                    this.OnPropertyChanged("区分等");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 所得の生ずる場所 {
            get {
                return this.所得の生ずる場所Field;
            }
            set {
                if ((this.所得の生ずる場所Field != value)) {
                    this.所得の生ずる場所Field = value;
                    this.OnPropertyChanged("所得の生ずる場所");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 収入金額 {
            get {
                return this.収入金額Field;
            }
            set {
                if ((this.収入金額Field.Equals(value) != true)) {
                    this.収入金額Field = value;
                    this.OnPropertyChanged("収入金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 必要経費等 {
            get {
                return this.必要経費等Field;
            }
            set {
                if ((this.必要経費等Field.Equals(value) != true)) {
                    this.必要経費等Field = value;
                    this.OnPropertyChanged("必要経費等");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額 {
            get {
                return this.差引金額Field;
            }
            set {
                if ((this.差引金額Field.Equals(value) != true)) {
                    this.差引金額Field = value;
                    this.OnPropertyChanged("差引金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額 {
            get {
                return this.所得金額Field;
            }
            set {
                if ((this.所得金額Field.Equals(value) != true)) {
                    this.所得金額Field = value;
                    this.OnPropertyChanged("所得金額");
                }
            }
        }
        
        public virtual int 所得の生ずる場所_totalDigits {
            get { return 40; }
        }
        
        public virtual int 収入金額_totalDigits {
            get { return 9; }
        }
        
        public virtual int 必要経費等_totalDigits {
            get { return 9; }
        }
        
        public virtual int 差引金額_totalDigits {
            get { return 9; }
        }
        
        public virtual int 所得金額_totalDigits {
            get { return 9; }
        }
        
        public virtual int 収入金額_fractionDigits {
            get { return 0; }
        }
        
        public virtual int 必要経費等_fractionDigits {
            get { return 0; }
        }
        
        public virtual int 差引金額_fractionDigits {
            get { return 0; }
        }
        
        public virtual int 所得金額_fractionDigits {
            get { return 0; }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(退職所得金額の計算_V4_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(退職所得金額の計算_V11))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="退職所得金額の計算")]
    [System.Runtime.Serialization.KnownType(typeof(退職所得金額の計算_V4_0))]
    [System.Runtime.Serialization.KnownType(typeof(退職所得金額の計算_V11))]
    public class 退職所得金額の計算 : 通算あり所得金額のSBデータ定義, System.ComponentModel.INotifyPropertyChanged {
        
        private string 所得の生ずる場所Field;
        
        private System.Nullable<decimal> 退職所得控除額Field;
        
        private System.Nullable<decimal> 差引金額Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 所得の生ずる場所 {
            get {
                return this.所得の生ずる場所Field;
            }
            set {
                if ((this.所得の生ずる場所Field != value)) {
                    this.所得の生ずる場所Field = value;
                    this.OnPropertyChanged("所得の生ずる場所");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 退職所得控除額 {
            get {
                return this.退職所得控除額Field;
            }
            set {
                if ((this.退職所得控除額Field.Equals(value) != true)) {
                    this.退職所得控除額Field = value;
                    this.OnPropertyChanged("退職所得控除額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額 {
            get {
                return this.差引金額Field;
            }
            set {
                if ((this.差引金額Field.Equals(value) != true)) {
                    this.差引金額Field = value;
                    this.OnPropertyChanged("差引金額");
                }
            }
        }
        
        public virtual int 所得の生ずる場所_totalDigits {
            get { return 40; }
        }
        
        public virtual int 退職所得控除額_totalDigits {
            get { return 9; }
        }
        
        public virtual int 差引金額_totalDigits {
            get { return 9; }
        }
        
        public virtual int 退職所得控除額_fractionDigits {
            get { return 0; }
        }
        
        public virtual int 差引金額_fractionDigits {
            get { return 0; }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(山林所得金額の計算))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(退職所得金額の計算))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(退職所得金額の計算_V4_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(退職所得金額の計算_V11))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="通算あり所得金額のSBデータ定義")]
    [System.Runtime.Serialization.KnownType(typeof(山林所得金額の計算))]
    [System.Runtime.Serialization.KnownType(typeof(退職所得金額の計算))]
    [System.Runtime.Serialization.KnownType(typeof(退職所得金額の計算_V4_0))]
    [System.Runtime.Serialization.KnownType(typeof(退職所得金額の計算_V11))]
    public class 通算あり所得金額のSBデータ定義 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 収入金額Field;
        
        private System.Nullable<decimal> 所得金額_通算前Field;
        
        private System.Nullable<decimal> 所得金額_通算後Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 収入金額 {
            get {
                return this.収入金額Field;
            }
            set {
                if ((this.収入金額Field.Equals(value) != true)) {
                    this.収入金額Field = value;
                    this.OnPropertyChanged("収入金額");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_通算前 {
            get {
                return this.所得金額_通算前Field;
            }
            set {
                if ((this.所得金額_通算前Field.Equals(value) != true)) {
                    this.所得金額_通算前Field = value;
                    this.OnPropertyChanged("所得金額_通算前");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_通算後 {
            get {
                return this.所得金額_通算後Field;
            }
            set {
                if ((this.所得金額_通算後Field.Equals(value) != true)) {
                    this.所得金額_通算後Field = value;
                    this.OnPropertyChanged("所得金額_通算後");
                }
            }
        }
        
        public virtual int 収入金額_totalDigits {
            get { return 9; }
        }
        
        public virtual int 所得金額_通算前_totalDigits {
            get { return 9; }
        }
        
        public virtual int 所得金額_通算後_totalDigits {
            get { return 9; }
        }
        
        public virtual int 収入金額_fractionDigits {
            get { return 0; }
        }
        
        public virtual int 所得金額_通算前_fractionDigits {
            get { return 0; }
        }
        
        public virtual int 所得金額_通算後_fractionDigits {
            get { return 0; }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="山林所得金額の計算")]
    public class 山林所得金額の計算 : 通算あり所得金額のSBデータ定義, System.ComponentModel.INotifyPropertyChanged {
    }
}
