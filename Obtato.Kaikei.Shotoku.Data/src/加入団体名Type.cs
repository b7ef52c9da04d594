#pragma warning disable 1591

namespace Obtato.Kaikei.Shotoku.Data {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(帳票データTypeConverter<加入団体名Type>))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="加入団体名Type")]
    public class 加入団体名Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int maxbytesField;
        
        private string valueField;
        
        public 加入団体名Type() {
            this.maxbytesField = 20;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int maxbytes {
            get {
                return this.maxbytesField;
            }
            set {
                if ((this.maxbytesField.Equals(value) != true)) {
                    this.maxbytesField = value;
                    this.OnPropertyChanged("maxbytes");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                if ((this.valueField != null)) {
                    if ((value == null)) {
                        this.valueField = value;
                        this.OnPropertyChanged("Value");
                    }
                    else {
                        if ((this.valueField.Equals(value) != true)) {
                            this.valueField = value;
                            this.OnPropertyChanged("Value");
                        }
                    }
                }
                else {
                    this.valueField = value;
                    this.OnPropertyChanged("Value");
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
}

#pragma warning restore 1591
