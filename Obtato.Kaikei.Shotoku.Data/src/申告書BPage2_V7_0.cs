namespace Obtato.Kaikei.Shotoku.Data {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V9))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V11))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V12))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V13))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2_V7_0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.申告書BPage2_V9))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.申告書BPage2_V11))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.申告書BPage2_V12))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.申告書BPage2_V13))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書BPage2_V7_0 : 申告書BPage2_V6_0, System.ComponentModel.INotifyPropertyChanged {
        
        private 申告書BPage2住民税_同一生計配偶者 住民税_同一生計配偶者Field;
        
        private bool 個人番号_同一生計配偶者_BizチェックField;
        
        private bool 内訳省略Field;
        
        private bool 印刷中Field;
        
        private bool 控用Field;
        
        private bool 扶養控除の内訳_OCRオプションオフField;
        
        public 申告書BPage2_V7_0() {
            this.住民税_同一生計配偶者Field = new 申告書BPage2住民税_同一生計配偶者();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BPage2住民税_同一生計配偶者 住民税_同一生計配偶者 {
            get {
                return this.住民税_同一生計配偶者Field;
            }
            set {
                if ((object.ReferenceEquals(this.住民税_同一生計配偶者Field, value) != true)) {
                    this.住民税_同一生計配偶者Field = value;
                    this.OnPropertyChanged("住民税_同一生計配偶者");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 個人番号_同一生計配偶者_Bizチェック {
            get {
                return this.個人番号_同一生計配偶者_BizチェックField;
            }
            set {
                if ((this.個人番号_同一生計配偶者_BizチェックField.Equals(value) != true)) {
                    this.個人番号_同一生計配偶者_BizチェックField = value;
                    this.OnPropertyChanged("個人番号_同一生計配偶者_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool 内訳省略 {
            get {
                return this.内訳省略Field;
            }
            set {
                if ((this.内訳省略Field.Equals(value) != true)) {
                    this.内訳省略Field = value;
                    this.OnPropertyChanged("内訳省略");
                }
            }
        }
        
        [System.Obsolete(@"参照禁止")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool 印刷中 {
            get {
                return this.印刷中Field;
            }
            set {
                if ((this.印刷中Field.Equals(value) != true)) {
                    this.印刷中Field = value;
                    this.OnPropertyChanged("印刷中");
                }
            }
        }
        
        [System.Obsolete(@"参照禁止")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool 控用 {
            get {
                return this.控用Field;
            }
            set {
                if ((this.控用Field.Equals(value) != true)) {
                    this.控用Field = value;
                    this.OnPropertyChanged("控用");
                }
            }
        }
        
        [System.Obsolete(@"参照禁止")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool 扶養控除の内訳_OCRオプションオフ {
            get {
                return this.扶養控除の内訳_OCRオプションオフField;
            }
            set {
                if ((this.扶養控除の内訳_OCRオプションオフField.Equals(value) != true)) {
                    this.扶養控除の内訳_OCRオプションオフField = value;
                    this.OnPropertyChanged("扶養控除の内訳_OCRオプションオフ");
                }
            }
        }
    }
}
