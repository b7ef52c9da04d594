namespace Obtato.Kaikei.Shotoku.Data
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BJotoPage2参考_V2_0))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BJotoPage2参考")]
    [System.Runtime.Serialization.KnownType(typeof(申告書BJotoPage2参考_V2_0))]
    public class 申告書BJotoPage2参考 : INotifyPropertyChanged{
        private 申告書BJotoPage2参考参考_上場区分 参考_上場区分Field;
        
        private string 参考_区分Field;
        
        private System.Nullable<System.DateTime> 参考_譲渡年月日Field;
        
        private string 参考_譲渡した株式等の銘柄Field;
        
        private System.Nullable<decimal> 参考_数量Field;
        
        private 住所Type 参考_譲渡先の所在地_名称等上段Field;
        
        private 住所Type 参考_譲渡先の所在地_名称等下段Field;
        
        private System.Nullable<decimal> 参考_譲渡による収入金額Field;
        
        private System.Nullable<decimal> 参考_取得費Field;
        
        private System.Nullable<decimal> 参考_譲渡のための委託手数料Field;
        
        private System.Nullable<System.DateTime> 参考_取得年月日上段Field;
        
        private System.Nullable<System.DateTime> 参考_取得年月日下段Field;
        
        public 申告書BJotoPage2参考() {
            this.参考_譲渡先の所在地_名称等下段Field = new 住所Type();
            this.参考_譲渡先の所在地_名称等上段Field = new 住所Type();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BJotoPage2参考参考_上場区分 参考_上場区分 {
            get {
                return this.参考_上場区分Field;
            }
            set {
                if ((this.参考_上場区分Field != value)) {
                    this.参考_上場区分Field = value;
                    this.OnPropertyChanged("参考_上場区分");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 参考_区分 {
            get {
                return this.参考_区分Field;
            }
            set {
                if ((this.参考_区分Field != value)) {
                    this.参考_区分Field = value;
                    this.OnPropertyChanged("参考_区分");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 参考_譲渡年月日 {
            get {
                return this.参考_譲渡年月日Field;
            }
            set {
                if ((this.参考_譲渡年月日Field.Equals(value) != true)) {
                    this.参考_譲渡年月日Field = value;
                    this.OnPropertyChanged("参考_譲渡年月日");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 参考_譲渡した株式等の銘柄 {
            get {
                return this.参考_譲渡した株式等の銘柄Field;
            }
            set {
                if ((this.参考_譲渡した株式等の銘柄Field != value)) {
                    this.参考_譲渡した株式等の銘柄Field = value;
                    this.OnPropertyChanged("参考_譲渡した株式等の銘柄");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 参考_数量 {
            get {
                return this.参考_数量Field;
            }
            set {
                if ((this.参考_数量Field.Equals(value) != true)) {
                    this.参考_数量Field = value;
                    this.OnPropertyChanged("参考_数量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 参考_譲渡先の所在地_名称等上段 {
            get {
                return this.参考_譲渡先の所在地_名称等上段Field;
            }
            set {
                if ((object.ReferenceEquals(this.参考_譲渡先の所在地_名称等上段Field, value) != true)) {
                    this.参考_譲渡先の所在地_名称等上段Field = value;
                    this.OnPropertyChanged("参考_譲渡先の所在地_名称等上段");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 参考_譲渡先の所在地_名称等下段 {
            get {
                return this.参考_譲渡先の所在地_名称等下段Field;
            }
            set {
                if ((object.ReferenceEquals(this.参考_譲渡先の所在地_名称等下段Field, value) != true)) {
                    this.参考_譲渡先の所在地_名称等下段Field = value;
                    this.OnPropertyChanged("参考_譲渡先の所在地_名称等下段");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 参考_譲渡による収入金額 {
            get {
                return this.参考_譲渡による収入金額Field;
            }
            set {
                if ((this.参考_譲渡による収入金額Field.Equals(value) != true)) {
                    this.参考_譲渡による収入金額Field = value;
                    this.OnPropertyChanged("参考_譲渡による収入金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 参考_取得費 {
            get {
                return this.参考_取得費Field;
            }
            set {
                if ((this.参考_取得費Field.Equals(value) != true)) {
                    this.参考_取得費Field = value;
                    this.OnPropertyChanged("参考_取得費");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 参考_譲渡のための委託手数料 {
            get {
                return this.参考_譲渡のための委託手数料Field;
            }
            set {
                if ((this.参考_譲渡のための委託手数料Field.Equals(value) != true)) {
                    this.参考_譲渡のための委託手数料Field = value;
                    this.OnPropertyChanged("参考_譲渡のための委託手数料");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 参考_取得年月日上段 {
            get {
                return this.参考_取得年月日上段Field;
            }
            set {
                if ((this.参考_取得年月日上段Field.Equals(value) != true)) {
                    this.参考_取得年月日上段Field = value;
                    this.OnPropertyChanged("参考_取得年月日上段");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 参考_取得年月日下段 {
            get {
                return this.参考_取得年月日下段Field;
            }
            set {
                if ((this.参考_取得年月日下段Field.Equals(value) != true)) {
                    this.参考_取得年月日下段Field = value;
                    this.OnPropertyChanged("参考_取得年月日下段");
                }
            }
        }
        
        public virtual int 参考_区分_totalDigits {
            get {
                return 20;
            }
        }
        
        public virtual int 参考_譲渡した株式等の銘柄_totalDigits {
            get {
                return 30;
            }
        }
        
        public virtual int 参考_数量_totalDigits {
            get {
                return 7;
            }
        }
        
        public virtual int 参考_譲渡による収入金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 参考_取得費_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 参考_譲渡のための委託手数料_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 参考_数量_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 参考_譲渡による収入金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 参考_取得費_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 参考_譲渡のための委託手数料_fractionDigits {
            get {
                return 0;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BJotoPage2参考_V2_0")]
    public class 申告書BJotoPage2参考_V2_0 : 申告書BJotoPage2参考 , INotifyPropertyChanged{
        private string 参考_数量_開始括弧Field;
        
        private System.Nullable<decimal> 参考_数量_外書きField;
        
        private string 参考_数量_外書き括弧付き文字Field;
        
        private bool 参考_数量_外書きの有無Field;
        
        private string 参考_数量_終了括弧Field;
        
        private System.Nullable<decimal> 参考_数量_本書きField;
        
        private string 参考_譲渡による収入金額_開始括弧Field;
        
        private System.Nullable<decimal> 参考_譲渡による収入金額_外書きField;
        
        private string 参考_譲渡による収入金額_外書き括弧付き文字Field;
        
        private bool 参考_譲渡による収入金額_外書きの有無Field;
        
        private string 参考_譲渡による収入金額_終了括弧Field;
        
        private System.Nullable<decimal> 参考_譲渡による収入金額_本書きField;
        
        private string 参考_取得費_開始括弧Field;
        
        private System.Nullable<decimal> 参考_取得費_外書きField;
        
        private string 参考_取得費_外書き括弧付き文字Field;
        
        private bool 参考_取得費_外書きの有無Field;
        
        private string 参考_取得費_終了括弧Field;
        
        private System.Nullable<decimal> 参考_取得費_本書きField;
        
        private string 参考_譲渡のための委託手数料_開始括弧Field;
        
        private System.Nullable<decimal> 参考_譲渡のための委託手数料_外書きField;
        
        private string 参考_譲渡のための委託手数料_外書き括弧付き文字Field;
        
        private bool 参考_譲渡のための委託手数料_外書きの有無Field;
        
        private string 参考_譲渡のための委託手数料_終了括弧Field;
        
        private System.Nullable<decimal> 参考_譲渡のための委託手数料_本書きField;
        
        public 申告書BJotoPage2参考_V2_0() {
            this.参考_数量_開始括弧Field = "(";
            this.参考_数量_終了括弧Field = ")";
            this.参考_譲渡による収入金額_開始括弧Field = "(";
            this.参考_譲渡による収入金額_終了括弧Field = ")";
            this.参考_取得費_開始括弧Field = "(";
            this.参考_取得費_終了括弧Field = ")";
            this.参考_譲渡のための委託手数料_開始括弧Field = "(";
            this.参考_譲渡のための委託手数料_終了括弧Field = ")";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 参考_数量_開始括弧 {
            get {
                return this.参考_数量_開始括弧Field;
            }
            set {
                if ((this.参考_数量_開始括弧Field != value)) {
                    this.参考_数量_開始括弧Field = value;
                    this.OnPropertyChanged("参考_数量_開始括弧");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 参考_数量_外書き {
            get {
                return this.参考_数量_外書きField;
            }
            set {
                if ((this.参考_数量_外書きField.Equals(value) != true)) {
                    this.参考_数量_外書きField = value;
                    this.OnPropertyChanged("参考_数量_外書き");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 参考_数量_外書き括弧付き文字 {
            get {
                return this.参考_数量_外書き括弧付き文字Field;
            }
            set {
                if ((this.参考_数量_外書き括弧付き文字Field != value)) {
                    this.参考_数量_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("参考_数量_外書き括弧付き文字");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 参考_数量_外書きの有無 {
            get {
                return this.参考_数量_外書きの有無Field;
            }
            set {
                if ((this.参考_数量_外書きの有無Field != value)) {
                    this.参考_数量_外書きの有無Field = value;
                    this.OnPropertyChanged("参考_数量_外書きの有無");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 参考_数量_終了括弧 {
            get {
                return this.参考_数量_終了括弧Field;
            }
            set {
                if ((this.参考_数量_終了括弧Field != value)) {
                    this.参考_数量_終了括弧Field = value;
                    this.OnPropertyChanged("参考_数量_終了括弧");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 参考_数量_本書き {
            get {
                return this.参考_数量_本書きField;
            }
            set {
                if ((this.参考_数量_本書きField.Equals(value) != true)) {
                    this.参考_数量_本書きField = value;
                    this.OnPropertyChanged("参考_数量_本書き");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 参考_譲渡による収入金額_開始括弧 {
            get {
                return this.参考_譲渡による収入金額_開始括弧Field;
            }
            set {
                if ((this.参考_譲渡による収入金額_開始括弧Field != value)) {
                    this.参考_譲渡による収入金額_開始括弧Field = value;
                    this.OnPropertyChanged("参考_譲渡による収入金額_開始括弧");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 参考_譲渡による収入金額_外書き {
            get {
                return this.参考_譲渡による収入金額_外書きField;
            }
            set {
                if ((this.参考_譲渡による収入金額_外書きField.Equals(value) != true)) {
                    this.参考_譲渡による収入金額_外書きField = value;
                    this.OnPropertyChanged("参考_譲渡による収入金額_外書き");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 参考_譲渡による収入金額_外書き括弧付き文字 {
            get {
                return this.参考_譲渡による収入金額_外書き括弧付き文字Field;
            }
            set {
                if ((this.参考_譲渡による収入金額_外書き括弧付き文字Field != value)) {
                    this.参考_譲渡による収入金額_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("参考_譲渡による収入金額_外書き括弧付き文字");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 参考_譲渡による収入金額_外書きの有無 {
            get {
                return this.参考_譲渡による収入金額_外書きの有無Field;
            }
            set {
                if ((this.参考_譲渡による収入金額_外書きの有無Field != value)) {
                    this.参考_譲渡による収入金額_外書きの有無Field = value;
                    this.OnPropertyChanged("参考_譲渡による収入金額_外書きの有無");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 参考_譲渡による収入金額_終了括弧 {
            get {
                return this.参考_譲渡による収入金額_終了括弧Field;
            }
            set {
                if ((this.参考_譲渡による収入金額_終了括弧Field != value)) {
                    this.参考_譲渡による収入金額_終了括弧Field = value;
                    this.OnPropertyChanged("参考_譲渡による収入金額_終了括弧");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 参考_譲渡による収入金額_本書き {
            get {
                return this.参考_譲渡による収入金額_本書きField;
            }
            set {
                if ((this.参考_譲渡による収入金額_本書きField.Equals(value) != true)) {
                    this.参考_譲渡による収入金額_本書きField = value;
                    this.OnPropertyChanged("参考_譲渡による収入金額_本書き");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 参考_取得費_開始括弧 {
            get {
                return this.参考_取得費_開始括弧Field;
            }
            set {
                if ((this.参考_取得費_開始括弧Field != value)) {
                    this.参考_取得費_開始括弧Field = value;
                    this.OnPropertyChanged("参考_取得費_開始括弧");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 参考_取得費_外書き {
            get {
                return this.参考_取得費_外書きField;
            }
            set {
                if ((this.参考_取得費_外書きField.Equals(value) != true)) {
                    this.参考_取得費_外書きField = value;
                    this.OnPropertyChanged("参考_取得費_外書き");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 参考_取得費_外書き括弧付き文字 {
            get {
                return this.参考_取得費_外書き括弧付き文字Field;
            }
            set {
                if ((this.参考_取得費_外書き括弧付き文字Field != value)) {
                    this.参考_取得費_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("参考_取得費_外書き括弧付き文字");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 参考_取得費_外書きの有無 {
            get {
                return this.参考_取得費_外書きの有無Field;
            }
            set {
                if ((this.参考_取得費_外書きの有無Field != value)) {
                    this.参考_取得費_外書きの有無Field = value;
                    this.OnPropertyChanged("参考_取得費_外書きの有無");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 参考_取得費_終了括弧 {
            get {
                return this.参考_取得費_終了括弧Field;
            }
            set {
                if ((this.参考_取得費_終了括弧Field != value)) {
                    this.参考_取得費_終了括弧Field = value;
                    this.OnPropertyChanged("参考_取得費_終了括弧");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 参考_取得費_本書き {
            get {
                return this.参考_取得費_本書きField;
            }
            set {
                if ((this.参考_取得費_本書きField.Equals(value) != true)) {
                    this.参考_取得費_本書きField = value;
                    this.OnPropertyChanged("参考_取得費_本書き");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 参考_譲渡のための委託手数料_開始括弧 {
            get {
                return this.参考_譲渡のための委託手数料_開始括弧Field;
            }
            set {
                if ((this.参考_譲渡のための委託手数料_開始括弧Field != value)) {
                    this.参考_譲渡のための委託手数料_開始括弧Field = value;
                    this.OnPropertyChanged("参考_譲渡のための委託手数料_開始括弧");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 参考_譲渡のための委託手数料_外書き {
            get {
                return this.参考_譲渡のための委託手数料_外書きField;
            }
            set {
                if ((this.参考_譲渡のための委託手数料_外書きField.Equals(value) != true)) {
                    this.参考_譲渡のための委託手数料_外書きField = value;
                    this.OnPropertyChanged("参考_譲渡のための委託手数料_外書き");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 参考_譲渡のための委託手数料_外書き括弧付き文字 {
            get {
                return this.参考_譲渡のための委託手数料_外書き括弧付き文字Field;
            }
            set {
                if ((this.参考_譲渡のための委託手数料_外書き括弧付き文字Field != value)) {
                    this.参考_譲渡のための委託手数料_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("参考_譲渡のための委託手数料_外書き括弧付き文字");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 参考_譲渡のための委託手数料_外書きの有無 {
            get {
                return this.参考_譲渡のための委託手数料_外書きの有無Field;
            }
            set {
                if ((this.参考_譲渡のための委託手数料_外書きの有無Field != value)) {
                    this.参考_譲渡のための委託手数料_外書きの有無Field = value;
                    this.OnPropertyChanged("参考_譲渡のための委託手数料_外書きの有無");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 参考_譲渡のための委託手数料_終了括弧 {
            get {
                return this.参考_譲渡のための委託手数料_終了括弧Field;
            }
            set {
                if ((this.参考_譲渡のための委託手数料_終了括弧Field != value)) {
                    this.参考_譲渡のための委託手数料_終了括弧Field = value;
                    this.OnPropertyChanged("参考_譲渡のための委託手数料_終了括弧");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 参考_譲渡のための委託手数料_本書き {
            get {
                return this.参考_譲渡のための委託手数料_本書きField;
            }
            set {
                if ((this.参考_譲渡のための委託手数料_本書きField.Equals(value) != true)) {
                    this.参考_譲渡のための委託手数料_本書きField = value;
                    this.OnPropertyChanged("参考_譲渡のための委託手数料_本書き");
                }
            }
        }
        
        public virtual int 参考_数量_外書き_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 参考_数量_本書き_totalDigits {
            get {
                return 7;
            }
        }

        public virtual int 参考_譲渡による収入金額_外書き_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 参考_譲渡による収入金額_本書き_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 参考_取得費_外書き_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 参考_取得費_本書き_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 参考_譲渡のための委託手数料_外書き_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 参考_譲渡のための委託手数料_本書き_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 参考_数量_外書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 参考_数量_本書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 参考_譲渡による収入金額_外書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 参考_譲渡による収入金額_本書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 参考_取得費_外書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 参考_取得費_本書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 参考_譲渡のための委託手数料_外書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 参考_譲渡のための委託手数料_本書き_fractionDigits {
            get {
                return 0;
            }
        }
    }
}
