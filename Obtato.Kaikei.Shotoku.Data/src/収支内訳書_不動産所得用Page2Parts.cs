namespace Obtato.Kaikei.Shotoku.Data {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContract(Name="収支内訳書_不動産所得用Page2固定資産")]
    public class 収支内訳書_不動産所得用Page2固定資産 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 決算書項目名称Type 名称Field;
        
        private decimal? 面積又は数量Field;
        
        private string 単位Field;
        
        private System.Nullable<System.DateTime> 取得年月Field;
        
        private string 取得年月_年Field;
        
        private string 取得年月_月Field;
        
        private decimal? 取得価額Field;
        
        private decimal? 償却保証額Field;
        
        private decimal? 償却基礎額Field;
        
        private string 償却方法Field;
        
        private decimal? 耐用年数Field;
        
        private string 償却率Field;
        
        private decimal? 償却率_実値Field;
        
        private decimal? 償却期間Field;
        
        private decimal? 普通償却費Field;
        
        private decimal? 割増償却費Field;
        
        private decimal? 償却費合計Field;
        
        private decimal? 事業専用割合Field;
        
        private decimal? 必要経費算入額Field;
        
        private decimal? 未償却残高Field;
        
        private string 摘要Field;
        
        public 収支内訳書_不動産所得用Page2固定資産() {
            this.名称Field = new 決算書項目名称Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 名称 {
            get {
                return this.名称Field;
            }
            set {
                if ((ReferenceEquals(this.名称Field, value) != true)) {
                    this.名称Field = value;
                    this.OnPropertyChanged("名称");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 面積又は数量 {
            get {
                return this.面積又は数量Field;
            }
            set {
                if ((this.面積又は数量Field != value)) {
                    this.面積又は数量Field = value;
                    this.OnPropertyChanged("面積又は数量");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 単位 {
            get {
                return this.単位Field;
            }
            set {
                if ((this.単位Field != value)) {
                    this.単位Field = value;
                    this.OnPropertyChanged("単位");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 取得年月 {
            get {
                return this.取得年月Field;
            }
            set {
                if ((this.取得年月Field != value)) {
                    this.取得年月Field = value;
                    this.OnPropertyChanged("取得年月");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 取得年月_年 {
            get {
                return this.取得年月_年Field;
            }
            set {
                if ((this.取得年月_年Field != value)) {
                    this.取得年月_年Field = value;
                    this.OnPropertyChanged("取得年月_年");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 取得年月_月 {
            get {
                return this.取得年月_月Field;
            }
            set {
                if ((this.取得年月_月Field != value)) {
                    this.取得年月_月Field = value;
                    this.OnPropertyChanged("取得年月_月");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 取得価額 {
            get {
                return this.取得価額Field;
            }
            set {
                if ((this.取得価額Field != value)) {
                    this.取得価額Field = value;
                    this.OnPropertyChanged("取得価額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 償却保証額 {
            get {
                return this.償却保証額Field;
            }
            set {
                if ((this.償却保証額Field != value)) {
                    this.償却保証額Field = value;
                    this.OnPropertyChanged("償却保証額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 償却基礎額 {
            get {
                return this.償却基礎額Field;
            }
            set {
                if ((this.償却基礎額Field != value)) {
                    this.償却基礎額Field = value;
                    this.OnPropertyChanged("償却基礎額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 償却方法 {
            get {
                return this.償却方法Field;
            }
            set {
                if ((this.償却方法Field != value)) {
                    this.償却方法Field = value;
                    this.OnPropertyChanged("償却方法");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 耐用年数 {
            get {
                return this.耐用年数Field;
            }
            set {
                if ((this.耐用年数Field != value)) {
                    this.耐用年数Field = value;
                    this.OnPropertyChanged("耐用年数");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 償却率 {
            get {
                return this.償却率Field;
            }
            set {
                if ((this.償却率Field != value)) {
                    this.償却率Field = value;
                    this.OnPropertyChanged("償却率");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 償却率_実値 {
            get {
                return this.償却率_実値Field;
            }
            set {
                if ((this.償却率_実値Field != value)) {
                    this.償却率_実値Field = value;
                    this.OnPropertyChanged("償却率_実値");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 償却期間 {
            get {
                return this.償却期間Field;
            }
            set {
                if ((this.償却期間Field != value)) {
                    this.償却期間Field = value;
                    this.OnPropertyChanged("償却期間");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 普通償却費 {
            get {
                return this.普通償却費Field;
            }
            set {
                if ((this.普通償却費Field != value)) {
                    this.普通償却費Field = value;
                    this.OnPropertyChanged("普通償却費");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 割増償却費 {
            get {
                return this.割増償却費Field;
            }
            set {
                if ((this.割増償却費Field != value)) {
                    this.割増償却費Field = value;
                    this.OnPropertyChanged("割増償却費");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 償却費合計 {
            get {
                return this.償却費合計Field;
            }
            set {
                if ((this.償却費合計Field != value)) {
                    this.償却費合計Field = value;
                    this.OnPropertyChanged("償却費合計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 事業専用割合 {
            get {
                return this.事業専用割合Field;
            }
            set {
                if ((this.事業専用割合Field != value)) {
                    this.事業専用割合Field = value;
                    this.OnPropertyChanged("事業専用割合");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 必要経費算入額 {
            get {
                return this.必要経費算入額Field;
            }
            set {
                if ((this.必要経費算入額Field != value)) {
                    this.必要経費算入額Field = value;
                    this.OnPropertyChanged("必要経費算入額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 未償却残高 {
            get {
                return this.未償却残高Field;
            }
            set {
                if ((this.未償却残高Field != value)) {
                    this.未償却残高Field = value;
                    this.OnPropertyChanged("未償却残高");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 摘要 {
            get {
                return this.摘要Field;
            }
            set {
                if ((this.摘要Field != value)) {
                    this.摘要Field = value;
                    this.OnPropertyChanged("摘要");
                }
            }
        }
        
        public virtual int 面積又は数量_totalDigits {
            get {
                return 8;
            }
        }
        
        public virtual int 単位_totalDigits {
            get {
                return 8;
            }
        }
        
        public virtual int 取得年月_年_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 取得年月_月_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 取得価額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 償却保証額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 償却基礎額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 償却方法_totalDigits {
            get {
                return 6;
            }
        }
        
        public virtual int 耐用年数_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 償却率_実値_totalDigits {
            get {
                return 5;
            }
        }
        
        public virtual int 償却期間_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 普通償却費_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 割増償却費_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 償却費合計_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 事業専用割合_totalDigits {
            get {
                return 6;
            }
        }
        
        public virtual int 必要経費算入額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 未償却残高_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 摘要_totalDigits {
            get {
                return 40;
            }
        }
        
        public virtual int 面積又は数量_fractionDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 取得年月_年_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 取得年月_月_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 取得価額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 償却保証額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 償却基礎額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 耐用年数_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 償却率_実値_fractionDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 償却期間_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 普通償却費_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 割増償却費_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 償却費合計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 事業専用割合_fractionDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 必要経費算入額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 未償却残高_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContract(Name="収支内訳書_不動産所得用Page2借入金利子")]
    public class 収支内訳書_不動産所得用Page2借入金利子 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 住所1行Type 住所Field;
        
        private 氏名Type 氏名Field;
        
        private decimal? 借入金等の金額Field;
        
        private decimal? 借入金利子Field;
        
        private decimal? 必要経費算入額Field;
        
        public 収支内訳書_不動産所得用Page2借入金利子() {
            this.氏名Field = new 氏名Type();
            this.住所Field = new 住所1行Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所1行Type 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((ReferenceEquals(this.住所Field, value) != true)) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((ReferenceEquals(this.氏名Field, value) != true)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 借入金等の金額 {
            get {
                return this.借入金等の金額Field;
            }
            set {
                if ((this.借入金等の金額Field != value)) {
                    this.借入金等の金額Field = value;
                    this.OnPropertyChanged("借入金等の金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 借入金利子 {
            get {
                return this.借入金利子Field;
            }
            set {
                if ((this.借入金利子Field != value)) {
                    this.借入金利子Field = value;
                    this.OnPropertyChanged("借入金利子");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 必要経費算入額 {
            get {
                return this.必要経費算入額Field;
            }
            set {
                if ((this.必要経費算入額Field != value)) {
                    this.必要経費算入額Field = value;
                    this.OnPropertyChanged("必要経費算入額");
                }
            }
        }
        
        public virtual int 借入金等の金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 借入金利子_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 必要経費算入額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 借入金等の金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 借入金利子_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 必要経費算入額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContract(Name="収支内訳書_不動産所得用Page2修繕費")]
    public class 収支内訳書_不動産所得用Page2修繕費 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 住所1行Type 住所Field;
        
        private 氏名Type 氏名Field;
        
        private string 工事資材品名Field;
        
        private System.Nullable<System.DateTime> 年月日Field;
        
        private decimal? 金額Field;
        
        private decimal? 必要経費算入額Field;
        
        public 収支内訳書_不動産所得用Page2修繕費() {
            this.氏名Field = new 氏名Type();
            this.住所Field = new 住所1行Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所1行Type 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((ReferenceEquals(this.住所Field, value) != true)) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((ReferenceEquals(this.氏名Field, value) != true)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 工事資材品名 {
            get {
                return this.工事資材品名Field;
            }
            set {
                if ((this.工事資材品名Field != value)) {
                    this.工事資材品名Field = value;
                    this.OnPropertyChanged("工事資材品名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 年月日 {
            get {
                return this.年月日Field;
            }
            set {
                if ((this.年月日Field != value)) {
                    this.年月日Field = value;
                    this.OnPropertyChanged("年月日");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 金額 {
            get {
                return this.金額Field;
            }
            set {
                if ((this.金額Field != value)) {
                    this.金額Field = value;
                    this.OnPropertyChanged("金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 必要経費算入額 {
            get {
                return this.必要経費算入額Field;
            }
            set {
                if ((this.必要経費算入額Field != value)) {
                    this.必要経費算入額Field = value;
                    this.OnPropertyChanged("必要経費算入額");
                }
            }
        }
        
        public virtual int 工事資材品名_totalDigits {
            get {
                return 30;
            }
        }
        
        public virtual int 金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 必要経費算入額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 必要経費算入額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContract(Name="収支内訳書_不動産所得用Page2地代家賃")]
    public class 収支内訳書_不動産所得用Page2地代家賃 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 住所1行Type 住所Field;
        
        private 氏名Type 氏名Field;
        
        private 物件名称Type 賃借物件Field;
        
        private 収支内訳書_不動産所得用Page2地代家賃権利金または更新料 権利金または更新料Field;
        
        private decimal? 賃借料Field;
        
        private decimal? 必要経費算入額Field;
        
        public 収支内訳書_不動産所得用Page2地代家賃() {
            this.権利金または更新料Field = new 収支内訳書_不動産所得用Page2地代家賃権利金または更新料();
            this.賃借物件Field = new 物件名称Type();
            this.氏名Field = new 氏名Type();
            this.住所Field = new 住所1行Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所1行Type 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((ReferenceEquals(this.住所Field, value) != true)) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((ReferenceEquals(this.氏名Field, value) != true)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 物件名称Type 賃借物件 {
            get {
                return this.賃借物件Field;
            }
            set {
                if ((ReferenceEquals(this.賃借物件Field, value) != true)) {
                    this.賃借物件Field = value;
                    this.OnPropertyChanged("賃借物件");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 収支内訳書_不動産所得用Page2地代家賃権利金または更新料 権利金または更新料 {
            get {
                return this.権利金または更新料Field;
            }
            set {
                if ((ReferenceEquals(this.権利金または更新料Field, value) != true)) {
                    this.権利金または更新料Field = value;
                    this.OnPropertyChanged("権利金または更新料");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 賃借料 {
            get {
                return this.賃借料Field;
            }
            set {
                if ((this.賃借料Field != value)) {
                    this.賃借料Field = value;
                    this.OnPropertyChanged("賃借料");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? 必要経費算入額 {
            get {
                return this.必要経費算入額Field;
            }
            set {
                if ((this.必要経費算入額Field != value)) {
                    this.必要経費算入額Field = value;
                    this.OnPropertyChanged("必要経費算入額");
                }
            }
        }
        
        public virtual int 賃借料_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 必要経費算入額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 賃借料_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 必要経費算入額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
