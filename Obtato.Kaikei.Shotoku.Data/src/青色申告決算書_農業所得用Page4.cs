namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_農業所得用Page4")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 青色申告決算書_農業所得用Page4 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 貸倒引当金繰入額_イField;
        
        private System.Nullable<decimal> 貸倒引当金繰入額_ロField;
        
        private System.Nullable<decimal> 貸倒引当金繰入額_ハField;
        
        private System.Nullable<decimal> 貸倒引当金繰入額_ニField;
        
        private System.Nullable<decimal> 貸倒引当金繰入額_ホField;
        
        private System.Nullable<decimal> 貸倒引当金繰入額_決算額Field;
        
        private System.Nullable<decimal> 貸倒引当金繰入額_決算額との差額Field;
        
        private System.Nullable<decimal> 青色申告特別控除額_ヘField;
        
        private System.Nullable<decimal> 青色申告特別控除額_トField;
        
        private System.Nullable<decimal> 青色申告特別控除額_チ_65万の特別控除Field;
        
        private System.Nullable<decimal> 青色申告特別控除額_リ_65万の特別控除Field;
        
        private System.Nullable<decimal> 青色申告特別控除額_チ_上記以外Field;
        
        private System.Nullable<decimal> 青色申告特別控除額_リ_上記以外Field;
        
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page4特殊事情> 特殊事情Field;
        
        private System.Nullable<decimal> 貸借金額_資産_01BField;
        
        private System.Nullable<decimal> 貸借金額_資産_01EField;
        
        private System.Nullable<decimal> 貸借金額_資産_02BField;
        
        private System.Nullable<decimal> 貸借金額_資産_02EField;
        
        private System.Nullable<decimal> 貸借金額_資産_03BField;
        
        private System.Nullable<decimal> 貸借金額_資産_03EField;
        
        private System.Nullable<decimal> 貸借金額_資産_04BField;
        
        private System.Nullable<decimal> 貸借金額_資産_04EField;
        
        private System.Nullable<decimal> 貸借金額_資産_05BField;
        
        private System.Nullable<decimal> 貸借金額_資産_05EField;
        
        private System.Nullable<decimal> 貸借金額_資産_06BField;
        
        private System.Nullable<decimal> 貸借金額_資産_06EField;
        
        private System.Nullable<decimal> 貸借金額_資産_07BField;
        
        private System.Nullable<decimal> 貸借金額_資産_07EField;
        
        private System.Nullable<decimal> 貸借金額_資産_08BField;
        
        private System.Nullable<decimal> 貸借金額_資産_08EField;
        
        private System.Nullable<decimal> 貸借金額_資産_09BField;
        
        private System.Nullable<decimal> 貸借金額_資産_09EField;
        
        private System.Nullable<decimal> 貸借金額_資産_10BField;
        
        private System.Nullable<decimal> 貸借金額_資産_10EField;
        
        private System.Nullable<decimal> 貸借金額_資産_11BField;
        
        private System.Nullable<decimal> 貸借金額_資産_11EField;
        
        private System.Nullable<decimal> 貸借金額_資産_12BField;
        
        private System.Nullable<decimal> 貸借金額_資産_12EField;
        
        private System.Nullable<decimal> 貸借金額_資産_13BField;
        
        private System.Nullable<decimal> 貸借金額_資産_13EField;
        
        private System.Nullable<decimal> 貸借金額_資産_14BField;
        
        private System.Nullable<decimal> 貸借金額_資産_14EField;
        
        private System.Nullable<decimal> 貸借金額_資産_15BField;
        
        private System.Nullable<decimal> 貸借金額_資産_15EField;
        
        private System.Nullable<decimal> 貸借金額_資産_16BField;
        
        private System.Nullable<decimal> 貸借金額_資産_16EField;
        
        private System.Nullable<decimal> 貸借金額_資産_17BField;
        
        private System.Nullable<decimal> 貸借金額_資産_17EField;
        
        private System.Nullable<decimal> 貸借金額_資産_18BField;
        
        private System.Nullable<decimal> 貸借金額_資産_18EField;
        
        private System.Nullable<decimal> 貸借金額_資産_19BField;
        
        private System.Nullable<decimal> 貸借金額_資産_19EField;
        
        private System.Nullable<decimal> 貸借金額_資産_20BField;
        
        private System.Nullable<decimal> 貸借金額_資産_20EField;
        
        private System.Nullable<decimal> 貸借金額_資産_21BField;
        
        private System.Nullable<decimal> 貸借金額_資産_21EField;
        
        private System.Nullable<decimal> 貸借金額_資産_22BField;
        
        private System.Nullable<decimal> 貸借金額_資産_22EField;
        
        private System.Nullable<decimal> 貸借金額_資産_23BField;
        
        private System.Nullable<decimal> 貸借金額_資産_23EField;
        
        private System.Nullable<decimal> 貸借金額_資産_24EField;
        
        private System.Nullable<decimal> 貸借金額_資産_合計BField;
        
        private System.Nullable<decimal> 貸借金額_資産_合計EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_01BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_01EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_02BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_02EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_03BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_03EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_04BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_04EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_05BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_05EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_06BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_06EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_07BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_07EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_08BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_08EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_09BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_09EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_10BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_10EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_11BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_11EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_12BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_12EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_13BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_13EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_14BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_14EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_15BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_15EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_16BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_16EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_17BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_17EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_18BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_18EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_19BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_19EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_20BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_20EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_21BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_21EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_22EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_23BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_23EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_24EField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_合計BField;
        
        private System.Nullable<decimal> 貸借金額_負債資本_合計EField;
        
        private 決算書項目名称Type 貸借名称_資産_19Field;
        
        private 決算書項目名称Type 貸借名称_資産_20Field;
        
        private 決算書項目名称Type 貸借名称_資産_21Field;
        
        private 決算書項目名称Type 貸借名称_資産_22Field;
        
        private 決算書項目名称Type 貸借名称_資産_23Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_06Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_07Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_08Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_09Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_10Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_11Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_12Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_13Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_15Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_16Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_17Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_18Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_19Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_20Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_21Field;
        
        public 青色申告決算書_農業所得用Page4() {
            this.貸借名称_負債資本_21Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_20Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_19Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_18Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_17Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_16Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_15Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_13Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_12Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_11Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_10Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_09Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_08Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_07Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_06Field = new 決算書項目名称Type();
            this.貸借名称_資産_23Field = new 決算書項目名称Type();
            this.貸借名称_資産_22Field = new 決算書項目名称Type();
            this.貸借名称_資産_21Field = new 決算書項目名称Type();
            this.貸借名称_資産_20Field = new 決算書項目名称Type();
            this.貸借名称_資産_19Field = new 決算書項目名称Type();
            this.特殊事情Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page4特殊事情>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸倒引当金繰入額_イ {
            get {
                return this.貸倒引当金繰入額_イField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸倒引当金繰入額_イField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸倒引当金繰入額_イField = value;
                    this.OnPropertyChanged("貸倒引当金繰入額_イ");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸倒引当金繰入額_ロ {
            get {
                return this.貸倒引当金繰入額_ロField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸倒引当金繰入額_ロField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸倒引当金繰入額_ロField = value;
                    this.OnPropertyChanged("貸倒引当金繰入額_ロ");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸倒引当金繰入額_ハ {
            get {
                return this.貸倒引当金繰入額_ハField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸倒引当金繰入額_ハField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸倒引当金繰入額_ハField = value;
                    this.OnPropertyChanged("貸倒引当金繰入額_ハ");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸倒引当金繰入額_ニ {
            get {
                return this.貸倒引当金繰入額_ニField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸倒引当金繰入額_ニField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸倒引当金繰入額_ニField = value;
                    this.OnPropertyChanged("貸倒引当金繰入額_ニ");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸倒引当金繰入額_ホ {
            get {
                return this.貸倒引当金繰入額_ホField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸倒引当金繰入額_ホField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸倒引当金繰入額_ホField = value;
                    this.OnPropertyChanged("貸倒引当金繰入額_ホ");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸倒引当金繰入額_決算額 {
            get {
                return this.貸倒引当金繰入額_決算額Field;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸倒引当金繰入額_決算額Field;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸倒引当金繰入額_決算額Field = value;
                    this.OnPropertyChanged("貸倒引当金繰入額_決算額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸倒引当金繰入額_決算額との差額 {
            get {
                return this.貸倒引当金繰入額_決算額との差額Field;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸倒引当金繰入額_決算額との差額Field;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸倒引当金繰入額_決算額との差額Field = value;
                    this.OnPropertyChanged("貸倒引当金繰入額_決算額との差額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 青色申告特別控除額_ヘ {
            get {
                return this.青色申告特別控除額_ヘField;
            }
            set {
                System.Nullable<decimal> currentValue = this.青色申告特別控除額_ヘField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.青色申告特別控除額_ヘField = value;
                    this.OnPropertyChanged("青色申告特別控除額_ヘ");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 青色申告特別控除額_ト {
            get {
                return this.青色申告特別控除額_トField;
            }
            set {
                System.Nullable<decimal> currentValue = this.青色申告特別控除額_トField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.青色申告特別控除額_トField = value;
                    this.OnPropertyChanged("青色申告特別控除額_ト");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 青色申告特別控除額_チ_65万の特別控除 {
            get {
                return this.青色申告特別控除額_チ_65万の特別控除Field;
            }
            set {
                System.Nullable<decimal> currentValue = this.青色申告特別控除額_チ_65万の特別控除Field;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.青色申告特別控除額_チ_65万の特別控除Field = value;
                    this.OnPropertyChanged("青色申告特別控除額_チ_65万の特別控除");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 青色申告特別控除額_リ_65万の特別控除 {
            get {
                return this.青色申告特別控除額_リ_65万の特別控除Field;
            }
            set {
                System.Nullable<decimal> currentValue = this.青色申告特別控除額_リ_65万の特別控除Field;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.青色申告特別控除額_リ_65万の特別控除Field = value;
                    this.OnPropertyChanged("青色申告特別控除額_リ_65万の特別控除");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 青色申告特別控除額_チ_上記以外 {
            get {
                return this.青色申告特別控除額_チ_上記以外Field;
            }
            set {
                System.Nullable<decimal> currentValue = this.青色申告特別控除額_チ_上記以外Field;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.青色申告特別控除額_チ_上記以外Field = value;
                    this.OnPropertyChanged("青色申告特別控除額_チ_上記以外");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 青色申告特別控除額_リ_上記以外 {
            get {
                return this.青色申告特別控除額_リ_上記以外Field;
            }
            set {
                System.Nullable<decimal> currentValue = this.青色申告特別控除額_リ_上記以外Field;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.青色申告特別控除額_リ_上記以外Field = value;
                    this.OnPropertyChanged("青色申告特別控除額_リ_上記以外");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("特殊事情", Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page4特殊事情> 特殊事情 {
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_01B {
            get {
                return this.貸借金額_資産_01BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_01BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_01BField = value;
                    this.OnPropertyChanged("貸借金額_資産_01B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_01E {
            get {
                return this.貸借金額_資産_01EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_01EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_01EField = value;
                    this.OnPropertyChanged("貸借金額_資産_01E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_02B {
            get {
                return this.貸借金額_資産_02BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_02BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_02BField = value;
                    this.OnPropertyChanged("貸借金額_資産_02B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_02E {
            get {
                return this.貸借金額_資産_02EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_02EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_02EField = value;
                    this.OnPropertyChanged("貸借金額_資産_02E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_03B {
            get {
                return this.貸借金額_資産_03BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_03BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_03BField = value;
                    this.OnPropertyChanged("貸借金額_資産_03B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_03E {
            get {
                return this.貸借金額_資産_03EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_03EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_03EField = value;
                    this.OnPropertyChanged("貸借金額_資産_03E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_04B {
            get {
                return this.貸借金額_資産_04BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_04BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_04BField = value;
                    this.OnPropertyChanged("貸借金額_資産_04B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_04E {
            get {
                return this.貸借金額_資産_04EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_04EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_04EField = value;
                    this.OnPropertyChanged("貸借金額_資産_04E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_05B {
            get {
                return this.貸借金額_資産_05BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_05BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_05BField = value;
                    this.OnPropertyChanged("貸借金額_資産_05B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_05E {
            get {
                return this.貸借金額_資産_05EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_05EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_05EField = value;
                    this.OnPropertyChanged("貸借金額_資産_05E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_06B {
            get {
                return this.貸借金額_資産_06BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_06BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_06BField = value;
                    this.OnPropertyChanged("貸借金額_資産_06B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_06E {
            get {
                return this.貸借金額_資産_06EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_06EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_06EField = value;
                    this.OnPropertyChanged("貸借金額_資産_06E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_07B {
            get {
                return this.貸借金額_資産_07BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_07BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_07BField = value;
                    this.OnPropertyChanged("貸借金額_資産_07B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_07E {
            get {
                return this.貸借金額_資産_07EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_07EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_07EField = value;
                    this.OnPropertyChanged("貸借金額_資産_07E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_08B {
            get {
                return this.貸借金額_資産_08BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_08BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_08BField = value;
                    this.OnPropertyChanged("貸借金額_資産_08B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_08E {
            get {
                return this.貸借金額_資産_08EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_08EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_08EField = value;
                    this.OnPropertyChanged("貸借金額_資産_08E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_09B {
            get {
                return this.貸借金額_資産_09BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_09BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_09BField = value;
                    this.OnPropertyChanged("貸借金額_資産_09B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_09E {
            get {
                return this.貸借金額_資産_09EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_09EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_09EField = value;
                    this.OnPropertyChanged("貸借金額_資産_09E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_10B {
            get {
                return this.貸借金額_資産_10BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_10BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_10BField = value;
                    this.OnPropertyChanged("貸借金額_資産_10B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_10E {
            get {
                return this.貸借金額_資産_10EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_10EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_10EField = value;
                    this.OnPropertyChanged("貸借金額_資産_10E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_11B {
            get {
                return this.貸借金額_資産_11BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_11BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_11BField = value;
                    this.OnPropertyChanged("貸借金額_資産_11B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_11E {
            get {
                return this.貸借金額_資産_11EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_11EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_11EField = value;
                    this.OnPropertyChanged("貸借金額_資産_11E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_12B {
            get {
                return this.貸借金額_資産_12BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_12BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_12BField = value;
                    this.OnPropertyChanged("貸借金額_資産_12B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_12E {
            get {
                return this.貸借金額_資産_12EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_12EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_12EField = value;
                    this.OnPropertyChanged("貸借金額_資産_12E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_13B {
            get {
                return this.貸借金額_資産_13BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_13BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_13BField = value;
                    this.OnPropertyChanged("貸借金額_資産_13B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_13E {
            get {
                return this.貸借金額_資産_13EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_13EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_13EField = value;
                    this.OnPropertyChanged("貸借金額_資産_13E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_14B {
            get {
                return this.貸借金額_資産_14BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_14BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_14BField = value;
                    this.OnPropertyChanged("貸借金額_資産_14B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_14E {
            get {
                return this.貸借金額_資産_14EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_14EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_14EField = value;
                    this.OnPropertyChanged("貸借金額_資産_14E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_15B {
            get {
                return this.貸借金額_資産_15BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_15BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_15BField = value;
                    this.OnPropertyChanged("貸借金額_資産_15B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_15E {
            get {
                return this.貸借金額_資産_15EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_15EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_15EField = value;
                    this.OnPropertyChanged("貸借金額_資産_15E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_16B {
            get {
                return this.貸借金額_資産_16BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_16BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_16BField = value;
                    this.OnPropertyChanged("貸借金額_資産_16B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_16E {
            get {
                return this.貸借金額_資産_16EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_16EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_16EField = value;
                    this.OnPropertyChanged("貸借金額_資産_16E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_17B {
            get {
                return this.貸借金額_資産_17BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_17BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_17BField = value;
                    this.OnPropertyChanged("貸借金額_資産_17B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_17E {
            get {
                return this.貸借金額_資産_17EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_17EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_17EField = value;
                    this.OnPropertyChanged("貸借金額_資産_17E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_18B {
            get {
                return this.貸借金額_資産_18BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_18BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_18BField = value;
                    this.OnPropertyChanged("貸借金額_資産_18B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_18E {
            get {
                return this.貸借金額_資産_18EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_18EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_18EField = value;
                    this.OnPropertyChanged("貸借金額_資産_18E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_19B {
            get {
                return this.貸借金額_資産_19BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_19BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_19BField = value;
                    this.OnPropertyChanged("貸借金額_資産_19B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_19E {
            get {
                return this.貸借金額_資産_19EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_19EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_19EField = value;
                    this.OnPropertyChanged("貸借金額_資産_19E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_20B {
            get {
                return this.貸借金額_資産_20BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_20BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_20BField = value;
                    this.OnPropertyChanged("貸借金額_資産_20B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_20E {
            get {
                return this.貸借金額_資産_20EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_20EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_20EField = value;
                    this.OnPropertyChanged("貸借金額_資産_20E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_21B {
            get {
                return this.貸借金額_資産_21BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_21BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_21BField = value;
                    this.OnPropertyChanged("貸借金額_資産_21B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_21E {
            get {
                return this.貸借金額_資産_21EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_21EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_21EField = value;
                    this.OnPropertyChanged("貸借金額_資産_21E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_22B {
            get {
                return this.貸借金額_資産_22BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_22BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_22BField = value;
                    this.OnPropertyChanged("貸借金額_資産_22B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_22E {
            get {
                return this.貸借金額_資産_22EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_22EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_22EField = value;
                    this.OnPropertyChanged("貸借金額_資産_22E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_23B {
            get {
                return this.貸借金額_資産_23BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_23BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_23BField = value;
                    this.OnPropertyChanged("貸借金額_資産_23B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_23E {
            get {
                return this.貸借金額_資産_23EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_23EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_23EField = value;
                    this.OnPropertyChanged("貸借金額_資産_23E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_24E {
            get {
                return this.貸借金額_資産_24EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_24EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_24EField = value;
                    this.OnPropertyChanged("貸借金額_資産_24E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_合計B {
            get {
                return this.貸借金額_資産_合計BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_合計BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_合計BField = value;
                    this.OnPropertyChanged("貸借金額_資産_合計B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_合計E {
            get {
                return this.貸借金額_資産_合計EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_資産_合計EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_資産_合計EField = value;
                    this.OnPropertyChanged("貸借金額_資産_合計E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_01B {
            get {
                return this.貸借金額_負債資本_01BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_01BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_01BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_01B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_01E {
            get {
                return this.貸借金額_負債資本_01EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_01EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_01EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_01E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_02B {
            get {
                return this.貸借金額_負債資本_02BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_02BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_02BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_02B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_02E {
            get {
                return this.貸借金額_負債資本_02EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_02EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_02EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_02E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_03B {
            get {
                return this.貸借金額_負債資本_03BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_03BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_03BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_03B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_03E {
            get {
                return this.貸借金額_負債資本_03EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_03EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_03EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_03E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_04B {
            get {
                return this.貸借金額_負債資本_04BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_04BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_04BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_04B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_04E {
            get {
                return this.貸借金額_負債資本_04EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_04EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_04EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_04E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=71)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_05B {
            get {
                return this.貸借金額_負債資本_05BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_05BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_05BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_05B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=72)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_05E {
            get {
                return this.貸借金額_負債資本_05EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_05EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_05EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_05E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=73)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_06B {
            get {
                return this.貸借金額_負債資本_06BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_06BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_06BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_06B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=74)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_06E {
            get {
                return this.貸借金額_負債資本_06EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_06EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_06EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_06E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=75)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_07B {
            get {
                return this.貸借金額_負債資本_07BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_07BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_07BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_07B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=76)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_07E {
            get {
                return this.貸借金額_負債資本_07EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_07EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_07EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_07E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=77)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_08B {
            get {
                return this.貸借金額_負債資本_08BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_08BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_08BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_08B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=78)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_08E {
            get {
                return this.貸借金額_負債資本_08EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_08EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_08EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_08E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=79)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_09B {
            get {
                return this.貸借金額_負債資本_09BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_09BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_09BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_09B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=80)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_09E {
            get {
                return this.貸借金額_負債資本_09EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_09EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_09EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_09E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=81)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_10B {
            get {
                return this.貸借金額_負債資本_10BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_10BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_10BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_10B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=82)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_10E {
            get {
                return this.貸借金額_負債資本_10EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_10EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_10EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_10E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=83)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_11B {
            get {
                return this.貸借金額_負債資本_11BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_11BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_11BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_11B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=84)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_11E {
            get {
                return this.貸借金額_負債資本_11EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_11EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_11EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_11E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=85)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_12B {
            get {
                return this.貸借金額_負債資本_12BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_12BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_12BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_12B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=86)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_12E {
            get {
                return this.貸借金額_負債資本_12EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_12EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_12EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_12E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=87)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_13B {
            get {
                return this.貸借金額_負債資本_13BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_13BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_13BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_13B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=88)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_13E {
            get {
                return this.貸借金額_負債資本_13EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_13EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_13EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_13E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=89)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_14B {
            get {
                return this.貸借金額_負債資本_14BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_14BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_14BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_14B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=90)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_14E {
            get {
                return this.貸借金額_負債資本_14EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_14EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_14EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_14E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=91)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_15B {
            get {
                return this.貸借金額_負債資本_15BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_15BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_15BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_15B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=92)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_15E {
            get {
                return this.貸借金額_負債資本_15EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_15EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_15EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_15E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=93)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_16B {
            get {
                return this.貸借金額_負債資本_16BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_16BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_16BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_16B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=94)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_16E {
            get {
                return this.貸借金額_負債資本_16EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_16EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_16EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_16E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=95)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_17B {
            get {
                return this.貸借金額_負債資本_17BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_17BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_17BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_17B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=96)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_17E {
            get {
                return this.貸借金額_負債資本_17EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_17EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_17EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_17E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=97)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_18B {
            get {
                return this.貸借金額_負債資本_18BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_18BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_18BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_18B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=98)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_18E {
            get {
                return this.貸借金額_負債資本_18EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_18EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_18EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_18E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=99)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_19B {
            get {
                return this.貸借金額_負債資本_19BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_19BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_19BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_19B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=100)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_19E {
            get {
                return this.貸借金額_負債資本_19EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_19EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_19EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_19E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=101)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_20B {
            get {
                return this.貸借金額_負債資本_20BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_20BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_20BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_20B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=102)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_20E {
            get {
                return this.貸借金額_負債資本_20EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_20EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_20EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_20E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=103)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_21B {
            get {
                return this.貸借金額_負債資本_21BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_21BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_21BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_21B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=104)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_21E {
            get {
                return this.貸借金額_負債資本_21EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_21EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_21EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_21E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=105)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_22E {
            get {
                return this.貸借金額_負債資本_22EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_22EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_22EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_22E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=106)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_23B {
            get {
                return this.貸借金額_負債資本_23BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_23BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_23BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_23B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=107)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_23E {
            get {
                return this.貸借金額_負債資本_23EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_23EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_23EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_23E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=108)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_24E {
            get {
                return this.貸借金額_負債資本_24EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_24EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_24EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_24E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=109)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_合計B {
            get {
                return this.貸借金額_負債資本_合計BField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_合計BField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_合計BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_合計B");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=110)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_合計E {
            get {
                return this.貸借金額_負債資本_合計EField;
            }
            set {
                System.Nullable<decimal> currentValue = this.貸借金額_負債資本_合計EField;
                System.Nullable<decimal> newValue = value;
                bool isEquals;
                if ((currentValue.HasValue == false) && (newValue.HasValue == false))
                    isEquals = true;
                else if ((currentValue.HasValue == true) && (newValue.HasValue == true))
                    isEquals = currentValue.Value == newValue.Value;
                else
                    isEquals = false;
                
                if (!isEquals) {
                    this.貸借金額_負債資本_合計EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_合計E");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=111)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_資産_19 {
            get {
                return this.貸借名称_資産_19Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_資産_19Field, value) != true)) {
                    this.貸借名称_資産_19Field = value;
                    this.OnPropertyChanged("貸借名称_資産_19");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=112)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_資産_20 {
            get {
                return this.貸借名称_資産_20Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_資産_20Field, value) != true)) {
                    this.貸借名称_資産_20Field = value;
                    this.OnPropertyChanged("貸借名称_資産_20");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=113)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_資産_21 {
            get {
                return this.貸借名称_資産_21Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_資産_21Field, value) != true)) {
                    this.貸借名称_資産_21Field = value;
                    this.OnPropertyChanged("貸借名称_資産_21");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=114)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_資産_22 {
            get {
                return this.貸借名称_資産_22Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_資産_22Field, value) != true)) {
                    this.貸借名称_資産_22Field = value;
                    this.OnPropertyChanged("貸借名称_資産_22");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=115)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_資産_23 {
            get {
                return this.貸借名称_資産_23Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_資産_23Field, value) != true)) {
                    this.貸借名称_資産_23Field = value;
                    this.OnPropertyChanged("貸借名称_資産_23");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=116)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_06 {
            get {
                return this.貸借名称_負債資本_06Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_06Field, value) != true)) {
                    this.貸借名称_負債資本_06Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_06");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=117)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_07 {
            get {
                return this.貸借名称_負債資本_07Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_07Field, value) != true)) {
                    this.貸借名称_負債資本_07Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_07");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=118)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_08 {
            get {
                return this.貸借名称_負債資本_08Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_08Field, value) != true)) {
                    this.貸借名称_負債資本_08Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_08");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=119)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_09 {
            get {
                return this.貸借名称_負債資本_09Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_09Field, value) != true)) {
                    this.貸借名称_負債資本_09Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_09");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=120)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_10 {
            get {
                return this.貸借名称_負債資本_10Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_10Field, value) != true)) {
                    this.貸借名称_負債資本_10Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_10");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=121)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_11 {
            get {
                return this.貸借名称_負債資本_11Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_11Field, value) != true)) {
                    this.貸借名称_負債資本_11Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_11");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=122)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_12 {
            get {
                return this.貸借名称_負債資本_12Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_12Field, value) != true)) {
                    this.貸借名称_負債資本_12Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_12");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=123)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_13 {
            get {
                return this.貸借名称_負債資本_13Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_13Field, value) != true)) {
                    this.貸借名称_負債資本_13Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_13");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=124)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_15 {
            get {
                return this.貸借名称_負債資本_15Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_15Field, value) != true)) {
                    this.貸借名称_負債資本_15Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_15");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=125)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_16 {
            get {
                return this.貸借名称_負債資本_16Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_16Field, value) != true)) {
                    this.貸借名称_負債資本_16Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_16");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=126)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_17 {
            get {
                return this.貸借名称_負債資本_17Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_17Field, value) != true)) {
                    this.貸借名称_負債資本_17Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_17");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=127)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_18 {
            get {
                return this.貸借名称_負債資本_18Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_18Field, value) != true)) {
                    this.貸借名称_負債資本_18Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_18");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=128)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_19 {
            get {
                return this.貸借名称_負債資本_19Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_19Field, value) != true)) {
                    this.貸借名称_負債資本_19Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_19");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=129)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_20 {
            get {
                return this.貸借名称_負債資本_20Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_20Field, value) != true)) {
                    this.貸借名称_負債資本_20Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_20");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=130)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_21 {
            get {
                return this.貸借名称_負債資本_21Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_21Field, value) != true)) {
                    this.貸借名称_負債資本_21Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_21");
                }
            }
        }
        
        public virtual int 貸倒引当金繰入額_イ_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 貸倒引当金繰入額_ロ_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 貸倒引当金繰入額_ハ_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 貸倒引当金繰入額_ニ_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 貸倒引当金繰入額_ホ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸倒引当金繰入額_決算額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸倒引当金繰入額_決算額との差額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 青色申告特別控除額_ヘ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 青色申告特別控除額_ト_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 青色申告特別控除額_チ_65万の特別控除_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 青色申告特別控除額_リ_65万の特別控除_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 青色申告特別控除額_チ_上記以外_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 青色申告特別控除額_リ_上記以外_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 特殊事情_totalDigits {
            get {
                return 16;
            }
        }
        
        public virtual int 貸借金額_資産_01B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_01E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_02B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_02E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_03B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_03E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_04B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_04E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_05B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_05E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_06B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_06E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_07B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_07E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_08B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_08E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_09B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_09E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_10B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_10E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_11B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_11E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_12B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_12E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_13B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_13E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_14B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_14E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_15B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_15E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_16B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_16E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_17B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_17E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_18B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_18E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_19B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_19E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_20B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_20E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_21B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_21E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_22B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_22E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_23B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_23E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_24E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_合計B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_資産_合計E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_01B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_01E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_02B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_02E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_03B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_03E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_04B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_04E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_05B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_05E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_06B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_06E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_07B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_07E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_08B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_08E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_09B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_09E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_10B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_10E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_11B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_11E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_12B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_12E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_13B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_13E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_14B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_14E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_15B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_15E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_16B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_16E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_17B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_17E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_18B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_18E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_19B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_19E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_20B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_20E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_21B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_21E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_22E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_23B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_23E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_24E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_合計B_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸借金額_負債資本_合計E_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 貸倒引当金繰入額_イ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸倒引当金繰入額_ロ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸倒引当金繰入額_ハ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸倒引当金繰入額_ニ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸倒引当金繰入額_ホ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸倒引当金繰入額_決算額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸倒引当金繰入額_決算額との差額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 青色申告特別控除額_ヘ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 青色申告特別控除額_ト_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 青色申告特別控除額_チ_65万の特別控除_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 青色申告特別控除額_リ_65万の特別控除_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 青色申告特別控除額_チ_上記以外_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 青色申告特別控除額_リ_上記以外_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_01B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_01E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_02B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_02E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_03B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_03E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_04B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_04E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_05B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_05E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_06B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_06E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_07B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_07E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_08B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_08E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_09B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_09E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_10B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_10E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_11B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_11E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_12B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_12E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_13B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_13E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_14B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_14E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_15B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_15E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_16B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_16E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_17B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_17E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_18B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_18E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_19B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_19E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_20B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_20E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_21B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_21E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_22B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_22E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_23B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_23E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_24E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_合計B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_資産_合計E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_01B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_01E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_02B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_02E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_03B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_03E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_04B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_04E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_05B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_05E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_06B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_06E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_07B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_07E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_08B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_08E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_09B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_09E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_10B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_10E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_11B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_11E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_12B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_12E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_13B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_13E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_14B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_14E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_15B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_15E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_16B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_16E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_17B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_17E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_18B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_18E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_19B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_19E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_20B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_20E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_21B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_21E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_22E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_23B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_23E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_24E_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_合計B_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 貸借金額_負債資本_合計E_fractionDigits {
            get {
                return 0;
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
