namespace Obtato.Kaikei.Shotoku.Data {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_不動産所得用Page2不動産所得収入内訳礼金権利金更新料")]
    public class 青色申告決算書_不動産所得用Page2不動産所得収入内訳礼金権利金更新料 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<青色申告決算書_不動産所得用Page2不動産所得収入内訳礼金権利金更新料種別> 種別Field;
        
        private System.Nullable<decimal> 金額Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<青色申告決算書_不動産所得用Page2不動産所得収入内訳礼金権利金更新料種別> 種別 {
            get {
                return this.種別Field;
            }
            set {
                if ((this.種別Field.Equals(value) != true)) {
                    this.種別Field = value;
                    this.OnPropertyChanged("種別");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 金額 {
            get {
                return this.金額Field;
            }
            set {
                if ((this.金額Field.Equals(value) != true)) {
                    this.金額Field = value;
                    this.OnPropertyChanged("金額");
                }
            }
        }
        
        public virtual int 金額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 金額_fractionDigits {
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
}
