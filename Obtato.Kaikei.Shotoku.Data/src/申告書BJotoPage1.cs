namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BJotoPage1_V2_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BJotoPage1_V3_0))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BJotoPage1")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BJotoPage1_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BJotoPage1_V3_0))]
    public class 申告書BJotoPage1 : System.ComponentModel.INotifyPropertyChanged {
        #region コンストラクタ

        public 申告書BJotoPage1() {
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
        }

        #endregion

        #region フィールド

        private decimal? 年分Field;
        private string 事業主番号Field;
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
        private decimal? 収入金額_譲渡_未公開分Field;
        private bool 収入金額_譲渡_未公開分_編集チェックField;
        private decimal? 収入金額_譲渡_上場分Field;
        private bool 収入金額_譲渡_上場分_編集チェックField;
        private decimal? 収入金額_その他_未公開分Field;
        private decimal? 収入金額_その他_上場分Field;
        private decimal? 収入金額_小計_未公開分Field;
        private decimal? 収入金額_小計_上場分Field;
        private decimal? 必要経費又は譲渡に要した費用等_取得費_未公開分Field;
        private bool 必要経費又は譲渡に要した費用等_取得費_未公開分_編集チェックField;
        private decimal? 必要経費又は譲渡に要した費用等_取得費_上場分Field;
        private bool 必要経費又は譲渡に要した費用等_取得費_上場分_編集チェックField;
        private decimal? 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分Field;
        private bool 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_編集チェックField;
        private decimal? 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分Field;
        private bool 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_編集チェックField;
        private string 必要経費又は譲渡に要した費用等_その他_名称Field;
        private decimal? 必要経費又は譲渡に要した費用等_その他_未公開分Field;
        private decimal? 必要経費又は譲渡に要した費用等_その他_上場分Field;
        private decimal? 必要経費又は譲渡に要した費用等_小計_未公開分Field;
        private decimal? 必要経費又は譲渡に要した費用等_小計_上場分Field;
        private decimal? 特定管理株式等のみなし譲渡損失の金額_未公開分Field;
        private decimal? 差引金額_未公開分Field;
        private string 差引金額_未公開分_下段Field;
        private bool 差引金額_未公開分_下段_2段表示の有無Field;
        private decimal? 差引金額_上場分Field;
        private string 差引金額_上場分_下段Field;
        private bool 差引金額_上場分_下段_2段表示の有無Field;
        private decimal? 特定投資株式の取得に要した金額の控除_未公開分Field;
        private decimal? 特定投資株式の取得に要した金額の控除_上場分Field;
        private decimal? 所得金額_未公開分Field;
        private decimal? 所得金額_上場分Field;
        private decimal? 損失の金額_未公開分Field;
        private bool 損失の金額_未公開分_入力チェックField;
        private bool 損失の金額_未公開分_編集チェックField;
        private bool 損失の金額_未公開分_編集チェック_表示チェックField;
        private decimal? 損失の金額_上場分Field;
        private bool 損失の金額_上場分_入力チェックField;
        private bool 損失の金額_上場分_編集チェックField;
        private bool 損失の金額_上場分_編集チェック_表示チェックField;
        private decimal? 所得金額_上場分_特定権利行使株式分Field;
        private decimal? 繰越控除後の所得金額_未公開分Field;
        private decimal? 繰越控除後の所得金額_上場分Field;
        private decimal? 特例適用条文上段_条文Field;
        private string 特例適用条文上段_枝番号Field;
        private decimal? 特例適用条文下段_条文Field;
        private string 特例適用条文下段_枝番号Field;
        private bool 特例適用条文_BizチェックField;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region プロパティ

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 年分 {
            get {
                return this.年分Field;
            }
            set {
                if ((this.年分Field!= value))
                {
                    this.年分Field = value;
                    OnPropertyChanged("年分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 事業主番号 {
            get {
                return this.事業主番号Field;
            }
            set {
                if ((this.事業主番号Field != value))
                {
                    this.事業主番号Field = value;
                    OnPropertyChanged("事業主番号");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 住所_上段 {
            get {
                return this.住所_上段Field;
            }
            set {
                if ((object.ReferenceEquals(this.住所_上段Field, value) != true))
                {
                    this.住所_上段Field = value;
                    OnPropertyChanged("住所_上段");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 住所_下段 {
            get {
                return this.住所_下段Field;
            }
            set {
                if ((object.ReferenceEquals(this.住所_下段Field, value) != true))
                {
                    this.住所_下段Field = value;
                    OnPropertyChanged("住所_下段");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 前住所 {
            get {
                return this.前住所Field;
            }
            set {
                if ((object.ReferenceEquals(this.前住所Field, value) != true))
                {
                    this.前住所Field = value;
                    OnPropertyChanged("前住所");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public B表フリガナType フリガナ {
            get {
                return this.フリガナField;
            }
            set {
                if ((object.ReferenceEquals(this.フリガナField, value) != true))
                {
                    this.フリガナField = value;
                    OnPropertyChanged("フリガナ");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public B表氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.氏名Field, value) != true))
                {
                    this.氏名Field = value;
                    OnPropertyChanged("氏名");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 市外局番Type 電話番号_市外局番 {
            get {
                return this.電話番号_市外局番Field;
            }
            set {
                if ((object.ReferenceEquals(this.電話番号_市外局番Field, value) != true))
                {
                    this.電話番号_市外局番Field = value;
                    OnPropertyChanged("電話番号_市外局番");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 市内局番Type 電話番号_市内局番 {
            get {
                return this.電話番号_市内局番Field;
            }
            set {
                if ((object.ReferenceEquals(this.電話番号_市内局番Field, value) != true))
                {
                    this.電話番号_市内局番Field = value;
                    OnPropertyChanged("電話番号_市内局番");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 加入者番号Type 電話番号_加入者番号 {
            get {
                return this.電話番号_加入者番号Field;
            }
            set {
                if ((object.ReferenceEquals(this.電話番号_加入者番号Field, value) != true))
                {
                    this.電話番号_加入者番号Field = value;
                    OnPropertyChanged("電話番号_加入者番号");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 業種名Type 職業 {
            get {
                return this.職業Field;
            }
            set {
                if ((object.ReferenceEquals(this.職業Field, value) != true))
                {
                    this.職業Field = value;
                    OnPropertyChanged("職業");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public B表氏名Type 税理士_氏名 {
            get {
                return this.税理士_氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.税理士_氏名Field, value) != true))
                {
                    this.税理士_氏名Field = value;
                    OnPropertyChanged("税理士_氏名");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 市外局番Type 税理士_市外局番 {
            get {
                return this.税理士_市外局番Field;
            }
            set {
                if ((object.ReferenceEquals(this.税理士_市外局番Field, value) != true))
                {
                    this.税理士_市外局番Field = value;
                    OnPropertyChanged("税理士_市外局番");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 市内局番Type 税理士_市内局番 {
            get {
                return this.税理士_市内局番Field;
            }
            set {
                if ((object.ReferenceEquals(this.税理士_市内局番Field, value) != true))
                {
                    this.税理士_市内局番Field = value;
                    OnPropertyChanged("税理士_市内局番");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 加入者番号Type 税理士_加入者番号 {
            get {
                return this.税理士_加入者番号Field;
            }
            set {
                if ((object.ReferenceEquals(this.税理士_加入者番号Field, value) != true))
                {
                    this.税理士_加入者番号Field = value;
                    OnPropertyChanged("税理士_加入者番号");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 収入金額_譲渡_未公開分 {
            get {
                return this.収入金額_譲渡_未公開分Field;
            }
            set {
                if ((this.収入金額_譲渡_未公開分Field!= value))
                {
                    this.収入金額_譲渡_未公開分Field = value;
                    OnPropertyChanged("収入金額_譲渡_未公開分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 収入金額_譲渡_未公開分_編集チェック {
            get {
                return this.収入金額_譲渡_未公開分_編集チェックField;
            }
            set {
                if ((this.収入金額_譲渡_未公開分_編集チェックField!= value))
                {
                    this.収入金額_譲渡_未公開分_編集チェックField = value;
                    OnPropertyChanged("収入金額_譲渡_未公開分_編集チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 収入金額_譲渡_上場分 {
            get {
                return this.収入金額_譲渡_上場分Field;
            }
            set {
                if ((this.収入金額_譲渡_上場分Field!= value))
                {
                    this.収入金額_譲渡_上場分Field = value;
                    OnPropertyChanged("収入金額_譲渡_上場分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 収入金額_譲渡_上場分_編集チェック {
            get {
                return this.収入金額_譲渡_上場分_編集チェックField;
            }
            set {
                if ((this.収入金額_譲渡_上場分_編集チェックField!= value))
                {
                    this.収入金額_譲渡_上場分_編集チェックField = value;
                    OnPropertyChanged("収入金額_譲渡_上場分_編集チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 収入金額_その他_未公開分 {
            get {
                return this.収入金額_その他_未公開分Field;
            }
            set {
                if ((this.収入金額_その他_未公開分Field!= value))
                {
                    this.収入金額_その他_未公開分Field = value;
                    OnPropertyChanged("収入金額_その他_未公開分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 収入金額_その他_上場分 {
            get {
                return this.収入金額_その他_上場分Field;
            }
            set {
                if ((this.収入金額_その他_上場分Field!= value))
                {
                    this.収入金額_その他_上場分Field = value;
                    OnPropertyChanged("収入金額_その他_上場分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 収入金額_小計_未公開分 {
            get {
                return this.収入金額_小計_未公開分Field;
            }
            set {
                if ((this.収入金額_小計_未公開分Field!= value))
                {
                    this.収入金額_小計_未公開分Field = value;
                    OnPropertyChanged("収入金額_小計_未公開分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 収入金額_小計_上場分 {
            get {
                return this.収入金額_小計_上場分Field;
            }
            set {
                if ((this.収入金額_小計_上場分Field!= value))
                {
                    this.収入金額_小計_上場分Field = value;
                    OnPropertyChanged("収入金額_小計_上場分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 必要経費又は譲渡に要した費用等_取得費_未公開分 {
            get {
                return this.必要経費又は譲渡に要した費用等_取得費_未公開分Field;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_取得費_未公開分Field!= value))
                {
                    this.必要経費又は譲渡に要した費用等_取得費_未公開分Field = value;
                    OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_未公開分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 必要経費又は譲渡に要した費用等_取得費_未公開分_編集チェック {
            get {
                return this.必要経費又は譲渡に要した費用等_取得費_未公開分_編集チェックField;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_取得費_未公開分_編集チェックField!= value))
                {
                    this.必要経費又は譲渡に要した費用等_取得費_未公開分_編集チェックField = value;
                    OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_未公開分_編集チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 必要経費又は譲渡に要した費用等_取得費_上場分 {
            get {
                return this.必要経費又は譲渡に要した費用等_取得費_上場分Field;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_取得費_上場分Field!= value))
                {
                    this.必要経費又は譲渡に要した費用等_取得費_上場分Field = value;
                    OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_上場分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 必要経費又は譲渡に要した費用等_取得費_上場分_編集チェック {
            get {
                return this.必要経費又は譲渡に要した費用等_取得費_上場分_編集チェックField;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_取得費_上場分_編集チェックField!= value))
                {
                    this.必要経費又は譲渡に要した費用等_取得費_上場分_編集チェックField = value;
                    OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_上場分_編集チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分 {
            get {
                return this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分Field;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分Field!= value))
                {
                    this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分Field = value;
                    OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_編集チェック {
            get {
                return this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_編集チェックField;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_編集チェックField!= value))
                {
                    this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_編集チェックField = value;
                    OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_編集チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分 {
            get {
                return this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分Field;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分Field!= value))
                {
                    this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分Field = value;
                    OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_編集チェック {
            get {
                return this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_編集チェックField;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_編集チェックField!= value))
                {
                    this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_編集チェックField = value;
                    OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_編集チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 必要経費又は譲渡に要した費用等_その他_名称 {
            get {
                return this.必要経費又は譲渡に要した費用等_その他_名称Field;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_その他_名称Field != value))
                {
                    this.必要経費又は譲渡に要した費用等_その他_名称Field = value;
                    OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_名称");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 必要経費又は譲渡に要した費用等_その他_未公開分 {
            get {
                return this.必要経費又は譲渡に要した費用等_その他_未公開分Field;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_その他_未公開分Field!= value))
                {
                    this.必要経費又は譲渡に要した費用等_その他_未公開分Field = value;
                    OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_未公開分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 必要経費又は譲渡に要した費用等_その他_上場分 {
            get {
                return this.必要経費又は譲渡に要した費用等_その他_上場分Field;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_その他_上場分Field!= value))
                {
                    this.必要経費又は譲渡に要した費用等_その他_上場分Field = value;
                    OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_上場分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 必要経費又は譲渡に要した費用等_小計_未公開分 {
            get {
                return this.必要経費又は譲渡に要した費用等_小計_未公開分Field;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_小計_未公開分Field!= value))
                {
                    this.必要経費又は譲渡に要した費用等_小計_未公開分Field = value;
                    OnPropertyChanged("必要経費又は譲渡に要した費用等_小計_未公開分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 必要経費又は譲渡に要した費用等_小計_上場分 {
            get {
                return this.必要経費又は譲渡に要した費用等_小計_上場分Field;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_小計_上場分Field!= value))
                {
                    this.必要経費又は譲渡に要した費用等_小計_上場分Field = value;
                    OnPropertyChanged("必要経費又は譲渡に要した費用等_小計_上場分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 特定管理株式等のみなし譲渡損失の金額_未公開分 {
            get {
                return this.特定管理株式等のみなし譲渡損失の金額_未公開分Field;
            }
            set {
                if ((this.特定管理株式等のみなし譲渡損失の金額_未公開分Field!= value))
                {
                    this.特定管理株式等のみなし譲渡損失の金額_未公開分Field = value;
                    OnPropertyChanged("特定管理株式等のみなし譲渡損失の金額_未公開分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 差引金額_未公開分 {
            get {
                return this.差引金額_未公開分Field;
            }
            set {
                if ((this.差引金額_未公開分Field!= value))
                {
                    this.差引金額_未公開分Field = value;
                    OnPropertyChanged("差引金額_未公開分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 差引金額_未公開分_下段 {
            get {
                return this.差引金額_未公開分_下段Field;
            }
            set {
                if ((this.差引金額_未公開分_下段Field != value))
                {
                    this.差引金額_未公開分_下段Field = value;
                    OnPropertyChanged("差引金額_未公開分_下段");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 差引金額_未公開分_下段_2段表示の有無 {
            get {
                return this.差引金額_未公開分_下段_2段表示の有無Field;
            }
            set {
                if ((this.差引金額_未公開分_下段_2段表示の有無Field!= value))
                {
                    this.差引金額_未公開分_下段_2段表示の有無Field = value;
                    OnPropertyChanged("差引金額_未公開分_下段_2段表示の有無");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 差引金額_上場分 {
            get {
                return this.差引金額_上場分Field;
            }
            set {
                if ((this.差引金額_上場分Field!= value))
                {
                    this.差引金額_上場分Field = value;
                    OnPropertyChanged("差引金額_上場分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 差引金額_上場分_下段 {
            get {
                return this.差引金額_上場分_下段Field;
            }
            set {
                if ((this.差引金額_上場分_下段Field != value))
                {
                    this.差引金額_上場分_下段Field = value;
                    OnPropertyChanged("差引金額_上場分_下段");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 差引金額_上場分_下段_2段表示の有無 {
            get {
                return this.差引金額_上場分_下段_2段表示の有無Field;
            }
            set {
                if ((this.差引金額_上場分_下段_2段表示の有無Field!= value))
                {
                    this.差引金額_上場分_下段_2段表示の有無Field = value;
                    OnPropertyChanged("差引金額_上場分_下段_2段表示の有無");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 特定投資株式の取得に要した金額の控除_未公開分 {
            get {
                return this.特定投資株式の取得に要した金額の控除_未公開分Field;
            }
            set {
                if ((this.特定投資株式の取得に要した金額の控除_未公開分Field!= value))
                {
                    this.特定投資株式の取得に要した金額の控除_未公開分Field = value;
                    OnPropertyChanged("特定投資株式の取得に要した金額の控除_未公開分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 特定投資株式の取得に要した金額の控除_上場分 {
            get {
                return this.特定投資株式の取得に要した金額の控除_上場分Field;
            }
            set {
                if ((this.特定投資株式の取得に要した金額の控除_上場分Field!= value))
                {
                    this.特定投資株式の取得に要した金額の控除_上場分Field = value;
                    OnPropertyChanged("特定投資株式の取得に要した金額の控除_上場分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 所得金額_未公開分 {
            get {
                return this.所得金額_未公開分Field;
            }
            set {
                if ((this.所得金額_未公開分Field!= value))
                {
                    this.所得金額_未公開分Field = value;
                    OnPropertyChanged("所得金額_未公開分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 所得金額_上場分 {
            get {
                return this.所得金額_上場分Field;
            }
            set {
                if ((this.所得金額_上場分Field!= value))
                {
                    this.所得金額_上場分Field = value;
                    OnPropertyChanged("所得金額_上場分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 損失の金額_未公開分 {
            get {
                return this.損失の金額_未公開分Field;
            }
            set {
                if ((this.損失の金額_未公開分Field!= value))
                {
                    this.損失の金額_未公開分Field = value;
                    OnPropertyChanged("損失の金額_未公開分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 損失の金額_未公開分_入力チェック {
            get {
                return this.損失の金額_未公開分_入力チェックField;
            }
            set {
                if ((this.損失の金額_未公開分_入力チェックField!= value))
                {
                    this.損失の金額_未公開分_入力チェックField = value;
                    OnPropertyChanged("損失の金額_未公開分_入力チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 損失の金額_未公開分_編集チェック {
            get {
                return this.損失の金額_未公開分_編集チェックField;
            }
            set {
                if ((this.損失の金額_未公開分_編集チェックField!= value))
                {
                    this.損失の金額_未公開分_編集チェックField = value;
                    OnPropertyChanged("損失の金額_未公開分_編集チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 損失の金額_未公開分_編集チェック_表示チェック {
            get {
                return this.損失の金額_未公開分_編集チェック_表示チェックField;
            }
            set {
                if ((this.損失の金額_未公開分_編集チェック_表示チェックField!= value))
                {
                    this.損失の金額_未公開分_編集チェック_表示チェックField = value;
                    OnPropertyChanged("損失の金額_未公開分_編集チェック_表示チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 損失の金額_上場分 {
            get {
                return this.損失の金額_上場分Field;
            }
            set {
                if ((this.損失の金額_上場分Field!= value))
                {
                    this.損失の金額_上場分Field = value;
                    OnPropertyChanged("損失の金額_上場分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 損失の金額_上場分_入力チェック {
            get {
                return this.損失の金額_上場分_入力チェックField;
            }
            set {
                if ((this.損失の金額_上場分_入力チェックField!= value))
                {
                    this.損失の金額_上場分_入力チェックField = value;
                    OnPropertyChanged("損失の金額_上場分_入力チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 損失の金額_上場分_編集チェック {
            get {
                return this.損失の金額_上場分_編集チェックField;
            }
            set {
                if ((this.損失の金額_上場分_編集チェックField!= value))
                {
                    this.損失の金額_上場分_編集チェックField = value;
                    OnPropertyChanged("損失の金額_上場分_編集チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 損失の金額_上場分_編集チェック_表示チェック {
            get {
                return this.損失の金額_上場分_編集チェック_表示チェックField;
            }
            set {
                if ((this.損失の金額_上場分_編集チェック_表示チェックField!= value))
                {
                    this.損失の金額_上場分_編集チェック_表示チェックField = value;
                    OnPropertyChanged("損失の金額_上場分_編集チェック_表示チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 所得金額_上場分_特定権利行使株式分 {
            get {
                return this.所得金額_上場分_特定権利行使株式分Field;
            }
            set {
                if ((this.所得金額_上場分_特定権利行使株式分Field!= value))
                {
                    this.所得金額_上場分_特定権利行使株式分Field = value;
                    OnPropertyChanged("所得金額_上場分_特定権利行使株式分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 繰越控除後の所得金額_未公開分 {
            get {
                return this.繰越控除後の所得金額_未公開分Field;
            }
            set {
                if ((this.繰越控除後の所得金額_未公開分Field!= value))
                {
                    this.繰越控除後の所得金額_未公開分Field = value;
                    OnPropertyChanged("繰越控除後の所得金額_未公開分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 繰越控除後の所得金額_上場分 {
            get {
                return this.繰越控除後の所得金額_上場分Field;
            }
            set {
                if ((this.繰越控除後の所得金額_上場分Field!= value))
                {
                    this.繰越控除後の所得金額_上場分Field = value;
                    OnPropertyChanged("繰越控除後の所得金額_上場分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 特例適用条文上段_条文 {
            get {
                return this.特例適用条文上段_条文Field;
            }
            set {
                if ((this.特例適用条文上段_条文Field!= value))
                {
                    this.特例適用条文上段_条文Field = value;
                    OnPropertyChanged("特例適用条文上段_条文");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=59)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 特例適用条文上段_枝番号 {
            get {
                return this.特例適用条文上段_枝番号Field;
            }
            set {
                if ((this.特例適用条文上段_枝番号Field != value))
                {
                    this.特例適用条文上段_枝番号Field = value;
                    OnPropertyChanged("特例適用条文上段_枝番号");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 特例適用条文下段_条文 {
            get {
                return this.特例適用条文下段_条文Field;
            }
            set {
                if ((this.特例適用条文下段_条文Field!= value))
                {
                    this.特例適用条文下段_条文Field = value;
                    OnPropertyChanged("特例適用条文下段_条文");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=61)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 特例適用条文下段_枝番号 {
            get {
                return this.特例適用条文下段_枝番号Field;
            }
            set {
                if ((this.特例適用条文下段_枝番号Field != value))
                {
                    this.特例適用条文下段_枝番号Field = value;
                    OnPropertyChanged("特例適用条文下段_枝番号");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=62)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 特例適用条文_Bizチェック {
            get {
                return this.特例適用条文_BizチェックField;
            }
            set {
                if ((this.特例適用条文_BizチェックField!= value))
                {
                    this.特例適用条文_BizチェックField = value;
                    OnPropertyChanged("特例適用条文_Bizチェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? 差引金額_上場分_転記用 { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? 差引金額_上場分_転記用_外書き { get; set; }
        #endregion

        #region totalDigits プロパティ

        /// <remarks/>
        public virtual int 年分_totalDigits
        {
            get
            {
                return 2;
            }
        }

        /// <remarks/>
        public virtual int 事業主番号_totalDigits
        {
            get
            {
                return 8;
            }
        }

        /// <remarks/>
        public virtual int 収入金額_譲渡_未公開分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 収入金額_譲渡_上場分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 収入金額_その他_未公開分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 収入金額_その他_上場分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 収入金額_小計_未公開分_totalDigits
        {
            get
            {
                return 10;
            }
        }

        /// <remarks/>
        public virtual int 収入金額_小計_上場分_totalDigits
        {
            get
            {
                return 10;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_取得費_未公開分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_取得費_上場分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_その他_名称_totalDigits
        {
            get
            {
                return 20;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_その他_未公開分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_その他_上場分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_小計_未公開分_totalDigits
        {
            get
            {
                return 10;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_小計_上場分_totalDigits
        {
            get
            {
                return 10;
            }
        }

        /// <remarks/>
        public virtual int 特定管理株式等のみなし譲渡損失の金額_未公開分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 差引金額_未公開分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 差引金額_上場分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 特定投資株式の取得に要した金額の控除_未公開分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 特定投資株式の取得に要した金額の控除_上場分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 所得金額_未公開分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 所得金額_上場分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 損失の金額_未公開分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 損失の金額_上場分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 所得金額_上場分_特定権利行使株式分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 繰越控除後の所得金額_未公開分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 繰越控除後の所得金額_上場分_totalDigits
        {
            get
            {
                return 9;
            }
        }

        /// <remarks/>
        public virtual int 特例適用条文上段_条文_totalDigits
        {
            get
            {
                return 2;
            }
        }

        /// <remarks/>
        public virtual int 特例適用条文上段_枝番号_totalDigits
        {
            get
            {
                return 6;
            }
        }

        /// <remarks/>
        public virtual int 特例適用条文下段_条文_totalDigits
        {
            get
            {
                return 2;
            }
        }

        /// <remarks/>
        public virtual int 特例適用条文下段_枝番号_totalDigits
        {
            get
            {
                return 6;
            }
        }
        #endregion

        #region fractionDigits プロパティ

        /// <remarks/>
        public virtual int 年分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 収入金額_譲渡_未公開分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 収入金額_譲渡_上場分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 収入金額_その他_未公開分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 収入金額_その他_上場分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 収入金額_小計_未公開分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 収入金額_小計_上場分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_取得費_未公開分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_取得費_上場分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_その他_未公開分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_その他_上場分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_小計_未公開分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 必要経費又は譲渡に要した費用等_小計_上場分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 特定管理株式等のみなし譲渡損失の金額_未公開分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 差引金額_未公開分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 差引金額_上場分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 特定投資株式の取得に要した金額の控除_未公開分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 特定投資株式の取得に要した金額の控除_上場分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 所得金額_未公開分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 所得金額_上場分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 損失の金額_未公開分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 損失の金額_上場分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 所得金額_上場分_特定権利行使株式分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 繰越控除後の所得金額_未公開分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 繰越控除後の所得金額_上場分_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 特例適用条文上段_条文_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual int 特例適用条文下段_条文_fractionDigits
        {
            get
            {
                return 0;
            }
        }
        #endregion

        #region プロパティ変更通知イベント

        /// <remarks/>
        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if ((handler != null))
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
