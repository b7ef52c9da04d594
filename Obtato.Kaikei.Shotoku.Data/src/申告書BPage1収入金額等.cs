namespace Obtato.Kaikei.Shotoku.Data {
    using System.Runtime.Serialization;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Serializable]
    [XmlRoot(Namespace="", IsNullable=true)]
    [XmlInclude(typeof(申告書BPage1収入金額等_V3_0))]
    [XmlInclude(typeof(申告書BPage1収入金額等_V9))]
    [XmlInclude(typeof(申告書BPage1収入金額等_V10))]
    [XmlInclude(typeof(申告書BPage1収入金額等_V11))]
    [System.CodeDom.Compiler.GeneratedCode("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategory("code")]
    [DataContract(Name="申告書BPage1収入金額等")]
    [KnownType(typeof(申告書BPage1収入金額等_V3_0))]
    [KnownType(typeof(申告書BPage1収入金額等_V9))]
    [KnownType(typeof(申告書BPage1収入金額等_V10))]
    [KnownType(typeof(申告書BPage1収入金額等_V11))]
    public class 申告書BPage1収入金額等: System.ComponentModel.INotifyPropertyChanged {
        private System.Nullable<decimal> 事業_営業等_アField;

        private bool 事業_営業等_ア_編集Field;

        private System.Nullable<decimal> 事業_農業_イField;

        private bool 事業_農業_イ_編集Field;

        private System.Nullable<decimal> 不動産_ウField;

        private System.Nullable<decimal> 利子_エField;

        private System.Nullable<decimal> 配当_オField;

        private System.Nullable<decimal> 給与_カField;

        private System.Nullable<decimal> 雑_公的年金等_キField;

        private System.Nullable<decimal> 雑_その他_クField;

        private System.Nullable<decimal> 総合譲渡_短期_ケField;

        private System.Nullable<decimal> 総合譲渡_短期_ケ_通算前Field;

        private bool 総合譲渡_短期_ケ_通算前後の差額Field;

        private System.Nullable<decimal> 総合譲渡_長期_コField;

        private System.Nullable<decimal> 総合譲渡_長期_コ_通算前Field;

        private bool 総合譲渡_長期_コ_通算前後の差額Field;

        private System.Nullable<decimal> 一時_サField;

        private System.Nullable<decimal> 一時_サ_通算前Field;

        private bool 一時_サ_通算前後の差額Field;

        /// <remarks/>
        [XmlElement(Order=0, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 事業_営業等_ア {
            get {
                return this.事業_営業等_アField;
            }
            set {
                if ((this.事業_営業等_アField != value)) {
                    this.事業_営業等_アField = value;
                    this.OnPropertyChanged("事業_営業等_ア");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=1)]
        [DataMember]
        public bool 事業_営業等_ア_編集 {
            get {
                return this.事業_営業等_ア_編集Field;
            }
            set {
                if ((this.事業_営業等_ア_編集Field != value)) {
                    this.事業_営業等_ア_編集Field = value;
                    this.OnPropertyChanged("事業_営業等_ア_編集");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=2, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 事業_農業_イ {
            get {
                return this.事業_農業_イField;
            }
            set {
                if ((this.事業_農業_イField != value)) {
                    this.事業_農業_イField = value;
                    this.OnPropertyChanged("事業_農業_イ");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=3)]
        [DataMember]
        public bool 事業_農業_イ_編集 {
            get {
                return this.事業_農業_イ_編集Field;
            }
            set {
                if ((this.事業_農業_イ_編集Field != value)) {
                    this.事業_農業_イ_編集Field = value;
                    this.OnPropertyChanged("事業_農業_イ_編集");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=4, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 不動産_ウ {
            get {
                return this.不動産_ウField;
            }
            set {
                if ((this.不動産_ウField != value)) {
                    this.不動産_ウField = value;
                    this.OnPropertyChanged("不動産_ウ");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=5, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 利子_エ {
            get {
                return this.利子_エField;
            }
            set {
                if ((this.利子_エField != value)) {
                    this.利子_エField = value;
                    this.OnPropertyChanged("利子_エ");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=6, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 配当_オ {
            get {
                return this.配当_オField;
            }
            set {
                if ((this.配当_オField != value)) {
                    this.配当_オField = value;
                    this.OnPropertyChanged("配当_オ");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=7, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 給与_カ {
            get {
                return this.給与_カField;
            }
            set {
                if ((this.給与_カField != value)) {
                    this.給与_カField = value;
                    this.OnPropertyChanged("給与_カ");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=8, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 雑_公的年金等_キ {
            get {
                return this.雑_公的年金等_キField;
            }
            set {
                if ((this.雑_公的年金等_キField != value)) {
                    this.雑_公的年金等_キField = value;
                    this.OnPropertyChanged("雑_公的年金等_キ");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=9, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 雑_その他_ク {
            get {
                return this.雑_その他_クField;
            }
            set {
                if ((this.雑_その他_クField != value)) {
                    this.雑_その他_クField = value;
                    this.OnPropertyChanged("雑_その他_ク");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=10, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 総合譲渡_短期_ケ {
            get {
                return this.総合譲渡_短期_ケField;
            }
            set {
                if ((this.総合譲渡_短期_ケField != value)) {
                    this.総合譲渡_短期_ケField = value;
                    this.OnPropertyChanged("総合譲渡_短期_ケ");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=11, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 総合譲渡_短期_ケ_通算前 {
            get {
                return this.総合譲渡_短期_ケ_通算前Field;
            }
            set {
                if ((this.総合譲渡_短期_ケ_通算前Field != value)) {
                    this.総合譲渡_短期_ケ_通算前Field = value;
                    this.OnPropertyChanged("総合譲渡_短期_ケ_通算前");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=12)]
        [DataMember]
        public bool 総合譲渡_短期_ケ_通算前後の差額 {
            get {
                return this.総合譲渡_短期_ケ_通算前後の差額Field;
            }
            set {
                if ((this.総合譲渡_短期_ケ_通算前後の差額Field != value)) {
                    this.総合譲渡_短期_ケ_通算前後の差額Field = value;
                    this.OnPropertyChanged("総合譲渡_短期_ケ_通算前後の差額");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=13, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 総合譲渡_長期_コ {
            get {
                return this.総合譲渡_長期_コField;
            }
            set {
                if ((this.総合譲渡_長期_コField != value)) {
                    this.総合譲渡_長期_コField = value;
                    this.OnPropertyChanged("総合譲渡_長期_コ");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=14, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 総合譲渡_長期_コ_通算前 {
            get {
                return this.総合譲渡_長期_コ_通算前Field;
            }
            set {
                if ((this.総合譲渡_長期_コ_通算前Field != value)) {
                    this.総合譲渡_長期_コ_通算前Field = value;
                    this.OnPropertyChanged("総合譲渡_長期_コ_通算前");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=15)]
        [DataMember]
        public bool 総合譲渡_長期_コ_通算前後の差額 {
            get {
                return this.総合譲渡_長期_コ_通算前後の差額Field;
            }
            set {
                if ((this.総合譲渡_長期_コ_通算前後の差額Field != value)) {
                    this.総合譲渡_長期_コ_通算前後の差額Field = value;
                    this.OnPropertyChanged("総合譲渡_長期_コ_通算前後の差額");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=16, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 一時_サ {
            get {
                return this.一時_サField;
            }
            set {
                if ((this.一時_サField != value)) {
                    this.一時_サField = value;
                    this.OnPropertyChanged("一時_サ");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=17, IsNullable=true)]
        [DataMember]
        public System.Nullable<decimal> 一時_サ_通算前 {
            get {
                return this.一時_サ_通算前Field;
            }
            set {
                if ((this.一時_サ_通算前Field != value)) {
                    this.一時_サ_通算前Field = value;
                    this.OnPropertyChanged("一時_サ_通算前");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=18)]
        [DataMember]
        public bool 一時_サ_通算前後の差額 {
            get {
                return this.一時_サ_通算前後の差額Field;
            }
            set {
                if ((this.一時_サ_通算前後の差額Field != value)) {
                    this.一時_サ_通算前後の差額Field = value;
                    this.OnPropertyChanged("一時_サ_通算前後の差額");
                }
            }
        }

        /// <summary>事業_営業等_ア の Totaldigits値を取得します</summary>
        /// <remarks>スキーマ値 12 が利用されます</remarks>
        public virtual int 事業_営業等_ア_totalDigits {
            get { return 12; }
        }

        public virtual int 事業_農業_イ_totalDigits {
            get { return 12; }
        }

        public virtual int 不動産_ウ_totalDigits {
            get { return 12; }
        }

        public virtual int 利子_エ_totalDigits {
            get { return 9; }
        }

        public virtual int 配当_オ_totalDigits {
            get { return 10; }
        }

        public virtual int 給与_カ_totalDigits {
            get { return 9; }
        }

        public virtual int 雑_公的年金等_キ_totalDigits {
            get { return 12; }
        }

        public virtual int 雑_その他_ク_totalDigits {
            get { return 12; }
        }

        public virtual int 総合譲渡_短期_ケ_totalDigits {
            get { return 10; }
        }

        public virtual int 総合譲渡_短期_ケ_通算前_totalDigits {
            get { return 10; }
        }

        public virtual int 総合譲渡_長期_コ_totalDigits {
            get { return 10; }
        }

        public virtual int 総合譲渡_長期_コ_通算前_totalDigits {
            get { return 10; }
        }

        public virtual int 一時_サ_totalDigits {
            get { return 10; }
        }

        public virtual int 一時_サ_通算前_totalDigits {
            get { return 10; }
        }

        /// <summary>事業_営業等_ア の FractionDigits値を取得します</summary>
        /// <remarks>スキーマ値 00 が利用されます</remarks>
        public virtual int 事業_営業等_ア_fractionDigits {
            get { return 00; }
        }

        public virtual int 事業_農業_イ_fractionDigits {
            get { return 00; }
        }

        public virtual int 不動産_ウ_fractionDigits {
            get { return 00; }
        }

        public virtual int 利子_エ_fractionDigits {
            get { return 00; }
        }

        public virtual int 配当_オ_fractionDigits {
            get { return 00; }
        }

        public virtual int 給与_カ_fractionDigits {
            get { return 00; }
        }

        public virtual int 雑_公的年金等_キ_fractionDigits {
            get { return 00; }
        }

        public virtual int 雑_その他_ク_fractionDigits {
            get { return 00; }
        }

        public virtual int 総合譲渡_短期_ケ_fractionDigits {
            get { return 00; }
        }

        public virtual int 総合譲渡_短期_ケ_通算前_fractionDigits {
            get { return 00; }
        }

        public virtual int 総合譲渡_長期_コ_fractionDigits {
            get { return 00; }
        }

        public virtual int 総合譲渡_長期_コ_通算前_fractionDigits {
            get { return 00; }
        }

        public virtual int 一時_サ_fractionDigits {
            get { return 00; }
        }

        public virtual int 一時_サ_通算前_fractionDigits {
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
        public 申告書BPage1収入金額等_V9 AsV90() {
            return this as 申告書BPage1収入金額等_V9;
        }
    }
}
