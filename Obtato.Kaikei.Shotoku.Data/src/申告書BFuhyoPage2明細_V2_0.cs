namespace Obtato.Kaikei.Shotoku.Data {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BFuhyoPage2明細_V2_0")]
    public class 申告書BFuhyoPage2明細_V2_0 : 申告書BFuhyoPage2明細, System.ComponentModel.INotifyPropertyChanged {
        
        private string 前年から繰り越された上場株式等に係る譲渡損失の金額_開始括弧Field;
        
        private System.Nullable<decimal> 前年から繰り越された上場株式等に係る譲渡損失の金額_外書きField;
        
        private string 前年から繰り越された上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field;
        
        private bool 前年から繰り越された上場株式等に係る譲渡損失の金額_外書きの有無Field;
        
        private string 前年から繰り越された上場株式等に係る譲渡損失の金額_終了括弧Field;
        
        private string 株式等に係る譲渡所得等の金額から差し引く部分_開始括弧Field;
        
        private System.Nullable<decimal> 株式等に係る譲渡所得等の金額から差し引く部分_外書きField;
        
        private string 株式等に係る譲渡所得等の金額から差し引く部分_外書き括弧付き文字Field;
        
        private bool 株式等に係る譲渡所得等の金額から差し引く部分_外書きの有無Field;
        
        private string 株式等に係る譲渡所得等の金額から差し引く部分_終了括弧Field;
        
        private string 分離課税所得金額から差し引く部分_開始括弧Field;
        
        private System.Nullable<decimal> 分離課税所得金額から差し引く部分_外書きField;
        
        private string 分離課税所得金額から差し引く部分_外書き括弧付き文字Field;
        
        private bool 分離課税所得金額から差し引く部分_外書きの有無Field;
        
        private string 分離課税所得金額から差し引く部分_終了括弧Field;
        
        private string 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_開始括弧Field;
        
        private System.Nullable<decimal> 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書きField;
        
        private string 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field;
        
        private bool 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書きの有無Field;
        
        private string 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_終了括弧Field;
        
        public 申告書BFuhyoPage2明細_V2_0() {
            this.前年から繰り越された上場株式等に係る譲渡損失の金額_開始括弧Field = "(";
            this.前年から繰り越された上場株式等に係る譲渡損失の金額_終了括弧Field = ")";
            this.株式等に係る譲渡所得等の金額から差し引く部分_開始括弧Field = "(";
            this.株式等に係る譲渡所得等の金額から差し引く部分_終了括弧Field = ")";
            this.分離課税所得金額から差し引く部分_開始括弧Field = "(";
            this.分離課税所得金額から差し引く部分_終了括弧Field = ")";
            this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_開始括弧Field = "(";
            this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_終了括弧Field = ")";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 前年から繰り越された上場株式等に係る譲渡損失の金額_開始括弧 {
            get {
                return this.前年から繰り越された上場株式等に係る譲渡損失の金額_開始括弧Field;
            }
            set {
                if ((this.前年から繰り越された上場株式等に係る譲渡損失の金額_開始括弧Field != value)) {
                    this.前年から繰り越された上場株式等に係る譲渡損失の金額_開始括弧Field = value;
                    this.OnPropertyChanged("前年から繰り越された上場株式等に係る譲渡損失の金額_開始括弧");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 前年から繰り越された上場株式等に係る譲渡損失の金額_外書き {
            get {
                return this.前年から繰り越された上場株式等に係る譲渡損失の金額_外書きField;
            }
            set {
                if ((this.前年から繰り越された上場株式等に係る譲渡損失の金額_外書きField.Equals(value) != true)) {
                    this.前年から繰り越された上場株式等に係る譲渡損失の金額_外書きField = value;
                    this.OnPropertyChanged("前年から繰り越された上場株式等に係る譲渡損失の金額_外書き");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 前年から繰り越された上場株式等に係る譲渡損失の金額_外書き括弧付き文字 {
            get {
                return this.前年から繰り越された上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field;
            }
            set {
                if ((this.前年から繰り越された上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field != value)) {
                    this.前年から繰り越された上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("前年から繰り越された上場株式等に係る譲渡損失の金額_外書き括弧付き文字");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 前年から繰り越された上場株式等に係る譲渡損失の金額_外書きの有無 {
            get {
                return this.前年から繰り越された上場株式等に係る譲渡損失の金額_外書きの有無Field;
            }
            set {
                if ((this.前年から繰り越された上場株式等に係る譲渡損失の金額_外書きの有無Field.Equals(value) != true)) {
                    this.前年から繰り越された上場株式等に係る譲渡損失の金額_外書きの有無Field = value;
                    this.OnPropertyChanged("前年から繰り越された上場株式等に係る譲渡損失の金額_外書きの有無");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 前年から繰り越された上場株式等に係る譲渡損失の金額_終了括弧 {
            get {
                return this.前年から繰り越された上場株式等に係る譲渡損失の金額_終了括弧Field;
            }
            set {
                if ((this.前年から繰り越された上場株式等に係る譲渡損失の金額_終了括弧Field != value)) {
                    this.前年から繰り越された上場株式等に係る譲渡損失の金額_終了括弧Field = value;
                    this.OnPropertyChanged("前年から繰り越された上場株式等に係る譲渡損失の金額_終了括弧");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 株式等に係る譲渡所得等の金額から差し引く部分_開始括弧 {
            get {
                return this.株式等に係る譲渡所得等の金額から差し引く部分_開始括弧Field;
            }
            set {
                if ((this.株式等に係る譲渡所得等の金額から差し引く部分_開始括弧Field != value)) {
                    this.株式等に係る譲渡所得等の金額から差し引く部分_開始括弧Field = value;
                    this.OnPropertyChanged("株式等に係る譲渡所得等の金額から差し引く部分_開始括弧");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 株式等に係る譲渡所得等の金額から差し引く部分_外書き {
            get {
                return this.株式等に係る譲渡所得等の金額から差し引く部分_外書きField;
            }
            set {
                if ((this.株式等に係る譲渡所得等の金額から差し引く部分_外書きField.Equals(value) != true)) {
                    this.株式等に係る譲渡所得等の金額から差し引く部分_外書きField = value;
                    this.OnPropertyChanged("株式等に係る譲渡所得等の金額から差し引く部分_外書き");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 株式等に係る譲渡所得等の金額から差し引く部分_外書き括弧付き文字 {
            get {
                return this.株式等に係る譲渡所得等の金額から差し引く部分_外書き括弧付き文字Field;
            }
            set {
                if ((this.株式等に係る譲渡所得等の金額から差し引く部分_外書き括弧付き文字Field != value)) {
                    this.株式等に係る譲渡所得等の金額から差し引く部分_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("株式等に係る譲渡所得等の金額から差し引く部分_外書き括弧付き文字");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 株式等に係る譲渡所得等の金額から差し引く部分_外書きの有無 {
            get {
                return this.株式等に係る譲渡所得等の金額から差し引く部分_外書きの有無Field;
            }
            set {
                if ((this.株式等に係る譲渡所得等の金額から差し引く部分_外書きの有無Field.Equals(value) != true)) {
                    this.株式等に係る譲渡所得等の金額から差し引く部分_外書きの有無Field = value;
                    this.OnPropertyChanged("株式等に係る譲渡所得等の金額から差し引く部分_外書きの有無");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 株式等に係る譲渡所得等の金額から差し引く部分_終了括弧 {
            get {
                return this.株式等に係る譲渡所得等の金額から差し引く部分_終了括弧Field;
            }
            set {
                if ((this.株式等に係る譲渡所得等の金額から差し引く部分_終了括弧Field != value)) {
                    this.株式等に係る譲渡所得等の金額から差し引く部分_終了括弧Field = value;
                    this.OnPropertyChanged("株式等に係る譲渡所得等の金額から差し引く部分_終了括弧");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 分離課税所得金額から差し引く部分_開始括弧 {
            get {
                return this.分離課税所得金額から差し引く部分_開始括弧Field;
            }
            set {
                if ((this.分離課税所得金額から差し引く部分_開始括弧Field != value)) {
                    this.分離課税所得金額から差し引く部分_開始括弧Field = value;
                    this.OnPropertyChanged("分離課税所得金額から差し引く部分_開始括弧");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 分離課税所得金額から差し引く部分_外書き {
            get {
                return this.分離課税所得金額から差し引く部分_外書きField;
            }
            set {
                if ((this.分離課税所得金額から差し引く部分_外書きField.Equals(value) != true)) {
                    this.分離課税所得金額から差し引く部分_外書きField = value;
                    this.OnPropertyChanged("分離課税所得金額から差し引く部分_外書き");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 分離課税所得金額から差し引く部分_外書き括弧付き文字 {
            get {
                return this.分離課税所得金額から差し引く部分_外書き括弧付き文字Field;
            }
            set {
                if ((this.分離課税所得金額から差し引く部分_外書き括弧付き文字Field != value)) {
                    this.分離課税所得金額から差し引く部分_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("分離課税所得金額から差し引く部分_外書き括弧付き文字");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 分離課税所得金額から差し引く部分_外書きの有無 {
            get {
                return this.分離課税所得金額から差し引く部分_外書きの有無Field;
            }
            set {
                if ((this.分離課税所得金額から差し引く部分_外書きの有無Field.Equals(value) != true)) {
                    this.分離課税所得金額から差し引く部分_外書きの有無Field = value;
                    this.OnPropertyChanged("分離課税所得金額から差し引く部分_外書きの有無");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 分離課税所得金額から差し引く部分_終了括弧 {
            get {
                return this.分離課税所得金額から差し引く部分_終了括弧Field;
            }
            set {
                if ((this.分離課税所得金額から差し引く部分_終了括弧Field != value)) {
                    this.分離課税所得金額から差し引く部分_終了括弧Field = value;
                    this.OnPropertyChanged("分離課税所得金額から差し引く部分_終了括弧");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_開始括弧 {
            get {
                return this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_開始括弧Field;
            }
            set {
                if ((this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_開始括弧Field != value)) {
                    this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_開始括弧Field = value;
                    this.OnPropertyChanged("本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_開始括弧");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き {
            get {
                return this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書きField;
            }
            set {
                if ((this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書きField.Equals(value) != true)) {
                    this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書きField = value;
                    this.OnPropertyChanged("本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き括弧付き文字 {
            get {
                return this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field;
            }
            set {
                if ((this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field != value)) {
                    this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field = value;
                    this.OnPropertyChanged("本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き括弧付き文字");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書きの有無 {
            get {
                return this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書きの有無Field;
            }
            set {
                if ((this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書きの有無Field.Equals(value) != true)) {
                    this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書きの有無Field = value;
                    this.OnPropertyChanged("本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書きの有無");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_終了括弧 {
            get {
                return this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_終了括弧Field;
            }
            set {
                if ((this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_終了括弧Field != value)) {
                    this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_終了括弧Field = value;
                    this.OnPropertyChanged("本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_終了括弧");
                }
            }
        }
        
        public virtual int 前年から繰り越された上場株式等に係る譲渡損失の金額_外書き_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 株式等に係る譲渡所得等の金額から差し引く部分_外書き_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 分離課税所得金額から差し引く部分_外書き_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 前年から繰り越された上場株式等に係る譲渡損失の金額_外書き_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 株式等に係る譲渡所得等の金額から差し引く部分_外書き_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 分離課税所得金額から差し引く部分_外書き_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き_fractionDigits {
            get {
                return 0;
            }
        }
    }
}
