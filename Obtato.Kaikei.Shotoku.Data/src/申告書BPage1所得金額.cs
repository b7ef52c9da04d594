namespace Obtato.Kaikei.Shotoku.Data {
    using System.Runtime.Serialization;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Serializable]
    [XmlRoot(Namespace="", IsNullable=true)]
    [XmlInclude(typeof(申告書BPage1所得金額_V4_0))]
    [XmlInclude(typeof(申告書BPage1所得金額等_V9))]
    [System.CodeDom.Compiler.GeneratedCode("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategory("code")]
    [DataContract(Name="申告書BPage1所得金額")]
    [KnownType(typeof(申告書BPage1所得金額_V4_0))]
    [KnownType(typeof(申告書BPage1所得金額等_V9))]
    public class 申告書BPage1所得金額: System.ComponentModel.INotifyPropertyChanged {
        private System.Nullable<decimal> 事業_営業等_01Field;

        private bool 事業_営業等_01_編集Field;

        private System.Nullable<decimal> 事業_農業_02Field;

        private bool 事業_農業_02_編集Field;

        private System.Nullable<decimal> 不動産_03Field;

        private bool 不動産_03_マークField;

        private System.Nullable<decimal> 利子_04Field;

        private System.Nullable<decimal> 配当_05Field;

        private System.Nullable<decimal> 給与_06Field;

        private bool 給与_06_編集Field;

        private System.Nullable<decimal> 雑_07Field;

        private System.Nullable<decimal> 総合譲渡_一時_08Field;

        private bool 総合譲渡_一時_08_編集Field;

        private System.Nullable<decimal> 合計_09Field;

        private bool 合計_09_編集Field;

        private bool 合計_09_BizチェックField;

        private System.Nullable<decimal> 本年中の所得金額Field;

        /// <remarks/>
        [XmlElement(Order=0, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 事業_営業等_01 {
            get {
                return this.事業_営業等_01Field;
            }
            set {
                if ((this.事業_営業等_01Field != value)) {
                    this.事業_営業等_01Field = value;
                    this.OnPropertyChanged("事業_営業等_01");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=1)]
        [DataMember]
        public bool 事業_営業等_01_編集 {
            get {
                return this.事業_営業等_01_編集Field;
            }
            set {
                if ((this.事業_営業等_01_編集Field != value)) {
                    this.事業_営業等_01_編集Field = value;
                    this.OnPropertyChanged("事業_営業等_01_編集");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=2, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 事業_農業_02 {
            get {
                return this.事業_農業_02Field;
            }
            set {
                if ((this.事業_農業_02Field != value)) {
                    this.事業_農業_02Field = value;
                    this.OnPropertyChanged("事業_農業_02");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=3)]
        [DataMember]
        public bool 事業_農業_02_編集 {
            get {
                return this.事業_農業_02_編集Field;
            }
            set {
                if ((this.事業_農業_02_編集Field != value)) {
                    this.事業_農業_02_編集Field = value;
                    this.OnPropertyChanged("事業_農業_02_編集");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=4, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 不動産_03 {
            get {
                return this.不動産_03Field;
            }
            set {
                if ((this.不動産_03Field != value)) {
                    this.不動産_03Field = value;
                    this.OnPropertyChanged("不動産_03");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=5)]
        [DataMember]
        public bool 不動産_03_マーク {
            get {
                return this.不動産_03_マークField;
            }
            set {
                if ((this.不動産_03_マークField != value)) {
                    this.不動産_03_マークField = value;
                    this.OnPropertyChanged("不動産_03_マーク");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=6, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 利子_04 {
            get {
                return this.利子_04Field;
            }
            set {
                if ((this.利子_04Field != value)) {
                    this.利子_04Field = value;
                    this.OnPropertyChanged("利子_04");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=7, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 配当_05 {
            get {
                return this.配当_05Field;
            }
            set {
                if ((this.配当_05Field != value)) {
                    this.配当_05Field = value;
                    this.OnPropertyChanged("配当_05");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=8, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 給与_06 {
            get {
                return this.給与_06Field;
            }
            set {
                if ((this.給与_06Field != value)) {
                    this.給与_06Field = value;
                    this.OnPropertyChanged("給与_06");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=9)]
        [DataMember]
        public bool 給与_06_編集 {
            get {
                return this.給与_06_編集Field;
            }
            set {
                if ((this.給与_06_編集Field != value)) {
                    this.給与_06_編集Field = value;
                    this.OnPropertyChanged("給与_06_編集");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=10, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 雑_07 {
            get {
                return this.雑_07Field;
            }
            set {
                if ((this.雑_07Field != value)) {
                    this.雑_07Field = value;
                    this.OnPropertyChanged("雑_07");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=11, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 総合譲渡_一時_08 {
            get {
                return this.総合譲渡_一時_08Field;
            }
            set {
                if ((this.総合譲渡_一時_08Field != value)) {
                    this.総合譲渡_一時_08Field = value;
                    this.OnPropertyChanged("総合譲渡_一時_08");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=12)]
        [DataMember]
        public bool 総合譲渡_一時_08_編集 {
            get {
                return this.総合譲渡_一時_08_編集Field;
            }
            set {
                if ((this.総合譲渡_一時_08_編集Field != value)) {
                    this.総合譲渡_一時_08_編集Field = value;
                    this.OnPropertyChanged("総合譲渡_一時_08_編集");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=13, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 合計_09 {
            get {
                return this.合計_09Field;
            }
            set {
                if ((this.合計_09Field != value)) {
                    this.合計_09Field = value;
                    this.OnPropertyChanged("合計_09");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=14)]
        [DataMember]
        public bool 合計_09_編集 {
            get {
                return this.合計_09_編集Field;
            }
            set {
                if ((this.合計_09_編集Field != value)) {
                    this.合計_09_編集Field = value;
                    this.OnPropertyChanged("合計_09_編集");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=15)]
        [DataMember]
        public bool 合計_09_Bizチェック {
            get {
                return this.合計_09_BizチェックField;
            }
            set {
                if ((this.合計_09_BizチェックField != value)) {
                    this.合計_09_BizチェックField = value;
                    this.OnPropertyChanged("合計_09_Bizチェック");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=16, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 本年中の所得金額 {
            get {
                return this.本年中の所得金額Field;
            }
            set {
                if ((this.本年中の所得金額Field != value)) {
                    this.本年中の所得金額Field = value;
                    this.OnPropertyChanged("本年中の所得金額");
                }
            }
        }

        /// <summary>事業_営業等_01 の Totaldigits値を取得します</summary>
        /// <remarks>スキーマ値 12 が利用されます</remarks>
        public virtual int 事業_営業等_01_totalDigits {
            get { return 12; }
        }

        public virtual int 事業_農業_02_totalDigits {
            get { return 12; }
        }

        public virtual int 不動産_03_totalDigits {
            get { return 12; }
        }

        public virtual int 利子_04_totalDigits {
            get { return 9; }
        }

        public virtual int 配当_05_totalDigits {
            get { return 10; }
        }

        public virtual int 給与_06_totalDigits {
            get { return 9; }
        }

        public virtual int 雑_07_totalDigits {
            get { return 10; }
        }

        public virtual int 総合譲渡_一時_08_totalDigits {
            get { return 10; }
        }

        public virtual int 総合譲渡_一時_08_編集_totalDigits {
            get { return 11; }
        }

        public virtual int 合計_09_totalDigits {
            get { return 12; }
        }

        /// <summary>事業_営業等_01 の FractionDigits値を取得します</summary>
        /// <remarks>スキーマ値 00 が利用されます</remarks>
        public virtual int 事業_営業等_01_fractionDigits {
            get { return 00; }
        }

        public virtual int 事業_農業_02_fractionDigits {
            get { return 00; }
        }

        public virtual int 不動産_03_fractionDigits {
            get { return 00; }
        }

        public virtual int 利子_04_fractionDigits {
            get { return 00; }
        }

        public virtual int 配当_05_fractionDigits {
            get { return 00; }
        }

        public virtual int 給与_06_fractionDigits {
            get { return 00; }
        }

        public virtual int 雑_07_fractionDigits {
            get { return 00; }
        }

        public virtual int 総合譲渡_一時_08_fractionDigits {
            get { return 00; }
        }

        public virtual int 合計_09_fractionDigits {
            get { return 00; }
        }

        /// <remarks/>
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler changedEvent = this.PropertyChanged;
            if ((changedEvent != null)) {
                changedEvent(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        public 申告書BPage1所得金額等_V9 AsV90() {
            return this as 申告書BPage1所得金額等_V9;
        }
    }
}
