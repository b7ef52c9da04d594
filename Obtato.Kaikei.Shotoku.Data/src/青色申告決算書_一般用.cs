namespace Obtato.Kaikei.Shotoku.Data {
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(青色申告決算書_一般用_V3_0))]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_一般用")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(青色申告決算書_一般用_V3_0))]
    public class 青色申告決算書_一般用 : System.MarshalByRefObject, System.ComponentModel.INotifyPropertyChanged {
        private System.Nullable<decimal> 年分Field;
        
        private System.Nullable<System.DateTime> 提出年月日Field;
        
        private System.Nullable<System.DateTime> 事業期間_自Field;
        
        private System.Nullable<System.DateTime> 事業期間_至Field;
        
        private string 事業主番号Field;
        
        private Obtato.CommonApp.WPF.Control.Misc.MinusSignType _MinusSign;
        
        private 青色申告決算書_一般用Page1 page1Field;
        
        private ObservableCollection<青色申告決算書_一般用Page2> page2Field;
        
        private ObservableCollection<青色申告決算書_一般用Page3> page3Field;
        
        private 青色申告決算書_一般用Page4 page4Field;
        
        public 青色申告決算書_一般用() {
            this.page4Field = new 青色申告決算書_一般用Page4();
            this.page3Field = new ObservableCollection<青色申告決算書_一般用Page3>();
            this.page2Field = new ObservableCollection<青色申告決算書_一般用Page2>();
            this.page1Field = new 青色申告決算書_一般用Page1();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 年分 {
            get {
                return this.年分Field;
            }
            set {
                if ((this.年分Field.GetValueOrDefault() == value.GetValueOrDefault()) 
                            && (this.年分Field.HasValue == value.HasValue)) {
                    return;
                }
                this.年分Field = value;
                this.OnPropertyChanged("年分");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 提出年月日 {
            get {
                return this.提出年月日Field;
            }
            set {
                if ((this.提出年月日Field.HasValue == true) 
                            && ((value.HasValue == false) 
                            || (this.提出年月日Field.Value != value.Value))) {
                    this.提出年月日Field = value;
                    this.OnPropertyChanged("提出年月日");
                }
                else if ((this.提出年月日Field.HasValue == false) 
                            && (value.HasValue == true)) {
                    this.提出年月日Field = value;
                    this.OnPropertyChanged("提出年月日");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 事業期間_自 {
            get {
                return this.事業期間_自Field;
            }
            set {
                if ((this.事業期間_自Field.HasValue == true) 
                            && ((value.HasValue == false) 
                            || (this.事業期間_自Field.Value != value.Value))) {
                    this.事業期間_自Field = value;
                    this.OnPropertyChanged("事業期間_自");
                }
                else if ((this.事業期間_自Field.HasValue == false) 
                            && (value.HasValue == true)) {
                    this.事業期間_自Field = value;
                    this.OnPropertyChanged("事業期間_自");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 事業期間_至 {
            get {
                return this.事業期間_至Field;
            }
            set {
                if ((this.事業期間_至Field.HasValue == true) 
                            && ((value.HasValue == false) 
                            || (this.事業期間_至Field.Value != value.Value))) {
                    this.事業期間_至Field = value;
                    this.OnPropertyChanged("事業期間_至");
                }
                else if ((this.事業期間_至Field.HasValue == false) 
                            && (value.HasValue == true)) {
                    this.事業期間_至Field = value;
                    this.OnPropertyChanged("事業期間_至");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 事業主番号 {
            get {
                return this.事業主番号Field;
            }
            set {
                if ((this.事業主番号Field != value)) {
                    this.事業主番号Field = value;
                    this.OnPropertyChanged("事業主番号");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 青色申告決算書_一般用Page1 Page1 {
            get {
                return this.page1Field;
            }
            set {
                if ((object.ReferenceEquals(this.page1Field, value) != true)) {
                    this.page1Field = value;
                    this.OnPropertyChanged("Page1");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Page2", Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<青色申告決算書_一般用Page2> Page2 {
            get {
                return this.page2Field;
            }
            set {
                if ((object.ReferenceEquals(this.page2Field, value) != true)) {
                    this.page2Field = value;
                    this.OnPropertyChanged("Page2");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Page3", Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<青色申告決算書_一般用Page3> Page3 {
            get {
                return this.page3Field;
            }
            set {
                if ((object.ReferenceEquals(this.page3Field, value) != true)) {
                    this.page3Field = value;
                    this.OnPropertyChanged("Page3");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 青色申告決算書_一般用Page4 Page4 {
            get {
                return this.page4Field;
            }
            set {
                if ((object.ReferenceEquals(this.page4Field, value) != true)) {
                    this.page4Field = value;
                    this.OnPropertyChanged("Page4");
                }
            }
        }
        
        public virtual int 年分_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 事業主番号_totalDigits {
            get {
                return 8;
            }
        }
        
        public virtual int 年分_fractionDigits {
            get {
                return 0;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        [System.Xml.Serialization.XmlIgnore]
        public Obtato.CommonApp.WPF.Control.Misc.MinusSignType MinusSign {
            get {
                return _MinusSign;
            }
            set {
                try
                {
                    if (_MinusSign != GlobalValue.MinusSign)
                    {
                        _MinusSign = GlobalValue.MinusSign;
                        this.OnPropertyChanged("MinusSign");
                    }
                }
                catch { }
            }
        }

        [Obsolete("令和元年分以降は新しいI/Fを使用してください。")]
        public static 青色申告決算書_一般用 CreateDefault(int currentNendo)
        {
            return CreateDefault((JNendo)(currentNendo + 1988));
        }

        public static 青色申告決算書_一般用 CreateDefault(JNendo currentNendo)
        {
            if (currentNendo <= JNendo.平成23年)
            {
                return CreateDefault();
            }
            else
            {
                return 青色申告決算書_一般用_V3_0.CreateDefault(currentNendo);
            }
        }

        public static 青色申告決算書_一般用 CreateDefault()
        {
            return new 青色申告決算書_一般用()
            {
                Page1 = CreatePage1(),
                Page2 = { CreatePage2() },
                Page3 = { CreatePage3() },
                Page4 = CreatePage4(),
            };
        }

        public static 青色申告決算書_一般用Page1 CreatePage1()
        {
            return new 青色申告決算書_一般用Page1();
        }

        public static 青色申告決算書_一般用Page2 CreatePage2(JNendo currentNendo = JNendo.Unknown)
        {
            青色申告決算書_一般用Page2 page = null;


            if (currentNendo >= JNendo.令和元年)
            {
                page = new 青色申告決算書_一般用Page2_V8_0();
            }
            else
            {
                page = new 青色申告決算書_一般用Page2();
            }

            for (var loop = 0; loop < 青色申告決算書_一般用Page2月別売上仕入Lines; loop++)
            {
                page.月別売上仕入.Add(new 青色申告決算書_一般用Page2月別売上仕入());
            }
            var _給料賃金Lines = currentNendo >= JNendo.令和5年 ? 4 : 青色申告決算書_一般用Page2給料賃金Lines;
            for (var loop = 0; loop < _給料賃金Lines; loop++)
            {
                page.給料賃金.Add(new 青色申告決算書_一般用Page2給料賃金());
            }
            var _専従者給与Lines = currentNendo >= JNendo.令和5年 ? 4 : 青色申告決算書_一般用Page2専従者給与Lines;
            for (var loop = 0; loop < _専従者給与Lines; loop++)
            {
                page.専従者給与.Add(new 青色申告決算書_一般用Page2専従者給与());
            }
            return page;
        }

        public static 青色申告決算書_一般用Page3 CreatePage3(JNendo currentNendo = JNendo.Unknown)
        {
            青色申告決算書_一般用Page3 page = null;

            if (currentNendo >= JNendo.令和5年)
            {
                page = new 青色申告決算書_一般用Page3_V12();
                青色申告決算書_一般用Page3_V12 page_V12 = page.AsV12();
                for (int loop = 0; loop < 4; loop++)
                {
                    page_V12.売上金額.Add(new 青色申告決算書_一般用Page3売上金額());
                    page_V12.仕入金額.Add(new 青色申告決算書_一般用Page3仕入金額());
                }
            }
            else
            {
                page = new 青色申告決算書_一般用Page3();
            }

            var _固定資産Lines = (currentNendo >= JNendo.令和5年) ? 7 : 青色申告決算書_一般用Page3固定資産Lines;
            for (int loop = 0; loop < _固定資産Lines; loop++)
            {
                page.固定資産.Add(new 青色申告決算書_一般用Page3固定資産());
            }
            for (int loop = 0; loop < 青色申告決算書_一般用Page3利子割引料Lines; loop++)
            {
                page.利子割引料.Add(new 青色申告決算書_一般用Page3利子割引料());
            }
            for (int loop = 0; loop < 青色申告決算書_一般用Page3地代家賃Lines; loop++)
            {
                page.地代家賃.Add(new 青色申告決算書_一般用Page3地代家賃());
            }
            for (int loop = 0; loop < 青色申告決算書_一般用Page3税理士等の報酬Lines; loop++)
            {
                page.税理士等の報酬.Add(new 青色申告決算書_一般用Page3税理士等の報酬());
            }
            var _特殊事情Lines = (currentNendo >= JNendo.令和5年) ? 16 : 青色申告決算書_一般用Page3特殊事情Lines;
            for (int loop = 0; loop < _特殊事情Lines; loop++)
            {
                page.特殊事情.Add(new 青色申告決算書_一般用Page3特殊事情());
            }
            return page;
        }

        public static void Initial固定資産(青色申告決算書_一般用Page3固定資産 data)
        {
            data.名称.Value = null;
            data.面積又は数量 = null;
            data.単位 = null;
            data.取得年月 = null;
            data.取得年月_年 = null;
            data.取得年月_月 = null;
            data.取得価額 = null;
            data.償却保証額 = null;
            data.償却基礎額 = null;
            data.償却方法 = null;
            data.耐用年数 = null;
            data.償却率_実値 = null;
            data.償却率 = null;
            data.償却期間 = null;
            data.普通償却費 = null;
            data.割増償却費 = null;
            data.償却費合計 = null;
            data.事業専用割合 = null;
            data.必要経費算入額 = null;
            data.未償却残高 = null;
            data.摘要 = null;
        }

        public static 青色申告決算書_一般用Page4 CreatePage4()
        {
            return new 青色申告決算書_一般用Page4();
        }

        public static int 青色申告決算書_一般用Page2月別売上仕入Lines = 12;
        public static int 青色申告決算書_一般用Page2給料賃金Lines = 5;
        public static int 青色申告決算書_一般用Page2専従者給与Lines = 5;
        public static int 青色申告決算書_一般用Page3固定資産Lines = 11;
        public static int 青色申告決算書_一般用Page3利子割引料Lines = 2;
        public static int 青色申告決算書_一般用Page3地代家賃Lines = 2;
        public static int 青色申告決算書_一般用Page3税理士等の報酬Lines = 2;
        public static int 青色申告決算書_一般用Page3特殊事情Lines = 8;
    }
}
