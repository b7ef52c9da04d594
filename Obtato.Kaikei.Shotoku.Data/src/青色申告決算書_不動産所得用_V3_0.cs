namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_不動産所得用Page4特殊事情")]
    public class 青色申告決算書_不動産所得用Page4特殊事情 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 青不特殊事情Type 特殊事情Field;
        
        public 青色申告決算書_不動産所得用Page4特殊事情() {
            this.特殊事情Field = new 青不特殊事情Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 青不特殊事情Type 特殊事情 {
            get {
                return this.特殊事情Field;
            }
            set {
                if ((ReferenceEquals(this.特殊事情Field, value) != true)) {
                    this.特殊事情Field = value;
                    this.OnPropertyChanged("特殊事情");
                }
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(青色申告決算書_不動産所得用_V4_0))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_不動産所得用_V3_0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.KnownType(typeof(青色申告決算書_不動産所得用_V4_0))]
    public class 青色申告決算書_不動産所得用_V3_0 : 青色申告決算書_不動産所得用, System.ComponentModel.INotifyPropertyChanged {
        
        private 青色申告決算書_不動産所得用Page3追加差額_V3_0 page3追加差額_V3_0Field;
        
        public 青色申告決算書_不動産所得用_V3_0() {
            this.page3追加差額_V3_0Field = new 青色申告決算書_不動産所得用Page3追加差額_V3_0();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 青色申告決算書_不動産所得用Page3追加差額_V3_0 Page3追加差額_V3_0 {
            get {
                return this.page3追加差額_V3_0Field;
            }
            set {
                if ((ReferenceEquals(this.page3追加差額_V3_0Field, value) != true)) {
                    this.page3追加差額_V3_0Field = value;
                    this.OnPropertyChanged("Page3追加差額_V3_0");
                }
            }
        }

        public static new 青色申告決算書_不動産所得用_V3_0 CreateDefault(JNendo currentNendo) {
            return new 青色申告決算書_不動産所得用_V3_0{
                Page1 = 青色申告決算書_不動産所得用.CreatePage1(),
                Page2 = { 
                    青色申告決算書_不動産所得用.CreatePage2(currentNendo)
                },
                Page3 = { 
                    青色申告決算書_不動産所得用.CreatePage3()
                },
                Page4 = 青色申告決算書_不動産所得用.CreatePage4()
            };
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_不動産所得用Page3追加差額_V3_0")]
    public class 青色申告決算書_不動産所得用Page3追加差額_V3_0 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 借入金利子_必要経費算入額_計Field;
        
        private System.Nullable<decimal> 借入金利子_必要経費算入額_差額Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 借入金利子_必要経費算入額_計 {
            get {
                return this.借入金利子_必要経費算入額_計Field;
            }
            set {
                if ((this.借入金利子_必要経費算入額_計Field.Equals(value) != true)) {
                    this.借入金利子_必要経費算入額_計Field = value;
                    this.OnPropertyChanged("借入金利子_必要経費算入額_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 借入金利子_必要経費算入額_差額 {
            get {
                return this.借入金利子_必要経費算入額_差額Field;
            }
            set {
                if ((this.借入金利子_必要経費算入額_差額Field.Equals(value) != true)) {
                    this.借入金利子_必要経費算入額_差額Field = value;
                    this.OnPropertyChanged("借入金利子_必要経費算入額_差額");
                }
            }
        }
        
        public virtual int 借入金利子_必要経費算入額_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 借入金利子_必要経費算入額_差額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 借入金利子_必要経費算入額_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 借入金利子_必要経費算入額_差額_fractionDigits {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_不動産所得用_V4_0")]
    public class 青色申告決算書_不動産所得用_V4_0 
        : 青色申告決算書_不動産所得用_V3_0, 
        System.ComponentModel.INotifyPropertyChanged
    {
        
        private bool isFudosanKengyoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFudosanKengyo {
            get {
                return this.isFudosanKengyoField;
            }
            set {
                if ((this.isFudosanKengyoField.Equals(value) != true)) {
                    this.isFudosanKengyoField = value;
                    this.OnPropertyChanged("IsFudosanKengyo");
                }
            }
        }

        public static new 青色申告決算書_不動産所得用_V4_0 CreateDefault(JNendo currentNendo) {
            return new 青色申告決算書_不動産所得用_V4_0{
                Page1 = 青色申告決算書_不動産所得用.CreatePage1(),
                Page2 = { 
                    青色申告決算書_不動産所得用.CreatePage2(currentNendo)
                },
                Page3 = { 
                    青色申告決算書_不動産所得用.CreatePage3()
                },
                Page4 = 青色申告決算書_不動産所得用.CreatePage4()
            };
        }
    }
}
