namespace Obtato.Kaikei.Shotoku.Data {
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("申告書B_ダイアログ小規模企業共済等掛金控除額", Namespace="", IsNullable=true)]
    [XmlInclude(typeof(小規模企業共済等掛金控除_V9))]
    [DataContract(Name="申告書B_ダイアログ小規模企業共済等掛金控除額")]
    [KnownType(typeof(小規模企業共済等掛金控除_V9))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書B_ダイアログ小規模企業共済等掛金控除額 : System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<申告書B_ダイアログ小規模企業共済等掛金控除額小規模企業共済等掛金控除額> 小規模企業共済等掛金控除額Field;
        
        private System.Nullable<decimal> 小規模企業共済等掛金控除額_計Field;
        
        public 申告書B_ダイアログ小規模企業共済等掛金控除額() {
            this.小規模企業共済等掛金控除額Field = new ObservableCollection<申告書B_ダイアログ小規模企業共済等掛金控除額小規模企業共済等掛金控除額>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("小規模企業共済等掛金控除額", Order=0)]
        [DataMember]
        public ObservableCollection<申告書B_ダイアログ小規模企業共済等掛金控除額小規模企業共済等掛金控除額> 小規模企業共済等掛金控除額 {
            get {
                return this.小規模企業共済等掛金控除額Field;
            }
            set {
                if ((this.小規模企業共済等掛金控除額Field != value)) {
                    this.小規模企業共済等掛金控除額Field = value;
                    this.OnPropertyChanged("小規模企業共済等掛金控除額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [DataMember]
        public System.Nullable<decimal> 小規模企業共済等掛金控除額_計 {
            get {
                return this.小規模企業共済等掛金控除額_計Field;
            }
            set {
                if ((this.小規模企業共済等掛金控除額_計Field.Equals(value) != true)) {
                    this.小規模企業共済等掛金控除額_計Field = value;
                    this.OnPropertyChanged("小規模企業共済等掛金控除額_計");
                }
            }
        }
        
        public virtual int 小規模企業共済等掛金控除額_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 小規模企業共済等掛金控除額_計_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 小規模企業共済等掛金控除額_計_fractionDigits {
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
        public 小規模企業共済等掛金控除_V9 AsV90() {
            return this as 小規模企業共済等掛金控除_V9;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("申告書B_ダイアログ小規模企業共済等掛金控除額小規模企業共済等掛金控除額", Namespace="", IsNullable=true)]
    [XmlInclude(typeof(小規模企業共済等掛金控除額_V9))]
    [DataContract(Name="申告書B_ダイアログ小規模企業共済等掛金控除額小規模企業共済等掛金控除額")]
    [KnownType(typeof(小規模企業共済等掛金控除額_V9))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書B_ダイアログ小規模企業共済等掛金控除額小規模企業共済等掛金控除額 : System.ComponentModel.INotifyPropertyChanged {
        
        private string 種類Field;
        
        private System.Nullable<decimal> 支払掛金Field;
        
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
        public System.Nullable<decimal> 支払掛金 {
            get {
                return this.支払掛金Field;
            }
            set {
                if ((this.支払掛金Field.Equals(value) != true)) {
                    this.支払掛金Field = value;
                    this.OnPropertyChanged("支払掛金");
                }
            }
        }
        
        public virtual int 種類_totalDigits {
            get {
                return 18;
            }
        }
        
        public virtual int 支払掛金_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 支払掛金_fractionDigits {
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
        public 小規模企業共済等掛金控除額_V9 AsV90() {
            return this as 小規模企業共済等掛金控除額_V9;
        }
    }
}
