namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System;
    using System.Collections.ObjectModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BFuhyoPage1_V2_0))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BFuhyoPage1")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BFuhyoPage1_V2_0))]
    public class 申告書BFuhyoPage1 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 年分Field;
        
        private 申告書BPage1納税地 納税地Field;
        
        private B表フリガナType フリガナField;
        
        private B表氏名Type 氏名Field;
        
        private System.Nullable<decimal> 株式等に係る譲渡所得等の金額Field;
        
        private bool 株式等に係る譲渡所得等の金額_編集Field;
        
        private bool 株式等に係る譲渡所得等の金額_編集_表示Field;
        
        private System.Nullable<decimal> 上場株式等による譲渡損失の計算Field;
        
        private bool 上場株式等による譲渡損失の計算_編集Field;
        
        private bool 上場株式等による譲渡損失の計算_編集_表示Field;
        
        private System.Nullable<decimal> 本年分の損益通算前の上場株式等に係る譲渡損失の金額Field;
        
        private System.Collections.ObjectModel.ObservableCollection<申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等> 本年分の損益通算前の分離課税配当所得金額等Field;
        
        private System.Nullable<decimal> 配当等の収入金額税込み合計額Field;
        
        private System.Nullable<decimal> 負債の利子合計額Field;
        
        private System.Nullable<decimal> 本年分の損益通算前の分離課税配当所得金額Field;
        
        private System.Nullable<decimal> 本年分の損益通算後の上場株式等に係る譲渡損失の金額Field;
        
        private System.Nullable<decimal> 本年分の損益通算後の分離課税配当所得金額Field;
        
        public 申告書BFuhyoPage1() {
            this.本年分の損益通算前の分離課税配当所得金額等Field = new System.Collections.ObjectModel.ObservableCollection<申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等>();
            this.氏名Field = new B表氏名Type();
            this.フリガナField = new B表フリガナType();
            this.納税地Field = new 申告書BPage1納税地();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 年分 {
            get {
                return this.年分Field;
            }
            set {
                if ((this.年分Field.Equals(value) != true)) {
                    this.年分Field = value;
                    this.OnPropertyChanged("年分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BPage1納税地 納税地 {
            get {
                return this.納税地Field;
            }
            set {
                if ((object.ReferenceEquals(this.納税地Field, value) != true)) {
                    this.納税地Field = value;
                    this.OnPropertyChanged("納税地");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public B表フリガナType フリガナ {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public B表氏名Type 氏名 {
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 株式等に係る譲渡所得等の金額 {
            get {
                return this.株式等に係る譲渡所得等の金額Field;
            }
            set {
                if ((this.株式等に係る譲渡所得等の金額Field.Equals(value) != true)) {
                    this.株式等に係る譲渡所得等の金額Field = value;
                    this.OnPropertyChanged("株式等に係る譲渡所得等の金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 株式等に係る譲渡所得等の金額_編集 {
            get {
                return this.株式等に係る譲渡所得等の金額_編集Field;
            }
            set {
                if ((this.株式等に係る譲渡所得等の金額_編集Field.Equals(value) != true)) {
                    this.株式等に係る譲渡所得等の金額_編集Field = value;
                    this.OnPropertyChanged("株式等に係る譲渡所得等の金額_編集");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 株式等に係る譲渡所得等の金額_編集_表示 {
            get {
                return this.株式等に係る譲渡所得等の金額_編集_表示Field;
            }
            set {
                if ((this.株式等に係る譲渡所得等の金額_編集_表示Field.Equals(value) != true)) {
                    this.株式等に係る譲渡所得等の金額_編集_表示Field = value;
                    this.OnPropertyChanged("株式等に係る譲渡所得等の金額_編集_表示");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 上場株式等による譲渡損失の計算 {
            get {
                return this.上場株式等による譲渡損失の計算Field;
            }
            set {
                if ((this.上場株式等による譲渡損失の計算Field.Equals(value) != true)) {
                    this.上場株式等による譲渡損失の計算Field = value;
                    this.OnPropertyChanged("上場株式等による譲渡損失の計算");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 上場株式等による譲渡損失の計算_編集 {
            get {
                return this.上場株式等による譲渡損失の計算_編集Field;
            }
            set {
                if ((this.上場株式等による譲渡損失の計算_編集Field.Equals(value) != true)) {
                    this.上場株式等による譲渡損失の計算_編集Field = value;
                    this.OnPropertyChanged("上場株式等による譲渡損失の計算_編集");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 上場株式等による譲渡損失の計算_編集_表示 {
            get {
                return this.上場株式等による譲渡損失の計算_編集_表示Field;
            }
            set {
                if ((this.上場株式等による譲渡損失の計算_編集_表示Field.Equals(value) != true)) {
                    this.上場株式等による譲渡損失の計算_編集_表示Field = value;
                    this.OnPropertyChanged("上場株式等による譲渡損失の計算_編集_表示");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 本年分の損益通算前の上場株式等に係る譲渡損失の金額 {
            get {
                return this.本年分の損益通算前の上場株式等に係る譲渡損失の金額Field;
            }
            set {
                if ((this.本年分の損益通算前の上場株式等に係る譲渡損失の金額Field.Equals(value) != true)) {
                    this.本年分の損益通算前の上場株式等に係る譲渡損失の金額Field = value;
                    this.OnPropertyChanged("本年分の損益通算前の上場株式等に係る譲渡損失の金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("本年分の損益通算前の分離課税配当所得金額等", Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等> 本年分の損益通算前の分離課税配当所得金額等 {
            get {
                return this.本年分の損益通算前の分離課税配当所得金額等Field;
            }
            set {
                if ((object.ReferenceEquals(this.本年分の損益通算前の分離課税配当所得金額等Field, value) != true)) {
                    this.本年分の損益通算前の分離課税配当所得金額等Field = value;
                    this.OnPropertyChanged("本年分の損益通算前の分離課税配当所得金額等");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 配当等の収入金額税込み合計額 {
            get {
                return this.配当等の収入金額税込み合計額Field;
            }
            set {
                if ((this.配当等の収入金額税込み合計額Field.Equals(value) != true)) {
                    this.配当等の収入金額税込み合計額Field = value;
                    this.OnPropertyChanged("配当等の収入金額税込み合計額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 負債の利子合計額 {
            get {
                return this.負債の利子合計額Field;
            }
            set {
                if ((this.負債の利子合計額Field.Equals(value) != true)) {
                    this.負債の利子合計額Field = value;
                    this.OnPropertyChanged("負債の利子合計額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 本年分の損益通算前の分離課税配当所得金額 {
            get {
                return this.本年分の損益通算前の分離課税配当所得金額Field;
            }
            set {
                if ((this.本年分の損益通算前の分離課税配当所得金額Field.Equals(value) != true)) {
                    this.本年分の損益通算前の分離課税配当所得金額Field = value;
                    this.OnPropertyChanged("本年分の損益通算前の分離課税配当所得金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 本年分の損益通算後の上場株式等に係る譲渡損失の金額 {
            get {
                return this.本年分の損益通算後の上場株式等に係る譲渡損失の金額Field;
            }
            set {
                if ((this.本年分の損益通算後の上場株式等に係る譲渡損失の金額Field.Equals(value) != true)) {
                    this.本年分の損益通算後の上場株式等に係る譲渡損失の金額Field = value;
                    this.OnPropertyChanged("本年分の損益通算後の上場株式等に係る譲渡損失の金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 本年分の損益通算後の分離課税配当所得金額 {
            get {
                return this.本年分の損益通算後の分離課税配当所得金額Field;
            }
            set {
                if ((this.本年分の損益通算後の分離課税配当所得金額Field.Equals(value) != true)) {
                    this.本年分の損益通算後の分離課税配当所得金額Field = value;
                    this.OnPropertyChanged("本年分の損益通算後の分離課税配当所得金額");
                }
            }
        }
        
        public virtual int 年分_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 株式等に係る譲渡所得等の金額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 上場株式等による譲渡損失の計算_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 本年分の損益通算前の上場株式等に係る譲渡損失の金額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 本年分の損益通算前の分離課税配当所得金額等_totalDigits {
            get {
                return 5;
            }
        }
        
        public virtual int 配当等の収入金額税込み合計額_totalDigits {
            get {
                return 13;
            }
        }
        
        public virtual int 負債の利子合計額_totalDigits {
            get {
                return 13;
            }
        }
        
        public virtual int 本年分の損益通算前の分離課税配当所得金額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 本年分の損益通算後の上場株式等に係る譲渡損失の金額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 本年分の損益通算後の分離課税配当所得金額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 年分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 株式等に係る譲渡所得等の金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 上場株式等による譲渡損失の計算_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 本年分の損益通算前の上場株式等に係る譲渡損失の金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 配当等の収入金額税込み合計額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 負債の利子合計額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 本年分の損益通算前の分離課税配当所得金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 本年分の損益通算後の上場株式等に係る譲渡損失の金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 本年分の損益通算後の分離課税配当所得金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        public void CreatePage() {
            申告書B.CreateList<申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等>(this.本年分の損益通算前の分離課税配当所得金額等, this.本年分の損益通算前の分離課税配当所得金額等_totalDigits);
        }
    }
}
