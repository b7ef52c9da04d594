// Form data classes that the other files of this part derive from or hold (the generated
// files for them are not in the source): their members are the ones the forms and the
// business logic use.
namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>青色申告決算書（農業所得用）</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Xml.Serialization.XmlInclude(typeof(青色申告決算書_農業所得用_V12))]
    [System.Runtime.Serialization.DataContract(Name = "青色申告決算書_農業所得用")]
    [System.Runtime.Serialization.KnownType(typeof(青色申告決算書_農業所得用_V12))]
    public class 青色申告決算書_農業所得用 : System.ComponentModel.INotifyPropertyChanged
    {
        private decimal? 年分Field;
        private System.DateTime? 提出年月日Field;
        private System.DateTime? 事業期間_自Field;
        private System.DateTime? 事業期間_至Field;
        private string 事業主番号Field;
        private 青色申告決算書_農業所得用Page1 Page1Field;
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2> Page2Field;
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page3> Page3Field;
        private 青色申告決算書_農業所得用Page4 Page4Field;

        public 青色申告決算書_農業所得用()
        {
            this.Page1Field = new 青色申告決算書_農業所得用Page1();
            this.Page2Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2>();
            this.Page3Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page3>();
            this.Page4Field = new 青色申告決算書_農業所得用Page4();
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
        public string 事業主番号
        {
            get { return this.事業主番号Field; }
            set { if (!object.Equals(this.事業主番号Field, value)) { this.事業主番号Field = value; this.OnPropertyChanged("事業主番号"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 5)]
        [System.Runtime.Serialization.DataMember]
        public 青色申告決算書_農業所得用Page1 Page1
        {
            get { return this.Page1Field; }
            set { if (!object.ReferenceEquals(this.Page1Field, value)) { this.Page1Field = value; this.OnPropertyChanged("Page1"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 6)]
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2> Page2
        {
            get { return this.Page2Field; }
            set { if (!object.ReferenceEquals(this.Page2Field, value)) { this.Page2Field = value; this.OnPropertyChanged("Page2"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 7)]
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page3> Page3
        {
            get { return this.Page3Field; }
            set { if (!object.ReferenceEquals(this.Page3Field, value)) { this.Page3Field = value; this.OnPropertyChanged("Page3"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 8)]
        [System.Runtime.Serialization.DataMember]
        public 青色申告決算書_農業所得用Page4 Page4
        {
            get { return this.Page4Field; }
            set { if (!object.ReferenceEquals(this.Page4Field, value)) { this.Page4Field = value; this.OnPropertyChanged("Page4"); } }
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

        public static int 青色申告決算書_農業所得用Page2収入金額内訳_田畑Lines = 6;
        public static int 青色申告決算書_農業所得用Page2収入金額内訳_果樹Lines = 6;
        public static int 青色申告決算書_農業所得用Page2収入金額内訳_特殊施設Lines = 4;
        public static int 青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他Lines = 6;
        public static int 青色申告決算書_農業所得用Page2収入金額内訳_雑収入Lines = 2;
        public static int 青色申告決算書_農業所得用Page2未収穫農産物Lines = 4;
        public static int 青色申告決算書_農業所得用Page2販売用動物Lines = 4;
        public static int 青色申告決算書_農業所得用Page2種苗飼肥料農薬諸材料Lines = 4;
        public static int 青色申告決算書_農業所得用Page2その他Lines = 4;
        public static int 青色申告決算書_農業所得用Page2雇人費内訳Lines = 2;
        public static int 青色申告決算書_農業所得用Page2専従者給与Lines = 3;
        public static int 青色申告決算書_農業所得用Page3固定資産Lines = 10;
        public static int 青色申告決算書_農業所得用Page3利子割引料Lines = 2;
        public static int 青色申告決算書_農業所得用Page3地代賃借Lines = 2;
        public static int 青色申告決算書_農業所得用Page3税理士等の報酬Lines = 2;
        public static int 青色申告決算書_農業所得用Page3育成費用Lines = 2;
        public static int 青色申告決算書_農業所得用Page3計算方法Lines = 2;
        public static int 青色申告決算書_農業所得用Page4特殊事情Lines = 8;

        public static 青色申告決算書_農業所得用 CreateDefault(int currentNendo)
        {
            return CreateDefault((JNendo)(currentNendo + 1988));
        }

        /// <summary>From 令和5年分 the statement is the V12 form.</summary>
        public static 青色申告決算書_農業所得用 CreateDefault(JNendo currentNendo)
        {
            if (currentNendo >= JNendo.R05)
            {
                return 青色申告決算書_農業所得用_V12.CreateDefault(currentNendo);
            }
            return new 青色申告決算書_農業所得用
            {
                Page1 = CreatePage1(),
                Page2 = { CreatePage2(currentNendo) },
                Page3 = { CreatePage3(currentNendo) },
                Page4 = CreatePage4(),
            };
        }

        public static 青色申告決算書_農業所得用 CreateDefault()
        {
            return CreateDefault(JNendo.Unknown);
        }

        public static 青色申告決算書_農業所得用Page1 CreatePage1()
        {
            return new 青色申告決算書_農業所得用Page1();
        }

        public static 青色申告決算書_農業所得用Page2 CreatePage2(JNendo currentNendo = JNendo.Unknown)
        {
            var page = new 青色申告決算書_農業所得用Page2();
            var v12 = currentNendo >= JNendo.R05;
            for (int i = 0; i < 青色申告決算書_農業所得用Page2収入金額内訳_田畑Lines; i++)
            {
                page.収入金額内訳_田畑.Add(v12 ? new 青色申告決算書_農業所得用Page2収入金額内訳_田畑_V12() : new 青色申告決算書_農業所得用Page2収入金額内訳_田畑());
            }
            for (int i = 0; i < 青色申告決算書_農業所得用Page2収入金額内訳_果樹Lines; i++)
            {
                page.収入金額内訳_果樹.Add(v12 ? new 青色申告決算書_農業所得用Page2収入金額内訳_果樹_V12() : new 青色申告決算書_農業所得用Page2収入金額内訳_果樹());
            }
            for (int i = 0; i < 青色申告決算書_農業所得用Page2収入金額内訳_特殊施設Lines; i++)
            {
                page.収入金額内訳_特殊施設.Add(v12 ? new 青色申告決算書_農業所得用Page2収入金額内訳_特殊施設_V12() : new 青色申告決算書_農業所得用Page2収入金額内訳_特殊施設());
            }
            for (int i = 0; i < 青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他Lines; i++)
            {
                page.収入金額内訳_畜産物その他.Add(v12 ? new 青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他_V12() : new 青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他());
            }
            for (int i = 0; i < 青色申告決算書_農業所得用Page2収入金額内訳_雑収入Lines; i++)
            {
                page.収入金額内訳_雑収入.Add(new 青色申告決算書_農業所得用Page2収入金額内訳_雑収入());
            }
            for (int i = 0; i < 青色申告決算書_農業所得用Page2未収穫農産物Lines; i++)
            {
                page.未収穫農産物.Add(new 青色申告決算書_農業所得用Page2未収穫農産物());
            }
            for (int i = 0; i < 青色申告決算書_農業所得用Page2販売用動物Lines; i++)
            {
                page.販売用動物.Add(new 青色申告決算書_農業所得用Page2販売用動物());
            }
            for (int i = 0; i < 青色申告決算書_農業所得用Page2種苗飼肥料農薬諸材料Lines; i++)
            {
                page.種苗飼肥料農薬諸材料.Add(new 青色申告決算書_農業所得用Page2種苗飼肥料農薬諸材料());
            }
            for (int i = 0; i < 青色申告決算書_農業所得用Page2その他Lines; i++)
            {
                page.その他.Add(new 青色申告決算書_農業所得用Page2その他());
            }
            for (int i = 0; i < 青色申告決算書_農業所得用Page2雇人費内訳Lines; i++)
            {
                page.雇人費内訳.Add(new 青色申告決算書_農業所得用Page2雇人費内訳());
            }
            for (int i = 0; i < 青色申告決算書_農業所得用Page2専従者給与Lines; i++)
            {
                page.専従者給与.Add(new 青色申告決算書_農業所得用Page2専従者給与());
            }
            return page;
        }

        public static 青色申告決算書_農業所得用Page3 CreatePage3(JNendo currentNendo = JNendo.Unknown)
        {
            var page = new 青色申告決算書_農業所得用Page3();
            for (int i = 0; i < 青色申告決算書_農業所得用Page3地代賃借Lines; i++)
            {
                page.地代賃借.Add(currentNendo >= JNendo.R05 ? new 青色申告決算書_農業所得用Page3地代賃借_V12() : new 青色申告決算書_農業所得用Page3地代賃借());
            }
            for (int i = 0; i < 青色申告決算書_農業所得用Page3固定資産Lines; i++)
            {
                page.固定資産.Add(new 青色申告決算書_農業所得用Page3固定資産());
            }
            for (int i = 0; i < 青色申告決算書_農業所得用Page3利子割引料Lines; i++)
            {
                page.利子割引料.Add(new 青色申告決算書_農業所得用Page3利子割引料());
            }
            for (int i = 0; i < 青色申告決算書_農業所得用Page3税理士等の報酬Lines; i++)
            {
                page.税理士等の報酬.Add(new 青色申告決算書_農業所得用Page3税理士等の報酬());
            }
            for (int i = 0; i < 青色申告決算書_農業所得用Page3育成費用Lines; i++)
            {
                page.育成費用.Add(new 青色申告決算書_農業所得用Page3育成費用());
            }
            for (int i = 0; i < 青色申告決算書_農業所得用Page3計算方法Lines; i++)
            {
                page.計算方法.Add(new 青色申告決算書_農業所得用Page3計算方法());
            }
            return page;
        }

        /// <summary>A further page 3 (fixed-asset rows) in the form of the first one.</summary>
        public static 青色申告決算書_農業所得用Page3 CreatePage3Next(青色申告決算書_農業所得用Page3 page3Head)
        {
            var v12 = page3Head != null && page3Head.地代賃借.Count > 0 && page3Head.地代賃借[0] is 青色申告決算書_農業所得用Page3地代賃借_V12;
            return CreatePage3(v12 ? JNendo.R05 : JNendo.Unknown);
        }

        public static 青色申告決算書_農業所得用Page4 CreatePage4()
        {
            var page = new 青色申告決算書_農業所得用Page4();
            for (int i = 0; i < 青色申告決算書_農業所得用Page4特殊事情Lines; i++)
            {
                page.特殊事情.Add(new 青色申告決算書_農業所得用Page4特殊事情());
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

    /// <summary>青色申告決算書（農業所得用）本年中における特殊事情</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContract(Name = "青色申告決算書_農業所得用Page4特殊事情")]
    public class 青色申告決算書_農業所得用Page4特殊事情 : System.ComponentModel.INotifyPropertyChanged
    {
        private 特殊事情Type 特殊事情Field;

        public 青色申告決算書_農業所得用Page4特殊事情()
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
}
