namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System.Xml.Schema;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="収支内訳書_不動産所得用Page2")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class 収支内訳書_不動産所得用Page2 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2固定資産> 固定資産Field;
        
        private System.Nullable<decimal> 固定資産_普通償却費_計Field;
        
        private System.Nullable<decimal> 固定資産_割増償却費_計Field;
        
        private System.Nullable<decimal> 固定資産_償却費合計_計Field;
        
        private System.Nullable<decimal> 固定資産_必要経費算入額_計Field;
        
        private System.Nullable<decimal> 固定資産_未償却残高_計Field;
        
        private System.Nullable<decimal> 固定資産_減価償却費合計Field;
        
        private System.Nullable<decimal> 固定資産_決算額Field;
        
        private System.Nullable<decimal> 固定資産_決算額との差額Field;
        
        private bool 償却費合計_BizチェックField;
        
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2借入金利子> 借入金利子Field;
        
        private System.Nullable<decimal> 借入金利子_計Field;
        
        private System.Nullable<decimal> 借入金利子差額Field;
        
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2修繕費> 修繕費Field;
        
        private System.Nullable<decimal> 修繕費_計Field;
        
        private System.Nullable<decimal> 修繕費_収支内訳書_ハField;
        
        private System.Nullable<decimal> 修繕費_収支内訳書_ハ_差額Field;
        
        private System.Nullable<decimal> 住宅用_一戸建_数量Field;
        
        private System.Nullable<decimal> 住宅用_一戸建以外_数量Field;
        
        private System.Nullable<decimal> 住宅用_契約件数_数量Field;
        
        private System.Nullable<decimal> 住宅用_総面積_数量Field;
        
        private System.Nullable<decimal> 住宅用以外_一戸建_数量Field;
        
        private System.Nullable<decimal> 住宅用以外_一戸建以外_数量Field;
        
        private System.Nullable<decimal> 住宅用以外_契約件数_数量Field;
        
        private System.Nullable<decimal> 住宅用以外_総面積_数量Field;
        
        private System.Nullable<decimal> 駐車場_屋根付_数量Field;
        
        private System.Nullable<decimal> 駐車場_青空_数量Field;
        
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2地代家賃> 地代家賃Field;
        
        private System.Nullable<decimal> 地代家賃_計Field;
        
        private System.Nullable<decimal> 地代家賃_収支内訳書_9Field;
        
        private System.Nullable<decimal> 地代家賃_収支内訳書_9_差額Field;
        
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2税理士等の報酬> 税理士等の報酬Field;
        
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2特殊事情> 特殊事情Field;
        
        public 収支内訳書_不動産所得用Page2() {
            this.特殊事情Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2特殊事情>();
            this.税理士等の報酬Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2税理士等の報酬>();
            this.地代家賃Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2地代家賃>();
            this.修繕費Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2修繕費>();
            this.借入金利子Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2借入金利子>();
            this.固定資産Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2固定資産>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("固定資産", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2固定資産> 固定資産 {
            get {
                return this.固定資産Field;
            }
            set {
                if ((this.固定資産Field != value)) {
                    this.固定資産Field = value;
                    this.OnPropertyChanged("固定資産");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_割増償却費_計 {
            get {
                return this.固定資産_割増償却費_計Field;
            }
            set {
                if ((this.固定資産_割増償却費_計Field.Equals(value) != true)) {
                    this.固定資産_割増償却費_計Field = value;
                    this.OnPropertyChanged("固定資産_割増償却費_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("借入金利子", Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2借入金利子> 借入金利子 {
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 借入金利子_計 {
            get {
                return this.借入金利子_計Field;
            }
            set {
                if ((this.借入金利子_計Field.Equals(value) != true)) {
                    this.借入金利子_計Field = value;
                    this.OnPropertyChanged("借入金利子_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 借入金利子差額 {
            get {
                return this.借入金利子差額Field;
            }
            set {
                if ((this.借入金利子差額Field.Equals(value) != true)) {
                    this.借入金利子差額Field = value;
                    this.OnPropertyChanged("借入金利子差額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("修繕費", Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2修繕費> 修繕費 {
            get {
                return this.修繕費Field;
            }
            set {
                if ((this.修繕費Field != value)) {
                    this.修繕費Field = value;
                    this.OnPropertyChanged("修繕費");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 修繕費_計 {
            get {
                return this.修繕費_計Field;
            }
            set {
                if ((this.修繕費_計Field.Equals(value) != true)) {
                    this.修繕費_計Field = value;
                    this.OnPropertyChanged("修繕費_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 修繕費_収支内訳書_ハ {
            get {
                return this.修繕費_収支内訳書_ハField;
            }
            set {
                if ((this.修繕費_収支内訳書_ハField.Equals(value) != true)) {
                    this.修繕費_収支内訳書_ハField = value;
                    this.OnPropertyChanged("修繕費_収支内訳書_ハ");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 修繕費_収支内訳書_ハ_差額 {
            get {
                return this.修繕費_収支内訳書_ハ_差額Field;
            }
            set {
                if ((this.修繕費_収支内訳書_ハ_差額Field.Equals(value) != true)) {
                    this.修繕費_収支内訳書_ハ_差額Field = value;
                    this.OnPropertyChanged("修繕費_収支内訳書_ハ_差額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 住宅用_一戸建_数量 {
            get {
                return this.住宅用_一戸建_数量Field;
            }
            set {
                if ((this.住宅用_一戸建_数量Field.Equals(value) != true)) {
                    this.住宅用_一戸建_数量Field = value;
                    this.OnPropertyChanged("住宅用_一戸建_数量");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 住宅用_一戸建以外_数量 {
            get {
                return this.住宅用_一戸建以外_数量Field;
            }
            set {
                if ((this.住宅用_一戸建以外_数量Field.Equals(value) != true)) {
                    this.住宅用_一戸建以外_数量Field = value;
                    this.OnPropertyChanged("住宅用_一戸建以外_数量");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 住宅用_契約件数_数量 {
            get {
                return this.住宅用_契約件数_数量Field;
            }
            set {
                if ((this.住宅用_契約件数_数量Field.Equals(value) != true)) {
                    this.住宅用_契約件数_数量Field = value;
                    this.OnPropertyChanged("住宅用_契約件数_数量");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 住宅用_総面積_数量 {
            get {
                return this.住宅用_総面積_数量Field;
            }
            set {
                if ((this.住宅用_総面積_数量Field.Equals(value) != true)) {
                    this.住宅用_総面積_数量Field = value;
                    this.OnPropertyChanged("住宅用_総面積_数量");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 住宅用以外_一戸建_数量 {
            get {
                return this.住宅用以外_一戸建_数量Field;
            }
            set {
                if ((this.住宅用以外_一戸建_数量Field.Equals(value) != true)) {
                    this.住宅用以外_一戸建_数量Field = value;
                    this.OnPropertyChanged("住宅用以外_一戸建_数量");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 住宅用以外_一戸建以外_数量 {
            get {
                return this.住宅用以外_一戸建以外_数量Field;
            }
            set {
                if ((this.住宅用以外_一戸建以外_数量Field.Equals(value) != true)) {
                    this.住宅用以外_一戸建以外_数量Field = value;
                    this.OnPropertyChanged("住宅用以外_一戸建以外_数量");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 住宅用以外_契約件数_数量 {
            get {
                return this.住宅用以外_契約件数_数量Field;
            }
            set {
                if ((this.住宅用以外_契約件数_数量Field.Equals(value) != true)) {
                    this.住宅用以外_契約件数_数量Field = value;
                    this.OnPropertyChanged("住宅用以外_契約件数_数量");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 住宅用以外_総面積_数量 {
            get {
                return this.住宅用以外_総面積_数量Field;
            }
            set {
                if ((this.住宅用以外_総面積_数量Field.Equals(value) != true)) {
                    this.住宅用以外_総面積_数量Field = value;
                    this.OnPropertyChanged("住宅用以外_総面積_数量");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 駐車場_屋根付_数量 {
            get {
                return this.駐車場_屋根付_数量Field;
            }
            set {
                if ((this.駐車場_屋根付_数量Field.Equals(value) != true)) {
                    this.駐車場_屋根付_数量Field = value;
                    this.OnPropertyChanged("駐車場_屋根付_数量");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 駐車場_青空_数量 {
            get {
                return this.駐車場_青空_数量Field;
            }
            set {
                if ((this.駐車場_青空_数量Field.Equals(value) != true)) {
                    this.駐車場_青空_数量Field = value;
                    this.OnPropertyChanged("駐車場_青空_数量");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("地代家賃", Order=27)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2地代家賃> 地代家賃 {
            get {
                return this.地代家賃Field;
            }
            set {
                if ((this.地代家賃Field != value)) {
                    this.地代家賃Field = value;
                    this.OnPropertyChanged("地代家賃");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 地代家賃_収支内訳書_9 {
            get {
                return this.地代家賃_収支内訳書_9Field;
            }
            set {
                if ((this.地代家賃_収支内訳書_9Field.Equals(value) != true)) {
                    this.地代家賃_収支内訳書_9Field = value;
                    this.OnPropertyChanged("地代家賃_収支内訳書_9");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 地代家賃_収支内訳書_9_差額 {
            get {
                return this.地代家賃_収支内訳書_9_差額Field;
            }
            set {
                if ((this.地代家賃_収支内訳書_9_差額Field.Equals(value) != true)) {
                    this.地代家賃_収支内訳書_9_差額Field = value;
                    this.OnPropertyChanged("地代家賃_収支内訳書_9_差額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("税理士等の報酬", Order=31)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2税理士等の報酬> 税理士等の報酬 {
            get {
                return this.税理士等の報酬Field;
            }
            set {
                if ((this.税理士等の報酬Field != value)) {
                    this.税理士等の報酬Field = value;
                    this.OnPropertyChanged("税理士等の報酬");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("特殊事情", Order=32)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page2特殊事情> 特殊事情 {
            get {
                return this.特殊事情Field;
            }
            set {
                if ((this.特殊事情Field != value)) {
                    this.特殊事情Field = value;
                    this.OnPropertyChanged("特殊事情");
                }
            }
        }
        
        public virtual int 固定資産_totalDigits {
            get {
                return 7;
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
        
        public virtual int 借入金利子_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 借入金利子_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 借入金利子差額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 修繕費_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 修繕費_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 修繕費_収支内訳書_ハ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 修繕費_収支内訳書_ハ_差額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 住宅用_一戸建_数量_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 住宅用_一戸建以外_数量_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 住宅用_契約件数_数量_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 住宅用_総面積_数量_totalDigits {
            get {
                return 7;
            }
        }
        
        public virtual int 住宅用以外_一戸建_数量_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 住宅用以外_一戸建以外_数量_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 住宅用以外_契約件数_数量_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 住宅用以外_総面積_数量_totalDigits {
            get {
                return 7;
            }
        }
        
        public virtual int 駐車場_屋根付_数量_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 駐車場_青空_数量_totalDigits {
            get {
                return 3;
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
        
        public virtual int 地代家賃_収支内訳書_9_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 地代家賃_収支内訳書_9_差額_totalDigits {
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
                return 8;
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
        
        public virtual int 借入金利子_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 借入金利子差額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 修繕費_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 修繕費_収支内訳書_ハ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 修繕費_収支内訳書_ハ_差額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 住宅用_一戸建_数量_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 住宅用_一戸建以外_数量_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 住宅用_契約件数_数量_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 住宅用_総面積_数量_fractionDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 住宅用以外_一戸建_数量_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 住宅用以外_一戸建以外_数量_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 住宅用以外_契約件数_数量_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 住宅用以外_総面積_数量_fractionDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 駐車場_屋根付_数量_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 駐車場_青空_数量_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 地代家賃_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 地代家賃_収支内訳書_9_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 地代家賃_収支内訳書_9_差額_fractionDigits {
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
