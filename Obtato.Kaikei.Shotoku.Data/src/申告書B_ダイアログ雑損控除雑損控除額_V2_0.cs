namespace Obtato.Kaikei.Shotoku.Data {
    using System.Runtime.Serialization;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("申告書B_ダイアログ雑損控除雑損控除額_V2_0", Namespace="", IsNullable=true)]
    [DataContract(Name="申告書B_ダイアログ雑損控除雑損控除額_V2_0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書B_ダイアログ雑損控除雑損控除額_V2_0 : 申告書B_ダイアログ雑損控除雑損控除額, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 分離課税の譲渡所得の特別控除額Field;
        
        private System.Nullable<decimal> dとEの差分Field;
        
        private System.Nullable<decimal> 繰越雑損失額Field;
        
        private bool 雑損控除額_編集チェックField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [DataMember]
        public System.Nullable<decimal> 分離課税の譲渡所得の特別控除額 {
            get {
                return this.分離課税の譲渡所得の特別控除額Field;
            }
            set {
                if ((this.分離課税の譲渡所得の特別控除額Field.Equals(value) != true)) {
                    this.分離課税の譲渡所得の特別控除額Field = value;
                    this.OnPropertyChanged("分離課税の譲渡所得の特別控除額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [DataMember]
        public System.Nullable<decimal> DとEの差分 {
            get {
                return this.dとEの差分Field;
            }
            set {
                if ((this.dとEの差分Field.Equals(value) != true)) {
                    this.dとEの差分Field = value;
                    this.OnPropertyChanged("DとEの差分");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [DataMember]
        public System.Nullable<decimal> 繰越雑損失額 {
            get {
                return this.繰越雑損失額Field;
            }
            set {
                if ((this.繰越雑損失額Field.Equals(value) != true)) {
                    this.繰越雑損失額Field = value;
                    this.OnPropertyChanged("繰越雑損失額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [DataMember]
        public bool 雑損控除額_編集チェック {
            get {
                return this.雑損控除額_編集チェックField;
            }
            set {
                if ((this.雑損控除額_編集チェックField.Equals(value) != true)) {
                    this.雑損控除額_編集チェックField = value;
                    this.OnPropertyChanged("雑損控除額_編集チェック");
                }
            }
        }
        
        public virtual int 分離課税の譲渡所得の特別控除額_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int DとEの差分_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 繰越雑損失額_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 分離課税の譲渡所得の特別控除額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int DとEの差分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 繰越雑損失額_fractionDigits {
            get {
                return 0;
            }
        }
    }

}
