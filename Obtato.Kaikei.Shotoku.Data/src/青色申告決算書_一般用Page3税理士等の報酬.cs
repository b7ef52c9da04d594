namespace Obtato.Kaikei.Shotoku.Data {
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    ///Page3税理士等の報酬の定義を表します
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_一般用Page3税理士等の報酬")]
    public partial class 青色申告決算書_一般用Page3税理士等の報酬 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 住所1行Type 住所Field;
        
        private 氏名Type 氏名Field;
        
        private System.Nullable<decimal> 報酬等の金額Field;
        
        private System.Nullable<decimal> 必要経費算入額Field;
        
        private System.Nullable<decimal> 源泉徴収税額Field;
        
        /// <summary>
        ///青色申告決算書_一般用Page3税理士等の報酬のコンストラクタ
        ///</summary>
        public 青色申告決算書_一般用Page3税理士等の報酬() {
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
        ///報酬等の金額を表します
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 報酬等の金額 {
            get {
                return this.報酬等の金額Field;
            }
            set {
                if ((this.報酬等の金額Field.Equals(value) != true)) {
                    this.報酬等の金額Field = value;
                    this.OnPropertyChanged("報酬等の金額");
                }
            }
        }
        
        /// <summary>
        ///必要経費算入額を表します
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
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
        
        /// <summary>
        ///源泉徴収税額を表します
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 源泉徴収税額 {
            get {
                return this.源泉徴収税額Field;
            }
            set {
                if ((this.源泉徴収税額Field.Equals(value) != true)) {
                    this.源泉徴収税額Field = value;
                    this.OnPropertyChanged("源泉徴収税額");
                }
            }
        }
        
        ///報酬等の金額_totalDigits
        public virtual int 報酬等の金額_totalDigits {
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
        
        ///源泉徴収税額_totalDigits
        public virtual int 源泉徴収税額_totalDigits {
            get {
                return 11;
            }
        }
        
        ///報酬等の金額_fractionDigits
        public virtual int 報酬等の金額_fractionDigits {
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
        
        ///源泉徴収税額_fractionDigits
        public virtual int 源泉徴収税額_fractionDigits {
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
