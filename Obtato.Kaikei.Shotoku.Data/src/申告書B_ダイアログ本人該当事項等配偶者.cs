namespace Obtato.Kaikei.Shotoku.Data {
    using System;
    
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書B_ダイアログ本人該当事項等配偶者_V2_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書B_ダイアログ本人該当事項等配偶者_V3_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(配偶者_V9))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(配偶者_V13))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ本人該当事項等配偶者")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書B_ダイアログ本人該当事項等配偶者_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書B_ダイアログ本人該当事項等配偶者_V3_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(配偶者_V9))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(配偶者_V13))]
    public class 申告書B_ダイアログ本人該当事項等配偶者 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private B表氏名Type 氏名Field;
        
        private System.Nullable<System.DateTime> 生年月日Field;
        
        private bool 控除対象Field;
        
        private bool 同居Field;
        
        private System.Nullable<decimal> 合計所得金額Field;
        
        private System.Nullable<decimal> 配偶者控除額Field;
        
        private System.Nullable<decimal> 障害者控除額Field;
        
        private 障害者区分 障害者区分Field;
        
        private bool 障害者控除_制御Field;
        
        public 申告書B_ダイアログ本人該当事項等配偶者() {
            this.氏名Field = new B表氏名Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 生年月日 {
            get {
                return this.生年月日Field;
            }
            set {
                if ((this.生年月日Field.Equals(value) != true)) {
                    this.生年月日Field = value;
                    this.OnPropertyChanged("生年月日");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 控除対象 {
            get {
                return this.控除対象Field;
            }
            set {
                if ((this.控除対象Field.Equals(value) != true)) {
                    this.控除対象Field = value;
                    this.OnPropertyChanged("控除対象");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 同居 {
            get {
                return this.同居Field;
            }
            set {
                if ((this.同居Field.Equals(value) != true)) {
                    this.同居Field = value;
                    this.OnPropertyChanged("同居");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 合計所得金額 {
            get {
                return this.合計所得金額Field;
            }
            set {
                if ((this.合計所得金額Field.Equals(value) != true)) {
                    this.合計所得金額Field = value;
                    this.OnPropertyChanged("合計所得金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 配偶者控除額 {
            get {
                return this.配偶者控除額Field;
            }
            set {
                if ((this.配偶者控除額Field.Equals(value) != true)) {
                    this.配偶者控除額Field = value;
                    this.OnPropertyChanged("配偶者控除額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 障害者控除額 {
            get {
                return this.障害者控除額Field;
            }
            set {
                if ((this.障害者控除額Field.Equals(value) != true)) {
                    this.障害者控除額Field = value;
                    this.OnPropertyChanged("障害者控除額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 障害者区分 障害者区分 {
            get {
                return this.障害者区分Field;
            }
            set {
                if ((this.障害者区分Field.Equals(value) != true)) {
                    this.障害者区分Field = value;
                    this.OnPropertyChanged("障害者区分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 障害者控除_制御 {
            get {
                return this.障害者控除_制御Field;
            }
            set {
                if ((this.障害者控除_制御Field.Equals(value) != true)) {
                    this.障害者控除_制御Field = value;
                    this.OnPropertyChanged("障害者控除_制御");
                }
            }
        }
        
        public virtual int 合計所得金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 配偶者控除額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 障害者控除額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 合計所得金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 配偶者控除額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 障害者控除額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged; if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        
        public 配偶者_V9 AsV90() {
            return (this as 配偶者_V9);
        }
        
        public 配偶者_V13 AsV130() {
            return (this as 配偶者_V13);
        }
    }
}
