namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_不動産所得用Page4")]
    public partial class 青色申告決算書_不動産所得用Page4 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<System.DateTime> 事業期間_自Field;
        
        private System.Nullable<System.DateTime> 事業期間_至Field;
        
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
        
        private 決算書項目名称Type 貸借名称_負債資本_04Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_05Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_06Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_07Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_08Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_09Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_10Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_11Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_12Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_13Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_14Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_15Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_16Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_17Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_18Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_19Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_20Field;
        
        private 決算書項目名称Type 貸借名称_負債資本_21Field;
        
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page4特殊事情> 特殊事情Field;
        
        private bool 貸借対照表表示可否Field;
        
        public 青色申告決算書_不動産所得用Page4() {
            this.特殊事情Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page4特殊事情>();
            this.貸借名称_負債資本_21Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_20Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_19Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_18Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_17Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_16Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_15Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_14Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_13Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_12Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_11Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_10Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_09Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_08Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_07Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_06Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_05Field = new 決算書項目名称Type();
            this.貸借名称_負債資本_04Field = new 決算書項目名称Type();
            this.貸借名称_資産_23Field = new 決算書項目名称Type();
            this.貸借名称_資産_22Field = new 決算書項目名称Type();
            this.貸借名称_資産_21Field = new 決算書項目名称Type();
            this.貸借名称_資産_20Field = new 決算書項目名称Type();
            this.貸借名称_資産_19Field = new 決算書項目名称Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 事業期間_自 {
            get {
                return this.事業期間_自Field;
            }
            set {
                System.Nullable<System.DateTime> a = this.事業期間_自Field;
                System.Nullable<System.DateTime> b = value;
                if (((a.HasValue == true) 
                            && (b.HasValue == true))) {
                    if ((a.Value.Equals(b.Value) == false)) {
                        this.事業期間_自Field = value;
                        this.OnPropertyChanged("事業期間_自");
                    }
                }
                else if ((a.HasValue != b.HasValue)) {
                    this.事業期間_自Field = value;
                    this.OnPropertyChanged("事業期間_自");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 事業期間_至 {
            get {
                return this.事業期間_至Field;
            }
            set {
                System.Nullable<System.DateTime> a = this.事業期間_至Field;
                System.Nullable<System.DateTime> b = value;
                if (((a.HasValue == true) 
                            && (b.HasValue == true))) {
                    if ((a.Value.Equals(b.Value) == false)) {
                        this.事業期間_至Field = value;
                        this.OnPropertyChanged("事業期間_至");
                    }
                }
                else if ((a.HasValue != b.HasValue)) {
                    this.事業期間_至Field = value;
                    this.OnPropertyChanged("事業期間_至");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_01B {
            get {
                return this.貸借金額_資産_01BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_01BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_01BField = value;
                    this.OnPropertyChanged("貸借金額_資産_01B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_01E {
            get {
                return this.貸借金額_資産_01EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_01EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_01EField = value;
                    this.OnPropertyChanged("貸借金額_資産_01E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_02B {
            get {
                return this.貸借金額_資産_02BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_02BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_02BField = value;
                    this.OnPropertyChanged("貸借金額_資産_02B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_02E {
            get {
                return this.貸借金額_資産_02EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_02EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_02EField = value;
                    this.OnPropertyChanged("貸借金額_資産_02E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_03B {
            get {
                return this.貸借金額_資産_03BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_03BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_03BField = value;
                    this.OnPropertyChanged("貸借金額_資産_03B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_03E {
            get {
                return this.貸借金額_資産_03EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_03EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_03EField = value;
                    this.OnPropertyChanged("貸借金額_資産_03E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_04B {
            get {
                return this.貸借金額_資産_04BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_04BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_04BField = value;
                    this.OnPropertyChanged("貸借金額_資産_04B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_04E {
            get {
                return this.貸借金額_資産_04EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_04EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_04EField = value;
                    this.OnPropertyChanged("貸借金額_資産_04E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_05B {
            get {
                return this.貸借金額_資産_05BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_05BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_05BField = value;
                    this.OnPropertyChanged("貸借金額_資産_05B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_05E {
            get {
                return this.貸借金額_資産_05EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_05EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_05EField = value;
                    this.OnPropertyChanged("貸借金額_資産_05E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_06B {
            get {
                return this.貸借金額_資産_06BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_06BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_06BField = value;
                    this.OnPropertyChanged("貸借金額_資産_06B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_06E {
            get {
                return this.貸借金額_資産_06EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_06EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_06EField = value;
                    this.OnPropertyChanged("貸借金額_資産_06E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_07B {
            get {
                return this.貸借金額_資産_07BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_07BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_07BField = value;
                    this.OnPropertyChanged("貸借金額_資産_07B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_07E {
            get {
                return this.貸借金額_資産_07EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_07EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_07EField = value;
                    this.OnPropertyChanged("貸借金額_資産_07E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_08B {
            get {
                return this.貸借金額_資産_08BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_08BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_08BField = value;
                    this.OnPropertyChanged("貸借金額_資産_08B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_08E {
            get {
                return this.貸借金額_資産_08EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_08EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_08EField = value;
                    this.OnPropertyChanged("貸借金額_資産_08E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_09B {
            get {
                return this.貸借金額_資産_09BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_09BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_09BField = value;
                    this.OnPropertyChanged("貸借金額_資産_09B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_09E {
            get {
                return this.貸借金額_資産_09EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_09EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_09EField = value;
                    this.OnPropertyChanged("貸借金額_資産_09E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_10B {
            get {
                return this.貸借金額_資産_10BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_10BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_10BField = value;
                    this.OnPropertyChanged("貸借金額_資産_10B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_10E {
            get {
                return this.貸借金額_資産_10EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_10EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_10EField = value;
                    this.OnPropertyChanged("貸借金額_資産_10E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_11B {
            get {
                return this.貸借金額_資産_11BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_11BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_11BField = value;
                    this.OnPropertyChanged("貸借金額_資産_11B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_11E {
            get {
                return this.貸借金額_資産_11EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_11EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_11EField = value;
                    this.OnPropertyChanged("貸借金額_資産_11E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_12B {
            get {
                return this.貸借金額_資産_12BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_12BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_12BField = value;
                    this.OnPropertyChanged("貸借金額_資産_12B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_12E {
            get {
                return this.貸借金額_資産_12EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_12EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_12EField = value;
                    this.OnPropertyChanged("貸借金額_資産_12E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_13B {
            get {
                return this.貸借金額_資産_13BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_13BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_13BField = value;
                    this.OnPropertyChanged("貸借金額_資産_13B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_13E {
            get {
                return this.貸借金額_資産_13EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_13EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_13EField = value;
                    this.OnPropertyChanged("貸借金額_資産_13E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_14B {
            get {
                return this.貸借金額_資産_14BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_14BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_14BField = value;
                    this.OnPropertyChanged("貸借金額_資産_14B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_14E {
            get {
                return this.貸借金額_資産_14EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_14EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_14EField = value;
                    this.OnPropertyChanged("貸借金額_資産_14E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_15B {
            get {
                return this.貸借金額_資産_15BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_15BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_15BField = value;
                    this.OnPropertyChanged("貸借金額_資産_15B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_15E {
            get {
                return this.貸借金額_資産_15EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_15EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_15EField = value;
                    this.OnPropertyChanged("貸借金額_資産_15E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_16B {
            get {
                return this.貸借金額_資産_16BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_16BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_16BField = value;
                    this.OnPropertyChanged("貸借金額_資産_16B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_16E {
            get {
                return this.貸借金額_資産_16EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_16EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_16EField = value;
                    this.OnPropertyChanged("貸借金額_資産_16E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_17B {
            get {
                return this.貸借金額_資産_17BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_17BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_17BField = value;
                    this.OnPropertyChanged("貸借金額_資産_17B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_17E {
            get {
                return this.貸借金額_資産_17EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_17EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_17EField = value;
                    this.OnPropertyChanged("貸借金額_資産_17E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_18B {
            get {
                return this.貸借金額_資産_18BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_18BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_18BField = value;
                    this.OnPropertyChanged("貸借金額_資産_18B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_18E {
            get {
                return this.貸借金額_資産_18EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_18EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_18EField = value;
                    this.OnPropertyChanged("貸借金額_資産_18E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_19B {
            get {
                return this.貸借金額_資産_19BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_19BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_19BField = value;
                    this.OnPropertyChanged("貸借金額_資産_19B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_19E {
            get {
                return this.貸借金額_資産_19EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_19EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_19EField = value;
                    this.OnPropertyChanged("貸借金額_資産_19E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_20B {
            get {
                return this.貸借金額_資産_20BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_20BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_20BField = value;
                    this.OnPropertyChanged("貸借金額_資産_20B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_20E {
            get {
                return this.貸借金額_資産_20EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_20EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_20EField = value;
                    this.OnPropertyChanged("貸借金額_資産_20E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_21B {
            get {
                return this.貸借金額_資産_21BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_21BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_21BField = value;
                    this.OnPropertyChanged("貸借金額_資産_21B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_21E {
            get {
                return this.貸借金額_資産_21EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_21EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_21EField = value;
                    this.OnPropertyChanged("貸借金額_資産_21E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_22B {
            get {
                return this.貸借金額_資産_22BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_22BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_22BField = value;
                    this.OnPropertyChanged("貸借金額_資産_22B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_22E {
            get {
                return this.貸借金額_資産_22EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_22EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_22EField = value;
                    this.OnPropertyChanged("貸借金額_資産_22E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_23B {
            get {
                return this.貸借金額_資産_23BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_23BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_23BField = value;
                    this.OnPropertyChanged("貸借金額_資産_23B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_23E {
            get {
                return this.貸借金額_資産_23EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_23EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_23EField = value;
                    this.OnPropertyChanged("貸借金額_資産_23E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_24E {
            get {
                return this.貸借金額_資産_24EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_24EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_24EField = value;
                    this.OnPropertyChanged("貸借金額_資産_24E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_合計B {
            get {
                return this.貸借金額_資産_合計BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_合計BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_合計BField = value;
                    this.OnPropertyChanged("貸借金額_資産_合計B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_資産_合計E {
            get {
                return this.貸借金額_資産_合計EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_資産_合計EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_資産_合計EField = value;
                    this.OnPropertyChanged("貸借金額_資産_合計E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_01B {
            get {
                return this.貸借金額_負債資本_01BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_01BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_01BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_01B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_01E {
            get {
                return this.貸借金額_負債資本_01EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_01EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_01EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_01E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_02B {
            get {
                return this.貸借金額_負債資本_02BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_02BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_02BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_02B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_02E {
            get {
                return this.貸借金額_負債資本_02EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_02EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_02EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_02E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_03B {
            get {
                return this.貸借金額_負債資本_03BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_03BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_03BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_03B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_03E {
            get {
                return this.貸借金額_負債資本_03EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_03EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_03EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_03E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_04B {
            get {
                return this.貸借金額_負債資本_04BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_04BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_04BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_04B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_04E {
            get {
                return this.貸借金額_負債資本_04EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_04EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_04EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_04E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_05B {
            get {
                return this.貸借金額_負債資本_05BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_05BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_05BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_05B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_05E {
            get {
                return this.貸借金額_負債資本_05EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_05EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_05EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_05E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_06B {
            get {
                return this.貸借金額_負債資本_06BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_06BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_06BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_06B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_06E {
            get {
                return this.貸借金額_負債資本_06EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_06EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_06EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_06E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_07B {
            get {
                return this.貸借金額_負債資本_07BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_07BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_07BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_07B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_07E {
            get {
                return this.貸借金額_負債資本_07EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_07EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_07EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_07E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_08B {
            get {
                return this.貸借金額_負債資本_08BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_08BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_08BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_08B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_08E {
            get {
                return this.貸借金額_負債資本_08EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_08EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_08EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_08E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_09B {
            get {
                return this.貸借金額_負債資本_09BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_09BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_09BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_09B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_09E {
            get {
                return this.貸借金額_負債資本_09EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_09EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_09EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_09E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_10B {
            get {
                return this.貸借金額_負債資本_10BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_10BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_10BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_10B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_10E {
            get {
                return this.貸借金額_負債資本_10EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_10EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_10EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_10E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=71)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_11B {
            get {
                return this.貸借金額_負債資本_11BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_11BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_11BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_11B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=72)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_11E {
            get {
                return this.貸借金額_負債資本_11EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_11EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_11EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_11E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=73)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_12B {
            get {
                return this.貸借金額_負債資本_12BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_12BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_12BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_12B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=74)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_12E {
            get {
                return this.貸借金額_負債資本_12EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_12EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_12EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_12E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=75)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_13B {
            get {
                return this.貸借金額_負債資本_13BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_13BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_13BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_13B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=76)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_13E {
            get {
                return this.貸借金額_負債資本_13EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_13EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_13EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_13E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=77)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_14B {
            get {
                return this.貸借金額_負債資本_14BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_14BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_14BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_14B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=78)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_14E {
            get {
                return this.貸借金額_負債資本_14EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_14EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_14EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_14E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=79)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_15B {
            get {
                return this.貸借金額_負債資本_15BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_15BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_15BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_15B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=80)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_15E {
            get {
                return this.貸借金額_負債資本_15EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_15EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_15EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_15E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=81)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_16B {
            get {
                return this.貸借金額_負債資本_16BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_16BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_16BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_16B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=82)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_16E {
            get {
                return this.貸借金額_負債資本_16EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_16EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_16EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_16E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=83)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_17B {
            get {
                return this.貸借金額_負債資本_17BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_17BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_17BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_17B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=84)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_17E {
            get {
                return this.貸借金額_負債資本_17EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_17EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_17EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_17E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=85)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_18B {
            get {
                return this.貸借金額_負債資本_18BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_18BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_18BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_18B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=86)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_18E {
            get {
                return this.貸借金額_負債資本_18EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_18EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_18EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_18E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=87)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_19B {
            get {
                return this.貸借金額_負債資本_19BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_19BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_19BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_19B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=88)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_19E {
            get {
                return this.貸借金額_負債資本_19EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_19EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_19EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_19E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=89)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_20B {
            get {
                return this.貸借金額_負債資本_20BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_20BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_20BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_20B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=90)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_20E {
            get {
                return this.貸借金額_負債資本_20EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_20EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_20EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_20E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=91)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_21B {
            get {
                return this.貸借金額_負債資本_21BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_21BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_21BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_21B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=92)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_21E {
            get {
                return this.貸借金額_負債資本_21EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_21EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_21EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_21E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=93)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_22E {
            get {
                return this.貸借金額_負債資本_22EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_22EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_22EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_22E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=94)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_23B {
            get {
                return this.貸借金額_負債資本_23BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_23BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_23BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_23B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=95)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_23E {
            get {
                return this.貸借金額_負債資本_23EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_23EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_23EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_23E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=96)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_24E {
            get {
                return this.貸借金額_負債資本_24EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_24EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_24EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_24E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=97)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_合計B {
            get {
                return this.貸借金額_負債資本_合計BField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_合計BField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_合計BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_合計B");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=98)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 貸借金額_負債資本_合計E {
            get {
                return this.貸借金額_負債資本_合計EField;
            }
            set {
                System.Nullable<decimal> a = this.貸借金額_負債資本_合計EField;
                System.Nullable<decimal> b = value;
                if ((a.GetValueOrDefault() == b.GetValueOrDefault() 
                            && a.HasValue == b.HasValue) == false) {
                    this.貸借金額_負債資本_合計EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_合計E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=99)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=100)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=101)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=102)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=103)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=104)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_04 {
            get {
                return this.貸借名称_負債資本_04Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_04Field, value) != true)) {
                    this.貸借名称_負債資本_04Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_04");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=105)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_05 {
            get {
                return this.貸借名称_負債資本_05Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_05Field, value) != true)) {
                    this.貸借名称_負債資本_05Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_05");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=106)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=107)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=108)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=109)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=110)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=111)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=112)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=113)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=114)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 貸借名称_負債資本_14 {
            get {
                return this.貸借名称_負債資本_14Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_負債資本_14Field, value) != true)) {
                    this.貸借名称_負債資本_14Field = value;
                    this.OnPropertyChanged("貸借名称_負債資本_14");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=115)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=116)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=117)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=118)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=119)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=120)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=121)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("特殊事情", Order=122)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page4特殊事情> 特殊事情 {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=123)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 貸借対照表表示可否 {
            get {
                return this.貸借対照表表示可否Field;
            }
            set {
                if ((this.貸借対照表表示可否Field.Equals(value) != true)) {
                    this.貸借対照表表示可否Field = value;
                    this.OnPropertyChanged("貸借対照表表示可否");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
