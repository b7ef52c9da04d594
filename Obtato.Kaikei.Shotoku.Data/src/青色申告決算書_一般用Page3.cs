namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(青色申告決算書_一般用Page3_V12))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_一般用Page3")]
    [System.Runtime.Serialization.KnownType(typeof(青色申告決算書_一般用Page3_V12))]
    public class 青色申告決算書_一般用Page3 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page3固定資産> 固定資産Field;
        
        private System.Nullable<decimal> 固定資産_普通償却費_計Field;
        
        private System.Nullable<decimal> 固定資産_割増償却費_計Field;
        
        private System.Nullable<decimal> 固定資産_償却費合計_計Field;
        
        private System.Nullable<decimal> 固定資産_必要経費算入額_計Field;
        
        private System.Nullable<decimal> 固定資産_未償却残高_計Field;
        
        private System.Nullable<decimal> 固定資産_減価償却費合計Field;
        
        private System.Nullable<decimal> 固定資産_決算額Field;
        
        private System.Nullable<decimal> 固定資産_決算額との差額Field;
        
        private bool 償却費合計_BizチェックField;
        
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page3利子割引料> 利子割引料Field;
        
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page3地代家賃> 地代家賃Field;
        
        private System.Nullable<decimal> 地代家賃_計Field;
        
        private System.Nullable<decimal> 地代家賃_決算額Field;
        
        private System.Nullable<decimal> 地代家賃_決算額との差額Field;
        
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page3税理士等の報酬> 税理士等の報酬Field;
        
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page3特殊事情> 特殊事情Field;
        
        public 青色申告決算書_一般用Page3() {
            this.特殊事情Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page3特殊事情>();
            this.税理士等の報酬Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page3税理士等の報酬>();
            this.地代家賃Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page3地代家賃>();
            this.利子割引料Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page3利子割引料>();
            this.固定資産Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page3固定資産>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("固定資産", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page3固定資産> 固定資産 {
            get {
                return this.固定資産Field;
            }
            set {
				if (this.固定資産Field != value) {
					this.固定資産Field = value;
					this.OnPropertyChanged("固定資産");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_普通償却費_計 {
            get {
                return this.固定資産_普通償却費_計Field;
            }
            set {
				if (this.固定資産_普通償却費_計Field != value) {
					this.固定資産_普通償却費_計Field = value;
					this.OnPropertyChanged("固定資産_普通償却費_計");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_割増償却費_計 {
            get {
                return this.固定資産_割増償却費_計Field;
            }
            set {
				if (this.固定資産_割増償却費_計Field != value) {
					this.固定資産_割増償却費_計Field = value;
					this.OnPropertyChanged("固定資産_割増償却費_計");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_償却費合計_計 {
            get {
                return this.固定資産_償却費合計_計Field;
            }
            set {
				if (this.固定資産_償却費合計_計Field != value) {
					this.固定資産_償却費合計_計Field = value;
					this.OnPropertyChanged("固定資産_償却費合計_計");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_必要経費算入額_計 {
            get {
                return this.固定資産_必要経費算入額_計Field;
            }
            set {
				if (this.固定資産_必要経費算入額_計Field != value) {
					this.固定資産_必要経費算入額_計Field = value;
					this.OnPropertyChanged("固定資産_必要経費算入額_計");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_未償却残高_計 {
            get {
                return this.固定資産_未償却残高_計Field;
            }
            set {
				if (this.固定資産_未償却残高_計Field != value) {
					this.固定資産_未償却残高_計Field = value;
					this.OnPropertyChanged("固定資産_未償却残高_計");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_減価償却費合計 {
            get {
                return this.固定資産_減価償却費合計Field;
            }
            set {
				if (this.固定資産_減価償却費合計Field != value) {
					this.固定資産_減価償却費合計Field = value;
					this.OnPropertyChanged("固定資産_減価償却費合計");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_決算額 {
            get {
                return this.固定資産_決算額Field;
            }
            set {
				if (this.固定資産_決算額Field != value) {
					this.固定資産_決算額Field = value;
					this.OnPropertyChanged("固定資産_決算額");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_決算額との差額 {
            get {
                return this.固定資産_決算額との差額Field;
            }
            set {
				if (this.固定資産_決算額との差額Field != value) {
					this.固定資産_決算額との差額Field = value;
					this.OnPropertyChanged("固定資産_決算額との差額");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 償却費合計_Bizチェック {
            get {
                return this.償却費合計_BizチェックField;
            }
            set {
				if ((this.償却費合計_BizチェックField != value))
				{
					this.償却費合計_BizチェックField = value;
					this.OnPropertyChanged("償却費合計_Bizチェック");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("利子割引料", Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page3利子割引料> 利子割引料 {
            get {
                return this.利子割引料Field;
            }
            set {
				if (this.利子割引料Field != value) {
					this.利子割引料Field = value;
					this.OnPropertyChanged("利子割引料");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("地代家賃", Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page3地代家賃> 地代家賃 {
            get {
                return this.地代家賃Field;
            }
            set {
				if (this.地代家賃Field != value) {
					this.地代家賃Field = value;
					this.OnPropertyChanged("地代家賃");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 地代家賃_計 {
            get {
                return this.地代家賃_計Field;
            }
            set {
				if (this.地代家賃_計Field != value) {
					this.地代家賃_計Field = value;
					this.OnPropertyChanged("地代家賃_計");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 地代家賃_決算額 {
            get {
                return this.地代家賃_決算額Field;
            }
            set {
				if (this.地代家賃_決算額Field != value) {
					this.地代家賃_決算額Field = value;
					this.OnPropertyChanged("地代家賃_決算額");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 地代家賃_決算額との差額 {
            get {
                return this.地代家賃_決算額との差額Field;
            }
            set {
				if (this.地代家賃_決算額との差額Field != value) {
					this.地代家賃_決算額との差額Field = value;
					this.OnPropertyChanged("地代家賃_決算額との差額");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("税理士等の報酬", Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page3税理士等の報酬> 税理士等の報酬 {
            get {
                return this.税理士等の報酬Field;
            }
            set {
				if (this.税理士等の報酬Field != value) {
					this.税理士等の報酬Field = value;
					this.OnPropertyChanged("税理士等の報酬");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("特殊事情", Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page3特殊事情> 特殊事情 {
            get {
                return this.特殊事情Field;
            }
            set {
				if (this.特殊事情Field != value) {
					this.特殊事情Field = value;
					this.OnPropertyChanged("特殊事情");
				}
            }
        }

        public virtual int 固定資産_totalDigits {
            get {
                return 11;
            }
        }

        public virtual int 固定資産_普通償却費_計_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 固定資産_割増償却費_計_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 固定資産_償却費合計_計_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 固定資産_必要経費算入額_計_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 固定資産_未償却残高_計_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 固定資産_減価償却費合計_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 固定資産_決算額_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 固定資産_決算額との差額_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 利子割引料_totalDigits {
            get {
                return 2;
            }
        }

        public virtual int 地代家賃_totalDigits {
            get {
                return 2;
            }
        }

        public virtual int 地代家賃_計_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 地代家賃_決算額_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 地代家賃_決算額との差額_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 税理士等の報酬_totalDigits {
            get {
                return 2;
            }
        }

        public virtual int 特殊事情_totalDigits {
            get {
                return 7;
            }
        }

        public virtual int 固定資産_普通償却費_計_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 固定資産_割増償却費_計_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 固定資産_償却費合計_計_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 固定資産_必要経費算入額_計_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 固定資産_未償却残高_計_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 固定資産_減価償却費合計_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 固定資産_決算額_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 固定資産_決算額との差額_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 地代家賃_計_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 地代家賃_決算額_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 地代家賃_決算額との差額_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_一般用Page3固定資産")]
    public class 青色申告決算書_一般用Page3固定資産 : System.ComponentModel.INotifyPropertyChanged {
        
        private 決算書項目名称Type 名称Field;
        
        private System.Nullable<decimal> 面積又は数量Field;
        
        private string 単位Field;
        
        private System.Nullable<System.DateTime> 取得年月Field;
        
        private string 取得年月_年Field;
        
        private string 取得年月_月Field;
        
        private System.Nullable<decimal> 取得価額Field;
        
        private System.Nullable<decimal> 償却保証額Field;
        
        private System.Nullable<decimal> 償却基礎額Field;
        
        private string 償却方法Field;
        
        private System.Nullable<decimal> 耐用年数Field;
        
        private string 償却率Field;
        
        private System.Nullable<decimal> 償却率_実値Field;
        
        private System.Nullable<decimal> 償却期間Field;
        
        private System.Nullable<decimal> 普通償却費Field;
        
        private System.Nullable<decimal> 割増償却費Field;
        
        private System.Nullable<decimal> 償却費合計Field;
        
        private System.Nullable<decimal> 事業専用割合Field;
        
        private System.Nullable<decimal> 必要経費算入額Field;
        
        private System.Nullable<decimal> 未償却残高Field;
        
        private string 摘要Field;
        
        public 青色申告決算書_一般用Page3固定資産() {
            this.名称Field = new 決算書項目名称Type();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 名称 {
            get {
                return this.名称Field;
            }
            set {
				if ((object)this.名称Field != (object)value) {
					this.名称Field = value;
					this.OnPropertyChanged("名称");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 面積又は数量 {
            get {
                return this.面積又は数量Field;
            }
            set {
				if (this.面積又は数量Field != value) {
					this.面積又は数量Field = value;
					this.OnPropertyChanged("面積又は数量");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 単位 {
            get {
                return this.単位Field;
            }
            set {
				if (this.単位Field != value) {
					this.単位Field = value;
					this.OnPropertyChanged("単位");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 取得年月 {
            get {
                return this.取得年月Field;
            }
            set {
				if ((this.取得年月Field.Equals(value) != true)) {
					this.取得年月Field = value;
					this.OnPropertyChanged("取得年月");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 取得年月_年 {
            get {
                return this.取得年月_年Field;
            }
            set {
				if (this.取得年月_年Field != value) {
					this.取得年月_年Field = value;
					this.OnPropertyChanged("取得年月_年");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 取得年月_月 {
            get {
                return this.取得年月_月Field;
            }
            set {
				if (this.取得年月_月Field != value) {
					this.取得年月_月Field = value;
					this.OnPropertyChanged("取得年月_月");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 取得価額 {
            get {
                return this.取得価額Field;
            }
            set {
				if (this.取得価額Field != value) {
					this.取得価額Field = value;
					this.OnPropertyChanged("取得価額");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 償却保証額 {
            get {
                return this.償却保証額Field;
            }
            set {
				if (this.償却保証額Field != value) {
					this.償却保証額Field = value;
					this.OnPropertyChanged("償却保証額");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 償却基礎額 {
            get {
                return this.償却基礎額Field;
            }
            set {
				if (this.償却基礎額Field != value) {
					this.償却基礎額Field = value;
					this.OnPropertyChanged("償却基礎額");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 償却方法 {
            get {
                return this.償却方法Field;
            }
            set {
				if (this.償却方法Field != value) {
					this.償却方法Field = value;
					this.OnPropertyChanged("償却方法");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 耐用年数 {
            get {
                return this.耐用年数Field;
            }
            set {
				if (this.耐用年数Field != value) {
					this.耐用年数Field = value;
					this.OnPropertyChanged("耐用年数");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 償却率 {
            get {
                return this.償却率Field;
            }
            set {
				if (this.償却率Field != value) {
					this.償却率Field = value;
					this.OnPropertyChanged("償却率");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 償却率_実値 {
            get {
                return this.償却率_実値Field;
            }
            set {
				if (this.償却率_実値Field != value) {
					this.償却率_実値Field = value;
					this.OnPropertyChanged("償却率_実値");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 償却期間 {
            get {
                return this.償却期間Field;
            }
            set {
				if (this.償却期間Field != value) {
					this.償却期間Field = value;
					this.OnPropertyChanged("償却期間");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 普通償却費 {
            get {
                return this.普通償却費Field;
            }
            set {
				if (this.普通償却費Field != value) {
					this.普通償却費Field = value;
					this.OnPropertyChanged("普通償却費");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 割増償却費 {
            get {
                return this.割増償却費Field;
            }
            set {
				if (this.割増償却費Field != value) {
					this.割増償却費Field = value;
					this.OnPropertyChanged("割増償却費");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 償却費合計 {
            get {
                return this.償却費合計Field;
            }
            set {
				if (this.償却費合計Field != value) {
					this.償却費合計Field = value;
					this.OnPropertyChanged("償却費合計");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 事業専用割合 {
            get {
                return this.事業専用割合Field;
            }
            set {
				if (this.事業専用割合Field != value) {
					this.事業専用割合Field = value;
					this.OnPropertyChanged("事業専用割合");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 必要経費算入額 {
            get {
                return this.必要経費算入額Field;
            }
            set {
				if (this.必要経費算入額Field != value) {
					this.必要経費算入額Field = value;
					this.OnPropertyChanged("必要経費算入額");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 未償却残高 {
            get {
                return this.未償却残高Field;
            }
            set {
				if (this.未償却残高Field != value) {
					this.未償却残高Field = value;
					this.OnPropertyChanged("未償却残高");
				}
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 摘要 {
            get {
                return this.摘要Field;
            }
            set {
				if (this.摘要Field != value) {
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
                return 24;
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

        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
