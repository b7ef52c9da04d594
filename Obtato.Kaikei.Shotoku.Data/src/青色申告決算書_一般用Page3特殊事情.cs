namespace Obtato.Kaikei.Shotoku.Data {
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    ///Page3特殊事情の定義を表します
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_一般用Page3特殊事情")]
    public partial class 青色申告決算書_一般用Page3特殊事情 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 特殊事情Type 特殊事情Field;
        
        /// <summary>
        ///青色申告決算書_一般用Page3特殊事情のコンストラクタ
        ///</summary>
        public 青色申告決算書_一般用Page3特殊事情() {
            this.特殊事情Field = new 特殊事情Type();
        }
        
        /// <summary>
        ///特殊事情を表します
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 特殊事情Type 特殊事情 {
            get {
                return this.特殊事情Field;
            }
            set {
                if ((object.ReferenceEquals(this.特殊事情Field, value) != true)) {
                    this.特殊事情Field = value;
                    this.OnPropertyChanged("特殊事情");
                }
            }
        }
        
        /// <summary>
        ///プロパティ変更時に発生するイベント
        ///</summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        ///プロパティ変更時に発生するイベント
        ///</summary>
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
