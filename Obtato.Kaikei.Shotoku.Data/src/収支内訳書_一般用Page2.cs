namespace Obtato.Kaikei.Shotoku.Data {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="収支内訳書_一般用Page2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(収支内訳書_一般用Page2_V8_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(収支内訳書_一般用Page2_V12))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(収支内訳書_一般用Page2_V8_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(収支内訳書_一般用Page2_V12))]
    public class 収支内訳書_一般用Page2 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2売上金額> 売上金額Field;
        
        private System.Nullable<decimal> 売上金額_上記以外Field;
        
        private System.Nullable<decimal> 売上金額_計Field;
        
        private System.Nullable<decimal> 売上収入金額差額Field;
        
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2仕入金額> 仕入金額Field;
        
        private System.Nullable<decimal> 仕入金額_上記以外Field;
        
        private System.Nullable<decimal> 仕入金額_計Field;
        
        private System.Nullable<decimal> 仕入金額_収支内訳額_6Field;
        
        private System.Nullable<decimal> 仕入金額_収支内訳額_6_差額Field;
        
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2固定資産> 固定資産Field;
        
        private System.Nullable<decimal> 固定資産_普通償却費_計Field;
        
        private System.Nullable<decimal> 固定資産_特別償却費_計Field;
        
        private System.Nullable<decimal> 固定資産_償却費合計_計Field;
        
        private System.Nullable<decimal> 固定資産_必要経費算入額_計Field;
        
        private System.Nullable<decimal> 固定資産_未償却残高_計Field;
        
        private System.Nullable<decimal> 固定資産_減価償却費合計Field;
        
        private System.Nullable<decimal> 固定資産_決算額Field;
        
        private System.Nullable<decimal> 固定資産_決算額との差額Field;
        
        private bool 償却費合計_BizチェックField;
        
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2地代家賃> 地代家賃Field;
        
        private System.Nullable<decimal> 地代家賃_計Field;
        
        private System.Nullable<decimal> 地代家賃_収支内訳書_15Field;
        
        private System.Nullable<decimal> 地代家賃_収支内訳書_15_差額Field;
        
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2利子割引料> 利子割引料Field;
        
        private System.Nullable<decimal> 利子割引料_計Field;
        
        private System.Nullable<decimal> 利子割引料_収支内訳書Field;
        
        private System.Nullable<decimal> 利子割引料差額Field;
        
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2特殊事情> 特殊事情Field;
        
        public 収支内訳書_一般用Page2() {
            this.特殊事情Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2特殊事情>();
            this.利子割引料Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2利子割引料>();
            this.地代家賃Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2地代家賃>();
            this.固定資産Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2固定資産>();
            this.仕入金額Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2仕入金額>();
            this.売上金額Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2売上金額>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("売上金額", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2売上金額> 売上金額 {
            get {
                return this.売上金額Field;
            }
            set {
                if ((object.ReferenceEquals(this.売上金額Field, value) != true)) {
                    this.売上金額Field = value;
                    this.OnPropertyChanged("売上金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 売上金額_上記以外 {
            get {
                return this.売上金額_上記以外Field;
            }
            set {
                if ((this.売上金額_上記以外Field.Equals(value) != true)) {
                    this.売上金額_上記以外Field = value;
                    this.OnPropertyChanged("売上金額_上記以外");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 売上金額_計 {
            get {
                return this.売上金額_計Field;
            }
            set {
                if ((this.売上金額_計Field.Equals(value) != true)) {
                    this.売上金額_計Field = value;
                    this.OnPropertyChanged("売上金額_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 売上収入金額差額 {
            get {
                return this.売上収入金額差額Field;
            }
            set {
                if ((this.売上収入金額差額Field.Equals(value) != true)) {
                    this.売上収入金額差額Field = value;
                    this.OnPropertyChanged("売上収入金額差額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("仕入金額", Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2仕入金額> 仕入金額 {
            get {
                return this.仕入金額Field;
            }
            set {
                if ((object.ReferenceEquals(this.仕入金額Field, value) != true)) {
                    this.仕入金額Field = value;
                    this.OnPropertyChanged("仕入金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 仕入金額_上記以外 {
            get {
                return this.仕入金額_上記以外Field;
            }
            set {
                if ((this.仕入金額_上記以外Field.Equals(value) != true)) {
                    this.仕入金額_上記以外Field = value;
                    this.OnPropertyChanged("仕入金額_上記以外");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 仕入金額_計 {
            get {
                return this.仕入金額_計Field;
            }
            set {
                if ((this.仕入金額_計Field.Equals(value) != true)) {
                    this.仕入金額_計Field = value;
                    this.OnPropertyChanged("仕入金額_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 仕入金額_収支内訳額_6 {
            get {
                return this.仕入金額_収支内訳額_6Field;
            }
            set {
                if ((this.仕入金額_収支内訳額_6Field.Equals(value) != true)) {
                    this.仕入金額_収支内訳額_6Field = value;
                    this.OnPropertyChanged("仕入金額_収支内訳額_6");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 仕入金額_収支内訳額_6_差額 {
            get {
                return this.仕入金額_収支内訳額_6_差額Field;
            }
            set {
                if ((this.仕入金額_収支内訳額_6_差額Field.Equals(value) != true)) {
                    this.仕入金額_収支内訳額_6_差額Field = value;
                    this.OnPropertyChanged("仕入金額_収支内訳額_6_差額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("固定資産", Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2固定資産> 固定資産 {
            get {
                return this.固定資産Field;
            }
            set {
                if ((object.ReferenceEquals(this.固定資産Field, value) != true)) {
                    this.固定資産Field = value;
                    this.OnPropertyChanged("固定資産");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_普通償却費_計 {
            get {
                return this.固定資産_普通償却費_計Field;
            }
            set {
                if ((this.固定資産_普通償却費_計Field.Equals(value) != true)) {
                    this.固定資産_普通償却費_計Field = value;
                    this.OnPropertyChanged("固定資産_普通償却費_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_特別償却費_計 {
            get {
                return this.固定資産_特別償却費_計Field;
            }
            set {
                if ((this.固定資産_特別償却費_計Field.Equals(value) != true)) {
                    this.固定資産_特別償却費_計Field = value;
                    this.OnPropertyChanged("固定資産_特別償却費_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_償却費合計_計 {
            get {
                return this.固定資産_償却費合計_計Field;
            }
            set {
                if ((this.固定資産_償却費合計_計Field.Equals(value) != true)) {
                    this.固定資産_償却費合計_計Field = value;
                    this.OnPropertyChanged("固定資産_償却費合計_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_必要経費算入額_計 {
            get {
                return this.固定資産_必要経費算入額_計Field;
            }
            set {
                if ((this.固定資産_必要経費算入額_計Field.Equals(value) != true)) {
                    this.固定資産_必要経費算入額_計Field = value;
                    this.OnPropertyChanged("固定資産_必要経費算入額_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_未償却残高_計 {
            get {
                return this.固定資産_未償却残高_計Field;
            }
            set {
                if ((this.固定資産_未償却残高_計Field.Equals(value) != true)) {
                    this.固定資産_未償却残高_計Field = value;
                    this.OnPropertyChanged("固定資産_未償却残高_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_減価償却費合計 {
            get {
                return this.固定資産_減価償却費合計Field;
            }
            set {
                if ((this.固定資産_減価償却費合計Field.Equals(value) != true)) {
                    this.固定資産_減価償却費合計Field = value;
                    this.OnPropertyChanged("固定資産_減価償却費合計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_決算額 {
            get {
                return this.固定資産_決算額Field;
            }
            set {
                if ((this.固定資産_決算額Field.Equals(value) != true)) {
                    this.固定資産_決算額Field = value;
                    this.OnPropertyChanged("固定資産_決算額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_決算額との差額 {
            get {
                return this.固定資産_決算額との差額Field;
            }
            set {
                if ((this.固定資産_決算額との差額Field.Equals(value) != true)) {
                    this.固定資産_決算額との差額Field = value;
                    this.OnPropertyChanged("固定資産_決算額との差額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 償却費合計_Bizチェック {
            get {
                return this.償却費合計_BizチェックField;
            }
            set {
                if ((this.償却費合計_BizチェックField.Equals(value) != true)) {
                    this.償却費合計_BizチェックField = value;
                    this.OnPropertyChanged("償却費合計_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("地代家賃", Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2地代家賃> 地代家賃 {
            get {
                return this.地代家賃Field;
            }
            set {
                if ((object.ReferenceEquals(this.地代家賃Field, value) != true)) {
                    this.地代家賃Field = value;
                    this.OnPropertyChanged("地代家賃");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 地代家賃_計 {
            get {
                return this.地代家賃_計Field;
            }
            set {
                if ((this.地代家賃_計Field.Equals(value) != true)) {
                    this.地代家賃_計Field = value;
                    this.OnPropertyChanged("地代家賃_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 地代家賃_収支内訳書_15 {
            get {
                return this.地代家賃_収支内訳書_15Field;
            }
            set {
                if ((this.地代家賃_収支内訳書_15Field.Equals(value) != true)) {
                    this.地代家賃_収支内訳書_15Field = value;
                    this.OnPropertyChanged("地代家賃_収支内訳書_15");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 地代家賃_収支内訳書_15_差額 {
            get {
                return this.地代家賃_収支内訳書_15_差額Field;
            }
            set {
                if ((this.地代家賃_収支内訳書_15_差額Field.Equals(value) != true)) {
                    this.地代家賃_収支内訳書_15_差額Field = value;
                    this.OnPropertyChanged("地代家賃_収支内訳書_15_差額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("利子割引料", Order=23)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2利子割引料> 利子割引料 {
            get {
                return this.利子割引料Field;
            }
            set {
                if ((object.ReferenceEquals(this.利子割引料Field, value) != true)) {
                    this.利子割引料Field = value;
                    this.OnPropertyChanged("利子割引料");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 利子割引料_計 {
            get {
                return this.利子割引料_計Field;
            }
            set {
                if ((this.利子割引料_計Field.Equals(value) != true)) {
                    this.利子割引料_計Field = value;
                    this.OnPropertyChanged("利子割引料_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 利子割引料_収支内訳書 {
            get {
                return this.利子割引料_収支内訳書Field;
            }
            set {
                if ((this.利子割引料_収支内訳書Field.Equals(value) != true)) {
                    this.利子割引料_収支内訳書Field = value;
                    this.OnPropertyChanged("利子割引料_収支内訳書");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 利子割引料差額 {
            get {
                return this.利子割引料差額Field;
            }
            set {
                if ((this.利子割引料差額Field.Equals(value) != true)) {
                    this.利子割引料差額Field = value;
                    this.OnPropertyChanged("利子割引料差額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("特殊事情", Order=27)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page2特殊事情> 特殊事情 {
            get {
                return this.特殊事情Field;
            }
            set {
                if ((object.ReferenceEquals(this.特殊事情Field, value) != true)) {
                    this.特殊事情Field = value;
                    this.OnPropertyChanged("特殊事情");
                }
            }
        }
        
        public virtual int 売上金額_totalDigits {
            get {
                return 4;
            }
        }
        
        public virtual int 売上金額_上記以外_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 売上金額_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 売上収入金額差額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 仕入金額_totalDigits {
            get {
                return 4;
            }
        }
        
        public virtual int 仕入金額_上記以外_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 仕入金額_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 仕入金額_収支内訳額_6_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 仕入金額_収支内訳額_6_差額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 固定資産_totalDigits {
            get {
                return 6;
            }
        }
        
        public virtual int 固定資産_普通償却費_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 固定資産_特別償却費_計_totalDigits {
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
        
        public virtual int 地代家賃_収支内訳書_15_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 地代家賃_収支内訳書_15_差額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 利子割引料_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 利子割引料_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 利子割引料_収支内訳書_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 利子割引料差額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 特殊事情_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 売上金額_上記以外_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 売上金額_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 売上収入金額差額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 仕入金額_上記以外_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 仕入金額_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 仕入金額_収支内訳額_6_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 仕入金額_収支内訳額_6_差額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 固定資産_普通償却費_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 固定資産_特別償却費_計_fractionDigits {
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
        
        public virtual int 地代家賃_収支内訳書_15_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 地代家賃_収支内訳書_15_差額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 利子割引料_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 利子割引料_収支内訳書_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 利子割引料差額_fractionDigits {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="収支内訳書_一般用Page2売上金額")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(収支内訳書_一般用Page2売上金額_V12))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(収支内訳書_一般用Page2売上金額_V12))]
    public class 収支内訳書_一般用Page2売上金額 : System.ComponentModel.INotifyPropertyChanged {
        
        private 得意先Type 売上先名Field;
        
        private 住所1行Type 所在地Field;
        
        private System.Nullable<decimal> 売上金額Field;
        
        public 収支内訳書_一般用Page2売上金額() {
            this.所在地Field = new 住所1行Type();
            this.売上先名Field = new 得意先Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 得意先Type 売上先名 {
            get {
                return this.売上先名Field;
            }
            set {
                if ((object.ReferenceEquals(this.売上先名Field, value) != true)) {
                    this.売上先名Field = value;
                    this.OnPropertyChanged("売上先名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所1行Type 所在地 {
            get {
                return this.所在地Field;
            }
            set {
                if ((object.ReferenceEquals(this.所在地Field, value) != true)) {
                    this.所在地Field = value;
                    this.OnPropertyChanged("所在地");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 売上金額 {
            get {
                return this.売上金額Field;
            }
            set {
                if ((this.売上金額Field.Equals(value) != true)) {
                    this.売上金額Field = value;
                    this.OnPropertyChanged("売上金額");
                }
            }
        }
        
        public virtual int 売上金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 売上金額_fractionDigits {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="得意先Type")]
    [System.ComponentModel.TypeConverterAttribute(typeof(帳票データTypeConverter<得意先Type>))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public class 得意先Type : System.ComponentModel.INotifyPropertyChanged {
        
        private int maxbytesField;
        
        private string valueField;
        
        public 得意先Type() {
            this.maxbytesField = 30;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int maxbytes {
            get {
                return this.maxbytesField;
            }
            set {
                if ((this.maxbytesField.Equals(value) != true)) {
                    this.maxbytesField = value;
                    this.OnPropertyChanged("maxbytes");
                }
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                if ((this.valueField != value)) {
                    this.valueField = value;
                    this.OnPropertyChanged("Value");
                }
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
