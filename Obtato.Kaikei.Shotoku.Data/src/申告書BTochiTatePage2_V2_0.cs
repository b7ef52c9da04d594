namespace Obtato.Kaikei.Shotoku.Data {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BTochiTatePage2共有者")]
    public class 申告書BTochiTatePage2共有者 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 住所Type 共有者の住所_氏名_住所_上段Field;
        
        private 住所Type 共有者の住所_氏名_住所_下段Field;
        
        private 氏名Type 共有者の住所_氏名_氏名Field;
        
        private System.Nullable<decimal> 共有者の持分_土地_上段Field;
        
        private System.Nullable<decimal> 共有者の持分_土地_下段Field;
        
        private System.Nullable<decimal> 共有者の持分_建物_上段Field;
        
        private System.Nullable<decimal> 共有者の持分_建物_下段Field;
        
        public 申告書BTochiTatePage2共有者() {
            this.共有者の住所_氏名_氏名Field = new 氏名Type();
            this.共有者の住所_氏名_住所_下段Field = new 住所Type();
            this.共有者の住所_氏名_住所_上段Field = new 住所Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 共有者の住所_氏名_住所_上段 {
            get {
                return this.共有者の住所_氏名_住所_上段Field;
            }
            set {
                if ((object.ReferenceEquals(this.共有者の住所_氏名_住所_上段Field, value) != true)) {
                    this.共有者の住所_氏名_住所_上段Field = value;
                    this.OnPropertyChanged("共有者の住所_氏名_住所_上段");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 共有者の住所_氏名_住所_下段 {
            get {
                return this.共有者の住所_氏名_住所_下段Field;
            }
            set {
                if ((object.ReferenceEquals(this.共有者の住所_氏名_住所_下段Field, value) != true)) {
                    this.共有者の住所_氏名_住所_下段Field = value;
                    this.OnPropertyChanged("共有者の住所_氏名_住所_下段");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 氏名Type 共有者の住所_氏名_氏名 {
            get {
                return this.共有者の住所_氏名_氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.共有者の住所_氏名_氏名Field, value) != true)) {
                    this.共有者の住所_氏名_氏名Field = value;
                    this.OnPropertyChanged("共有者の住所_氏名_氏名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 共有者の持分_土地_上段 {
            get {
                return this.共有者の持分_土地_上段Field;
            }
            set {
                if ((this.共有者の持分_土地_上段Field.Equals(value) != true)) {
                    this.共有者の持分_土地_上段Field = value;
                    this.OnPropertyChanged("共有者の持分_土地_上段");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 共有者の持分_土地_下段 {
            get {
                return this.共有者の持分_土地_下段Field;
            }
            set {
                if ((this.共有者の持分_土地_下段Field.Equals(value) != true)) {
                    this.共有者の持分_土地_下段Field = value;
                    this.OnPropertyChanged("共有者の持分_土地_下段");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 共有者の持分_建物_上段 {
            get {
                return this.共有者の持分_建物_上段Field;
            }
            set {
                if ((this.共有者の持分_建物_上段Field.Equals(value) != true)) {
                    this.共有者の持分_建物_上段Field = value;
                    this.OnPropertyChanged("共有者の持分_建物_上段");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 共有者の持分_建物_下段 {
            get {
                return this.共有者の持分_建物_下段Field;
            }
            set {
                if ((this.共有者の持分_建物_下段Field.Equals(value) != true)) {
                    this.共有者の持分_建物_下段Field = value;
                    this.OnPropertyChanged("共有者の持分_建物_下段");
                }
            }
        }

        public virtual int 共有者の住所_氏名_住所_上段_totalDigits {
            get {
                return 20;
            }
        }
        
        public virtual int 共有者の住所_氏名_住所_下段_totalDigits {
            get {
                return 20;
            }
        }
        
        public virtual int 共有者の住所_氏名_氏名_totalDigits {
            get {
                return 20;
            }
        }
        
        public virtual int 共有者の持分_土地_上段_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 共有者の持分_土地_下段_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 共有者の持分_建物_上段_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 共有者の持分_建物_下段_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 共有者の持分_土地_上段_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 共有者の持分_土地_下段_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 共有者の持分_建物_上段_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 共有者の持分_建物_下段_fractionDigits {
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BTochiTatePage2受領状況")]
    public class 申告書BTochiTatePage2受領状況 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<bool> 出力判定フラグField;
        
        private System.Nullable<System.DateTime> 年月日Field;
        
        private string 代金または未収金_上段Field;
        
        private System.Nullable<decimal> 代金または未収金Field;
        
        public 申告書BTochiTatePage2受領状況() {
            this.出力判定フラグField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> 出力判定フラグ {
            get {
                return this.出力判定フラグField;
            }
            set {
                if ((this.出力判定フラグField.Equals(value) != true)) {
                    this.出力判定フラグField = value;
                    this.OnPropertyChanged("出力判定フラグ");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 年月日 {
            get {
                return this.年月日Field;
            }
            set {
                if ((this.年月日Field.Equals(value) != true)) {
                    this.年月日Field = value;
                    this.OnPropertyChanged("年月日");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 代金または未収金_上段 {
            get {
                return this.代金または未収金_上段Field;
            }
            set {
                if ((this.代金または未収金_上段Field != value)) {
                    this.代金または未収金_上段Field = value;
                    this.OnPropertyChanged("代金または未収金_上段");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 代金または未収金 {
            get {
                return this.代金または未収金Field;
            }
            set {
                if ((this.代金または未収金Field.Equals(value) != true)) {
                    this.代金または未収金Field = value;
                    this.OnPropertyChanged("代金または未収金");
                }
            }
        }

        public virtual int 代金または未収金_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 代金または未収金_fractionDigits {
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BTochiTatePage2_V2_0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BTochiTatePage2_V13))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.申告書BTochiTatePage2_V13))]
    public class 申告書BTochiTatePage2_V2_0 : 申告書BTochiTatePage2, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<System.DateTime> 居住期間_自Field;
        
        private System.Nullable<System.DateTime> 居住期間_至Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 居住期間_自 {
            get {
                return this.居住期間_自Field;
            }
            set {
                if ((this.居住期間_自Field.Equals(value) != true)) {
                    this.居住期間_自Field = value;
                    this.OnPropertyChanged("居住期間_自");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 居住期間_至 {
            get {
                return this.居住期間_至Field;
            }
            set {
                if ((this.居住期間_至Field.Equals(value) != true)) {
                    this.居住期間_至Field = value;
                    this.OnPropertyChanged("居住期間_至");
                }
            }
        }
    }
}
