namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ特例の計算")]
    public class 申告書B_ダイアログ特例の計算 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 配当所得金額Field;
        
        private System.Nullable<decimal> 少額配当等Field;
        
        private System.Nullable<decimal> 特例Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 配当所得金額 {
            get {
                return this.配当所得金額Field;
            }
            set {
                if ((this.配当所得金額Field.Equals(value) != true)) {
                    this.配当所得金額Field = value;
                    this.OnPropertyChanged("配当所得金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 少額配当等 {
            get {
                return this.少額配当等Field;
            }
            set {
                if ((this.少額配当等Field.Equals(value) != true)) {
                    this.少額配当等Field = value;
                    this.OnPropertyChanged("少額配当等");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特例 {
            get {
                return this.特例Field;
            }
            set {
                if ((this.特例Field.Equals(value) != true)) {
                    this.特例Field = value;
                    this.OnPropertyChanged("特例");
                }
            }
        }
        
        public virtual int 配当所得金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 少額配当等_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 特例_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 配当所得金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 少額配当等_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 特例_fractionDigits {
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
