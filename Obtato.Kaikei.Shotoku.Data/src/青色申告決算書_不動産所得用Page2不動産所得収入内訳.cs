namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(青色申告決算書_不動産所得用Page2不動産所得収入内訳_V12))]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_不動産所得用Page2不動産所得収入内訳")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(青色申告決算書_不動産所得用Page2不動産所得収入内訳_V12))]
    public class 青色申告決算書_不動産所得用Page2不動産所得収入内訳 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 貸家貸地等の別Type 貸家貸地等の別Field;

        private 用途Type 用途Field;

        private 住所1行Type 所在地Field;

        private 住所1行Type 住所Field;

        private 氏名Type 氏名Field;

        private System.Nullable<System.DateTime> 契約期間_自Field;

        private System.Nullable<System.DateTime> 契約期間_至Field;

        private string 面積Field;

        private System.Nullable<decimal> 月額Field;

        private System.Nullable<decimal> 年額Field;

        private 青色申告決算書_不動産所得用Page2不動産所得収入内訳礼金権利金更新料 礼金権利金更新料Field;

        private System.Nullable<decimal> その他Field;

        private System.Nullable<decimal> 保証金Field;

        public 青色申告決算書_不動産所得用Page2不動産所得収入内訳() {
            this.礼金権利金更新料Field = new 青色申告決算書_不動産所得用Page2不動産所得収入内訳礼金権利金更新料();
            this.氏名Field = new 氏名Type();
            this.住所Field = new 住所1行Type();
            this.所在地Field = new 住所1行Type();
            this.用途Field = new 用途Type();
            this.貸家貸地等の別Field = new 貸家貸地等の別Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 貸家貸地等の別Type 貸家貸地等の別 {
            get {
                return this.貸家貸地等の別Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸家貸地等の別Field, value) != true)) {
                    this.貸家貸地等の別Field = value;
                    this.OnPropertyChanged("貸家貸地等の別");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 用途Type 用途 {
            get {
                return this.用途Field;
            }
            set {
                if ((object.ReferenceEquals(this.用途Field, value) != true)) {
                    this.用途Field = value;
                    this.OnPropertyChanged("用途");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所1行Type 所在地 {
            get {
                return this.所在地Field;
            }
            set {
                if ((object.ReferenceEquals(this.所在地Field, value) != true)) {
                    this.所在地Field = value;
                    this.OnPropertyChanged("所在地");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所1行Type 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((object.ReferenceEquals(this.住所Field, value) != true)) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 契約期間_自 {
            get {
                return this.契約期間_自Field;
            }
            set {
                if ((this.契約期間_自Field.Equals(value) != true)) {
                    this.契約期間_自Field = value;
                    this.OnPropertyChanged("契約期間_自");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 契約期間_至 {
            get {
                return this.契約期間_至Field;
            }
            set {
                if ((this.契約期間_至Field.Equals(value) != true)) {
                    this.契約期間_至Field = value;
                    this.OnPropertyChanged("契約期間_至");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 面積 {
            get {
                return this.面積Field;
            }
            set {
                if ((this.面積Field != value)) {
                    this.面積Field = value;
                    this.OnPropertyChanged("面積");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 月額 {
            get {
                return this.月額Field;
            }
            set {
                if ((this.月額Field.Equals(value) != true)) {
                    this.月額Field = value;
                    this.OnPropertyChanged("月額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 年額 {
            get {
                return this.年額Field;
            }
            set {
                if ((this.年額Field.Equals(value) != true)) {
                    this.年額Field = value;
                    this.OnPropertyChanged("年額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 青色申告決算書_不動産所得用Page2不動産所得収入内訳礼金権利金更新料 礼金権利金更新料 {
            get {
                return this.礼金権利金更新料Field;
            }
            set {
                if ((object.ReferenceEquals(this.礼金権利金更新料Field, value) != true)) {
                    this.礼金権利金更新料Field = value;
                    this.OnPropertyChanged("礼金権利金更新料");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> その他 {
            get {
                return this.その他Field;
            }
            set {
                if ((this.その他Field.Equals(value) != true)) {
                    this.その他Field = value;
                    this.OnPropertyChanged("その他");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 保証金 {
            get {
                return this.保証金Field;
            }
            set {
                if ((this.保証金Field.Equals(value) != true)) {
                    this.保証金Field = value;
                    this.OnPropertyChanged("保証金");
                }
            }
        }
        
        public virtual int 面積_totalDigits {
            get {
                return 7;
            }
        }
        
        public virtual int 月額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 年額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int その他_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 保証金_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 月額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 年額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int その他_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 保証金_fractionDigits {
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
