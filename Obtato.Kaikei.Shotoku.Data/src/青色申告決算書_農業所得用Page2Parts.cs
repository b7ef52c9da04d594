namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_農業所得用Page2未収穫農産物")]
    public class 青色申告決算書_農業所得用Page2未収穫農産物 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string 区分Field;
        
        private 農産物以外数量Type 期首棚卸高_数量Field;
        
        private System.Nullable<decimal> 期首棚卸高_金額Field;
        
        private 農産物以外数量Type 期末棚卸高_数量Field;
        
        private System.Nullable<decimal> 期末棚卸高_金額Field;
        
        public 青色申告決算書_農業所得用Page2未収穫農産物() {
            this.期末棚卸高_数量Field = new 農産物以外数量Type();
            this.期首棚卸高_数量Field = new 農産物以外数量Type();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 区分 {
            get {
                return this.区分Field;
            }
            set {
                if ((this.区分Field != value)) {
                    this.区分Field = value;
                    this.OnPropertyChanged("区分");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 農産物以外数量Type 期首棚卸高_数量 {
            get {
                return this.期首棚卸高_数量Field;
            }
            set {
                if (!object.ReferenceEquals(this.期首棚卸高_数量Field, value)) {
                    this.期首棚卸高_数量Field = value;
                    this.OnPropertyChanged("期首棚卸高_数量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 期首棚卸高_金額 {
            get {
                return this.期首棚卸高_金額Field;
            }
            set {
                if ((this.期首棚卸高_金額Field != value)) {
                    this.期首棚卸高_金額Field = value;
                    this.OnPropertyChanged("期首棚卸高_金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 農産物以外数量Type 期末棚卸高_数量 {
            get {
                return this.期末棚卸高_数量Field;
            }
            set {
                if (!object.ReferenceEquals(this.期末棚卸高_数量Field, value)) {
                    this.期末棚卸高_数量Field = value;
                    this.OnPropertyChanged("期末棚卸高_数量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 期末棚卸高_金額 {
            get {
                return this.期末棚卸高_金額Field;
            }
            set {
                if ((this.期末棚卸高_金額Field != value)) {
                    this.期末棚卸高_金額Field = value;
                    this.OnPropertyChanged("期末棚卸高_金額");
                }
            }
        }
        /// <remarks/>
        public virtual int 区分_totalDigits {
            get {
                return 10;
            }
        }
        /// <remarks/>
        public virtual int 期首棚卸高_金額_totalDigits {
            get {
                return 11;
            }
        }
        /// <remarks/>
        public virtual int 期末棚卸高_金額_totalDigits {
            get {
                return 11;
            }
        }
        /// <remarks/>
        public virtual int 期首棚卸高_金額_fractionDigits {
            get {
                return 0;
            }
        }
        /// <remarks/>
        public virtual int 期末棚卸高_金額_fractionDigits {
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_農業所得用Page2販売用動物")]
    public class 青色申告決算書_農業所得用Page2販売用動物 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string 区分Field;
        
        private 農産物以外数量Type 期首棚卸高_数量Field;
        
        private System.Nullable<decimal> 期首棚卸高_金額Field;
        
        private 農産物以外数量Type 期末棚卸高_数量Field;
        
        private System.Nullable<decimal> 期末棚卸高_金額Field;
        
        public 青色申告決算書_農業所得用Page2販売用動物() {
            this.期末棚卸高_数量Field = new 農産物以外数量Type();
            this.期首棚卸高_数量Field = new 農産物以外数量Type();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 区分 {
            get {
                return this.区分Field;
            }
            set {
                if ((this.区分Field != value)) {
                    this.区分Field = value;
                    this.OnPropertyChanged("区分");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 農産物以外数量Type 期首棚卸高_数量 {
            get {
                return this.期首棚卸高_数量Field;
            }
            set {
                if (!object.ReferenceEquals(this.期首棚卸高_数量Field, value)) {
                    this.期首棚卸高_数量Field = value;
                    this.OnPropertyChanged("期首棚卸高_数量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 期首棚卸高_金額 {
            get {
                return this.期首棚卸高_金額Field;
            }
            set {
                if ((this.期首棚卸高_金額Field != value)) {
                    this.期首棚卸高_金額Field = value;
                    this.OnPropertyChanged("期首棚卸高_金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 農産物以外数量Type 期末棚卸高_数量 {
            get {
                return this.期末棚卸高_数量Field;
            }
            set {
                if (!object.ReferenceEquals(this.期末棚卸高_数量Field, value)) {
                    this.期末棚卸高_数量Field = value;
                    this.OnPropertyChanged("期末棚卸高_数量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 期末棚卸高_金額 {
            get {
                return this.期末棚卸高_金額Field;
            }
            set {
                if ((this.期末棚卸高_金額Field != value)) {
                    this.期末棚卸高_金額Field = value;
                    this.OnPropertyChanged("期末棚卸高_金額");
                }
            }
        }
        /// <remarks/>
        public virtual int 区分_totalDigits {
            get {
                return 10;
            }
        }
        /// <remarks/>
        public virtual int 期首棚卸高_金額_totalDigits {
            get {
                return 11;
            }
        }
        /// <remarks/>
        public virtual int 期末棚卸高_金額_totalDigits {
            get {
                return 11;
            }
        }
        /// <remarks/>
        public virtual int 期首棚卸高_金額_fractionDigits {
            get {
                return 0;
            }
        }
        /// <remarks/>
        public virtual int 期末棚卸高_金額_fractionDigits {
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_農業所得用Page2種苗飼肥料農薬諸材料")]
    public class 青色申告決算書_農業所得用Page2種苗飼肥料農薬諸材料 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string 区分Field;
        
        private 農産物以外数量Type 期首棚卸高_数量Field;
        
        private System.Nullable<decimal> 期首棚卸高_金額Field;
        
        private 農産物以外数量Type 期末棚卸高_数量Field;
        
        private System.Nullable<decimal> 期末棚卸高_金額Field;
        
        public 青色申告決算書_農業所得用Page2種苗飼肥料農薬諸材料() {
            this.期末棚卸高_数量Field = new 農産物以外数量Type();
            this.期首棚卸高_数量Field = new 農産物以外数量Type();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 区分 {
            get {
                return this.区分Field;
            }
            set {
                if ((this.区分Field != value)) {
                    this.区分Field = value;
                    this.OnPropertyChanged("区分");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 農産物以外数量Type 期首棚卸高_数量 {
            get {
                return this.期首棚卸高_数量Field;
            }
            set {
                if (!object.ReferenceEquals(this.期首棚卸高_数量Field, value)) {
                    this.期首棚卸高_数量Field = value;
                    this.OnPropertyChanged("期首棚卸高_数量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 期首棚卸高_金額 {
            get {
                return this.期首棚卸高_金額Field;
            }
            set {
                if ((this.期首棚卸高_金額Field != value)) {
                    this.期首棚卸高_金額Field = value;
                    this.OnPropertyChanged("期首棚卸高_金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 農産物以外数量Type 期末棚卸高_数量 {
            get {
                return this.期末棚卸高_数量Field;
            }
            set {
                if (!object.ReferenceEquals(this.期末棚卸高_数量Field, value)) {
                    this.期末棚卸高_数量Field = value;
                    this.OnPropertyChanged("期末棚卸高_数量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 期末棚卸高_金額 {
            get {
                return this.期末棚卸高_金額Field;
            }
            set {
                if ((this.期末棚卸高_金額Field != value)) {
                    this.期末棚卸高_金額Field = value;
                    this.OnPropertyChanged("期末棚卸高_金額");
                }
            }
        }
        /// <remarks/>
        public virtual int 区分_totalDigits {
            get {
                return 10;
            }
        }
        /// <remarks/>
        public virtual int 期首棚卸高_金額_totalDigits {
            get {
                return 11;
            }
        }
        /// <remarks/>
        public virtual int 期末棚卸高_金額_totalDigits {
            get {
                return 11;
            }
        }
        /// <remarks/>
        public virtual int 期首棚卸高_金額_fractionDigits {
            get {
                return 0;
            }
        }
        /// <remarks/>
        public virtual int 期末棚卸高_金額_fractionDigits {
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_農業所得用Page2その他")]
    public class 青色申告決算書_農業所得用Page2その他 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string 区分Field;
        
        private 農産物以外数量Type 期首棚卸高_数量Field;
        
        private System.Nullable<decimal> 期首棚卸高_金額Field;
        
        private 農産物以外数量Type 期末棚卸高_数量Field;
        
        private System.Nullable<decimal> 期末棚卸高_金額Field;
        
        public 青色申告決算書_農業所得用Page2その他() {
            this.期末棚卸高_数量Field = new 農産物以外数量Type();
            this.期首棚卸高_数量Field = new 農産物以外数量Type();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 区分 {
            get {
                return this.区分Field;
            }
            set {
                if ((this.区分Field != value)) {
                    this.区分Field = value;
                    this.OnPropertyChanged("区分");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 農産物以外数量Type 期首棚卸高_数量 {
            get {
                return this.期首棚卸高_数量Field;
            }
            set {
                if (!object.ReferenceEquals(this.期首棚卸高_数量Field, value)) {
                    this.期首棚卸高_数量Field = value;
                    this.OnPropertyChanged("期首棚卸高_数量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 期首棚卸高_金額 {
            get {
                return this.期首棚卸高_金額Field;
            }
            set {
                if ((this.期首棚卸高_金額Field != value)) {
                    this.期首棚卸高_金額Field = value;
                    this.OnPropertyChanged("期首棚卸高_金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 農産物以外数量Type 期末棚卸高_数量 {
            get {
                return this.期末棚卸高_数量Field;
            }
            set {
                if (!object.ReferenceEquals(this.期末棚卸高_数量Field, value)) {
                    this.期末棚卸高_数量Field = value;
                    this.OnPropertyChanged("期末棚卸高_数量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 期末棚卸高_金額 {
            get {
                return this.期末棚卸高_金額Field;
            }
            set {
                if ((this.期末棚卸高_金額Field != value)) {
                    this.期末棚卸高_金額Field = value;
                    this.OnPropertyChanged("期末棚卸高_金額");
                }
            }
        }
        /// <remarks/>
        public virtual int 区分_totalDigits {
            get {
                return 10;
            }
        }
        /// <remarks/>
        public virtual int 期首棚卸高_金額_totalDigits {
            get {
                return 11;
            }
        }
        /// <remarks/>
        public virtual int 期末棚卸高_金額_totalDigits {
            get {
                return 11;
            }
        }
        /// <remarks/>
        public virtual int 期首棚卸高_金額_fractionDigits {
            get {
                return 0;
            }
        }
        /// <remarks/>
        public virtual int 期末棚卸高_金額_fractionDigits {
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_農業所得用Page2雇人費内訳")]
    public class 青色申告決算書_農業所得用Page2雇人費内訳 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 氏名Type 名称Field;
        
        private System.Nullable<decimal> 日数Field;
        
        private System.Nullable<decimal> 支給額_現金Field;
        
        private System.Nullable<decimal> 支給額_現物Field;
        
        private System.Nullable<decimal> 支給額_合計Field;
        
        private System.Nullable<decimal> 源泉徴収税額Field;
        
        public 青色申告決算書_農業所得用Page2雇人費内訳() {
            this.名称Field = new 氏名Type();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 氏名Type 名称 {
            get {
                return this.名称Field;
            }
            set {
                if (!object.ReferenceEquals(this.名称Field, value)) {
                    this.名称Field = value;
                    this.OnPropertyChanged("名称");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 日数 {
            get {
                return this.日数Field;
            }
            set {
                if ((this.日数Field != value)) {
                    this.日数Field = value;
                    this.OnPropertyChanged("日数");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 支給額_現金 {
            get {
                return this.支給額_現金Field;
            }
            set {
                if ((this.支給額_現金Field != value)) {
                    this.支給額_現金Field = value;
                    this.OnPropertyChanged("支給額_現金");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 支給額_現物 {
            get {
                return this.支給額_現物Field;
            }
            set {
                if ((this.支給額_現物Field != value)) {
                    this.支給額_現物Field = value;
                    this.OnPropertyChanged("支給額_現物");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 支給額_合計 {
            get {
                return this.支給額_合計Field;
            }
            set {
                if ((this.支給額_合計Field != value)) {
                    this.支給額_合計Field = value;
                    this.OnPropertyChanged("支給額_合計");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 源泉徴収税額 {
            get {
                return this.源泉徴収税額Field;
            }
            set {
                if ((this.源泉徴収税額Field != value)) {
                    this.源泉徴収税額Field = value;
                    this.OnPropertyChanged("源泉徴収税額");
                }
            }
        }
        /// <remarks/>
        public virtual int 日数_totalDigits {
            get {
                return 3;
            }
        }
        /// <remarks/>
        public virtual int 支給額_現金_totalDigits {
            get {
                return 11;
            }
        }
        /// <remarks/>
        public virtual int 支給額_現物_totalDigits {
            get {
                return 11;
            }
        }
        /// <remarks/>
        public virtual int 支給額_合計_totalDigits {
            get {
                return 12;
            }
        }
        /// <remarks/>
        public virtual int 源泉徴収税額_totalDigits {
            get {
                return 11;
            }
        }
        /// <remarks/>
        public virtual int 日数_fractionDigits {
            get {
                return 0;
            }
        }
        /// <remarks/>
        public virtual int 支給額_現金_fractionDigits {
            get {
                return 0;
            }
        }
        /// <remarks/>
        public virtual int 支給額_現物_fractionDigits {
            get {
                return 0;
            }
        }
        /// <remarks/>
        public virtual int 支給額_合計_fractionDigits {
            get {
                return 0;
            }
        }
        /// <remarks/>
        public virtual int 源泉徴収税額_fractionDigits {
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_農業所得用Page2専従者給与")]
    public class 青色申告決算書_農業所得用Page2専従者給与 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 氏名Type 氏名Field;
        
        private 続柄Type 続柄Field;
        
        private System.Nullable<decimal> 年齢Field;
        
        private System.Nullable<decimal> 従事月数Field;
        
        private System.Nullable<decimal> 専従者給与Field;
        
        private System.Nullable<decimal> 賞与Field;
        
        private System.Nullable<decimal> 合計Field;
        
        private System.Nullable<decimal> 源泉徴収税額Field;
        
        public 青色申告決算書_農業所得用Page2専従者給与() {
            this.続柄Field = new 続柄Type();
            this.氏名Field = new 氏名Type();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if (!object.ReferenceEquals(this.氏名Field, value)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 続柄Type 続柄 {
            get {
                return this.続柄Field;
            }
            set {
                if (!object.ReferenceEquals(this.続柄Field, value)) {
                    this.続柄Field = value;
                    this.OnPropertyChanged("続柄");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 年齢 {
            get {
                return this.年齢Field;
            }
            set {
                if ((this.年齢Field != value)) {
                    this.年齢Field = value;
                    this.OnPropertyChanged("年齢");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 従事月数 {
            get {
                return this.従事月数Field;
            }
            set {
                if ((this.従事月数Field != value)) {
                    this.従事月数Field = value;
                    this.OnPropertyChanged("従事月数");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 専従者給与 {
            get {
                return this.専従者給与Field;
            }
            set {
                if ((this.専従者給与Field != value)) {
                    this.専従者給与Field = value;
                    this.OnPropertyChanged("専従者給与");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 賞与 {
            get {
                return this.賞与Field;
            }
            set {
                if ((this.賞与Field != value)) {
                    this.賞与Field = value;
                    this.OnPropertyChanged("賞与");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 合計 {
            get {
                return this.合計Field;
            }
            set {
                if ((this.合計Field != value)) {
                    this.合計Field = value;
                    this.OnPropertyChanged("合計");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 源泉徴収税額 {
            get {
                return this.源泉徴収税額Field;
            }
            set {
                if ((this.源泉徴収税額Field != value)) {
                    this.源泉徴収税額Field = value;
                    this.OnPropertyChanged("源泉徴収税額");
                }
            }
        }
        /// <remarks/>
        public virtual int 年齢_totalDigits {
            get {
                return 3;
            }
        }
        /// <remarks/>
        public virtual int 従事月数_totalDigits {
            get {
                return 3;
            }
        }
        /// <remarks/>
        public virtual int 専従者給与_totalDigits {
            get {
                return 11;
            }
        }
        /// <remarks/>
        public virtual int 賞与_totalDigits {
            get {
                return 11;
            }
        }
        /// <remarks/>
        public virtual int 合計_totalDigits {
            get {
                return 12;
            }
        }
        /// <remarks/>
        public virtual int 源泉徴収税額_totalDigits {
            get {
                return 11;
            }
        }
        /// <remarks/>
        public virtual int 年齢_fractionDigits {
            get {
                return 0;
            }
        }
        /// <remarks/>
        public virtual int 従事月数_fractionDigits {
            get {
                return 0;
            }
        }
        /// <remarks/>
        public virtual int 専従者給与_fractionDigits {
            get {
                return 0;
            }
        }
        /// <remarks/>
        public virtual int 賞与_fractionDigits {
            get {
                return 0;
            }
        }
        /// <remarks/>
        public virtual int 合計_fractionDigits {
            get {
                return 0;
            }
        }
        /// <remarks/>
        public virtual int 源泉徴収税額_fractionDigits {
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
