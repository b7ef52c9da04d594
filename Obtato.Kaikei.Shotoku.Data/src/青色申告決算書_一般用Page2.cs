namespace Obtato.Kaikei.Shotoku.Data {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(青色申告決算書_一般用Page2_V8_0))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [DataContract(Name="青色申告決算書_一般用Page2")]
    [KnownType(typeof(Obtato.Kaikei.Shotoku.Data.青色申告決算書_一般用Page2_V8_0))]
    public class 青色申告決算書_一般用Page2 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private フリガナType フリガナField;
        
        private 氏名Type 氏名Field;
        
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page2月別売上仕入> 月別売上仕入Field;
        
        private System.Nullable<decimal> 月別売上仕入_家事消費等Field;
        
        private System.Nullable<decimal> 月別売上仕入_雑収入Field;
        
        private System.Nullable<decimal> 月別売上仕入_売上金額_計Field;
        
        private System.Nullable<decimal> 月別売上仕入_仕入金額_計Field;
        
        private System.Nullable<decimal> 貸倒引当金繰入額の計算_1Field;
        
        private System.Nullable<decimal> 貸倒引当金繰入額の計算_2Field;
        
        private System.Nullable<decimal> 貸倒引当金繰入額の計算_3Field;
        
        private System.Nullable<decimal> 貸倒引当金繰入額の計算_4Field;
        
        private System.Nullable<decimal> 貸倒引当金繰入額の計算_5Field;
        
        private System.Nullable<decimal> 貸倒引当金繰入額の計算_決算額Field;
        
        private System.Nullable<decimal> 貸倒引当金繰入額の計算_決算額との差額Field;
        
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page2給料賃金> 給料賃金Field;
        
        private System.Nullable<decimal> 給料賃金_その他人数Field;
        
        private System.Nullable<decimal> 給料賃金_従事月数_その他Field;
        
        private System.Nullable<decimal> 給料賃金_給料賃金_その他Field;
        
        private System.Nullable<decimal> 給料賃金_賞与_その他Field;
        
        private System.Nullable<decimal> 給料賃金_合計_その他Field;
        
        private System.Nullable<decimal> 給料賃金_源泉徴収税額_その他Field;
        
        private System.Nullable<decimal> 給料賃金_延べ従事月数Field;
        
        private System.Nullable<decimal> 給料賃金_給料賃金_計Field;
        
        private System.Nullable<decimal> 給料賃金_賞与_計Field;
        
        private System.Nullable<decimal> 給料賃金_合計_計Field;
        
        private System.Nullable<decimal> 給料賃金_源泉徴収税額_計Field;
        
        private System.Nullable<decimal> 給料賃金_決算額Field;
        
        private System.Nullable<decimal> 給料賃金_決算額との差額Field;
        
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page2専従者給与> 専従者給与Field;
        
        private System.Nullable<decimal> 専従者給与_延べ従事月数Field;
        
        private System.Nullable<decimal> 専従者給与_専従者給与_計Field;
        
        private System.Nullable<decimal> 専従者給与_賞与_計Field;
        
        private System.Nullable<decimal> 専従者給与_合計_計Field;
        
        private System.Nullable<decimal> 専従者給与_源泉徴収税額_計Field;
        
        private System.Nullable<decimal> 専従者給与_決算額Field;
        
        private System.Nullable<decimal> 専従者給与_決算額との差額Field;
        
        private System.Nullable<decimal> 青色申告特別控除額の計算_6Field;
        
        private System.Nullable<decimal> 青色申告特別控除額の計算_7Field;
        
        private System.Nullable<decimal> 青色申告特別控除額の計算_8_1Field;
        
        private System.Nullable<decimal> 青色申告特別控除額の計算_9_1Field;
        
        private System.Nullable<decimal> 青色申告特別控除額の計算_8_2Field;
        
        private System.Nullable<decimal> 青色申告特別控除額の計算_9_2Field;
        
        public 青色申告決算書_一般用Page2() {
            this.専従者給与Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page2専従者給与>();
            this.給料賃金Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page2給料賃金>();
            this.月別売上仕入Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page2月別売上仕入>();
            this.氏名Field = new 氏名Type();
            this.フリガナField = new フリガナType();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [DataMember]
        public フリガナType フリガナ {
            get {
                return this.フリガナField;
            }
            set {
                if ((object.ReferenceEquals(this.フリガナField, value) != true)) {
                    this.フリガナField = value;
                    this.OnPropertyChanged(nameof(フリガナ));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [DataMember]
        public 氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.氏名Field, value) != true)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged(nameof(氏名));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("月別売上仕入", Order=2)]
        [DataMember]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page2月別売上仕入> 月別売上仕入 {
            get {
                return this.月別売上仕入Field;
            }
            set {
                if ((object.ReferenceEquals(this.月別売上仕入Field, value) != true)) {
                    this.月別売上仕入Field = value;
                    this.OnPropertyChanged(nameof(月別売上仕入));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [DataMember]
        public System.Nullable<decimal> 月別売上仕入_家事消費等 {
            get {
                return this.月別売上仕入_家事消費等Field;
            }
            set {
                if ((this.月別売上仕入_家事消費等Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.月別売上仕入_家事消費等Field.Value.Equals(value.Value) != true)) {
                            this.月別売上仕入_家事消費等Field = value;
                            this.OnPropertyChanged("月別売上仕入_家事消費等");
                        }
                    }
                    else {
                        this.月別売上仕入_家事消費等Field = value;
                        this.OnPropertyChanged("月別売上仕入_家事消費等");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.月別売上仕入_家事消費等Field = value;
                        this.OnPropertyChanged("月別売上仕入_家事消費等");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [DataMember]
        public System.Nullable<decimal> 月別売上仕入_雑収入 {
            get {
                return this.月別売上仕入_雑収入Field;
            }
            set {
                if ((this.月別売上仕入_雑収入Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.月別売上仕入_雑収入Field.Value.Equals(value.Value) != true)) {
                            this.月別売上仕入_雑収入Field = value;
                            this.OnPropertyChanged("月別売上仕入_雑収入");
                        }
                    }
                    else {
                        this.月別売上仕入_雑収入Field = value;
                        this.OnPropertyChanged("月別売上仕入_雑収入");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.月別売上仕入_雑収入Field = value;
                        this.OnPropertyChanged("月別売上仕入_雑収入");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [DataMember]
        public System.Nullable<decimal> 月別売上仕入_売上金額_計 {
            get {
                return this.月別売上仕入_売上金額_計Field;
            }
            set {
                if ((this.月別売上仕入_売上金額_計Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.月別売上仕入_売上金額_計Field.Value.Equals(value.Value) != true)) {
                            this.月別売上仕入_売上金額_計Field = value;
                            this.OnPropertyChanged("月別売上仕入_売上金額_計");
                        }
                    }
                    else {
                        this.月別売上仕入_売上金額_計Field = value;
                        this.OnPropertyChanged("月別売上仕入_売上金額_計");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.月別売上仕入_売上金額_計Field = value;
                        this.OnPropertyChanged("月別売上仕入_売上金額_計");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [DataMember]
        public System.Nullable<decimal> 月別売上仕入_仕入金額_計 {
            get {
                return this.月別売上仕入_仕入金額_計Field;
            }
            set {
                if ((this.月別売上仕入_仕入金額_計Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.月別売上仕入_仕入金額_計Field.Value.Equals(value.Value) != true)) {
                            this.月別売上仕入_仕入金額_計Field = value;
                            this.OnPropertyChanged("月別売上仕入_仕入金額_計");
                        }
                    }
                    else {
                        this.月別売上仕入_仕入金額_計Field = value;
                        this.OnPropertyChanged("月別売上仕入_仕入金額_計");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.月別売上仕入_仕入金額_計Field = value;
                        this.OnPropertyChanged("月別売上仕入_仕入金額_計");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [DataMember]
        public System.Nullable<decimal> 貸倒引当金繰入額の計算_1 {
            get {
                return this.貸倒引当金繰入額の計算_1Field;
            }
            set {
                if ((this.貸倒引当金繰入額の計算_1Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.貸倒引当金繰入額の計算_1Field.Value.Equals(value.Value) != true)) {
                            this.貸倒引当金繰入額の計算_1Field = value;
                            this.OnPropertyChanged("貸倒引当金繰入額の計算_1");
                        }
                    }
                    else {
                        this.貸倒引当金繰入額の計算_1Field = value;
                        this.OnPropertyChanged("貸倒引当金繰入額の計算_1");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.貸倒引当金繰入額の計算_1Field = value;
                        this.OnPropertyChanged("貸倒引当金繰入額の計算_1");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [DataMember]
        public System.Nullable<decimal> 貸倒引当金繰入額の計算_2 {
            get {
                return this.貸倒引当金繰入額の計算_2Field;
            }
            set {
                if ((this.貸倒引当金繰入額の計算_2Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.貸倒引当金繰入額の計算_2Field.Value.Equals(value.Value) != true)) {
                            this.貸倒引当金繰入額の計算_2Field = value;
                            this.OnPropertyChanged("貸倒引当金繰入額の計算_2");
                        }
                    }
                    else {
                        this.貸倒引当金繰入額の計算_2Field = value;
                        this.OnPropertyChanged("貸倒引当金繰入額の計算_2");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.貸倒引当金繰入額の計算_2Field = value;
                        this.OnPropertyChanged("貸倒引当金繰入額の計算_2");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        [DataMember]
        public System.Nullable<decimal> 貸倒引当金繰入額の計算_3 {
            get {
                return this.貸倒引当金繰入額の計算_3Field;
            }
            set {
                if ((this.貸倒引当金繰入額の計算_3Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.貸倒引当金繰入額の計算_3Field.Value.Equals(value.Value) != true)) {
                            this.貸倒引当金繰入額の計算_3Field = value;
                            this.OnPropertyChanged("貸倒引当金繰入額の計算_3");
                        }
                    }
                    else {
                        this.貸倒引当金繰入額の計算_3Field = value;
                        this.OnPropertyChanged("貸倒引当金繰入額の計算_3");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.貸倒引当金繰入額の計算_3Field = value;
                        this.OnPropertyChanged("貸倒引当金繰入額の計算_3");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [DataMember]
        public System.Nullable<decimal> 貸倒引当金繰入額の計算_4 {
            get {
                return this.貸倒引当金繰入額の計算_4Field;
            }
            set {
                if ((this.貸倒引当金繰入額の計算_4Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.貸倒引当金繰入額の計算_4Field.Value.Equals(value.Value) != true)) {
                            this.貸倒引当金繰入額の計算_4Field = value;
                            this.OnPropertyChanged("貸倒引当金繰入額の計算_4");
                        }
                    }
                    else {
                        this.貸倒引当金繰入額の計算_4Field = value;
                        this.OnPropertyChanged("貸倒引当金繰入額の計算_4");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.貸倒引当金繰入額の計算_4Field = value;
                        this.OnPropertyChanged("貸倒引当金繰入額の計算_4");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [DataMember]
        public System.Nullable<decimal> 貸倒引当金繰入額の計算_5 {
            get {
                return this.貸倒引当金繰入額の計算_5Field;
            }
            set {
                if ((this.貸倒引当金繰入額の計算_5Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.貸倒引当金繰入額の計算_5Field.Value.Equals(value.Value) != true)) {
                            this.貸倒引当金繰入額の計算_5Field = value;
                            this.OnPropertyChanged("貸倒引当金繰入額の計算_5");
                        }
                    }
                    else {
                        this.貸倒引当金繰入額の計算_5Field = value;
                        this.OnPropertyChanged("貸倒引当金繰入額の計算_5");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.貸倒引当金繰入額の計算_5Field = value;
                        this.OnPropertyChanged("貸倒引当金繰入額の計算_5");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [DataMember]
        public System.Nullable<decimal> 貸倒引当金繰入額の計算_決算額 {
            get {
                return this.貸倒引当金繰入額の計算_決算額Field;
            }
            set {
                if ((this.貸倒引当金繰入額の計算_決算額Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.貸倒引当金繰入額の計算_決算額Field.Value.Equals(value.Value) != true)) {
                            this.貸倒引当金繰入額の計算_決算額Field = value;
                            this.OnPropertyChanged("貸倒引当金繰入額の計算_決算額");
                        }
                    }
                    else {
                        this.貸倒引当金繰入額の計算_決算額Field = value;
                        this.OnPropertyChanged("貸倒引当金繰入額の計算_決算額");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.貸倒引当金繰入額の計算_決算額Field = value;
                        this.OnPropertyChanged("貸倒引当金繰入額の計算_決算額");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [DataMember]
        public System.Nullable<decimal> 貸倒引当金繰入額の計算_決算額との差額 {
            get {
                return this.貸倒引当金繰入額の計算_決算額との差額Field;
            }
            set {
                if ((this.貸倒引当金繰入額の計算_決算額との差額Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.貸倒引当金繰入額の計算_決算額との差額Field.Value.Equals(value.Value) != true)) {
                            this.貸倒引当金繰入額の計算_決算額との差額Field = value;
                            this.OnPropertyChanged("貸倒引当金繰入額の計算_決算額との差額");
                        }
                    }
                    else {
                        this.貸倒引当金繰入額の計算_決算額との差額Field = value;
                        this.OnPropertyChanged("貸倒引当金繰入額の計算_決算額との差額");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.貸倒引当金繰入額の計算_決算額との差額Field = value;
                        this.OnPropertyChanged("貸倒引当金繰入額の計算_決算額との差額");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("給料賃金", Order=14)]
        [DataMember]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page2給料賃金> 給料賃金 {
            get {
                return this.給料賃金Field;
            }
            set {
                if ((object.ReferenceEquals(this.給料賃金Field, value) != true)) {
                    this.給料賃金Field = value;
                    this.OnPropertyChanged(nameof(給料賃金));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [DataMember]
        public System.Nullable<decimal> 給料賃金_その他人数 {
            get {
                return this.給料賃金_その他人数Field;
            }
            set {
                if ((this.給料賃金_その他人数Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.給料賃金_その他人数Field.Value.Equals(value.Value) != true)) {
                            this.給料賃金_その他人数Field = value;
                            this.OnPropertyChanged("給料賃金_その他人数");
                        }
                    }
                    else {
                        this.給料賃金_その他人数Field = value;
                        this.OnPropertyChanged("給料賃金_その他人数");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.給料賃金_その他人数Field = value;
                        this.OnPropertyChanged("給料賃金_その他人数");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        [DataMember]
        public System.Nullable<decimal> 給料賃金_従事月数_その他 {
            get {
                return this.給料賃金_従事月数_その他Field;
            }
            set {
                if ((this.給料賃金_従事月数_その他Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.給料賃金_従事月数_その他Field.Value.Equals(value.Value) != true)) {
                            this.給料賃金_従事月数_その他Field = value;
                            this.OnPropertyChanged("給料賃金_従事月数_その他");
                        }
                    }
                    else {
                        this.給料賃金_従事月数_その他Field = value;
                        this.OnPropertyChanged("給料賃金_従事月数_その他");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.給料賃金_従事月数_その他Field = value;
                        this.OnPropertyChanged("給料賃金_従事月数_その他");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [DataMember]
        public System.Nullable<decimal> 給料賃金_給料賃金_その他 {
            get {
                return this.給料賃金_給料賃金_その他Field;
            }
            set {
                if ((this.給料賃金_給料賃金_その他Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.給料賃金_給料賃金_その他Field.Value.Equals(value.Value) != true)) {
                            this.給料賃金_給料賃金_その他Field = value;
                            this.OnPropertyChanged("給料賃金_給料賃金_その他");
                        }
                    }
                    else {
                        this.給料賃金_給料賃金_その他Field = value;
                        this.OnPropertyChanged("給料賃金_給料賃金_その他");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.給料賃金_給料賃金_その他Field = value;
                        this.OnPropertyChanged("給料賃金_給料賃金_その他");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        [DataMember]
        public System.Nullable<decimal> 給料賃金_賞与_その他 {
            get {
                return this.給料賃金_賞与_その他Field;
            }
            set {
                if ((this.給料賃金_賞与_その他Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.給料賃金_賞与_その他Field.Value.Equals(value.Value) != true)) {
                            this.給料賃金_賞与_その他Field = value;
                            this.OnPropertyChanged("給料賃金_賞与_その他");
                        }
                    }
                    else {
                        this.給料賃金_賞与_その他Field = value;
                        this.OnPropertyChanged("給料賃金_賞与_その他");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.給料賃金_賞与_その他Field = value;
                        this.OnPropertyChanged("給料賃金_賞与_その他");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        [DataMember]
        public System.Nullable<decimal> 給料賃金_合計_その他 {
            get {
                return this.給料賃金_合計_その他Field;
            }
            set {
                if ((this.給料賃金_合計_その他Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.給料賃金_合計_その他Field.Value.Equals(value.Value) != true)) {
                            this.給料賃金_合計_その他Field = value;
                            this.OnPropertyChanged("給料賃金_合計_その他");
                        }
                    }
                    else {
                        this.給料賃金_合計_その他Field = value;
                        this.OnPropertyChanged("給料賃金_合計_その他");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.給料賃金_合計_その他Field = value;
                        this.OnPropertyChanged("給料賃金_合計_その他");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        [DataMember]
        public System.Nullable<decimal> 給料賃金_源泉徴収税額_その他 {
            get {
                return this.給料賃金_源泉徴収税額_その他Field;
            }
            set {
                if ((this.給料賃金_源泉徴収税額_その他Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.給料賃金_源泉徴収税額_その他Field.Value.Equals(value.Value) != true)) {
                            this.給料賃金_源泉徴収税額_その他Field = value;
                            this.OnPropertyChanged("給料賃金_源泉徴収税額_その他");
                        }
                    }
                    else {
                        this.給料賃金_源泉徴収税額_その他Field = value;
                        this.OnPropertyChanged("給料賃金_源泉徴収税額_その他");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.給料賃金_源泉徴収税額_その他Field = value;
                        this.OnPropertyChanged("給料賃金_源泉徴収税額_その他");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        [DataMember]
        public System.Nullable<decimal> 給料賃金_延べ従事月数 {
            get {
                return this.給料賃金_延べ従事月数Field;
            }
            set {
                if ((this.給料賃金_延べ従事月数Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.給料賃金_延べ従事月数Field.Value.Equals(value.Value) != true)) {
                            this.給料賃金_延べ従事月数Field = value;
                            this.OnPropertyChanged("給料賃金_延べ従事月数");
                        }
                    }
                    else {
                        this.給料賃金_延べ従事月数Field = value;
                        this.OnPropertyChanged("給料賃金_延べ従事月数");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.給料賃金_延べ従事月数Field = value;
                        this.OnPropertyChanged("給料賃金_延べ従事月数");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        [DataMember]
        public System.Nullable<decimal> 給料賃金_給料賃金_計 {
            get {
                return this.給料賃金_給料賃金_計Field;
            }
            set {
                if ((this.給料賃金_給料賃金_計Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.給料賃金_給料賃金_計Field.Value.Equals(value.Value) != true)) {
                            this.給料賃金_給料賃金_計Field = value;
                            this.OnPropertyChanged("給料賃金_給料賃金_計");
                        }
                    }
                    else {
                        this.給料賃金_給料賃金_計Field = value;
                        this.OnPropertyChanged("給料賃金_給料賃金_計");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.給料賃金_給料賃金_計Field = value;
                        this.OnPropertyChanged("給料賃金_給料賃金_計");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        [DataMember]
        public System.Nullable<decimal> 給料賃金_賞与_計 {
            get {
                return this.給料賃金_賞与_計Field;
            }
            set {
                if ((this.給料賃金_賞与_計Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.給料賃金_賞与_計Field.Value.Equals(value.Value) != true)) {
                            this.給料賃金_賞与_計Field = value;
                            this.OnPropertyChanged("給料賃金_賞与_計");
                        }
                    }
                    else {
                        this.給料賃金_賞与_計Field = value;
                        this.OnPropertyChanged("給料賃金_賞与_計");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.給料賃金_賞与_計Field = value;
                        this.OnPropertyChanged("給料賃金_賞与_計");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        [DataMember]
        public System.Nullable<decimal> 給料賃金_合計_計 {
            get {
                return this.給料賃金_合計_計Field;
            }
            set {
                if ((this.給料賃金_合計_計Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.給料賃金_合計_計Field.Value.Equals(value.Value) != true)) {
                            this.給料賃金_合計_計Field = value;
                            this.OnPropertyChanged("給料賃金_合計_計");
                        }
                    }
                    else {
                        this.給料賃金_合計_計Field = value;
                        this.OnPropertyChanged("給料賃金_合計_計");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.給料賃金_合計_計Field = value;
                        this.OnPropertyChanged("給料賃金_合計_計");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        [DataMember]
        public System.Nullable<decimal> 給料賃金_源泉徴収税額_計 {
            get {
                return this.給料賃金_源泉徴収税額_計Field;
            }
            set {
                if ((this.給料賃金_源泉徴収税額_計Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.給料賃金_源泉徴収税額_計Field.Value.Equals(value.Value) != true)) {
                            this.給料賃金_源泉徴収税額_計Field = value;
                            this.OnPropertyChanged("給料賃金_源泉徴収税額_計");
                        }
                    }
                    else {
                        this.給料賃金_源泉徴収税額_計Field = value;
                        this.OnPropertyChanged("給料賃金_源泉徴収税額_計");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.給料賃金_源泉徴収税額_計Field = value;
                        this.OnPropertyChanged("給料賃金_源泉徴収税額_計");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        [DataMember]
        public System.Nullable<decimal> 給料賃金_決算額 {
            get {
                return this.給料賃金_決算額Field;
            }
            set {
                if ((this.給料賃金_決算額Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.給料賃金_決算額Field.Value.Equals(value.Value) != true)) {
                            this.給料賃金_決算額Field = value;
                            this.OnPropertyChanged("給料賃金_決算額");
                        }
                    }
                    else {
                        this.給料賃金_決算額Field = value;
                        this.OnPropertyChanged("給料賃金_決算額");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.給料賃金_決算額Field = value;
                        this.OnPropertyChanged("給料賃金_決算額");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        [DataMember]
        public System.Nullable<decimal> 給料賃金_決算額との差額 {
            get {
                return this.給料賃金_決算額との差額Field;
            }
            set {
                if ((this.給料賃金_決算額との差額Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.給料賃金_決算額との差額Field.Value.Equals(value.Value) != true)) {
                            this.給料賃金_決算額との差額Field = value;
                            this.OnPropertyChanged("給料賃金_決算額との差額");
                        }
                    }
                    else {
                        this.給料賃金_決算額との差額Field = value;
                        this.OnPropertyChanged("給料賃金_決算額との差額");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.給料賃金_決算額との差額Field = value;
                        this.OnPropertyChanged("給料賃金_決算額との差額");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("専従者給与", Order=28)]
        [DataMember]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_一般用Page2専従者給与> 専従者給与 {
            get {
                return this.専従者給与Field;
            }
            set {
                if ((object.ReferenceEquals(this.専従者給与Field, value) != true)) {
                    this.専従者給与Field = value;
                    this.OnPropertyChanged(nameof(専従者給与));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        [DataMember]
        public System.Nullable<decimal> 専従者給与_延べ従事月数 {
            get {
                return this.専従者給与_延べ従事月数Field;
            }
            set {
                if ((this.専従者給与_延べ従事月数Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.専従者給与_延べ従事月数Field.Value.Equals(value.Value) != true)) {
                            this.専従者給与_延べ従事月数Field = value;
                            this.OnPropertyChanged("専従者給与_延べ従事月数");
                        }
                    }
                    else {
                        this.専従者給与_延べ従事月数Field = value;
                        this.OnPropertyChanged("専従者給与_延べ従事月数");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.専従者給与_延べ従事月数Field = value;
                        this.OnPropertyChanged("専従者給与_延べ従事月数");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        [DataMember]
        public System.Nullable<decimal> 専従者給与_専従者給与_計 {
            get {
                return this.専従者給与_専従者給与_計Field;
            }
            set {
                if ((this.専従者給与_専従者給与_計Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.専従者給与_専従者給与_計Field.Value.Equals(value.Value) != true)) {
                            this.専従者給与_専従者給与_計Field = value;
                            this.OnPropertyChanged("専従者給与_専従者給与_計");
                        }
                    }
                    else {
                        this.専従者給与_専従者給与_計Field = value;
                        this.OnPropertyChanged("専従者給与_専従者給与_計");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.専従者給与_専従者給与_計Field = value;
                        this.OnPropertyChanged("専従者給与_専従者給与_計");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        [DataMember]
        public System.Nullable<decimal> 専従者給与_賞与_計 {
            get {
                return this.専従者給与_賞与_計Field;
            }
            set {
                if ((this.専従者給与_賞与_計Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.専従者給与_賞与_計Field.Value.Equals(value.Value) != true)) {
                            this.専従者給与_賞与_計Field = value;
                            this.OnPropertyChanged("専従者給与_賞与_計");
                        }
                    }
                    else {
                        this.専従者給与_賞与_計Field = value;
                        this.OnPropertyChanged("専従者給与_賞与_計");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.専従者給与_賞与_計Field = value;
                        this.OnPropertyChanged("専従者給与_賞与_計");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        [DataMember]
        public System.Nullable<decimal> 専従者給与_合計_計 {
            get {
                return this.専従者給与_合計_計Field;
            }
            set {
                if ((this.専従者給与_合計_計Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.専従者給与_合計_計Field.Value.Equals(value.Value) != true)) {
                            this.専従者給与_合計_計Field = value;
                            this.OnPropertyChanged("専従者給与_合計_計");
                        }
                    }
                    else {
                        this.専従者給与_合計_計Field = value;
                        this.OnPropertyChanged("専従者給与_合計_計");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.専従者給与_合計_計Field = value;
                        this.OnPropertyChanged("専従者給与_合計_計");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        [DataMember]
        public System.Nullable<decimal> 専従者給与_源泉徴収税額_計 {
            get {
                return this.専従者給与_源泉徴収税額_計Field;
            }
            set {
                if ((this.専従者給与_源泉徴収税額_計Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.専従者給与_源泉徴収税額_計Field.Value.Equals(value.Value) != true)) {
                            this.専従者給与_源泉徴収税額_計Field = value;
                            this.OnPropertyChanged("専従者給与_源泉徴収税額_計");
                        }
                    }
                    else {
                        this.専従者給与_源泉徴収税額_計Field = value;
                        this.OnPropertyChanged("専従者給与_源泉徴収税額_計");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.専従者給与_源泉徴収税額_計Field = value;
                        this.OnPropertyChanged("専従者給与_源泉徴収税額_計");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        [DataMember]
        public System.Nullable<decimal> 専従者給与_決算額 {
            get {
                return this.専従者給与_決算額Field;
            }
            set {
                if ((this.専従者給与_決算額Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.専従者給与_決算額Field.Value.Equals(value.Value) != true)) {
                            this.専従者給与_決算額Field = value;
                            this.OnPropertyChanged("専従者給与_決算額");
                        }
                    }
                    else {
                        this.専従者給与_決算額Field = value;
                        this.OnPropertyChanged("専従者給与_決算額");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.専従者給与_決算額Field = value;
                        this.OnPropertyChanged("専従者給与_決算額");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        [DataMember]
        public System.Nullable<decimal> 専従者給与_決算額との差額 {
            get {
                return this.専従者給与_決算額との差額Field;
            }
            set {
                if ((this.専従者給与_決算額との差額Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.専従者給与_決算額との差額Field.Value.Equals(value.Value) != true)) {
                            this.専従者給与_決算額との差額Field = value;
                            this.OnPropertyChanged("専従者給与_決算額との差額");
                        }
                    }
                    else {
                        this.専従者給与_決算額との差額Field = value;
                        this.OnPropertyChanged("専従者給与_決算額との差額");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.専従者給与_決算額との差額Field = value;
                        this.OnPropertyChanged("専従者給与_決算額との差額");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        [DataMember]
        public System.Nullable<decimal> 青色申告特別控除額の計算_6 {
            get {
                return this.青色申告特別控除額の計算_6Field;
            }
            set {
                if ((this.青色申告特別控除額の計算_6Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.青色申告特別控除額の計算_6Field.Value.Equals(value.Value) != true)) {
                            this.青色申告特別控除額の計算_6Field = value;
                            this.OnPropertyChanged("青色申告特別控除額の計算_6");
                        }
                    }
                    else {
                        this.青色申告特別控除額の計算_6Field = value;
                        this.OnPropertyChanged("青色申告特別控除額の計算_6");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.青色申告特別控除額の計算_6Field = value;
                        this.OnPropertyChanged("青色申告特別控除額の計算_6");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        [DataMember]
        public System.Nullable<decimal> 青色申告特別控除額の計算_7 {
            get {
                return this.青色申告特別控除額の計算_7Field;
            }
            set {
                if ((this.青色申告特別控除額の計算_7Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.青色申告特別控除額の計算_7Field.Value.Equals(value.Value) != true)) {
                            this.青色申告特別控除額の計算_7Field = value;
                            this.OnPropertyChanged("青色申告特別控除額の計算_7");
                        }
                    }
                    else {
                        this.青色申告特別控除額の計算_7Field = value;
                        this.OnPropertyChanged("青色申告特別控除額の計算_7");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.青色申告特別控除額の計算_7Field = value;
                        this.OnPropertyChanged("青色申告特別控除額の計算_7");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        [DataMember]
        public System.Nullable<decimal> 青色申告特別控除額の計算_8_1 {
            get {
                return this.青色申告特別控除額の計算_8_1Field;
            }
            set {
                if ((this.青色申告特別控除額の計算_8_1Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.青色申告特別控除額の計算_8_1Field.Value.Equals(value.Value) != true)) {
                            this.青色申告特別控除額の計算_8_1Field = value;
                            this.OnPropertyChanged("青色申告特別控除額の計算_8_1");
                        }
                    }
                    else {
                        this.青色申告特別控除額の計算_8_1Field = value;
                        this.OnPropertyChanged("青色申告特別控除額の計算_8_1");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.青色申告特別控除額の計算_8_1Field = value;
                        this.OnPropertyChanged("青色申告特別控除額の計算_8_1");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        [DataMember]
        public System.Nullable<decimal> 青色申告特別控除額の計算_9_1 {
            get {
                return this.青色申告特別控除額の計算_9_1Field;
            }
            set {
                if ((this.青色申告特別控除額の計算_9_1Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.青色申告特別控除額の計算_9_1Field.Value.Equals(value.Value) != true)) {
                            this.青色申告特別控除額の計算_9_1Field = value;
                            this.OnPropertyChanged("青色申告特別控除額の計算_9_1");
                        }
                    }
                    else {
                        this.青色申告特別控除額の計算_9_1Field = value;
                        this.OnPropertyChanged("青色申告特別控除額の計算_9_1");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.青色申告特別控除額の計算_9_1Field = value;
                        this.OnPropertyChanged("青色申告特別控除額の計算_9_1");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        [DataMember]
        public System.Nullable<decimal> 青色申告特別控除額の計算_8_2 {
            get {
                return this.青色申告特別控除額の計算_8_2Field;
            }
            set {
                if ((this.青色申告特別控除額の計算_8_2Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.青色申告特別控除額の計算_8_2Field.Value.Equals(value.Value) != true)) {
                            this.青色申告特別控除額の計算_8_2Field = value;
                            this.OnPropertyChanged("青色申告特別控除額の計算_8_2");
                        }
                    }
                    else {
                        this.青色申告特別控除額の計算_8_2Field = value;
                        this.OnPropertyChanged("青色申告特別控除額の計算_8_2");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.青色申告特別控除額の計算_8_2Field = value;
                        this.OnPropertyChanged("青色申告特別控除額の計算_8_2");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        [DataMember]
        public System.Nullable<decimal> 青色申告特別控除額の計算_9_2 {
            get {
                return this.青色申告特別控除額の計算_9_2Field;
            }
            set {
                if ((this.青色申告特別控除額の計算_9_2Field.HasValue == true)) {
                    if ((value.HasValue == true)) {
                        if ((this.青色申告特別控除額の計算_9_2Field.Value.Equals(value.Value) != true)) {
                            this.青色申告特別控除額の計算_9_2Field = value;
                            this.OnPropertyChanged("青色申告特別控除額の計算_9_2");
                        }
                    }
                    else {
                        this.青色申告特別控除額の計算_9_2Field = value;
                        this.OnPropertyChanged("青色申告特別控除額の計算_9_2");
                    }
                }
                else {
                    if ((value.HasValue == true)) {
                        this.青色申告特別控除額の計算_9_2Field = value;
                        this.OnPropertyChanged("青色申告特別控除額の計算_9_2");
                    }
                }
            }
        }
        
        public virtual int 月別売上仕入_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 月別売上仕入_家事消費等_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 月別売上仕入_雑収入_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 月別売上仕入_売上金額_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 月別売上仕入_仕入金額_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸倒引当金繰入額の計算_1_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 貸倒引当金繰入額の計算_2_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 貸倒引当金繰入額の計算_3_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 貸倒引当金繰入額の計算_4_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 貸倒引当金繰入額の計算_5_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸倒引当金繰入額の計算_決算額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸倒引当金繰入額の計算_決算額との差額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 給料賃金_totalDigits {
            get {
                return 5;
            }
        }
        
        public virtual int 給料賃金_その他人数_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 給料賃金_従事月数_その他_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 給料賃金_給料賃金_その他_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 給料賃金_賞与_その他_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 給料賃金_合計_その他_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 給料賃金_源泉徴収税額_その他_totalDigits {
            get {
                return 11;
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
        
        public virtual int 給料賃金_源泉徴収税額_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 給料賃金_決算額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 給料賃金_決算額との差額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 専従者給与_totalDigits {
            get {
                return 5;
            }
        }
        
        public virtual int 専従者給与_延べ従事月数_totalDigits {
            get {
                return 4;
            }
        }
        
        public virtual int 専従者給与_専従者給与_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 専従者給与_賞与_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 専従者給与_合計_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 専従者給与_源泉徴収税額_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 専従者給与_決算額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 専従者給与_決算額との差額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 青色申告特別控除額の計算_6_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 青色申告特別控除額の計算_7_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 青色申告特別控除額の計算_8_1_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 青色申告特別控除額の計算_9_1_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 青色申告特別控除額の計算_8_2_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 青色申告特別控除額の計算_9_2_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 月別売上仕入_家事消費等_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 月別売上仕入_雑収入_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 月別売上仕入_売上金額_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 月別売上仕入_仕入金額_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸倒引当金繰入額の計算_1_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸倒引当金繰入額の計算_2_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸倒引当金繰入額の計算_3_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸倒引当金繰入額の計算_4_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸倒引当金繰入額の計算_5_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸倒引当金繰入額の計算_決算額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸倒引当金繰入額の計算_決算額との差額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_その他人数_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_従事月数_その他_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_給料賃金_その他_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_賞与_その他_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_合計_その他_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_源泉徴収税額_その他_fractionDigits {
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
        
        public virtual int 給料賃金_源泉徴収税額_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_決算額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_決算額との差額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 専従者給与_延べ従事月数_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 専従者給与_専従者給与_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 専従者給与_賞与_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 専従者給与_合計_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 専従者給与_源泉徴収税額_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 専従者給与_決算額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 専従者給与_決算額との差額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 青色申告特別控除額の計算_6_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 青色申告特別控除額の計算_7_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 青色申告特別控除額の計算_8_1_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 青色申告特別控除額の計算_9_1_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 青色申告特別控除額の計算_8_2_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 青色申告特別控除額の計算_9_2_fractionDigits {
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
}
