namespace Obtato.Kaikei.Shotoku.Data {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_一般用Page2_V8_0")]
    [System.Xml.Serialization.XmlRootAttribute("", IsNullable=true, Namespace="")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 青色申告決算書_一般用Page2_V8_0 : 青色申告決算書_一般用Page2, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 月別売上仕入_売上金額_計_うち軽減税率対象Field;
        
        private System.Nullable<decimal> 月別売上仕入_仕入金額_計_うち軽減税率対象Field;
        
        private bool 月別売上仕入_うち軽減税率対象_BizチェックField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<decimal> 月別売上仕入_売上金額_計_うち軽減税率対象 {
            get {
                return this.月別売上仕入_売上金額_計_うち軽減税率対象Field;
            }
            set {
                if ((this.月別売上仕入_売上金額_計_うち軽減税率対象Field.Equals(value) != true)) {
                    this.月別売上仕入_売上金額_計_うち軽減税率対象Field = value;
                    this.OnPropertyChanged("月別売上仕入_売上金額_計_うち軽減税率対象");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<decimal> 月別売上仕入_仕入金額_計_うち軽減税率対象 {
            get {
                return this.月別売上仕入_仕入金額_計_うち軽減税率対象Field;
            }
            set {
                if ((this.月別売上仕入_仕入金額_計_うち軽減税率対象Field.Equals(value) != true)) {
                    this.月別売上仕入_仕入金額_計_うち軽減税率対象Field = value;
                    this.OnPropertyChanged("月別売上仕入_仕入金額_計_うち軽減税率対象");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool 月別売上仕入_うち軽減税率対象_Bizチェック {
            get {
                return this.月別売上仕入_うち軽減税率対象_BizチェックField;
            }
            set {
                if ((this.月別売上仕入_うち軽減税率対象_BizチェックField.Equals(value) != true)) {
                    this.月別売上仕入_うち軽減税率対象_BizチェックField = value;
                    this.OnPropertyChanged("月別売上仕入_うち軽減税率対象_Bizチェック");
                }
            }
        }

        public virtual int 月別売上仕入_売上金額_計_うち軽減税率対象_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 月別売上仕入_仕入金額_計_うち軽減税率対象_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 月別売上仕入_売上金額_計_うち軽減税率対象_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 月別売上仕入_仕入金額_計_うち軽減税率対象_fractionDigits
        {
            get
            {
                return 0;
            }
        }
    }
}
