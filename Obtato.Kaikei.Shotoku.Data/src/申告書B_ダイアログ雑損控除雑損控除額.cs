namespace Obtato.Kaikei.Shotoku.Data {
    using System.Runtime.Serialization;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("申告書B_ダイアログ雑損控除雑損控除額", Namespace="", IsNullable=true)]
    [XmlInclude(typeof(申告書B_ダイアログ雑損控除雑損控除額_V2_0))]
    [DataContract(Name="申告書B_ダイアログ雑損控除雑損控除額")]
    [KnownType(typeof(申告書B_ダイアログ雑損控除雑損控除額_V2_0))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書B_ダイアログ雑損控除雑損控除額 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 損害金額Field;
        
        private System.Nullable<decimal> 補てん額Field;
        
        private System.Nullable<decimal> 差引損失額Field;
        
        private System.Nullable<decimal> 所得金額合計Field;
        
        private System.Nullable<decimal> 計算処理_01Field;
        
        private System.Nullable<decimal> 計算処理_02Field;
        
        private System.Nullable<decimal> 災害関連支出額Field;
        
        private System.Nullable<decimal> 計算処理_03Field;
        
        private System.Nullable<decimal> 雑損控除額Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [DataMember]
        public System.Nullable<decimal> 損害金額 {
            get {
                return this.損害金額Field;
            }
            set {
                if ((this.損害金額Field.Equals(value) != true)) {
                    this.損害金額Field = value;
                    this.OnPropertyChanged("損害金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [DataMember]
        public System.Nullable<decimal> 補てん額 {
            get {
                return this.補てん額Field;
            }
            set {
                if ((this.補てん額Field.Equals(value) != true)) {
                    this.補てん額Field = value;
                    this.OnPropertyChanged("補てん額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [DataMember]
        public System.Nullable<decimal> 差引損失額 {
            get {
                return this.差引損失額Field;
            }
            set {
                if ((this.差引損失額Field.Equals(value) != true)) {
                    this.差引損失額Field = value;
                    this.OnPropertyChanged("差引損失額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [DataMember]
        public System.Nullable<decimal> 所得金額合計 {
            get {
                return this.所得金額合計Field;
            }
            set {
                if ((this.所得金額合計Field.Equals(value) != true)) {
                    this.所得金額合計Field = value;
                    this.OnPropertyChanged("所得金額合計");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [DataMember]
        public System.Nullable<decimal> 計算処理_01 {
            get {
                return this.計算処理_01Field;
            }
            set {
                if ((this.計算処理_01Field.Equals(value) != true)) {
                    this.計算処理_01Field = value;
                    this.OnPropertyChanged("計算処理_01");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [DataMember]
        public System.Nullable<decimal> 計算処理_02 {
            get {
                return this.計算処理_02Field;
            }
            set {
                if ((this.計算処理_02Field.Equals(value) != true)) {
                    this.計算処理_02Field = value;
                    this.OnPropertyChanged("計算処理_02");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [DataMember]
        public System.Nullable<decimal> 災害関連支出額 {
            get {
                return this.災害関連支出額Field;
            }
            set {
                if ((this.災害関連支出額Field.Equals(value) != true)) {
                    this.災害関連支出額Field = value;
                    this.OnPropertyChanged("災害関連支出額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [DataMember]
        public System.Nullable<decimal> 計算処理_03 {
            get {
                return this.計算処理_03Field;
            }
            set {
                if ((this.計算処理_03Field.Equals(value) != true)) {
                    this.計算処理_03Field = value;
                    this.OnPropertyChanged("計算処理_03");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [DataMember]
        public System.Nullable<decimal> 雑損控除額 {
            get {
                return this.雑損控除額Field;
            }
            set {
                if ((this.雑損控除額Field.Equals(value) != true)) {
                    this.雑損控除額Field = value;
                    this.OnPropertyChanged("雑損控除額");
                }
            }
        }
        
        public virtual int 損害金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 補てん額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 差引損失額_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 所得金額合計_totalDigits {
            get {
                return 13;
            }
        }
        
        public virtual int 計算処理_01_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 計算処理_02_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 災害関連支出額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 計算処理_03_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 雑損控除額_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 損害金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 補てん額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 差引損失額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 所得金額合計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 計算処理_01_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 計算処理_02_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 災害関連支出額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 計算処理_03_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 雑損控除額_fractionDigits {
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
    }

}
