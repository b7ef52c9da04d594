namespace Obtato.Kaikei.Shotoku.Data {
    using System;
    
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書B_ダイアログ本人該当事項等扶養親族_V2_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書B_ダイアログ本人該当事項等扶養親族_V3_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(扶養親族_V9))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(扶養親族_V12))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(扶養親族_V13))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ本人該当事項等扶養親族")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書B_ダイアログ本人該当事項等扶養親族_V2_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書B_ダイアログ本人該当事項等扶養親族_V3_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(扶養親族_V9))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(扶養親族_V12))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(扶養親族_V13))]
    public class 申告書B_ダイアログ本人該当事項等扶養親族 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private B表氏名Type 氏名Field;
        
        private System.Nullable<System.DateTime> 生年月日Field;
        
        private 続柄Type 続柄Field;
        
        private bool 同居Field;
        
        private bool 老親等Field;
        
        private 障害者区分 障害者区分Field;
        
        private System.Nullable<decimal> 扶養控除Field;
        
        private System.Nullable<decimal> 障害者控除Field;
        
        private bool 老親等_制御Field;
        
        public 申告書B_ダイアログ本人該当事項等扶養親族() {
            this.続柄Field = new 続柄Type();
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 老親等 {
            get {
                return this.老親等Field;
            }
            set {
                if ((this.老親等Field.Equals(value) != true)) {
                    this.老親等Field = value;
                    this.OnPropertyChanged("老親等");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 扶養控除 {
            get {
                return this.扶養控除Field;
            }
            set {
                if ((this.扶養控除Field.Equals(value) != true)) {
                    this.扶養控除Field = value;
                    this.OnPropertyChanged("扶養控除");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 障害者控除 {
            get {
                return this.障害者控除Field;
            }
            set {
                if ((this.障害者控除Field.Equals(value) != true)) {
                    this.障害者控除Field = value;
                    this.OnPropertyChanged("障害者控除");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 老親等_制御 {
            get {
                return this.老親等_制御Field;
            }
            set {
                if ((this.老親等_制御Field.Equals(value) != true)) {
                    this.老親等_制御Field = value;
                    this.OnPropertyChanged("老親等_制御");
                }
            }
        }
        
        public virtual int 扶養控除_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 障害者控除_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 扶養控除_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 障害者控除_fractionDigits {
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

        
        public 扶養親族_V9 AsV90() {
            return (this as 扶養親族_V9);
        }
        
        public 扶養親族_V12 AsV120() {
            return (this as 扶養親族_V12);
        }
        
        public 扶養親族_V13 AsV130() {
            return (this as 扶養親族_V13);
        }
    }
}
