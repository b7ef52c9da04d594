namespace Obtato.Kaikei.Shotoku.Data {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1_V2_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1_V5_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1_V6_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1_V10))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage1_V11))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1_V5_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1_V6_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1_V10))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage1_V11))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [System.ComponentModel.DesignerCategory("code")]
    public class 申告書BPage1 : System.ComponentModel.INotifyPropertyChanged {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily")]
        public 申告書BPage1()
        {
            this.oCR印刷オプションField = new 申告書BPage1OCR印刷オプション();
            
            this.税理士_加入者番号Field = new 加入者番号Type();
            this.税理士_市内局番Field = new 市内局番Type();
            this.税理士_市外局番Field = new 市外局番Type();
            this.税理士_氏名Field = new B表氏名Type();

            this.延納の届出Field = new 申告書BPage1延納の届出();
            this.その他Field = new 申告書BPage1その他();
            this.税金の計算Field = new 申告書BPage1税金の計算();
            this.差引金額Field = new 申告書BPage1差引金額();
            this.所得金額Field = new 申告書BPage1所得金額();
            this.収入金額等Field = new 申告書BPage1収入金額等();

            this.電話番号_加入者番号Field = new 加入者番号Type();
            this.電話番号_市内局番Field = new 市内局番Type();
            this.電話番号_市外局番Field = new 市外局番Type();
            this.続柄Field = new B表続柄8Type();
            this.世帯主氏名Field = new B表氏名Type();
            this.屋号Field = new 屋号Type();
            this.職業Field = new 業種名Type();
            this.氏名Field = new B表氏名Type();
            this.フリガナField = new B表フリガナType();
            this.平成XX年1月1日の住所_下段Field = new 住所Type();
            this.平成XX年1月1日の住所_上段Field = new 住所Type();
            this.住所_下段Field = new 住所Type();
            this.住所_上段Field = new 住所Type();
            this.納税地Field = new 申告書BPage1納税地();
        }
        private string 税務署長Field;

        private string 郵便番号_郵便区番号Field;

        private string 郵便番号_町域番号Field;

        private 申告書BPage1納税地 納税地Field;

        private 住所Type 住所_上段Field;

        private 住所Type 住所_下段Field;

        private decimal 平成XX年1月1日の住所Field;

        private bool 平成XX年1月1日の住所_編集Field;

        private 住所Type 平成XX年1月1日の住所_上段Field;

        private 住所Type 平成XX年1月1日の住所_下段Field;

        private B表フリガナType フリガナField;

        private B表氏名Type 氏名Field;

        private 申告書BPage1性別 性別Field;

        private 業種名Type 職業Field;

        private 屋号Type 屋号Field;

        private B表氏名Type 世帯主氏名Field;

        private B表続柄8Type 続柄Field;

        private System.Nullable<System.DateTime> 生年月日Field;

        private 申告書BPage1電話番号種別 電話番号種別Field;

        private 市外局番Type 電話番号_市外局番Field;

        private 市内局番Type 電話番号_市内局番Field;

        private 加入者番号Type 電話番号_加入者番号Field;

        private string 事業主番号Field;

        private bool 翌年以降送付不要Field;

        private 申告書BPage1収入金額等 収入金額等Field;

        private 申告書BPage1所得金額 所得金額Field;

        private 申告書BPage1差引金額 差引金額Field;

        private 申告書BPage1税金の計算 税金の計算Field;

        private 申告書BPage1その他 その他Field;

        private 申告書BPage1延納の届出 延納の届出Field;

        private string 銀行名Field;

        private System.Nullable<申告書BPage1銀行区分> 銀行区分Field;

        private string 本支店名Field;

        private System.Nullable<申告書BPage1本支店区分> 本支店区分Field;

        private string 郵便局名Field;

        private System.Nullable<申告書BPage1預金種類> 預金種類Field;

        private string 預金種類_その他Field;

        private string 口座記号番号Field;

        private B表氏名Type 税理士_氏名Field;

        private 市外局番Type 税理士_市外局番Field;

        private 市内局番Type 税理士_市内局番Field;

        private 加入者番号Type 税理士_加入者番号Field;

        private bool 第30条_書面届出有Field;

        private bool 第33条_書面届出有Field;

        private 申告書BPage1OCR印刷オプション oCR印刷オプションField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public string 税務署長 {
            get {
                return this.税務署長Field;
            }
            set {
                if ((this.税務署長Field != value)) {
                    this.税務署長Field = value;
                    OnPropertyChanged("税務署長");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public string 郵便番号_郵便区番号 {
            get {
                return this.郵便番号_郵便区番号Field;
            }
            set {
                if ((this.郵便番号_郵便区番号Field != value)) {
                    this.郵便番号_郵便区番号Field = value;
                    OnPropertyChanged("郵便番号_郵便区番号");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public string 郵便番号_町域番号 {
            get {
                return this.郵便番号_町域番号Field;
            }
            set {
                if ((this.郵便番号_町域番号Field != value)) {
                    this.郵便番号_町域番号Field = value;
                    OnPropertyChanged("郵便番号_町域番号");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 申告書BPage1納税地 納税地 {
            get {
                return this.納税地Field;
            }
            set {
                if ((object.ReferenceEquals(this.納税地Field, value) != true)) {
                    this.納税地Field = value;
                    OnPropertyChanged("納税地");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 住所Type 住所_上段 {
            get {
                return this.住所_上段Field;
            }
            set {
                if ((object.ReferenceEquals(this.住所_上段Field, value) != true)) {
                    this.住所_上段Field = value;
                    OnPropertyChanged("住所_上段");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 住所Type 住所_下段 {
            get {
                return this.住所_下段Field;
            }
            set {
                if ((object.ReferenceEquals(this.住所_下段Field, value) != true)) {
                    this.住所_下段Field = value;
                    OnPropertyChanged("住所_下段");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public decimal 平成XX年1月1日の住所 {
            get {
                return this.平成XX年1月1日の住所Field;
            }
            set {
                if ((this.平成XX年1月1日の住所Field != value)) {
                    this.平成XX年1月1日の住所Field = value;
                    OnPropertyChanged("平成XX年1月1日の住所");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool 平成XX年1月1日の住所_編集 {
            get {
                return this.平成XX年1月1日の住所_編集Field;
            }
            set {
                if ((this.平成XX年1月1日の住所_編集Field != value)) {
                    this.平成XX年1月1日の住所_編集Field = value;
                    OnPropertyChanged("平成XX年1月1日の住所_編集");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 住所Type 平成XX年1月1日の住所_上段 {
            get {
                return this.平成XX年1月1日の住所_上段Field;
            }
            set {
                if ((object.ReferenceEquals(this.平成XX年1月1日の住所_上段Field, value) != true)) {
                    this.平成XX年1月1日の住所_上段Field = value;
                    OnPropertyChanged("平成XX年1月1日の住所_上段");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 住所Type 平成XX年1月1日の住所_下段 {
            get {
                return this.平成XX年1月1日の住所_下段Field;
            }
            set {
                if ((object.ReferenceEquals(this.平成XX年1月1日の住所_下段Field, value) != true)) {
                    this.平成XX年1月1日の住所_下段Field = value;
                    OnPropertyChanged("平成XX年1月1日の住所_下段");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public B表フリガナType フリガナ {
            get {
                return this.フリガナField;
            }
            set {
                if ((object.ReferenceEquals(this.フリガナField, value) != true)) {
                    this.フリガナField = value;
                    OnPropertyChanged("フリガナ");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public B表氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.氏名Field, value) != true)) {
                    this.氏名Field = value;
                    OnPropertyChanged("氏名");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 申告書BPage1性別 性別 {
            get {
                return this.性別Field;
            }
            set {
                if ((this.性別Field != value)) {
                    this.性別Field = value;
                    OnPropertyChanged("性別");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 業種名Type 職業 {
            get {
                return this.職業Field;
            }
            set {
                if ((object.ReferenceEquals(this.職業Field, value) != true)) {
                    this.職業Field = value;
                    OnPropertyChanged("職業");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 屋号Type 屋号 {
            get {
                return this.屋号Field;
            }
            set {
                if ((object.ReferenceEquals(this.屋号Field, value) != true)) {
                    this.屋号Field = value;
                    OnPropertyChanged("屋号");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public B表氏名Type 世帯主氏名 {
            get {
                return this.世帯主氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.世帯主氏名Field, value) != true)) {
                    this.世帯主氏名Field = value;
                    OnPropertyChanged("世帯主氏名");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public B表続柄8Type 続柄 {
            get {
                return this.続柄Field;
            }
            set {
                if ((object.ReferenceEquals(this.続柄Field, value) != true)) {
                    this.続柄Field = value;
                    OnPropertyChanged("続柄");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<System.DateTime> 生年月日 {
            get {
                return this.生年月日Field;
            }
            set {
                if ((this.生年月日Field.Equals(value) != true)) {
                    this.生年月日Field = value;
                    OnPropertyChanged("生年月日");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 申告書BPage1電話番号種別 電話番号種別 {
            get {
                return this.電話番号種別Field;
            }
            set {
                if ((this.電話番号種別Field != value)) {
                    this.電話番号種別Field = value;
                    OnPropertyChanged("電話番号種別");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 市外局番Type 電話番号_市外局番 {
            get {
                return this.電話番号_市外局番Field;
            }
            set {
                if ((object.ReferenceEquals(this.電話番号_市外局番Field, value) != true)) {
                    this.電話番号_市外局番Field = value;
                    OnPropertyChanged("電話番号_市外局番");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 市内局番Type 電話番号_市内局番 {
            get {
                return this.電話番号_市内局番Field;
            }
            set {
                if ((object.ReferenceEquals(this.電話番号_市内局番Field, value) != true)) {
                    this.電話番号_市内局番Field = value;
                    OnPropertyChanged("電話番号_市内局番");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 加入者番号Type 電話番号_加入者番号 {
            get {
                return this.電話番号_加入者番号Field;
            }
            set {
                if ((object.ReferenceEquals(this.電話番号_加入者番号Field, value) != true)) {
                    this.電話番号_加入者番号Field = value;
                    OnPropertyChanged("電話番号_加入者番号");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public string 事業主番号 {
            get {
                return this.事業主番号Field;
            }
            set {
                if ((this.事業主番号Field != value)) {
                    this.事業主番号Field = value;
                    OnPropertyChanged("事業主番号");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool 翌年以降送付不要 {
            get {
                return this.翌年以降送付不要Field;
            }
            set {
                if ((this.翌年以降送付不要Field != value)) {
                    this.翌年以降送付不要Field = value;
                    OnPropertyChanged("翌年以降送付不要");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 申告書BPage1収入金額等 収入金額等 {
            get {
                return this.収入金額等Field;
            }
            set {
                if ((object.ReferenceEquals(this.収入金額等Field, value) != true)) {
                    this.収入金額等Field = value;
                    OnPropertyChanged("収入金額等");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 申告書BPage1所得金額 所得金額 {
            get {
                return this.所得金額Field;
            }
            set {
                if ((object.ReferenceEquals(this.所得金額Field, value) != true)) {
                    this.所得金額Field = value;
                    OnPropertyChanged("所得金額");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 申告書BPage1差引金額 差引金額 {
            get {
                return this.差引金額Field;
            }
            set {
                if ((object.ReferenceEquals(this.差引金額Field, value) != true)) {
                    this.差引金額Field = value;
                    OnPropertyChanged("差引金額");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 申告書BPage1税金の計算 税金の計算 {
            get {
                return this.税金の計算Field;
            }
            set {
                if ((object.ReferenceEquals(this.税金の計算Field, value) != true)) {
                    this.税金の計算Field = value;
                    OnPropertyChanged("税金の計算");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 申告書BPage1その他 その他 {
            get {
                return this.その他Field;
            }
            set {
                if ((object.ReferenceEquals(this.その他Field, value) != true)) {
                    this.その他Field = value;
                    OnPropertyChanged("その他");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 申告書BPage1延納の届出 延納の届出 {
            get {
                return this.延納の届出Field;
            }
            set {
                if ((object.ReferenceEquals(this.延納の届出Field, value) != true)) {
                    this.延納の届出Field = value;
                    OnPropertyChanged("延納の届出");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public string 銀行名 {
            get {
                return this.銀行名Field;
            }
            set {
                if ((this.銀行名Field != value)) {
                    this.銀行名Field = value;
                    OnPropertyChanged("銀行名");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<申告書BPage1銀行区分> 銀行区分 {
            get {
                return this.銀行区分Field;
            }
            set {
                if ((this.銀行区分Field.Equals(value) != true)) {
                    this.銀行区分Field = value;
                    OnPropertyChanged("銀行区分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public string 本支店名 {
            get {
                return this.本支店名Field;
            }
            set {
                if ((this.本支店名Field != value)) {
                    this.本支店名Field = value;
                    OnPropertyChanged("本支店名");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<申告書BPage1本支店区分> 本支店区分 {
            get {
                return this.本支店区分Field;
            }
            set {
                if ((this.本支店区分Field.Equals(value) != true)) {
                    this.本支店区分Field = value;
                    OnPropertyChanged("本支店区分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public string 郵便局名 {
            get {
                return this.郵便局名Field;
            }
            set {
                if ((this.郵便局名Field != value)) {
                    this.郵便局名Field = value;
                    OnPropertyChanged("郵便局名");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<申告書BPage1預金種類> 預金種類 {
            get {
                return this.預金種類Field;
            }
            set {
                if ((this.預金種類Field.Equals(value) != true)) {
                    this.預金種類Field = value;
                    OnPropertyChanged("預金種類");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public string 預金種類_その他 {
            get {
                return this.預金種類_その他Field;
            }
            set {
                if ((this.預金種類_その他Field != value)) {
                    this.預金種類_その他Field = value;
                    OnPropertyChanged("預金種類_その他");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public string 口座記号番号 {
            get {
                return this.口座記号番号Field;
            }
            set {
                if ((this.口座記号番号Field != value)) {
                    this.口座記号番号Field = value;
                    OnPropertyChanged("口座記号番号");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public B表氏名Type 税理士_氏名 {
            get {
                return this.税理士_氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.税理士_氏名Field, value) != true)) {
                    this.税理士_氏名Field = value;
                    OnPropertyChanged("税理士_氏名");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 市外局番Type 税理士_市外局番 {
            get {
                return this.税理士_市外局番Field;
            }
            set {
                if ((object.ReferenceEquals(this.税理士_市外局番Field, value) != true)) {
                    this.税理士_市外局番Field = value;
                    OnPropertyChanged("税理士_市外局番");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 市内局番Type 税理士_市内局番 {
            get {
                return this.税理士_市内局番Field;
            }
            set {
                if ((object.ReferenceEquals(this.税理士_市内局番Field, value) != true)) {
                    this.税理士_市内局番Field = value;
                    OnPropertyChanged("税理士_市内局番");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 加入者番号Type 税理士_加入者番号 {
            get {
                return this.税理士_加入者番号Field;
            }
            set {
                if ((object.ReferenceEquals(this.税理士_加入者番号Field, value) != true)) {
                    this.税理士_加入者番号Field = value;
                    OnPropertyChanged("税理士_加入者番号");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool 第30条_書面届出有 {
            get {
                return this.第30条_書面届出有Field;
            }
            set {
                if ((this.第30条_書面届出有Field != value)) {
                    this.第30条_書面届出有Field = value;
                    OnPropertyChanged("第30条_書面届出有");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool 第33条_書面届出有 {
            get {
                return this.第33条_書面届出有Field;
            }
            set {
                if ((this.第33条_書面届出有Field != value)) {
                    this.第33条_書面届出有Field = value;
                    OnPropertyChanged("第33条_書面届出有");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 申告書BPage1OCR印刷オプション OCR印刷オプション {
            get {
                return this.oCR印刷オプションField;
            }
            set {
                if ((object.ReferenceEquals(this.oCR印刷オプションField, value) != true)) {
                    this.oCR印刷オプションField = value;
                    OnPropertyChanged("OCR印刷オプション");
                }
            }
        }


        /// <summary>
        /// 総所得金額を保持(一時的に保持する――所得から雑損の合算を連動させる為)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public decimal? 総所得金額 { get; set; }

        /// <summary>
        /// 合計所得金額を保持(一時的に保持する――所得から雑損の特別適用の合算を連動させる為)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public decimal? 合計所得金額 { get; set; }

        public virtual  int 税務署長_totalDigits
        {
            get { return 12; }
        }
        public virtual int 郵便番号_郵便区番号_totalDigits
        {
            get { return 3; }
        }
        public virtual int 郵便番号_町域番号_totalDigits
        {
            get { return 4; }
        }
        public virtual int 事業主番号_totalDigits
        {
            get { return 8; }
        }
        public virtual int 銀行名_totalDigits
        {
            get { return 16; }
        }
        public virtual int 本支店名_totalDigits
        {
            get { return 16; }
        }
        public virtual int 郵便局名_totalDigits
        {
            get { return 16; }
        }
        public virtual int 預金種類_その他_totalDigits
        {
            get { return 6; }
        }
        public virtual int 口座記号番号_totalDigits
        {
            get { return 14; }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName) {
            var handler = PropertyChanged;
            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        public void ResetTemporary()
        {
            総所得金額 = null;
            合計所得金額 = null;
        }
    }
    #region 納税地
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
	[System.SerializableAttribute()]
	[System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage1納税地")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
	[System.ComponentModel.DesignerCategory("code")]
	public class 申告書BPage1納税地 : System.ComponentModel.INotifyPropertyChanged {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily")]
        public 申告書BPage1納税地() {
            this.事務所所在地_下段Field = new 住所Type();
            this.事務所所在地_上段Field = new 住所Type();
        }

		private System.Nullable<申告書BPage1納税地種別> 種別Field;
		
		private 住所Type 事務所所在地_上段Field;
		
		private 住所Type 事務所所在地_下段Field;

		/// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<申告書BPage1納税地種別> 種別 {
			get {
				return this.種別Field;
			}
			set {
				if ((this.種別Field.Equals(value) != true)) {
					this.種別Field = value;
					OnPropertyChanged("種別");
				}
			}
		}
		
		/// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public 住所Type 事務所所在地_上段 {
			get {
				return this.事務所所在地_上段Field;
			}
			set {
				if ((object.ReferenceEquals(this.事務所所在地_上段Field, value) != true)) {
					this.事務所所在地_上段Field = value;
					OnPropertyChanged("事務所所在地_上段");
				}
			}
		}
		
		/// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public 住所Type 事務所所在地_下段 {
			get {
				return this.事務所所在地_下段Field;
			}
			set {
				if ((object.ReferenceEquals(this.事務所所在地_下段Field, value) != true)) {
					this.事務所所在地_下段Field = value;
					OnPropertyChanged("事務所所在地_下段");
				}
			}
		}
		
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName) {
            var handler = PropertyChanged;
            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    #endregion
}
