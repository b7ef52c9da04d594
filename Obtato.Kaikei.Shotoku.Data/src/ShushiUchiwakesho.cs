// Form data classes that the other files of this part derive from or hold (the generated
// files for them are not in the source): their members are the ones the forms and the
// business logic use.
namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>収支内訳書（一般用）</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContract(Name = "収支内訳書_一般用")]
    public class 収支内訳書_一般用 : System.ComponentModel.INotifyPropertyChanged
    {
        private decimal? 年分Field;
        private System.DateTime? 提出年月日Field;
        private System.DateTime? 事業期間_自Field;
        private System.DateTime? 事業期間_至Field;
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page1> Page1Field;
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2> Page2Field;

        public 収支内訳書_一般用()
        {
            this.Page1Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page1>();
            this.Page2Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2>();
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 0)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 年分
        {
            get { return this.年分Field; }
            set { if (!object.Equals(this.年分Field, value)) { this.年分Field = value; this.OnPropertyChanged("年分"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 1)]
        [System.Runtime.Serialization.DataMember]
        public System.DateTime? 提出年月日
        {
            get { return this.提出年月日Field; }
            set { if (!object.Equals(this.提出年月日Field, value)) { this.提出年月日Field = value; this.OnPropertyChanged("提出年月日"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 2)]
        [System.Runtime.Serialization.DataMember]
        public System.DateTime? 事業期間_自
        {
            get { return this.事業期間_自Field; }
            set { if (!object.Equals(this.事業期間_自Field, value)) { this.事業期間_自Field = value; this.OnPropertyChanged("事業期間_自"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 3)]
        [System.Runtime.Serialization.DataMember]
        public System.DateTime? 事業期間_至
        {
            get { return this.事業期間_至Field; }
            set { if (!object.Equals(this.事業期間_至Field, value)) { this.事業期間_至Field = value; this.OnPropertyChanged("事業期間_至"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 4)]
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page1> Page1
        {
            get { return this.Page1Field; }
            set { if (!object.ReferenceEquals(this.Page1Field, value)) { this.Page1Field = value; this.OnPropertyChanged("Page1"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 5)]
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2> Page2
        {
            get { return this.Page2Field; }
            set { if (!object.ReferenceEquals(this.Page2Field, value)) { this.Page2Field = value; this.OnPropertyChanged("Page2"); } }
        }

        private Obtato.CommonApp.WPF.Control.Misc.MinusSignType _MinusSign;

        /// <summary>マイナス符号の種類（表示設定のもの）</summary>
        [System.Xml.Serialization.XmlIgnore]
        public Obtato.CommonApp.WPF.Control.Misc.MinusSignType MinusSign
        {
            get { return this._MinusSign; }
            set
            {
                if (this._MinusSign != GlobalValue.MinusSign)
                {
                    this._MinusSign = GlobalValue.MinusSign;
                    this.OnPropertyChanged("MinusSign");
                }
            }
        }

        public static int 収支内訳書_一般用Page1給料賃金Lines = 3;
        public static int 収支内訳書_一般用Page1税理士等の報酬Lines = 2;
        public static int 収支内訳書_一般用Page1事業専従者Lines = 3;
        public static int 収支内訳書_一般用Page2売上金額Lines = 4;
        public static int 収支内訳書_一般用Page2仕入金額Lines = 4;
        public static int 収支内訳書_一般用Page2固定資産Lines = 7;
        public static int 収支内訳書_一般用Page2利子割引料Lines = 2;
        public static int 収支内訳書_一般用Page2地代家賃Lines = 2;
        public static int 収支内訳書_一般用Page2特殊事情Lines = 8;

        public static 収支内訳書_一般用 CreateDefault(int currentNendo)
        {
            return CreateDefault((JNendo)(currentNendo + 1988));
        }

        public static 収支内訳書_一般用 CreateDefault(JNendo currentNendo)
        {
            return new 収支内訳書_一般用
            {
                Page1 = { CreatePage1() },
                Page2 = { CreatePage2(currentNendo) },
            };
        }

        public static 収支内訳書_一般用 CreateDefault()
        {
            return CreateDefault(JNendo.Unknown);
        }

        public static 収支内訳書_一般用Page1 CreatePage1()
        {
            var page = new 収支内訳書_一般用Page1();
            for (int i = 0; i < 収支内訳書_一般用Page1給料賃金Lines; i++)
            {
                page.給料賃金.Add(new 収支内訳書_一般用Page1給料賃金());
            }
            for (int i = 0; i < 収支内訳書_一般用Page1税理士等の報酬Lines; i++)
            {
                page.税理士等の報酬.Add(new 収支内訳書_一般用Page1税理士等の報酬());
            }
            for (int i = 0; i < 収支内訳書_一般用Page1事業専従者Lines; i++)
            {
                page.事業専従者.Add(new 収支内訳書_一般用Page1事業専従者());
            }
            return page;
        }

        /// <summary>
        /// From 令和元年分 the page carries the reduced-rate items (V8_0), and from 令和5年分 the sales and
        /// purchase rows carry the invoice items (V12).
        /// </summary>
        public static 収支内訳書_一般用Page2 CreatePage2(JNendo currentNendo = JNendo.Unknown)
        {
            収支内訳書_一般用Page2 page;
            if (currentNendo >= JNendo.R05)
            {
                page = new 収支内訳書_一般用Page2_V12();
            }
            else if (currentNendo >= JNendo.令和元年)
            {
                page = new 収支内訳書_一般用Page2_V8_0();
            }
            else
            {
                page = new 収支内訳書_一般用Page2();
            }
            var v12 = currentNendo >= JNendo.R05;
            for (int i = 0; i < 収支内訳書_一般用Page2売上金額Lines; i++)
            {
                page.売上金額.Add(v12 ? new 収支内訳書_一般用Page2売上金額_V12() : new 収支内訳書_一般用Page2売上金額());
            }
            for (int i = 0; i < 収支内訳書_一般用Page2仕入金額Lines; i++)
            {
                page.仕入金額.Add(v12 ? new 収支内訳書_一般用Page2仕入金額_V12() : new 収支内訳書_一般用Page2仕入金額());
            }
            for (int i = 0; i < 収支内訳書_一般用Page2固定資産Lines; i++)
            {
                page.固定資産.Add(new 収支内訳書_一般用Page2固定資産());
            }
            for (int i = 0; i < 収支内訳書_一般用Page2利子割引料Lines; i++)
            {
                page.利子割引料.Add(new 収支内訳書_一般用Page2利子割引料());
            }
            for (int i = 0; i < 収支内訳書_一般用Page2地代家賃Lines; i++)
            {
                page.地代家賃.Add(new 収支内訳書_一般用Page2地代家賃());
            }
            for (int i = 0; i < 収支内訳書_一般用Page2特殊事情Lines; i++)
            {
                page.特殊事情.Add(new 収支内訳書_一般用Page2特殊事情());
            }
            return page;
        }

        /// <summary>
        /// A continuation page 2 of the same version as the first one.
        /// </summary>
        public static 収支内訳書_一般用Page2 CreatePage2Next(収支内訳書_一般用Page2 page2Head)
        {
            var nendo = JNendo.Unknown;
            if (page2Head is 収支内訳書_一般用Page2_V12)
            {
                nendo = JNendo.R05;
            }
            else if (page2Head is 収支内訳書_一般用Page2_V8_0)
            {
                nendo = JNendo.令和元年;
            }
            return CreatePage2(nendo);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>収支内訳書（一般用）2ページ（令和元年分以降）</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Xml.Serialization.XmlInclude(typeof(収支内訳書_一般用Page2_V12))]
    [System.Runtime.Serialization.DataContract(Name = "収支内訳書_一般用Page2_V8_0")]
    [System.Runtime.Serialization.KnownType(typeof(収支内訳書_一般用Page2_V12))]
    public class 収支内訳書_一般用Page2_V8_0 : 収支内訳書_一般用Page2, System.ComponentModel.INotifyPropertyChanged
    {
        private bool 売上仕入金額_軽減税率対象_表示チェックField;
        private decimal? 売上金額_軽減税率対象Field;
        private decimal? 仕入金額_軽減税率対象Field;

        /// <summary>うち軽減税率対象の欄を表示するか (taxed businesses on accounting 26.1 or later)</summary>
        [System.Xml.Serialization.XmlElement(Order = 0)]
        [System.Runtime.Serialization.DataMember]
        public bool 売上仕入金額_軽減税率対象_表示チェック
        {
            get { return this.売上仕入金額_軽減税率対象_表示チェックField; }
            set { if (this.売上仕入金額_軽減税率対象_表示チェックField != value) { this.売上仕入金額_軽減税率対象_表示チェックField = value; this.OnPropertyChanged("売上仕入金額_軽減税率対象_表示チェック"); } }
        }

        /// <summary>売上（収入）金額のうち軽減税率対象</summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 1)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 売上金額_軽減税率対象
        {
            get { return this.売上金額_軽減税率対象Field; }
            set { if (!this.売上金額_軽減税率対象Field.Equals(value)) { this.売上金額_軽減税率対象Field = value; this.OnPropertyChanged("売上金額_軽減税率対象"); } }
        }

        /// <summary>仕入金額のうち軽減税率対象</summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 2)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 仕入金額_軽減税率対象
        {
            get { return this.仕入金額_軽減税率対象Field; }
            set { if (!this.仕入金額_軽減税率対象Field.Equals(value)) { this.仕入金額_軽減税率対象Field = value; this.OnPropertyChanged("仕入金額_軽減税率対象"); } }
        }
    }

    /// <summary>収支内訳書（一般用）本年中における特殊事情</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContract(Name = "収支内訳書_一般用Page2特殊事情")]
    public class 収支内訳書_一般用Page2特殊事情 : System.ComponentModel.INotifyPropertyChanged
    {
        private 特殊事情Type 特殊事情Field;

        public 収支内訳書_一般用Page2特殊事情()
        {
            this.特殊事情Field = new 特殊事情Type();
        }

        [System.Xml.Serialization.XmlElement(Order = 0)]
        [System.Runtime.Serialization.DataMember]
        public 特殊事情Type 特殊事情
        {
            get { return this.特殊事情Field; }
            set { if (!object.ReferenceEquals(this.特殊事情Field, value)) { this.特殊事情Field = value; this.OnPropertyChanged("特殊事情"); } }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>収支内訳書（不動産所得用）</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Xml.Serialization.XmlInclude(typeof(収支内訳書_不動産所得用_V4_0))]
    [System.Runtime.Serialization.DataContract(Name = "収支内訳書_不動産所得用")]
    [System.Runtime.Serialization.KnownType(typeof(収支内訳書_不動産所得用_V4_0))]
    public class 収支内訳書_不動産所得用 : System.ComponentModel.INotifyPropertyChanged
    {
        private decimal? 年分Field;
        private System.DateTime? 提出年月日Field;
        private System.DateTime? 事業期間_自Field;
        private System.DateTime? 事業期間_至Field;
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page1> Page1Field;
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2> Page2Field;

        public 収支内訳書_不動産所得用()
        {
            this.Page1Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page1>();
            this.Page2Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2>();
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 0)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 年分
        {
            get { return this.年分Field; }
            set { if (!object.Equals(this.年分Field, value)) { this.年分Field = value; this.OnPropertyChanged("年分"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 1)]
        [System.Runtime.Serialization.DataMember]
        public System.DateTime? 提出年月日
        {
            get { return this.提出年月日Field; }
            set { if (!object.Equals(this.提出年月日Field, value)) { this.提出年月日Field = value; this.OnPropertyChanged("提出年月日"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 2)]
        [System.Runtime.Serialization.DataMember]
        public System.DateTime? 事業期間_自
        {
            get { return this.事業期間_自Field; }
            set { if (!object.Equals(this.事業期間_自Field, value)) { this.事業期間_自Field = value; this.OnPropertyChanged("事業期間_自"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 3)]
        [System.Runtime.Serialization.DataMember]
        public System.DateTime? 事業期間_至
        {
            get { return this.事業期間_至Field; }
            set { if (!object.Equals(this.事業期間_至Field, value)) { this.事業期間_至Field = value; this.OnPropertyChanged("事業期間_至"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 4)]
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page1> Page1
        {
            get { return this.Page1Field; }
            set { if (!object.ReferenceEquals(this.Page1Field, value)) { this.Page1Field = value; this.OnPropertyChanged("Page1"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 5)]
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2> Page2
        {
            get { return this.Page2Field; }
            set { if (!object.ReferenceEquals(this.Page2Field, value)) { this.Page2Field = value; this.OnPropertyChanged("Page2"); } }
        }

        private Obtato.CommonApp.WPF.Control.Misc.MinusSignType _MinusSign;

        /// <summary>マイナス符号の種類（表示設定のもの）</summary>
        [System.Xml.Serialization.XmlIgnore]
        public Obtato.CommonApp.WPF.Control.Misc.MinusSignType MinusSign
        {
            get { return this._MinusSign; }
            set
            {
                if (this._MinusSign != GlobalValue.MinusSign)
                {
                    this._MinusSign = GlobalValue.MinusSign;
                    this.OnPropertyChanged("MinusSign");
                }
            }
        }

        public static int 収支内訳書_不動産所得用Page1不動産所得収入内訳Lines = 8;
        public static int 収支内訳書_不動産所得用Page1事業専従者Lines = 3;
        public static int 収支内訳書_不動産所得用Page2固定資産Lines = 8;
        public static int 収支内訳書_不動産所得用Page2地代家賃Lines = 2;
        public static int 収支内訳書_不動産所得用Page2借入金利子Lines = 2;
        public static int 収支内訳書_不動産所得用Page2修繕費Lines = 2;
        public static int 収支内訳書_不動産所得用Page2税理士等の報酬Lines = 2;
        public static int 収支内訳書_不動産所得用Page2特殊事情Lines = 8;

        public static 収支内訳書_不動産所得用 CreateDefault(int currentNendo)
        {
            return CreateDefault((JNendo)(currentNendo + 1988));
        }

        /// <summary>
        /// After 平成23年分 the statement is the V4_0 form; from 令和5年分 the income rows carry the
        /// invoice items (V12).
        /// </summary>
        public static 収支内訳書_不動産所得用 CreateDefault(JNendo currentNendo)
        {
            var data = currentNendo > JNendo.平成23年 ? new 収支内訳書_不動産所得用_V4_0() : new 収支内訳書_不動産所得用();
            data.Page1.Add(CreatePage1(currentNendo));
            data.Page2.Add(CreatePage2());
            return data;
        }

        public static 収支内訳書_不動産所得用 CreateDefault()
        {
            return CreateDefault(JNendo.Unknown);
        }

        public static 収支内訳書_不動産所得用Page1 CreatePage1(JNendo currentNendo = JNendo.Unknown)
        {
            var page = new 収支内訳書_不動産所得用Page1();
            for (int i = 0; i < 収支内訳書_不動産所得用Page1不動産所得収入内訳Lines; i++)
            {
                page.不動産所得収入内訳.Add(currentNendo >= JNendo.R05 ? new 収支内訳書_不動産所得用Page1不動産所得収入内訳_V12() : new 収支内訳書_不動産所得用Page1不動産所得収入内訳());
            }
            for (int i = 0; i < 収支内訳書_不動産所得用Page1事業専従者Lines; i++)
            {
                page.事業専従者.Add(new 収支内訳書_不動産所得用Page1事業専従者());
            }
            return page;
        }

        public static 収支内訳書_不動産所得用Page2 CreatePage2()
        {
            var page = new 収支内訳書_不動産所得用Page2();
            for (int i = 0; i < 収支内訳書_不動産所得用Page2固定資産Lines; i++)
            {
                page.固定資産.Add(new 収支内訳書_不動産所得用Page2固定資産());
            }
            for (int i = 0; i < 収支内訳書_不動産所得用Page2地代家賃Lines; i++)
            {
                page.地代家賃.Add(new 収支内訳書_不動産所得用Page2地代家賃());
            }
            for (int i = 0; i < 収支内訳書_不動産所得用Page2借入金利子Lines; i++)
            {
                page.借入金利子.Add(new 収支内訳書_不動産所得用Page2借入金利子());
            }
            for (int i = 0; i < 収支内訳書_不動産所得用Page2修繕費Lines; i++)
            {
                page.修繕費.Add(new 収支内訳書_不動産所得用Page2修繕費());
            }
            for (int i = 0; i < 収支内訳書_不動産所得用Page2税理士等の報酬Lines; i++)
            {
                page.税理士等の報酬.Add(new 収支内訳書_不動産所得用Page2税理士等の報酬());
            }
            for (int i = 0; i < 収支内訳書_不動産所得用Page2特殊事情Lines; i++)
            {
                page.特殊事情.Add(new 収支内訳書_不動産所得用Page2特殊事情());
            }
            return page;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>収支内訳書（不動産所得用）（平成24年分以降）</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContract(Name = "収支内訳書_不動産所得用_V4_0")]
    public class 収支内訳書_不動産所得用_V4_0 : 収支内訳書_不動産所得用, System.ComponentModel.INotifyPropertyChanged
    {
        private bool isFudosanKengyoField;

        /// <summary>不動産兼業か（画面の入力規制に使う）</summary>
        [System.Xml.Serialization.XmlElement(Order = 0)]
        [System.Runtime.Serialization.DataMember]
        public bool IsFudosanKengyo
        {
            get { return this.isFudosanKengyoField; }
            set { if (this.isFudosanKengyoField != value) { this.isFudosanKengyoField = value; this.OnPropertyChanged("IsFudosanKengyo"); } }
        }
    }
}
