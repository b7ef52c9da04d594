namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ延納届出")]
    public class 申告書B_ダイアログ延納届出 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 税額Field;

        private System.Nullable<decimal> 延納届出額Field;
        
        private System.Nullable<decimal> 延納届出上限額Field;
        
        private System.Nullable<decimal> 期限内納付額Field;

        private bool 延納届出額_制御Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税額 {
            get {
                return this.税額Field;
            }
            set {
                if ((this.税額Field.Equals(value) != true)) {
                    this.税額Field = value;
                    this.OnPropertyChanged("税額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 延納届出額 {
            get {
                return this.延納届出額Field;
            }
            set {
                if ((this.延納届出額Field.Equals(value) != true)) {
                    this.延納届出額Field = value;
                    this.OnPropertyChanged("延納届出額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 延納届出上限額 {
            get {
                return this.延納届出上限額Field;
            }
            set {
                if ((this.延納届出上限額Field.Equals(value) != true)) {
                    this.延納届出上限額Field = value;
                    this.OnPropertyChanged("延納届出上限額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 期限内納付額 {
            get {
                return this.期限内納付額Field;
            }
            set {
                if ((this.期限内納付額Field.Equals(value) != true)) {
                    this.期限内納付額Field = value;
                    this.OnPropertyChanged("期限内納付額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 延納届出額_制御 {
            get {
                return this.延納届出額_制御Field;
            }
            set {
                if ((this.延納届出額_制御Field != value)) {
                    this.延納届出額_制御Field = value;
                    this.OnPropertyChanged("延納届出額_制御");
                }
            }
        }
        
        public virtual int 税額_totalDigits {
            get {
                return 13;
            }
        }
        
        public virtual int 延納届出額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 延納届出上限額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 期限内納付額_totalDigits {
            get {
                return 13;
            }
        }
        
        public virtual int 税額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 延納届出額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 延納届出上限額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 期限内納付額_fractionDigits {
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
}
