namespace Obtato.Kaikei.Shotoku.Data {
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    ///Page3地代家賃の定義を表します
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_一般用Page3地代家賃")]
    public partial class 青色申告決算書_一般用Page3地代家賃 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 住所1行Type 住所Field;
        
        private 氏名Type 氏名Field;
        
        private 物件名称Type 賃借物件Field;
        
        private 青色申告決算書_一般用Page3地代家賃権利金または更新料 権利金または更新料Field;
        
        private System.Nullable<decimal> 賃借料Field;
        
        private System.Nullable<decimal> 必要経費算入額Field;
        
        /// <summary>
        ///青色申告決算書_一般用Page3地代家賃のコンストラクタ
        ///</summary>
        public 青色申告決算書_一般用Page3地代家賃() {
            this.権利金または更新料Field = new 青色申告決算書_一般用Page3地代家賃権利金または更新料();
            this.賃借物件Field = new 物件名称Type();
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
        ///賃借物件を表します
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 物件名称Type 賃借物件 {
            get {
                return this.賃借物件Field;
            }
            set {
                if ((object.ReferenceEquals(this.賃借物件Field, value) != true)) {
                    this.賃借物件Field = value;
                    this.OnPropertyChanged("賃借物件");
                }
            }
        }
        
        /// <summary>
        ///権利金または更新料を表します
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 青色申告決算書_一般用Page3地代家賃権利金または更新料 権利金または更新料 {
            get {
                return this.権利金または更新料Field;
            }
            set {
                if ((object.ReferenceEquals(this.権利金または更新料Field, value) != true)) {
                    this.権利金または更新料Field = value;
                    this.OnPropertyChanged("権利金または更新料");
                }
            }
        }
        
        /// <summary>
        ///賃借料を表します
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 賃借料 {
            get {
                return this.賃借料Field;
            }
            set {
                if ((this.賃借料Field.Equals(value) != true)) {
                    this.賃借料Field = value;
                    this.OnPropertyChanged("賃借料");
                }
            }
        }
        
        /// <summary>
        ///必要経費算入額を表します
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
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
        
        ///賃借料_totalDigits
        public virtual int 賃借料_totalDigits {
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
        
        ///賃借料_fractionDigits
        public virtual int 賃借料_fractionDigits {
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
    
    /// <summary>
    ///Page3地代家賃権利金または更新料の定義を表します
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_一般用Page3地代家賃権利金または更新料")]
    public partial class 青色申告決算書_一般用Page3地代家賃権利金または更新料 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<青色申告決算書_一般用Page3地代家賃権利金または更新料種別> 種別Field;
        
        private System.Nullable<decimal> 金額Field;
        
        /// <summary>
        ///種別を表します
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<青色申告決算書_一般用Page3地代家賃権利金または更新料種別> 種別 {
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
        
        /// <summary>
        ///金額を表します
        ///</summary>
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
        
        ///金額_totalDigits
        public virtual int 金額_totalDigits {
            get {
                return 11;
            }
        }
        
        ///金額_fractionDigits
        public virtual int 金額_fractionDigits {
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
        
        /// <summary>
        ///青色申告決算書_一般用Page3地代家賃権利金または更新料のコンストラクタ
        ///</summary>
        public 青色申告決算書_一般用Page3地代家賃権利金または更新料() {
        }
    }
}
