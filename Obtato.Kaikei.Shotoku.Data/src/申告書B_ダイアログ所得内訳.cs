namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ所得内訳")]
    [System.Runtime.Serialization.KnownType(typeof(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ所得内訳_V2_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ所得内訳_V2_0))]
    public class 申告書B_ダイアログ所得内訳 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ所得内訳所得内訳> 所得内訳Field;
        
        private System.Nullable<decimal> 源泉徴収税額_計Field;
        
        public 申告書B_ダイアログ所得内訳() {
            this.所得内訳Field = new System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ所得内訳所得内訳>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("所得内訳", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ所得内訳所得内訳> 所得内訳 {
            get {
                return this.所得内訳Field;
            }
            set {
                if ((this.所得内訳Field != value)) {
                    this.所得内訳Field = value;
                    this.OnPropertyChanged("所得内訳");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 源泉徴収税額_計 {
            get {
                return this.源泉徴収税額_計Field;
            }
            set {
                if ((this.源泉徴収税額_計Field.Equals(value) != true)) {
                    this.源泉徴収税額_計Field = value;
                    this.OnPropertyChanged("源泉徴収税額_計");
                }
            }
        }
        
        public virtual int 所得内訳_totalDigits {
            get {
                return 6;
            }
        }
        
        public virtual int 源泉徴収税額_計_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 源泉徴収税額_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ所得内訳所得内訳")]
    public class 申告書B_ダイアログ所得内訳所得内訳 : System.ComponentModel.INotifyPropertyChanged {
        
        private string 種類Field;
        
        private 住所Type 場所又は氏名Field;
        
        private System.Nullable<decimal> 収入金額Field;
        
        private System.Nullable<decimal> 源泉徴収税額Field;
        
        public 申告書B_ダイアログ所得内訳所得内訳() {
            this.場所又は氏名Field = new 住所Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 種類 {
            get {
                return this.種類Field;
            }
            set {
                if ((this.種類Field != value)) {
                    this.種類Field = value;
                    this.OnPropertyChanged("種類");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 場所又は氏名 {
            get {
                return this.場所又は氏名Field;
            }
            set {
                if ((this.場所又は氏名Field != value)) {
                    this.場所又は氏名Field = value;
                    this.OnPropertyChanged("場所又は氏名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 収入金額 {
            get {
                return this.収入金額Field;
            }
            set {
                if ((this.収入金額Field.Equals(value) != true)) {
                    this.収入金額Field = value;
                    this.OnPropertyChanged("収入金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        public virtual int 種類_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 収入金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 源泉徴収税額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 収入金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 源泉徴収税額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ所得内訳_V2_0")]
    public class 申告書B_ダイアログ所得内訳_V2_0 : 申告書B_ダイアログ所得内訳, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ所得内訳所得内訳> 所得内訳_V2Field;
        
        public 申告書B_ダイアログ所得内訳_V2_0() {
            this.所得内訳_V2Field = new System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ所得内訳所得内訳>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("所得内訳_V2", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ所得内訳所得内訳> 所得内訳_V2 {
            get {
                return this.所得内訳_V2Field;
            }
            set {
                if ((this.所得内訳_V2Field != value)) {
                    this.所得内訳_V2Field = value;
                    this.OnPropertyChanged("所得内訳_V2");
                }
            }
        }
        
        public virtual int 所得内訳_V2_totalDigits {
            get {
                return 5;
            }
        }
    }
}
