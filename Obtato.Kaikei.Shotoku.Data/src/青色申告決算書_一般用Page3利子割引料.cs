namespace Obtato.Kaikei.Shotoku.Data {
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    ///Page3利子割引料の定義を表します
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_一般用Page3利子割引料")]
    public partial class 青色申告決算書_一般用Page3利子割引料 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 住所1行Type 住所Field;
        
        private 氏名Type 氏名Field;
        
        private System.Nullable<decimal> 借入金等の金額Field;
        
        private System.Nullable<decimal> 利子割引料Field;
        
        private System.Nullable<decimal> 必要経費算入額Field;
        
        /// <summary>
        ///青色申告決算書_一般用Page3利子割引料のコンストラクタ
        ///</summary>
        public 青色申告決算書_一般用Page3利子割引料() {
            this.氏名Field = new 氏名Type();
            this.住所Field = new 住所1行Type();
        }
        
        /// <summary>
        ///住所を表します
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所1行Type 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((object.ReferenceEquals(this.住所Field, value) != true)) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        /// <summary>
        ///氏名を表します
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.氏名Field, value) != true)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        /// <summary>
        ///借入金等の金額を表します
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 借入金等の金額 {
            get {
                return this.借入金等の金額Field;
            }
            set {
                if ((this.借入金等の金額Field.Equals(value) != true)) {
                    this.借入金等の金額Field = value;
                    this.OnPropertyChanged("借入金等の金額");
                }
            }
        }
        
        /// <summary>
        ///利子割引料を表します
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 利子割引料 {
            get {
                return this.利子割引料Field;
            }
            set {
                if ((this.利子割引料Field.Equals(value) != true)) {
                    this.利子割引料Field = value;
                    this.OnPropertyChanged("利子割引料");
                }
            }
        }
        
        /// <summary>
        ///必要経費算入額を表します
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 必要経費算入額 {
            get {
                return this.必要経費算入額Field;
            }
            set {
                if ((this.必要経費算入額Field.Equals(value) != true)) {
                    this.必要経費算入額Field = value;
                    this.OnPropertyChanged("必要経費算入額");
                }
            }
        }
        
        ///借入金等の金額_totalDigits
        public virtual int 借入金等の金額_totalDigits {
            get {
                return 11;
            }
        }
        
        ///利子割引料_totalDigits
        public virtual int 利子割引料_totalDigits {
            get {
                return 11;
            }
        }
        
        ///必要経費算入額_totalDigits
        public virtual int 必要経費算入額_totalDigits {
            get {
                return 11;
            }
        }
        
        ///借入金等の金額_fractionDigits
        public virtual int 借入金等の金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        ///利子割引料_fractionDigits
        public virtual int 利子割引料_fractionDigits {
            get {
                return 0;
            }
        }
        
        ///必要経費算入額_fractionDigits
        public virtual int 必要経費算入額_fractionDigits {
            get {
                return 0;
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
