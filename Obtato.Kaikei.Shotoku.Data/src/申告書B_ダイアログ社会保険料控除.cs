namespace Obtato.Kaikei.Shotoku.Data {
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("申告書B_ダイアログ社会保険料控除", Namespace="", IsNullable=true)]
    [XmlInclude(typeof(社会保険料控除_V9))]
    [DataContract(Name="申告書B_ダイアログ社会保険料控除")]
    [KnownType(typeof(社会保険料控除_V9))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書B_ダイアログ社会保険料控除 : System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<申告書B_ダイアログ社会保険料控除社会保険料控除額> 社会保険料控除額Field;
        
        private System.Nullable<decimal> 社会保険料控除額_計Field;
        
        public 申告書B_ダイアログ社会保険料控除() {
            this.社会保険料控除額Field = new ObservableCollection<申告書B_ダイアログ社会保険料控除社会保険料控除額>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("社会保険料控除額", Order=0)]
        [DataMember]
        public ObservableCollection<申告書B_ダイアログ社会保険料控除社会保険料控除額> 社会保険料控除額 {
            get {
                return this.社会保険料控除額Field;
            }
            set {
                if ((this.社会保険料控除額Field != value)) {
                    this.社会保険料控除額Field = value;
                    this.OnPropertyChanged("社会保険料控除額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [DataMember]
        public System.Nullable<decimal> 社会保険料控除額_計 {
            get {
                return this.社会保険料控除額_計Field;
            }
            set {
                if ((this.社会保険料控除額_計Field.Equals(value) != true)) {
                    this.社会保険料控除額_計Field = value;
                    this.OnPropertyChanged("社会保険料控除額_計");
                }
            }
        }
        
        public virtual int 社会保険料控除額_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 社会保険料控除額_計_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 社会保険料控除額_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) 
        {
            System.ComponentModel.PropertyChangedEventHandler eh = PropertyChanged;
            if ((eh != null)) {
                eh(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <remarks/>
        public 社会保険料控除_V9 AsV90() {
            return this as 社会保険料控除_V9;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("申告書B_ダイアログ社会保険料控除社会保険料控除額", Namespace="", IsNullable=true)]
    [XmlInclude(typeof(社会保険料控除額_V9))]
    [DataContract(Name="申告書B_ダイアログ社会保険料控除社会保険料控除額")]
    [KnownType(typeof(社会保険料控除額_V9))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書B_ダイアログ社会保険料控除社会保険料控除額 : System.ComponentModel.INotifyPropertyChanged {
        
        private string 種類Field;
        
        private System.Nullable<decimal> 支払保険料Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [DataMember]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [DataMember]
        public System.Nullable<decimal> 支払保険料 {
            get {
                return this.支払保険料Field;
            }
            set {
                if ((this.支払保険料Field.Equals(value) != true)) {
                    this.支払保険料Field = value;
                    this.OnPropertyChanged("支払保険料");
                }
            }
        }
        
        public virtual int 種類_totalDigits {
            get {
                return 18;
            }
        }
        
        public virtual int 支払保険料_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 支払保険料_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) 
        {
            System.ComponentModel.PropertyChangedEventHandler eh = PropertyChanged;
            if ((eh != null)) {
                eh(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <remarks/>
        public 社会保険料控除額_V9 AsV90() {
            return this as 社会保険料控除額_V9;
        }
    }
}
