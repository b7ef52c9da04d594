namespace Obtato.Kaikei.Shotoku.Data {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ災害減免額等")]
    public class 申告書B_ダイアログ災害減免額等 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool 災害減免額_チェックField;
        
        private System.Nullable<decimal> 災害減免額_金額Field;
        
        private bool 外国税額控除_チェックField;
        
        private System.Nullable<decimal> 外国税額控除_金額Field;
        
        private System.Nullable<decimal> 合計Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 災害減免額_チェック {
            get {
                return this.災害減免額_チェックField;
            }
            set {
                if ((this.災害減免額_チェックField.Equals(value) != true)) {
                    this.災害減免額_チェックField = value;
                    this.OnPropertyChanged("災害減免額_チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 災害減免額_金額 {
            get {
                return this.災害減免額_金額Field;
            }
            set {
                if ((this.災害減免額_金額Field.Equals(value) != true)) {
                    this.災害減免額_金額Field = value;
                    this.OnPropertyChanged("災害減免額_金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 外国税額控除_チェック {
            get {
                return this.外国税額控除_チェックField;
            }
            set {
                if ((this.外国税額控除_チェックField.Equals(value) != true)) {
                    this.外国税額控除_チェックField = value;
                    this.OnPropertyChanged("外国税額控除_チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 外国税額控除_金額 {
            get {
                return this.外国税額控除_金額Field;
            }
            set {
                if ((this.外国税額控除_金額Field.Equals(value) != true)) {
                    this.外国税額控除_金額Field = value;
                    this.OnPropertyChanged("外国税額控除_金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 合計 {
            get {
                return this.合計Field;
            }
            set {
                if ((this.合計Field.Equals(value) != true)) {
                    this.合計Field = value;
                    this.OnPropertyChanged("合計");
                }
            }
        }
        
        public virtual int 災害減免額_金額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 外国税額控除_金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 合計_totalDigits {
            get {
                return 13;
            }
        }
        
        public virtual int 災害減免額_金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 外国税額控除_金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 合計_fractionDigits {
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
    }
}
