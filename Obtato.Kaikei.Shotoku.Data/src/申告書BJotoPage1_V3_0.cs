namespace Obtato.Kaikei.Shotoku.Data {
    
    
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class 申告書BJotoPage1_V3_0 : 申告書BJotoPage1_V2_0, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 収入金額_譲渡_上場株式等_内書きField;
        
        private string 収入金額_譲渡_上場株式等_内書き括弧付き文字Field;
        
        private System.Nullable<decimal> 収入金額_その他_上場株式等_内書きField;
        
        private string 収入金額_その他_上場株式等_内書き括弧付き文字Field;
        
        private System.Nullable<decimal> 収入金額_小計_上場株式等_内書きField;
        
        private string 収入金額_小計_上場株式等_内書き括弧付き文字Field;
        
        private System.Nullable<decimal> 必要経費又は譲渡に要した費用等_取得費_上場株式等_内書きField;
        
        private string 必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き括弧付き文字Field;
        
        private System.Nullable<decimal> 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書きField;
        
        private string 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き括弧付き文字Field;
        
        private System.Nullable<decimal> 必要経費又は譲渡に要した費用等_その他_上場株式等_内書きField;
        
        private string 必要経費又は譲渡に要した費用等_その他_上場株式等_内書き括弧付き文字Field;
        
        private System.Nullable<decimal> 必要経費又は譲渡に要した費用等_小計_上場株式等_内書きField;
        
        private string 必要経費又は譲渡に要した費用等_小計_上場株式等_内書き括弧付き文字Field;
        
        private System.Nullable<decimal> 特定管理株式等のみなし譲渡損失の金額_上場株式等_内書きField;
        
        private string 特定管理株式等のみなし譲渡損失の金額_上場株式等_内書き括弧付き文字Field;
        
        private string 特定管理株式等のみなし譲渡損失の金額_上場株式等_開始括弧Field;

        private System.Nullable<decimal> 特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きField;
        
        private string 特定管理株式等のみなし譲渡損失の金額_上場株式等_外書き括弧付き文字Field;
        
        private bool 特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きの有無Field;
        
        private string 特定管理株式等のみなし譲渡損失の金額_上場株式等_終了括弧Field;

        private System.Nullable<decimal> 特定管理株式等のみなし譲渡損失の金額_上場株式等_本書きField;
        
        private System.Nullable<decimal> 差引金額_上場株式等_内書きField;

        private string 差引金額_上場株式等_内書き括弧付き文字Field;

        private bool 上場株式等_外書きのみ表示の有無Field;

        private bool 上場株式等_内書きのみ表示の有無Field;

        private bool 上場株式等_3段表示の有無Field;

        public 申告書BJotoPage1_V3_0() {
            this.特定管理株式等のみなし譲渡損失の金額_上場株式等_開始括弧Field = "(";
            this.特定管理株式等のみなし譲渡損失の金額_上場株式等_終了括弧Field = ")";
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 収入金額_譲渡_上場株式等_内書き {
            get {
                return this.収入金額_譲渡_上場株式等_内書きField;
            }
            set {
                System.Nullable<decimal> old収入金額_譲渡_上場株式等_内書きField = this.収入金額_譲渡_上場株式等_内書きField;
                System.Nullable<decimal> new収入金額_譲渡_上場株式等_内書きField = value;
                if ((((old収入金額_譲渡_上場株式等_内書きField.GetValueOrDefault() == new収入金額_譲渡_上場株式等_内書きField.GetValueOrDefault()) 
                            && (old収入金額_譲渡_上場株式等_内書きField.HasValue == new収入金額_譲渡_上場株式等_内書きField.HasValue)) 
                            == false)) {
                    this.収入金額_譲渡_上場株式等_内書きField = value;
                    this.OnPropertyChanged("収入金額_譲渡_上場株式等_内書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 収入金額_譲渡_上場株式等_内書き括弧付き文字 {
            get {
                return this.収入金額_譲渡_上場株式等_内書き括弧付き文字Field;
            }
            set {
                if ((this.収入金額_譲渡_上場株式等_内書き括弧付き文字Field != value)) {
                    this.収入金額_譲渡_上場株式等_内書き括弧付き文字Field = value;
                    this.OnPropertyChanged("収入金額_譲渡_上場株式等_内書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 収入金額_その他_上場株式等_内書き {
            get {
                return this.収入金額_その他_上場株式等_内書きField;
            }
            set {
                System.Nullable<decimal> old収入金額_その他_上場株式等_内書きField = this.収入金額_その他_上場株式等_内書きField;
                System.Nullable<decimal> new収入金額_その他_上場株式等_内書きField = value;
                if ((((old収入金額_その他_上場株式等_内書きField.GetValueOrDefault() == new収入金額_その他_上場株式等_内書きField.GetValueOrDefault()) 
                            && (old収入金額_その他_上場株式等_内書きField.HasValue == new収入金額_その他_上場株式等_内書きField.HasValue)) 
                            == false)) {
                    this.収入金額_その他_上場株式等_内書きField = value;
                    this.OnPropertyChanged("収入金額_その他_上場株式等_内書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 収入金額_その他_上場株式等_内書き括弧付き文字 {
            get {
                return this.収入金額_その他_上場株式等_内書き括弧付き文字Field;
            }
            set {
                if ((this.収入金額_その他_上場株式等_内書き括弧付き文字Field != value)) {
                    this.収入金額_その他_上場株式等_内書き括弧付き文字Field = value;
                    this.OnPropertyChanged("収入金額_その他_上場株式等_内書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 収入金額_小計_上場株式等_内書き {
            get {
                return this.収入金額_小計_上場株式等_内書きField;
            }
            set {
                System.Nullable<decimal> old収入金額_小計_上場株式等_内書きField = this.収入金額_小計_上場株式等_内書きField;
                System.Nullable<decimal> new収入金額_小計_上場株式等_内書きField = value;
                if ((((old収入金額_小計_上場株式等_内書きField.GetValueOrDefault() == new収入金額_小計_上場株式等_内書きField.GetValueOrDefault()) 
                            && (old収入金額_小計_上場株式等_内書きField.HasValue == new収入金額_小計_上場株式等_内書きField.HasValue)) 
                            == false)) {
                    this.収入金額_小計_上場株式等_内書きField = value;
                    this.OnPropertyChanged("収入金額_小計_上場株式等_内書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 収入金額_小計_上場株式等_内書き括弧付き文字 {
            get {
                return this.収入金額_小計_上場株式等_内書き括弧付き文字Field;
            }
            set {
                if ((this.収入金額_小計_上場株式等_内書き括弧付き文字Field != value)) {
                    this.収入金額_小計_上場株式等_内書き括弧付き文字Field = value;
                    this.OnPropertyChanged("収入金額_小計_上場株式等_内書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き {
            get {
                return this.必要経費又は譲渡に要した費用等_取得費_上場株式等_内書きField;
            }
            set {
                System.Nullable<decimal> old必要経費又は譲渡に要した費用等_取得費_上場株式等_内書きField = this.必要経費又は譲渡に要した費用等_取得費_上場株式等_内書きField;
                System.Nullable<decimal> new必要経費又は譲渡に要した費用等_取得費_上場株式等_内書きField = value;
                if ((((old必要経費又は譲渡に要した費用等_取得費_上場株式等_内書きField.GetValueOrDefault() == new必要経費又は譲渡に要した費用等_取得費_上場株式等_内書きField.GetValueOrDefault()) 
                            && (old必要経費又は譲渡に要した費用等_取得費_上場株式等_内書きField.HasValue == new必要経費又は譲渡に要した費用等_取得費_上場株式等_内書きField.HasValue)) 
                            == false)) {
                    this.必要経費又は譲渡に要した費用等_取得費_上場株式等_内書きField = value;
                    this.OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き括弧付き文字 {
            get {
                return this.必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き括弧付き文字Field;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き括弧付き文字Field != value)) {
                    this.必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き括弧付き文字Field = value;
                    this.OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き {
            get {
                return this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書きField;
            }
            set {
                System.Nullable<decimal> old必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書きField = this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書きField;
                System.Nullable<decimal> new必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書きField = value;
                if ((((old必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書きField.GetValueOrDefault() == new必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書きField.GetValueOrDefault()) 
                            && (old必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書きField.HasValue == new必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書きField.HasValue)) 
                            == false)) {
                    this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書きField = value;
                    this.OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き括弧付き文字 {
            get {
                return this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き括弧付き文字Field;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き括弧付き文字Field != value)) {
                    this.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き括弧付き文字Field = value;
                    this.OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 必要経費又は譲渡に要した費用等_その他_上場株式等_内書き {
            get {
                return this.必要経費又は譲渡に要した費用等_その他_上場株式等_内書きField;
            }
            set {
                System.Nullable<decimal> old必要経費又は譲渡に要した費用等_その他_上場株式等_内書きField = this.必要経費又は譲渡に要した費用等_その他_上場株式等_内書きField;
                System.Nullable<decimal> new必要経費又は譲渡に要した費用等_その他_上場株式等_内書きField = value;
                if ((((old必要経費又は譲渡に要した費用等_その他_上場株式等_内書きField.GetValueOrDefault() == new必要経費又は譲渡に要した費用等_その他_上場株式等_内書きField.GetValueOrDefault()) 
                            && (old必要経費又は譲渡に要した費用等_その他_上場株式等_内書きField.HasValue == new必要経費又は譲渡に要した費用等_その他_上場株式等_内書きField.HasValue)) 
                            == false)) {
                    this.必要経費又は譲渡に要した費用等_その他_上場株式等_内書きField = value;
                    this.OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_上場株式等_内書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 必要経費又は譲渡に要した費用等_その他_上場株式等_内書き括弧付き文字 {
            get {
                return this.必要経費又は譲渡に要した費用等_その他_上場株式等_内書き括弧付き文字Field;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_その他_上場株式等_内書き括弧付き文字Field != value)) {
                    this.必要経費又は譲渡に要した費用等_その他_上場株式等_内書き括弧付き文字Field = value;
                    this.OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_上場株式等_内書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 必要経費又は譲渡に要した費用等_小計_上場株式等_内書き {
            get {
                return this.必要経費又は譲渡に要した費用等_小計_上場株式等_内書きField;
            }
            set {
                System.Nullable<decimal> old必要経費又は譲渡に要した費用等_小計_上場株式等_内書きField = this.必要経費又は譲渡に要した費用等_小計_上場株式等_内書きField;
                System.Nullable<decimal> new必要経費又は譲渡に要した費用等_小計_上場株式等_内書きField = value;
                if ((((old必要経費又は譲渡に要した費用等_小計_上場株式等_内書きField.GetValueOrDefault() == new必要経費又は譲渡に要した費用等_小計_上場株式等_内書きField.GetValueOrDefault()) 
                            && (old必要経費又は譲渡に要した費用等_小計_上場株式等_内書きField.HasValue == new必要経費又は譲渡に要した費用等_小計_上場株式等_内書きField.HasValue)) 
                            == false)) {
                    this.必要経費又は譲渡に要した費用等_小計_上場株式等_内書きField = value;
                    this.OnPropertyChanged("必要経費又は譲渡に要した費用等_小計_上場株式等_内書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 必要経費又は譲渡に要した費用等_小計_上場株式等_内書き括弧付き文字 {
            get {
                return this.必要経費又は譲渡に要した費用等_小計_上場株式等_内書き括弧付き文字Field;
            }
            set {
                if ((this.必要経費又は譲渡に要した費用等_小計_上場株式等_内書き括弧付き文字Field != value)) {
                    this.必要経費又は譲渡に要した費用等_小計_上場株式等_内書き括弧付き文字Field = value;
                    this.OnPropertyChanged("必要経費又は譲渡に要した費用等_小計_上場株式等_内書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特定管理株式等のみなし譲渡損失の金額_上場株式等_内書き {
            get {
                return this.特定管理株式等のみなし譲渡損失の金額_上場株式等_内書きField;
            }
            set {
                System.Nullable<decimal> old特定管理株式等のみなし譲渡損失の金額_上場株式等_内書きField = this.特定管理株式等のみなし譲渡損失の金額_上場株式等_内書きField;
                System.Nullable<decimal> new特定管理株式等のみなし譲渡損失の金額_上場株式等_内書きField = value;
                if ((((old特定管理株式等のみなし譲渡損失の金額_上場株式等_内書きField.GetValueOrDefault() == new特定管理株式等のみなし譲渡損失の金額_上場株式等_内書きField.GetValueOrDefault()) 
                            && (old特定管理株式等のみなし譲渡損失の金額_上場株式等_内書きField.HasValue == new特定管理株式等のみなし譲渡損失の金額_上場株式等_内書きField.HasValue)) 
                            == false)) {
                    this.特定管理株式等のみなし譲渡損失の金額_上場株式等_内書きField = value;
                    this.OnPropertyChanged("特定管理株式等のみなし譲渡損失の金額_上場株式等_内書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 特定管理株式等のみなし譲渡損失の金額_上場株式等_内書き括弧付き文字 {
            get {
                return this.特定管理株式等のみなし譲渡損失の金額_上場株式等_内書き括弧付き文字Field;
            }
            set {
                if ((this.特定管理株式等のみなし譲渡損失の金額_上場株式等_内書き括弧付き文字Field != value)) {
                    this.特定管理株式等のみなし譲渡損失の金額_上場株式等_内書き括弧付き文字Field = value;
                    this.OnPropertyChanged("特定管理株式等のみなし譲渡損失の金額_上場株式等_内書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 特定管理株式等のみなし譲渡損失の金額_上場株式等_開始括弧 {
            get {
                return this.特定管理株式等のみなし譲渡損失の金額_上場株式等_開始括弧Field;
            }
            set {
                if ((this.特定管理株式等のみなし譲渡損失の金額_上場株式等_開始括弧Field != value)) {
                    this.特定管理株式等のみなし譲渡損失の金額_上場株式等_開始括弧Field = value;
                    this.OnPropertyChanged("特定管理株式等のみなし譲渡損失の金額_上場株式等_開始括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特定管理株式等のみなし譲渡損失の金額_上場株式等_外書き {
            get {
                return this.特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きField;
            }
            set {
                System.Nullable<decimal> old特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きField = this.特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きField;
                System.Nullable<decimal> new特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きField = value;
                if ((((old特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きField.GetValueOrDefault() == new特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きField.GetValueOrDefault()) 
                            && (old特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きField.HasValue == new特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きField.HasValue)) 
                            == false)) {
                    this.特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きField = value;
                    this.OnPropertyChanged("特定管理株式等のみなし譲渡損失の金額_上場株式等_外書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 特定管理株式等のみなし譲渡損失の金額_上場株式等_外書き括弧付き文字 {
            get {
                return this.特定管理株式等のみなし譲渡損失の金額_上場株式等_外書き括弧付き文字Field;
            }
            set {
                if ((this.特定管理株式等のみなし譲渡損失の金額_上場株式等_外書き括弧付き文字Field != value)) {
                    this.特定管理株式等のみなし譲渡損失の金額_上場株式等_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("特定管理株式等のみなし譲渡損失の金額_上場株式等_外書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きの有無 {
            get {
                return this.特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きの有無Field;
            }
            set {
                if ((this.特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きの有無Field.Equals(value) != true)) {
                    this.特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きの有無Field = value;
                    this.OnPropertyChanged("特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きの有無");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 特定管理株式等のみなし譲渡損失の金額_上場株式等_終了括弧 {
            get {
                return this.特定管理株式等のみなし譲渡損失の金額_上場株式等_終了括弧Field;
            }
            set {
                if ((this.特定管理株式等のみなし譲渡損失の金額_上場株式等_終了括弧Field != value)) {
                    this.特定管理株式等のみなし譲渡損失の金額_上場株式等_終了括弧Field = value;
                    this.OnPropertyChanged("特定管理株式等のみなし譲渡損失の金額_上場株式等_終了括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特定管理株式等のみなし譲渡損失の金額_上場株式等_本書き {
            get {
                return this.特定管理株式等のみなし譲渡損失の金額_上場株式等_本書きField;
            }
            set {
                System.Nullable<decimal> old特定管理株式等のみなし譲渡損失の金額_上場株式等_本書きField = this.特定管理株式等のみなし譲渡損失の金額_上場株式等_本書きField;
                System.Nullable<decimal> new特定管理株式等のみなし譲渡損失の金額_上場株式等_本書きField = value;
                if ((((old特定管理株式等のみなし譲渡損失の金額_上場株式等_本書きField.GetValueOrDefault() == new特定管理株式等のみなし譲渡損失の金額_上場株式等_本書きField.GetValueOrDefault()) 
                            && (old特定管理株式等のみなし譲渡損失の金額_上場株式等_本書きField.HasValue == new特定管理株式等のみなし譲渡損失の金額_上場株式等_本書きField.HasValue)) 
                            == false)) {
                    this.特定管理株式等のみなし譲渡損失の金額_上場株式等_本書きField = value;
                    this.OnPropertyChanged("特定管理株式等のみなし譲渡損失の金額_上場株式等_本書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額_上場株式等_内書き {
            get {
                return this.差引金額_上場株式等_内書きField;
            }
            set {
                System.Nullable<decimal> old差引金額_上場株式等_内書きField = this.差引金額_上場株式等_内書きField;
                System.Nullable<decimal> new差引金額_上場株式等_内書きField = value;
                if ((((old差引金額_上場株式等_内書きField.GetValueOrDefault() == new差引金額_上場株式等_内書きField.GetValueOrDefault()) 
                            && (old差引金額_上場株式等_内書きField.HasValue == new差引金額_上場株式等_内書きField.HasValue)) 
                            == false)) {
                    this.差引金額_上場株式等_内書きField = value;
                    this.OnPropertyChanged("差引金額_上場株式等_内書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 差引金額_上場株式等_内書き括弧付き文字 {
            get {
                return this.差引金額_上場株式等_内書き括弧付き文字Field;
            }
            set {
                if ((this.差引金額_上場株式等_内書き括弧付き文字Field != value)) {
                    this.差引金額_上場株式等_内書き括弧付き文字Field = value;
                    this.OnPropertyChanged("差引金額_上場株式等_内書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 上場株式等_外書きのみ表示の有無 {
            get {
                return this.上場株式等_外書きのみ表示の有無Field;
            }
            set {
                if ((this.上場株式等_外書きのみ表示の有無Field.Equals(value) != true)) {
                    this.上場株式等_外書きのみ表示の有無Field = value;
                    this.OnPropertyChanged("上場株式等_外書きのみ表示の有無");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 上場株式等_内書きのみ表示の有無 {
            get {
                return this.上場株式等_内書きのみ表示の有無Field;
            }
            set {
                if ((this.上場株式等_内書きのみ表示の有無Field.Equals(value) != true)) {
                    this.上場株式等_内書きのみ表示の有無Field = value;
                    this.OnPropertyChanged("上場株式等_内書きのみ表示の有無");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 上場株式等_3段表示の有無 {
            get {
                return this.上場株式等_3段表示の有無Field;
            }
            set {
                if ((this.上場株式等_3段表示の有無Field.Equals(value) != true)) {
                    this.上場株式等_3段表示の有無Field = value;
                    this.OnPropertyChanged("上場株式等_3段表示の有無");
                }
            }
        }

        public virtual int 収入金額_譲渡_上場株式等_内書き_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 収入金額_その他_上場株式等_内書き_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 収入金額_小計_上場株式等_内書き_totalDigits {
            get {
                return 10;
            }
        }

        public virtual int 必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 必要経費又は譲渡に要した費用等_その他_上場株式等_内書き_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 必要経費又は譲渡に要した費用等_小計_上場株式等_内書き_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 特定管理株式等のみなし譲渡損失の金額_上場株式等_内書き_totalDigits {
            get {
                return 10;
            }
        }

        public virtual int 特定管理株式等のみなし譲渡損失の金額_上場株式等_外書き_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 特定管理株式等のみなし譲渡損失の金額_上場株式等_本書き_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 差引金額_上場株式等_内書き_totalDigits {
            get {
                return 11;
            }
        }

        public virtual int 収入金額_譲渡_上場株式等_内書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 収入金額_その他_上場株式等_内書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 収入金額_小計_上場株式等_内書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 必要経費又は譲渡に要した費用等_その他_上場株式等_内書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 必要経費又は譲渡に要した費用等_小計_上場株式等_内書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 特定管理株式等のみなし譲渡損失の金額_上場株式等_内書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 特定管理株式等のみなし譲渡損失の金額_上場株式等_外書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 特定管理株式等のみなし譲渡損失の金額_上場株式等_本書き_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 差引金額_上場株式等_内書き_fractionDigits {
            get {
                return 0;
            }
        }
    }
}
