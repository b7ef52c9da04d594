namespace Obtato.Kaikei.Shotoku.Data {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BFuhyoPage1_V2_0")]
    public partial class 申告書BFuhyoPage1_V2_0 : 申告書BFuhyoPage1, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等_V2_0> 本年分の損益通算前の分離課税配当所得金額等_V2_0Field;
        
        private string 株式等に係る譲渡所得等の金額_開始括弧Field;
        
        private System.Nullable<decimal> 株式等に係る譲渡所得等の金額_外書きField;
        
        private string 株式等に係る譲渡所得等の金額_外書き括弧付き文字Field;
        
        private bool 株式等に係る譲渡所得等の金額_外書きの有無Field;
        
        private string 株式等に係る譲渡所得等の金額_終了括弧Field;
        
        private string 上場株式等による譲渡損失の計算_開始括弧Field;
        
        private System.Nullable<decimal> 上場株式等による譲渡損失の計算_外書きField;
        
        private string 上場株式等による譲渡損失の計算_外書き括弧付き文字Field;
        
        private bool 上場株式等による譲渡損失の計算_外書きの有無Field;

        private string 上場株式等による譲渡損失の計算_終了括弧Field;
        
        private string 本年分の損益通算前の上場株式等に係る譲渡損失の金額_開始括弧Field;
        
        private System.Nullable<decimal> 本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書きField;
        
        private string 本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field;
        
        private bool 本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書きの有無Field;
        
        private string 本年分の損益通算前の上場株式等に係る譲渡損失の金額_終了括弧Field;
        
        private string 配当等の収入金額税込み合計額_開始括弧Field;
        
        private System.Nullable<decimal> 配当等の収入金額税込み合計額_外書きField;
        
        private string 配当等の収入金額税込み合計額_外書き括弧付き文字Field;
        
        private bool 配当等の収入金額税込み合計額_外書きの有無Field;
        
        private string 配当等の収入金額税込み合計額_終了括弧Field;
        
        private string 負債の利子合計額_開始括弧Field;
        
        private System.Nullable<decimal> 負債の利子合計額_外書きField;
        
        private string 負債の利子合計額_外書き括弧付き文字Field;
        
        private bool 負債の利子合計額_外書きの有無Field;
        
        private string 負債の利子合計額_終了括弧Field;
        
        private string 本年分の損益通算前の分離課税配当所得金額_開始括弧Field;
        
        private System.Nullable<decimal> 本年分の損益通算前の分離課税配当所得金額_外書きField;
        
        private string 本年分の損益通算前の分離課税配当所得金額_外書き括弧付き文字Field;
        
        private bool 本年分の損益通算前の分離課税配当所得金額_外書きの有無Field;
        
        private string 本年分の損益通算前の分離課税配当所得金額_終了括弧Field;
        
        private string 本年分の損益通算後の上場株式等に係る譲渡損失の金額_開始括弧Field;
        
        private System.Nullable<decimal> 本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書きField;
        
        private string 本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field;
        
        private bool 本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書きの有無Field;
        
        private string 本年分の損益通算後の上場株式等に係る譲渡損失の金額_終了括弧Field;
        
        private string 本年分の損益通算後の分離課税配当所得金額_開始括弧Field;
        
        private System.Nullable<decimal> 本年分の損益通算後の分離課税配当所得金額_外書きField;
        
        private string 本年分の損益通算後の分離課税配当所得金額_外書き括弧付き文字Field;
        
        private bool 本年分の損益通算後の分離課税配当所得金額_外書きの有無Field;
        
        private string 本年分の損益通算後の分離課税配当所得金額_終了括弧Field;
        
        public 申告書BFuhyoPage1_V2_0() {
            this.本年分の損益通算前の分離課税配当所得金額等_V2_0Field = new System.Collections.ObjectModel.ObservableCollection<申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等_V2_0>();
            this.株式等に係る譲渡所得等の金額_開始括弧Field = "(";
            this.株式等に係る譲渡所得等の金額_終了括弧Field = ")";
            this.上場株式等による譲渡損失の計算_開始括弧Field = "(";
            this.上場株式等による譲渡損失の計算_終了括弧Field = ")";
            this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_開始括弧Field = "(";
            this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_終了括弧Field = ")";
            this.配当等の収入金額税込み合計額_開始括弧Field = "(";
            this.配当等の収入金額税込み合計額_終了括弧Field = ")";
            this.負債の利子合計額_開始括弧Field = "(";
            this.負債の利子合計額_終了括弧Field = ")";
            this.本年分の損益通算前の分離課税配当所得金額_開始括弧Field = "(";
            this.本年分の損益通算前の分離課税配当所得金額_終了括弧Field = ")";
            this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_開始括弧Field = "(";
            this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_終了括弧Field = ")";
            this.本年分の損益通算後の分離課税配当所得金額_開始括弧Field = "(";
            this.本年分の損益通算後の分離課税配当所得金額_終了括弧Field = ")";
        }
        
        [System.Xml.Serialization.XmlElementAttribute("本年分の損益通算前の分離課税配当所得金額等_V2_0", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等_V2_0> 本年分の損益通算前の分離課税配当所得金額等_V2_0 {
            get {
                return this.本年分の損益通算前の分離課税配当所得金額等_V2_0Field;
            }
            set {
                if ((this.本年分の損益通算前の分離課税配当所得金額等_V2_0Field != value)) {
                    this.本年分の損益通算前の分離課税配当所得金額等_V2_0Field = value;
                    this.OnPropertyChanged("本年分の損益通算前の分離課税配当所得金額等_V2_0");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 株式等に係る譲渡所得等の金額_開始括弧 {
            get {
                return this.株式等に係る譲渡所得等の金額_開始括弧Field;
            }
            set {
                if ((this.株式等に係る譲渡所得等の金額_開始括弧Field != value)) {
                    this.株式等に係る譲渡所得等の金額_開始括弧Field = value;
                    this.OnPropertyChanged("株式等に係る譲渡所得等の金額_開始括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 株式等に係る譲渡所得等の金額_外書き {
            get {
                return this.株式等に係る譲渡所得等の金額_外書きField;
            }
            set {
                if ((this.株式等に係る譲渡所得等の金額_外書きField.Equals(value) != true)) {
                    this.株式等に係る譲渡所得等の金額_外書きField = value;
                    this.OnPropertyChanged("株式等に係る譲渡所得等の金額_外書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 株式等に係る譲渡所得等の金額_外書き括弧付き文字 {
            get {
                return this.株式等に係る譲渡所得等の金額_外書き括弧付き文字Field;
            }
            set {
                if ((this.株式等に係る譲渡所得等の金額_外書き括弧付き文字Field != value)) {
                    this.株式等に係る譲渡所得等の金額_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("株式等に係る譲渡所得等の金額_外書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 株式等に係る譲渡所得等の金額_外書きの有無 {
            get {
                return this.株式等に係る譲渡所得等の金額_外書きの有無Field;
            }
            set {
                if ((this.株式等に係る譲渡所得等の金額_外書きの有無Field.Equals(value) != true)) {
                    this.株式等に係る譲渡所得等の金額_外書きの有無Field = value;
                    this.OnPropertyChanged("株式等に係る譲渡所得等の金額_外書きの有無");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 株式等に係る譲渡所得等の金額_終了括弧 {
            get {
                return this.株式等に係る譲渡所得等の金額_終了括弧Field;
            }
            set {
                if ((this.株式等に係る譲渡所得等の金額_終了括弧Field != value)) {
                    this.株式等に係る譲渡所得等の金額_終了括弧Field = value;
                    this.OnPropertyChanged("株式等に係る譲渡所得等の金額_終了括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 上場株式等による譲渡損失の計算_開始括弧 {
            get {
                return this.上場株式等による譲渡損失の計算_開始括弧Field;
            }
            set {
                if ((this.上場株式等による譲渡損失の計算_開始括弧Field != value)) {
                    this.上場株式等による譲渡損失の計算_開始括弧Field = value;
                    this.OnPropertyChanged("上場株式等による譲渡損失の計算_開始括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 上場株式等による譲渡損失の計算_外書き {
            get {
                return this.上場株式等による譲渡損失の計算_外書きField;
            }
            set {
                if ((this.上場株式等による譲渡損失の計算_外書きField.Equals(value) != true)) {
                    this.上場株式等による譲渡損失の計算_外書きField = value;
                    this.OnPropertyChanged("上場株式等による譲渡損失の計算_外書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 上場株式等による譲渡損失の計算_外書き括弧付き文字 {
            get {
                return this.上場株式等による譲渡損失の計算_外書き括弧付き文字Field;
            }
            set {
                if ((this.上場株式等による譲渡損失の計算_外書き括弧付き文字Field != value)) {
                    this.上場株式等による譲渡損失の計算_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("上場株式等による譲渡損失の計算_外書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 上場株式等による譲渡損失の計算_外書きの有無 {
            get {
                return this.上場株式等による譲渡損失の計算_外書きの有無Field;
            }
            set {
                if ((this.上場株式等による譲渡損失の計算_外書きの有無Field.Equals(value) != true)) {
                    this.上場株式等による譲渡損失の計算_外書きの有無Field = value;
                    this.OnPropertyChanged("上場株式等による譲渡損失の計算_外書きの有無");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 上場株式等による譲渡損失の計算_終了括弧 {
            get {
                return this.上場株式等による譲渡損失の計算_終了括弧Field;
            }
            set {
                if ((this.上場株式等による譲渡損失の計算_終了括弧Field != value)) {
                    this.上場株式等による譲渡損失の計算_終了括弧Field = value;
                    this.OnPropertyChanged("上場株式等による譲渡損失の計算_終了括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 本年分の損益通算前の上場株式等に係る譲渡損失の金額_開始括弧 {
            get {
                return this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_開始括弧Field;
            }
            set {
                if ((this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_開始括弧Field != value)) {
                    this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_開始括弧Field = value;
                    this.OnPropertyChanged("本年分の損益通算前の上場株式等に係る譲渡損失の金額_開始括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き {
            get {
                return this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書きField;
            }
            set {
                if ((this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書きField.Equals(value) != true)) {
                    this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書きField = value;
                    this.OnPropertyChanged("本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き括弧付き文字 {
            get {
                return this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field;
            }
            set {
                if ((this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field != value)) {
                    this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書きの有無 {
            get {
                return this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書きの有無Field;
            }
            set {
                if ((this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書きの有無Field.Equals(value) != true)) {
                    this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書きの有無Field = value;
                    this.OnPropertyChanged("本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書きの有無");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 本年分の損益通算前の上場株式等に係る譲渡損失の金額_終了括弧 {
            get {
                return this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_終了括弧Field;
            }
            set {
                if ((this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_終了括弧Field != value)) {
                    this.本年分の損益通算前の上場株式等に係る譲渡損失の金額_終了括弧Field = value;
                    this.OnPropertyChanged("本年分の損益通算前の上場株式等に係る譲渡損失の金額_終了括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 配当等の収入金額税込み合計額_開始括弧 {
            get {
                return this.配当等の収入金額税込み合計額_開始括弧Field;
            }
            set {
                if ((this.配当等の収入金額税込み合計額_開始括弧Field != value)) {
                    this.配当等の収入金額税込み合計額_開始括弧Field = value;
                    this.OnPropertyChanged("配当等の収入金額税込み合計額_開始括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 配当等の収入金額税込み合計額_外書き {
            get {
                return this.配当等の収入金額税込み合計額_外書きField;
            }
            set {
                if ((this.配当等の収入金額税込み合計額_外書きField.Equals(value) != true)) {
                    this.配当等の収入金額税込み合計額_外書きField = value;
                    this.OnPropertyChanged("配当等の収入金額税込み合計額_外書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 配当等の収入金額税込み合計額_外書き括弧付き文字 {
            get {
                return this.配当等の収入金額税込み合計額_外書き括弧付き文字Field;
            }
            set {
                if ((this.配当等の収入金額税込み合計額_外書き括弧付き文字Field != value)) {
                    this.配当等の収入金額税込み合計額_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("配当等の収入金額税込み合計額_外書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 配当等の収入金額税込み合計額_外書きの有無 {
            get {
                return this.配当等の収入金額税込み合計額_外書きの有無Field;
            }
            set {
                if ((this.配当等の収入金額税込み合計額_外書きの有無Field.Equals(value) != true)) {
                    this.配当等の収入金額税込み合計額_外書きの有無Field = value;
                    this.OnPropertyChanged("配当等の収入金額税込み合計額_外書きの有無");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 配当等の収入金額税込み合計額_終了括弧 {
            get {
                return this.配当等の収入金額税込み合計額_終了括弧Field;
            }
            set {
                if ((this.配当等の収入金額税込み合計額_終了括弧Field != value)) {
                    this.配当等の収入金額税込み合計額_終了括弧Field = value;
                    this.OnPropertyChanged("配当等の収入金額税込み合計額_終了括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 負債の利子合計額_開始括弧 {
            get {
                return this.負債の利子合計額_開始括弧Field;
            }
            set {
                if ((this.負債の利子合計額_開始括弧Field != value)) {
                    this.負債の利子合計額_開始括弧Field = value;
                    this.OnPropertyChanged("負債の利子合計額_開始括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 負債の利子合計額_外書き {
            get {
                return this.負債の利子合計額_外書きField;
            }
            set {
                if ((this.負債の利子合計額_外書きField.Equals(value) != true)) {
                    this.負債の利子合計額_外書きField = value;
                    this.OnPropertyChanged("負債の利子合計額_外書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 負債の利子合計額_外書き括弧付き文字 {
            get {
                return this.負債の利子合計額_外書き括弧付き文字Field;
            }
            set {
                if ((this.負債の利子合計額_外書き括弧付き文字Field != value)) {
                    this.負債の利子合計額_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("負債の利子合計額_外書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 負債の利子合計額_外書きの有無 {
            get {
                return this.負債の利子合計額_外書きの有無Field;
            }
            set {
                if ((this.負債の利子合計額_外書きの有無Field.Equals(value) != true)) {
                    this.負債の利子合計額_外書きの有無Field = value;
                    this.OnPropertyChanged("負債の利子合計額_外書きの有無");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 負債の利子合計額_終了括弧 {
            get {
                return this.負債の利子合計額_終了括弧Field;
            }
            set {
                if ((this.負債の利子合計額_終了括弧Field != value)) {
                    this.負債の利子合計額_終了括弧Field = value;
                    this.OnPropertyChanged("負債の利子合計額_終了括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 本年分の損益通算前の分離課税配当所得金額_開始括弧 {
            get {
                return this.本年分の損益通算前の分離課税配当所得金額_開始括弧Field;
            }
            set {
                if ((this.本年分の損益通算前の分離課税配当所得金額_開始括弧Field != value)) {
                    this.本年分の損益通算前の分離課税配当所得金額_開始括弧Field = value;
                    this.OnPropertyChanged("本年分の損益通算前の分離課税配当所得金額_開始括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 本年分の損益通算前の分離課税配当所得金額_外書き {
            get {
                return this.本年分の損益通算前の分離課税配当所得金額_外書きField;
            }
            set {
                if ((this.本年分の損益通算前の分離課税配当所得金額_外書きField.Equals(value) != true)) {
                    this.本年分の損益通算前の分離課税配当所得金額_外書きField = value;
                    this.OnPropertyChanged("本年分の損益通算前の分離課税配当所得金額_外書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 本年分の損益通算前の分離課税配当所得金額_外書き括弧付き文字 {
            get {
                return this.本年分の損益通算前の分離課税配当所得金額_外書き括弧付き文字Field;
            }
            set {
                if ((this.本年分の損益通算前の分離課税配当所得金額_外書き括弧付き文字Field != value)) {
                    this.本年分の損益通算前の分離課税配当所得金額_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("本年分の損益通算前の分離課税配当所得金額_外書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 本年分の損益通算前の分離課税配当所得金額_外書きの有無 {
            get {
                return this.本年分の損益通算前の分離課税配当所得金額_外書きの有無Field;
            }
            set {
                if ((this.本年分の損益通算前の分離課税配当所得金額_外書きの有無Field.Equals(value) != true)) {
                    this.本年分の損益通算前の分離課税配当所得金額_外書きの有無Field = value;
                    this.OnPropertyChanged("本年分の損益通算前の分離課税配当所得金額_外書きの有無");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 本年分の損益通算前の分離課税配当所得金額_終了括弧 {
            get {
                return this.本年分の損益通算前の分離課税配当所得金額_終了括弧Field;
            }
            set {
                if ((this.本年分の損益通算前の分離課税配当所得金額_終了括弧Field != value)) {
                    this.本年分の損益通算前の分離課税配当所得金額_終了括弧Field = value;
                    this.OnPropertyChanged("本年分の損益通算前の分離課税配当所得金額_終了括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 本年分の損益通算後の上場株式等に係る譲渡損失の金額_開始括弧 {
            get {
                return this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_開始括弧Field;
            }
            set {
                if ((this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_開始括弧Field != value)) {
                    this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_開始括弧Field = value;
                    this.OnPropertyChanged("本年分の損益通算後の上場株式等に係る譲渡損失の金額_開始括弧");
                }
            }
        }
          
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き {
            get {
                return this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書きField;
            }
            set {
                if ((this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書きField.Equals(value) != true)) {
                    this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書きField = value;
                    this.OnPropertyChanged("本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き括弧付き文字 {
            get {
                return this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field;
            }
            set {
                if ((this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field != value)) {
                    this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書きの有無 {
            get {
                return this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書きの有無Field;
            }
            set {
                if ((this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書きの有無Field.Equals(value) != true)) {
                    this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書きの有無Field = value;
                    this.OnPropertyChanged("本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書きの有無");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 本年分の損益通算後の上場株式等に係る譲渡損失の金額_終了括弧 {
            get {
                return this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_終了括弧Field;
            }
            set {
                if ((this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_終了括弧Field != value)) {
                    this.本年分の損益通算後の上場株式等に係る譲渡損失の金額_終了括弧Field = value;
                    this.OnPropertyChanged("本年分の損益通算後の上場株式等に係る譲渡損失の金額_終了括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 本年分の損益通算後の分離課税配当所得金額_開始括弧 {
            get {
                return this.本年分の損益通算後の分離課税配当所得金額_開始括弧Field;
            }
            set {
                if ((this.本年分の損益通算後の分離課税配当所得金額_開始括弧Field != value)) {
                    this.本年分の損益通算後の分離課税配当所得金額_開始括弧Field = value;
                    this.OnPropertyChanged("本年分の損益通算後の分離課税配当所得金額_開始括弧");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 本年分の損益通算後の分離課税配当所得金額_外書き {
            get {
                return this.本年分の損益通算後の分離課税配当所得金額_外書きField;
            }
            set {
                if ((this.本年分の損益通算後の分離課税配当所得金額_外書きField.Equals(value) != true)) {
                    this.本年分の損益通算後の分離課税配当所得金額_外書きField = value;
                    this.OnPropertyChanged("本年分の損益通算後の分離課税配当所得金額_外書き");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 本年分の損益通算後の分離課税配当所得金額_外書き括弧付き文字 {
            get {
                return this.本年分の損益通算後の分離課税配当所得金額_外書き括弧付き文字Field;
            }
            set {
                if ((this.本年分の損益通算後の分離課税配当所得金額_外書き括弧付き文字Field != value)) {
                    this.本年分の損益通算後の分離課税配当所得金額_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("本年分の損益通算後の分離課税配当所得金額_外書き括弧付き文字");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 本年分の損益通算後の分離課税配当所得金額_外書きの有無 {
            get {
                return this.本年分の損益通算後の分離課税配当所得金額_外書きの有無Field;
            }
            set {
                if ((this.本年分の損益通算後の分離課税配当所得金額_外書きの有無Field.Equals(value) != true)) {
                    this.本年分の損益通算後の分離課税配当所得金額_外書きの有無Field = value;
                    this.OnPropertyChanged("本年分の損益通算後の分離課税配当所得金額_外書きの有無");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 本年分の損益通算後の分離課税配当所得金額_終了括弧 {
            get {
                return this.本年分の損益通算後の分離課税配当所得金額_終了括弧Field;
            }
            set {
                if ((this.本年分の損益通算後の分離課税配当所得金額_終了括弧Field != value)) {
                    this.本年分の損益通算後の分離課税配当所得金額_終了括弧Field = value;
                    this.OnPropertyChanged("本年分の損益通算後の分離課税配当所得金額_終了括弧");
                }
            }
        }
                
        public virtual int 本年分の損益通算前の分離課税配当所得金額等_V2_0_totalDigits {
            get {
                return 5;
            }
        }
        
        public virtual int 株式等に係る譲渡所得等の金額_外書き_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 上場株式等による譲渡損失の計算_外書き_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 配当等の収入金額税込み合計額_外書き_totalDigits {
            get {
                return 13;
            }
        }
        
        public virtual int 負債の利子合計額_外書き_totalDigits {
            get {
                return 13;
            }
        }
        
        public virtual int 本年分の損益通算前の分離課税配当所得金額_外書き_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 本年分の損益通算後の分離課税配当所得金額_外書き_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 株式等に係る譲渡所得等の金額_外書き_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 上場株式等による譲渡損失の計算_外書き_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 配当等の収入金額税込み合計額_外書き_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 負債の利子合計額_外書き_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 本年分の損益通算前の分離課税配当所得金額_外書き_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 本年分の損益通算後の分離課税配当所得金額_外書き_fractionDigits {
            get {
                return 0;
            }
        }
    }
}
