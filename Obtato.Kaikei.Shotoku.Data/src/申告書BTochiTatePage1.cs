namespace Obtato.Kaikei.Shotoku.Data
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="申告書BTochiTatePage1")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BTochiTatePage1_V2_0))]
    [XmlInclude(typeof(申告書BTochiTatePage1_V2_0))]
    public class 申告書BTochiTatePage1 : System.ComponentModel.INotifyPropertyChanged {
        private System.Nullable<decimal> 年分Field;

        private System.Nullable<decimal> 提出枚数Field;

        private System.Nullable<decimal> 提出枚数のうちのField;

        private bool 提出枚数_BizチェックField;

        private 住所Type 住所_上段Field;

        private 住所Type 住所_下段Field;

        private 住所Type 前住所Field;

        private B表フリガナType フリガナField;

        private B表氏名Type 氏名Field;

        private 市外局番Type 電話番号_市外局番Field;

        private 市内局番Type 電話番号_市内局番Field;

        private 加入者番号Type 電話番号_加入者番号Field;

        private 業種名Type 職業Field;

        private B表氏名Type 税理士_氏名Field;

        private 市外局番Type 税理士_市外局番Field;

        private 市内局番Type 税理士_市内局番Field;

        private 加入者番号Type 税理士_加入者番号Field;

        public 申告書BTochiTatePage1() {
            this.税理士_加入者番号Field = new 加入者番号Type();
            this.税理士_市内局番Field = new 市内局番Type();
            this.税理士_市外局番Field = new 市外局番Type();
            this.税理士_氏名Field = new B表氏名Type();
            this.職業Field = new 業種名Type();
            this.電話番号_加入者番号Field = new 加入者番号Type();
            this.電話番号_市内局番Field = new 市内局番Type();
            this.電話番号_市外局番Field = new 市外局番Type();
            this.氏名Field = new B表氏名Type();
            this.フリガナField = new B表フリガナType();
            this.前住所Field = new 住所Type();
            this.住所_下段Field = new 住所Type();
            this.住所_上段Field = new 住所Type();
            this.提出枚数Field = new System.Nullable<decimal>(decimal.One);
            this.提出枚数のうちのField = new System.Nullable<decimal>(decimal.One);
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 年分 {
            get {
                return this.年分Field;
            }
            set {
                System.Nullable<decimal> oldValue = this.年分Field;
                System.Nullable<decimal> newValue = value;
                if (!((oldValue.GetValueOrDefault() == newValue.GetValueOrDefault()) && (oldValue.HasValue == newValue.HasValue))) {
                    this.年分Field = value;
                    this.OnPropertyChanged("年分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 提出枚数 {
            get {
                return this.提出枚数Field;
            }
            set {
                System.Nullable<decimal> oldValue = this.提出枚数Field;
                System.Nullable<decimal> newValue = value;
                if (!((oldValue.GetValueOrDefault() == newValue.GetValueOrDefault()) && (oldValue.HasValue == newValue.HasValue))) {
                    this.提出枚数Field = value;
                    this.OnPropertyChanged("提出枚数");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 提出枚数のうちの {
            get {
                return this.提出枚数のうちのField;
            }
            set {
                System.Nullable<decimal> oldValue = this.提出枚数のうちのField;
                System.Nullable<decimal> newValue = value;
                if (!((oldValue.GetValueOrDefault() == newValue.GetValueOrDefault()) && (oldValue.HasValue == newValue.HasValue))) {
                    this.提出枚数のうちのField = value;
                    this.OnPropertyChanged("提出枚数のうちの");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool 提出枚数_Bizチェック {
            get {
                return this.提出枚数_BizチェックField;
            }
            set {
                if ((this.提出枚数_BizチェックField != value)) {
                    this.提出枚数_BizチェックField = value;
                    this.OnPropertyChanged("提出枚数_Bizチェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 住所_上段 {
            get {
                return this.住所_上段Field;
            }
            set {
                if ((this.住所_上段Field != value)) {
                    this.住所_上段Field = value;
                    this.OnPropertyChanged("住所_上段");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 住所_下段 {
            get {
                return this.住所_下段Field;
            }
            set {
                if ((this.住所_下段Field != value)) {
                    this.住所_下段Field = value;
                    this.OnPropertyChanged("住所_下段");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 前住所 {
            get {
                return this.前住所Field;
            }
            set {
                if ((this.前住所Field != value)) {
                    this.前住所Field = value;
                    this.OnPropertyChanged("前住所");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public B表フリガナType フリガナ {
            get {
                return this.フリガナField;
            }
            set {
                if ((this.フリガナField != value)) {
                    this.フリガナField = value;
                    this.OnPropertyChanged("フリガナ");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public 市外局番Type 電話番号_市外局番 {
            get {
                return this.電話番号_市外局番Field;
            }
            set {
                if ((this.電話番号_市外局番Field != value)) {
                    this.電話番号_市外局番Field = value;
                    this.OnPropertyChanged("電話番号_市外局番");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public 市内局番Type 電話番号_市内局番 {
            get {
                return this.電話番号_市内局番Field;
            }
            set {
                if ((this.電話番号_市内局番Field != value)) {
                    this.電話番号_市内局番Field = value;
                    this.OnPropertyChanged("電話番号_市内局番");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public 加入者番号Type 電話番号_加入者番号 {
            get {
                return this.電話番号_加入者番号Field;
            }
            set {
                if ((this.電話番号_加入者番号Field != value)) {
                    this.電話番号_加入者番号Field = value;
                    this.OnPropertyChanged("電話番号_加入者番号");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public 業種名Type 職業 {
            get {
                return this.職業Field;
            }
            set {
                if ((this.職業Field != value)) {
                    this.職業Field = value;
                    this.OnPropertyChanged("職業");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public B表氏名Type 税理士_氏名 {
            get {
                return this.税理士_氏名Field;
            }
            set {
                if ((this.税理士_氏名Field != value)) {
                    this.税理士_氏名Field = value;
                    this.OnPropertyChanged("税理士_氏名");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public 市外局番Type 税理士_市外局番 {
            get {
                return this.税理士_市外局番Field;
            }
            set {
                if ((this.税理士_市外局番Field != value)) {
                    this.税理士_市外局番Field = value;
                    this.OnPropertyChanged("税理士_市外局番");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public 市内局番Type 税理士_市内局番 {
            get {
                return this.税理士_市内局番Field;
            }
            set {
                if ((this.税理士_市内局番Field != value)) {
                    this.税理士_市内局番Field = value;
                    this.OnPropertyChanged("税理士_市内局番");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public 加入者番号Type 税理士_加入者番号 {
            get {
                return this.税理士_加入者番号Field;
            }
            set {
                if ((this.税理士_加入者番号Field != value)) {
                    this.税理士_加入者番号Field = value;
                    this.OnPropertyChanged("税理士_加入者番号");
                }
            }
        }

        public virtual int 年分_totalDigits {
            get {
                return 2;
            }
        }

        public virtual int 提出枚数_totalDigits {
            get {
                return 2;
            }
        }

        public virtual int 提出枚数のうちの_totalDigits {
            get {
                return 2;
            }
        }

        public virtual int 年分_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 提出枚数_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 提出枚数のうちの_fractionDigits {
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
