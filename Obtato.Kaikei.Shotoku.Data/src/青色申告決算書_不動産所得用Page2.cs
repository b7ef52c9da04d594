namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_不動産所得用Page2")]
    public class 青色申告決算書_不動産所得用Page2 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private フリガナType フリガナField;

        private 氏名Type 氏名Field;

        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page2不動産所得収入内訳> 不動産所得収入内訳Field;

        private System.Nullable<decimal> 賃貸料差額Field;

        private System.Nullable<decimal> 礼金権利金更新料差額Field;

        private System.Nullable<decimal> 年額_計Field;

        private System.Nullable<decimal> 礼金_計Field;

        private System.Nullable<decimal> その他_計Field;

        private System.Nullable<decimal> 保証金_計Field;

        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page2給料賃金内訳> 給料賃金内訳Field;

        private System.Nullable<decimal> 給料賃金_延べ従事月数Field;

        private System.Nullable<decimal> 給料賃金_給料賃金_計Field;

        private System.Nullable<decimal> 給料賃金_賞与_計Field;

        private System.Nullable<decimal> 給料賃金_合計_計Field;

        private System.Nullable<decimal> 給料賃金差額Field;

        private System.Nullable<decimal> 給料賃金_源泉徴収税額_計Field;

        private 青色申告決算書_不動産所得用Page2専従者給与 専従者給与Field;

        private System.Nullable<decimal> 専従者給与差額Field;

        public 青色申告決算書_不動産所得用Page2() {
            this.専従者給与Field = new 青色申告決算書_不動産所得用Page2専従者給与();
            this.給料賃金内訳Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page2給料賃金内訳>();
            this.不動産所得収入内訳Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page2不動産所得収入内訳>();
            this.氏名Field = new 氏名Type();
            this.フリガナField = new フリガナType();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public フリガナType フリガナ {
            get {
                return this.フリガナField;
            }
            set {
                if ((object.ReferenceEquals(this.フリガナField, value) != true)) {
                    this.フリガナField = value;
                    this.OnPropertyChanged("フリガナ");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Xml.Serialization.XmlElementAttribute("不動産所得収入内訳", Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page2不動産所得収入内訳> 不動産所得収入内訳 {
            get {
                return this.不動産所得収入内訳Field;
            }
            set {
                if ((object.ReferenceEquals(this.不動産所得収入内訳Field, value) != true)) {
                    this.不動産所得収入内訳Field = value;
                    this.OnPropertyChanged("不動産所得収入内訳");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 賃貸料差額 {
            get {
                return this.賃貸料差額Field;
            }
            set {
                if ((this.賃貸料差額Field.Equals(value) != true)) {
                    this.賃貸料差額Field = value;
                    this.OnPropertyChanged("賃貸料差額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 礼金権利金更新料差額 {
            get {
                return this.礼金権利金更新料差額Field;
            }
            set {
                if ((this.礼金権利金更新料差額Field.Equals(value) != true)) {
                    this.礼金権利金更新料差額Field = value;
                    this.OnPropertyChanged("礼金権利金更新料差額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 年額_計 {
            get {
                return this.年額_計Field;
            }
            set {
                if ((this.年額_計Field.Equals(value) != true)) {
                    this.年額_計Field = value;
                    this.OnPropertyChanged("年額_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 礼金_計 {
            get {
                return this.礼金_計Field;
            }
            set {
                if ((this.礼金_計Field.Equals(value) != true)) {
                    this.礼金_計Field = value;
                    this.OnPropertyChanged("礼金_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> その他_計 {
            get {
                return this.その他_計Field;
            }
            set {
                if ((this.その他_計Field.Equals(value) != true)) {
                    this.その他_計Field = value;
                    this.OnPropertyChanged("その他_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 保証金_計 {
            get {
                return this.保証金_計Field;
            }
            set {
                if ((this.保証金_計Field.Equals(value) != true)) {
                    this.保証金_計Field = value;
                    this.OnPropertyChanged("保証金_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("給料賃金内訳", Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page2給料賃金内訳> 給料賃金内訳 {
            get {
                return this.給料賃金内訳Field;
            }
            set {
                if ((object.ReferenceEquals(this.給料賃金内訳Field, value) != true)) {
                    this.給料賃金内訳Field = value;
                    this.OnPropertyChanged("給料賃金内訳");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 給料賃金_延べ従事月数 {
            get {
                return this.給料賃金_延べ従事月数Field;
            }
            set {
                if ((this.給料賃金_延べ従事月数Field.Equals(value) != true)) {
                    this.給料賃金_延べ従事月数Field = value;
                    this.OnPropertyChanged("給料賃金_延べ従事月数");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 給料賃金_給料賃金_計 {
            get {
                return this.給料賃金_給料賃金_計Field;
            }
            set {
                if ((this.給料賃金_給料賃金_計Field.Equals(value) != true)) {
                    this.給料賃金_給料賃金_計Field = value;
                    this.OnPropertyChanged("給料賃金_給料賃金_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 給料賃金_賞与_計 {
            get {
                return this.給料賃金_賞与_計Field;
            }
            set {
                if ((this.給料賃金_賞与_計Field.Equals(value) != true)) {
                    this.給料賃金_賞与_計Field = value;
                    this.OnPropertyChanged("給料賃金_賞与_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 給料賃金_合計_計 {
            get {
                return this.給料賃金_合計_計Field;
            }
            set {
                if ((this.給料賃金_合計_計Field.Equals(value) != true)) {
                    this.給料賃金_合計_計Field = value;
                    this.OnPropertyChanged("給料賃金_合計_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 給料賃金差額 {
            get {
                return this.給料賃金差額Field;
            }
            set {
                if ((this.給料賃金差額Field.Equals(value) != true)) {
                    this.給料賃金差額Field = value;
                    this.OnPropertyChanged("給料賃金差額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 給料賃金_源泉徴収税額_計 {
            get {
                return this.給料賃金_源泉徴収税額_計Field;
            }
            set {
                if ((this.給料賃金_源泉徴収税額_計Field.Equals(value) != true)) {
                    this.給料賃金_源泉徴収税額_計Field = value;
                    this.OnPropertyChanged("給料賃金_源泉徴収税額_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 青色申告決算書_不動産所得用Page2専従者給与 専従者給与 {
            get {
                return this.専従者給与Field;
            }
            set {
                if ((object.ReferenceEquals(this.専従者給与Field, value) != true)) {
                    this.専従者給与Field = value;
                    this.OnPropertyChanged("専従者給与");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 専従者給与差額 {
            get {
                return this.専従者給与差額Field;
            }
            set {
                if ((this.専従者給与差額Field.Equals(value) != true)) {
                    this.専従者給与差額Field = value;
                    this.OnPropertyChanged("専従者給与差額");
                }
            }
        }
        
        public virtual int 不動産所得収入内訳_totalDigits {
            get {
                return 15;
            }
        }
        
        public virtual int 賃貸料差額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 礼金権利金更新料差額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 年額_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 礼金_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int その他_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 保証金_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 給料賃金内訳_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 給料賃金_延べ従事月数_totalDigits {
            get {
                return 4;
            }
        }
        
        public virtual int 給料賃金_給料賃金_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 給料賃金_賞与_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 給料賃金_合計_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 給料賃金差額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 給料賃金_源泉徴収税額_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 専従者給与差額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 賃貸料差額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 礼金権利金更新料差額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 年額_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 礼金_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int その他_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 保証金_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_延べ従事月数_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_給料賃金_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_賞与_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_合計_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金差額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_源泉徴収税額_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 専従者給与差額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
