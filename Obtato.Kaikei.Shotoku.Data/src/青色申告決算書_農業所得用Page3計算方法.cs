namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_農業所得用Page3計算方法")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 青色申告決算書_農業所得用Page3計算方法 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 計算方法Type 計算方法Field;
        
        public 青色申告決算書_農業所得用Page3計算方法() {
            this.計算方法Field = new 計算方法Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 計算方法Type 計算方法 {
            get {
                return this.計算方法Field;
            }
            set {
                if ((object.ReferenceEquals(this.計算方法Field, value) != true)) {
                    this.計算方法Field = value;
                    this.OnPropertyChanged("計算方法");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
