namespace Obtato.Kaikei.Shotoku.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(青色申告決算書_農業所得用Page2収入金額内訳_田畑_V12))]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_農業所得用Page2収入金額内訳_田畑")]
    [System.Runtime.Serialization.KnownType(typeof(青色申告決算書_農業所得用Page2収入金額内訳_田畑_V12))]
    public class 青色申告決算書_農業所得用Page2収入金額内訳_田畑 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string 区分Field;
        
        private System.Nullable<decimal> 作付面積Field;
        
        private 収穫量数量Type 本年収穫量Field;
        
        private 農産物数量Type 農産物期首棚卸高_数量Field;
        
        private System.Nullable<decimal> 農産物期首棚卸高_金額Field;
        
        private System.Nullable<decimal> 販売金額Field;
        
        private System.Nullable<decimal> 家事事業消費金額Field;
        
        private 農産物数量Type 農産物期末棚卸高_数量Field;
        
        private System.Nullable<decimal> 農産物期末棚卸高_金額Field;
        
        public 青色申告決算書_農業所得用Page2収入金額内訳_田畑() {
            this.農産物期末棚卸高_数量Field = new 農産物数量Type();
            this.農産物期首棚卸高_数量Field = new 農産物数量Type();
            this.本年収穫量Field = new 収穫量数量Type();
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 作付面積 {
            get {
                return this.作付面積Field;
            }
            set {
                if ((this.作付面積Field.Equals(value) != true)) {
                    this.作付面積Field = value;
                    this.OnPropertyChanged("作付面積");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 収穫量数量Type 本年収穫量 {
            get {
                return this.本年収穫量Field;
            }
            set {
                if ((this.本年収穫量Field != value)) {
                    this.本年収穫量Field = value;
                    this.OnPropertyChanged("本年収穫量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 農産物数量Type 農産物期首棚卸高_数量 {
            get {
                return this.農産物期首棚卸高_数量Field;
            }
            set {
                if ((this.農産物期首棚卸高_数量Field != value)) {
                    this.農産物期首棚卸高_数量Field = value;
                    this.OnPropertyChanged("農産物期首棚卸高_数量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 農産物期首棚卸高_金額 {
            get {
                return this.農産物期首棚卸高_金額Field;
            }
            set {
                if ((this.農産物期首棚卸高_金額Field.Equals(value) != true)) {
                    this.農産物期首棚卸高_金額Field = value;
                    this.OnPropertyChanged("農産物期首棚卸高_金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 販売金額 {
            get {
                return this.販売金額Field;
            }
            set {
                if ((this.販売金額Field.Equals(value) != true)) {
                    this.販売金額Field = value;
                    this.OnPropertyChanged("販売金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 家事事業消費金額 {
            get {
                return this.家事事業消費金額Field;
            }
            set {
                if ((this.家事事業消費金額Field.Equals(value) != true)) {
                    this.家事事業消費金額Field = value;
                    this.OnPropertyChanged("家事事業消費金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 農産物数量Type 農産物期末棚卸高_数量 {
            get {
                return this.農産物期末棚卸高_数量Field;
            }
            set {
                if ((this.農産物期末棚卸高_数量Field != value)) {
                    this.農産物期末棚卸高_数量Field = value;
                    this.OnPropertyChanged("農産物期末棚卸高_数量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 農産物期末棚卸高_金額 {
            get {
                return this.農産物期末棚卸高_金額Field;
            }
            set {
                if ((this.農産物期末棚卸高_金額Field.Equals(value) != true)) {
                    this.農産物期末棚卸高_金額Field = value;
                    this.OnPropertyChanged("農産物期末棚卸高_金額");
                }
            }
        }
        
        public virtual int 区分_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 作付面積_totalDigits {
            get {
                return 7;
            }
        }
        
        public virtual int 農産物期首棚卸高_金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 販売金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 家事事業消費金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 農産物期末棚卸高_金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 作付面積_fractionDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 農産物期首棚卸高_金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 販売金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 家事事業消費金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 農産物期末棚卸高_金額_fractionDigits {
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(青色申告決算書_農業所得用Page2収入金額内訳_果樹_V12))]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_農業所得用Page2収入金額内訳_果樹")]
    [System.Runtime.Serialization.KnownType(typeof(青色申告決算書_農業所得用Page2収入金額内訳_果樹_V12))]
    public class 青色申告決算書_農業所得用Page2収入金額内訳_果樹 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string 区分Field;
        
        private System.Nullable<decimal> 作付面積Field;
        
        private 収穫量数量Type 本年収穫量Field;
        
        private 農産物数量Type 農産物期首棚卸高_数量Field;
        
        private System.Nullable<decimal> 農産物期首棚卸高_金額Field;
        
        private System.Nullable<decimal> 販売金額Field;
        
        private System.Nullable<decimal> 家事事業消費金額Field;
        
        private 農産物数量Type 農産物期末棚卸高_数量Field;
        
        private System.Nullable<decimal> 農産物期末棚卸高_金額Field;
        
        public 青色申告決算書_農業所得用Page2収入金額内訳_果樹() {
            this.農産物期末棚卸高_数量Field = new 農産物数量Type();
            this.農産物期首棚卸高_数量Field = new 農産物数量Type();
            this.本年収穫量Field = new 収穫量数量Type();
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 作付面積 {
            get {
                return this.作付面積Field;
            }
            set {
                if ((this.作付面積Field.Equals(value) != true)) {
                    this.作付面積Field = value;
                    this.OnPropertyChanged("作付面積");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 収穫量数量Type 本年収穫量 {
            get {
                return this.本年収穫量Field;
            }
            set {
                if ((this.本年収穫量Field != value)) {
                    this.本年収穫量Field = value;
                    this.OnPropertyChanged("本年収穫量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 農産物数量Type 農産物期首棚卸高_数量 {
            get {
                return this.農産物期首棚卸高_数量Field;
            }
            set {
                if ((this.農産物期首棚卸高_数量Field != value)) {
                    this.農産物期首棚卸高_数量Field = value;
                    this.OnPropertyChanged("農産物期首棚卸高_数量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 農産物期首棚卸高_金額 {
            get {
                return this.農産物期首棚卸高_金額Field;
            }
            set {
                if ((this.農産物期首棚卸高_金額Field.Equals(value) != true)) {
                    this.農産物期首棚卸高_金額Field = value;
                    this.OnPropertyChanged("農産物期首棚卸高_金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 販売金額 {
            get {
                return this.販売金額Field;
            }
            set {
                if ((this.販売金額Field.Equals(value) != true)) {
                    this.販売金額Field = value;
                    this.OnPropertyChanged("販売金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 家事事業消費金額 {
            get {
                return this.家事事業消費金額Field;
            }
            set {
                if ((this.家事事業消費金額Field.Equals(value) != true)) {
                    this.家事事業消費金額Field = value;
                    this.OnPropertyChanged("家事事業消費金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 農産物数量Type 農産物期末棚卸高_数量 {
            get {
                return this.農産物期末棚卸高_数量Field;
            }
            set {
                if ((this.農産物期末棚卸高_数量Field != value)) {
                    this.農産物期末棚卸高_数量Field = value;
                    this.OnPropertyChanged("農産物期末棚卸高_数量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 農産物期末棚卸高_金額 {
            get {
                return this.農産物期末棚卸高_金額Field;
            }
            set {
                if ((this.農産物期末棚卸高_金額Field.Equals(value) != true)) {
                    this.農産物期末棚卸高_金額Field = value;
                    this.OnPropertyChanged("農産物期末棚卸高_金額");
                }
            }
        }
        
        public virtual int 区分_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 作付面積_totalDigits {
            get {
                return 7;
            }
        }
        
        public virtual int 農産物期首棚卸高_金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 販売金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 家事事業消費金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 農産物期末棚卸高_金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 作付面積_fractionDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 農産物期首棚卸高_金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 販売金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 家事事業消費金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 農産物期末棚卸高_金額_fractionDigits {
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(青色申告決算書_農業所得用Page2収入金額内訳_特殊施設_V12))]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_農業所得用Page2収入金額内訳_特殊施設")]
    [System.Runtime.Serialization.KnownType(typeof(青色申告決算書_農業所得用Page2収入金額内訳_特殊施設_V12))]
    public class 青色申告決算書_農業所得用Page2収入金額内訳_特殊施設 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string 区分Field;
        
        private System.Nullable<decimal> 作付面積Field;
        
        private 収穫量数量Type 本年収穫量Field;
        
        private 農産物数量Type 農産物期首棚卸高_数量Field;
        
        private System.Nullable<decimal> 農産物期首棚卸高_金額Field;
        
        private System.Nullable<decimal> 販売金額Field;
        
        private System.Nullable<decimal> 家事事業消費金額Field;
        
        private 農産物数量Type 農産物期末棚卸高_数量Field;
        
        private System.Nullable<decimal> 農産物期末棚卸高_金額Field;
        
        public 青色申告決算書_農業所得用Page2収入金額内訳_特殊施設() {
            this.農産物期末棚卸高_数量Field = new 農産物数量Type();
            this.農産物期首棚卸高_数量Field = new 農産物数量Type();
            this.本年収穫量Field = new 収穫量数量Type();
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 作付面積 {
            get {
                return this.作付面積Field;
            }
            set {
                if ((this.作付面積Field.Equals(value) != true)) {
                    this.作付面積Field = value;
                    this.OnPropertyChanged("作付面積");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 収穫量数量Type 本年収穫量 {
            get {
                return this.本年収穫量Field;
            }
            set {
                if ((this.本年収穫量Field != value)) {
                    this.本年収穫量Field = value;
                    this.OnPropertyChanged("本年収穫量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 農産物数量Type 農産物期首棚卸高_数量 {
            get {
                return this.農産物期首棚卸高_数量Field;
            }
            set {
                if ((this.農産物期首棚卸高_数量Field != value)) {
                    this.農産物期首棚卸高_数量Field = value;
                    this.OnPropertyChanged("農産物期首棚卸高_数量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 農産物期首棚卸高_金額 {
            get {
                return this.農産物期首棚卸高_金額Field;
            }
            set {
                if ((this.農産物期首棚卸高_金額Field.Equals(value) != true)) {
                    this.農産物期首棚卸高_金額Field = value;
                    this.OnPropertyChanged("農産物期首棚卸高_金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 販売金額 {
            get {
                return this.販売金額Field;
            }
            set {
                if ((this.販売金額Field.Equals(value) != true)) {
                    this.販売金額Field = value;
                    this.OnPropertyChanged("販売金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 家事事業消費金額 {
            get {
                return this.家事事業消費金額Field;
            }
            set {
                if ((this.家事事業消費金額Field.Equals(value) != true)) {
                    this.家事事業消費金額Field = value;
                    this.OnPropertyChanged("家事事業消費金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 農産物数量Type 農産物期末棚卸高_数量 {
            get {
                return this.農産物期末棚卸高_数量Field;
            }
            set {
                if ((this.農産物期末棚卸高_数量Field != value)) {
                    this.農産物期末棚卸高_数量Field = value;
                    this.OnPropertyChanged("農産物期末棚卸高_数量");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 農産物期末棚卸高_金額 {
            get {
                return this.農産物期末棚卸高_金額Field;
            }
            set {
                if ((this.農産物期末棚卸高_金額Field.Equals(value) != true)) {
                    this.農産物期末棚卸高_金額Field = value;
                    this.OnPropertyChanged("農産物期末棚卸高_金額");
                }
            }
        }
        
        public virtual int 区分_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 作付面積_totalDigits {
            get {
                return 6;
            }
        }
        
        public virtual int 農産物期首棚卸高_金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 販売金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 家事事業消費金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 農産物期末棚卸高_金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 作付面積_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 農産物期首棚卸高_金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 販売金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 家事事業消費金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 農産物期末棚卸高_金額_fractionDigits {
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他_V12))]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他")]
    [System.Runtime.Serialization.KnownType(typeof(青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他_V12))]
    public class 青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string 区分Field;
        
        private System.Nullable<decimal> 飼育頭羽数Field;
        
        private 収穫量数量Type 生産頭羽数Field;
        
        private System.Nullable<decimal> 販売金額Field;
        
        private System.Nullable<decimal> 家事事業消費金額Field;
        
        public 青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他() {
            this.生産頭羽数Field = new 収穫量数量Type();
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 飼育頭羽数 {
            get {
                return this.飼育頭羽数Field;
            }
            set {
                if ((this.飼育頭羽数Field.Equals(value) != true)) {
                    this.飼育頭羽数Field = value;
                    this.OnPropertyChanged("飼育頭羽数");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 収穫量数量Type 生産頭羽数 {
            get {
                return this.生産頭羽数Field;
            }
            set {
                if ((this.生産頭羽数Field != value)) {
                    this.生産頭羽数Field = value;
                    this.OnPropertyChanged("生産頭羽数");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 販売金額 {
            get {
                return this.販売金額Field;
            }
            set {
                if ((this.販売金額Field.Equals(value) != true)) {
                    this.販売金額Field = value;
                    this.OnPropertyChanged("販売金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 家事事業消費金額 {
            get {
                return this.家事事業消費金額Field;
            }
            set {
                if ((this.家事事業消費金額Field.Equals(value) != true)) {
                    this.家事事業消費金額Field = value;
                    this.OnPropertyChanged("家事事業消費金額");
                }
            }
        }
        
        public virtual int 区分_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 飼育頭羽数_totalDigits {
            get {
                return 6;
            }
        }
        
        public virtual int 販売金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 家事事業消費金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 飼育頭羽数_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 販売金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 家事事業消費金額_fractionDigits {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_農業所得用Page2収入金額内訳_雑収入")]
    public class 青色申告決算書_農業所得用Page2収入金額内訳_雑収入 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string 雑収入_区分Field;
        
        private System.Nullable<decimal> 雑収入_金額Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 雑収入_区分 {
            get {
                return this.雑収入_区分Field;
            }
            set {
                if ((this.雑収入_区分Field != value)) {
                    this.雑収入_区分Field = value;
                    this.OnPropertyChanged("雑収入_区分");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雑収入_金額 {
            get {
                return this.雑収入_金額Field;
            }
            set {
                if ((this.雑収入_金額Field.Equals(value) != true)) {
                    this.雑収入_金額Field = value;
                    this.OnPropertyChanged("雑収入_金額");
                }
            }
        }
        
        public virtual int 雑収入_区分_totalDigits {
            get {
                return 20;
            }
        }
        
        public virtual int 雑収入_金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 雑収入_金額_fractionDigits {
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
#pragma warning restore 1591
