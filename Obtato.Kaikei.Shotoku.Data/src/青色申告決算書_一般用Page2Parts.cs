namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_一般用Page2月別売上仕入")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 青色申告決算書_一般用Page2月別売上仕入 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 売上金額Field;
        
        private System.Nullable<decimal> 仕入金額Field;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<decimal> 仕入金額 {
            get {
                return this.仕入金額Field;
            }
            set {
                if ((this.仕入金額Field.Equals(value) != true)) {
                    this.仕入金額Field = value;
                    this.OnPropertyChanged("仕入金額");
                }
            }
        }

        public virtual int 売上金額_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 仕入金額_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 売上金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 仕入金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_一般用Page2給料賃金")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 青色申告決算書_一般用Page2給料賃金 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 氏名Type 氏名Field;
        
        private System.Nullable<decimal> 年齢Field;
        
        private System.Nullable<decimal> 従事月数Field;
        
        private System.Nullable<decimal> 給料賃金Field;
        
        private System.Nullable<decimal> 賞与Field;
        
        private System.Nullable<decimal> 合計Field;
        
        private System.Nullable<decimal> 源泉徴収税額Field;

        public 青色申告決算書_一般用Page2給料賃金() {
            this.氏名Field = new 氏名Type();
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public 氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.氏名Field, value) != true)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<decimal> 年齢 {
            get {
                return this.年齢Field;
            }
            set {
                if ((this.年齢Field.Equals(value) != true)) {
                    this.年齢Field = value;
                    this.OnPropertyChanged("年齢");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<decimal> 従事月数 {
            get {
                return this.従事月数Field;
            }
            set {
                if ((this.従事月数Field.Equals(value) != true)) {
                    this.従事月数Field = value;
                    this.OnPropertyChanged("従事月数");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<decimal> 給料賃金 {
            get {
                return this.給料賃金Field;
            }
            set {
                if ((this.給料賃金Field.Equals(value) != true)) {
                    this.給料賃金Field = value;
                    this.OnPropertyChanged("給料賃金");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<decimal> 賞与 {
            get {
                return this.賞与Field;
            }
            set {
                if ((this.賞与Field.Equals(value) != true)) {
                    this.賞与Field = value;
                    this.OnPropertyChanged("賞与");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<decimal> 合計 {
            get {
                return this.合計Field;
            }
            set {
                if ((this.合計Field.Equals(value) != true)) {
                    this.合計Field = value;
                    this.OnPropertyChanged("合計");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<decimal> 源泉徴収税額 {
            get {
                return this.源泉徴収税額Field;
            }
            set {
                if ((this.源泉徴収税額Field.Equals(value) != true)) {
                    this.源泉徴収税額Field = value;
                    this.OnPropertyChanged("源泉徴収税額");
                }
            }
        }

        public virtual int 年齢_totalDigits
        {
            get
            {
                return 3;
            }
        }

        public virtual int 従事月数_totalDigits
        {
            get
            {
                return 3;
            }
        }

        public virtual int 給料賃金_totalDigits
        {
            get
            {
                return 11;
            }
        }

        public virtual int 賞与_totalDigits
        {
            get
            {
                return 11;
            }
        }

        public virtual int 合計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 源泉徴収税額_totalDigits
        {
            get
            {
                return 11;
            }
        }

        public virtual int 年齢_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 従事月数_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 給料賃金_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 賞与_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 合計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 源泉徴収税額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_一般用Page2専従者給与")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 青色申告決算書_一般用Page2専従者給与 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 氏名Type 氏名Field;
        
        private 続柄Type 続柄Field;
        
        private System.Nullable<decimal> 年齢Field;
        
        private System.Nullable<decimal> 従事月数Field;
        
        private System.Nullable<decimal> 専従者給与Field;
        
        private System.Nullable<decimal> 賞与Field;
        
        private System.Nullable<decimal> 合計Field;
        
        private System.Nullable<decimal> 源泉徴収税額Field;

        public 青色申告決算書_一般用Page2専従者給与() {
            this.続柄Field = new 続柄Type();
            this.氏名Field = new 氏名Type();
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public 氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.氏名Field, value) != true)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public 続柄Type 続柄 {
            get {
                return this.続柄Field;
            }
            set {
                if ((object.ReferenceEquals(this.続柄Field, value) != true)) {
                    this.続柄Field = value;
                    this.OnPropertyChanged("続柄");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<decimal> 年齢 {
            get {
                return this.年齢Field;
            }
            set {
                if ((this.年齢Field.Equals(value) != true)) {
                    this.年齢Field = value;
                    this.OnPropertyChanged("年齢");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<decimal> 従事月数 {
            get {
                return this.従事月数Field;
            }
            set {
                if ((this.従事月数Field.Equals(value) != true)) {
                    this.従事月数Field = value;
                    this.OnPropertyChanged("従事月数");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<decimal> 専従者給与 {
            get {
                return this.専従者給与Field;
            }
            set {
                if ((this.専従者給与Field.Equals(value) != true)) {
                    this.専従者給与Field = value;
                    this.OnPropertyChanged("専従者給与");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<decimal> 賞与 {
            get {
                return this.賞与Field;
            }
            set {
                if ((this.賞与Field.Equals(value) != true)) {
                    this.賞与Field = value;
                    this.OnPropertyChanged("賞与");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<decimal> 合計 {
            get {
                return this.合計Field;
            }
            set {
                if ((this.合計Field.Equals(value) != true)) {
                    this.合計Field = value;
                    this.OnPropertyChanged("合計");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<decimal> 源泉徴収税額 {
            get {
                return this.源泉徴収税額Field;
            }
            set {
                if ((this.源泉徴収税額Field.Equals(value) != true)) {
                    this.源泉徴収税額Field = value;
                    this.OnPropertyChanged("源泉徴収税額");
                }
            }
        }

        public virtual int 年齢_totalDigits
        {
            get
            {
                return 3;
            }
        }

        public virtual int 従事月数_totalDigits
        {
            get
            {
                return 3;
            }
        }

        public virtual int 専従者給与_totalDigits
        {
            get
            {
                return 11;
            }
        }

        public virtual int 賞与_totalDigits
        {
            get
            {
                return 11;
            }
        }

        public virtual int 合計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 源泉徴収税額_totalDigits
        {
            get
            {
                return 11;
            }
        }

        public virtual int 年齢_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 従事月数_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 専従者給与_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 賞与_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 合計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 源泉徴収税額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
