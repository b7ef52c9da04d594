namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [DataContractAttribute(Name="青色申告決算書_一般用Page4")]
    public class 青色申告決算書_一般用Page4 : object, System.ComponentModel.INotifyPropertyChanged {
        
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

        private 決算書項目名称Type 貸借名称_資産_17Field;

        private 決算書項目名称Type 貸借名称_資産_18Field;

        private 決算書項目名称Type 貸借名称_資産_19Field;

        private 決算書項目名称Type 貸借名称_資産_20Field;

        private 決算書項目名称Type 貸借名称_資産_21Field;

        private 決算書項目名称Type 貸借名称_資産_22Field;

        private 決算書項目名称Type 貸借名称_資産_23Field;
        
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
        
        private System.Nullable<decimal> 製造金額_01Field;
        
        private System.Nullable<decimal> 製造金額_02Field;
        
        private System.Nullable<decimal> 製造金額_03Field;
        
        private System.Nullable<decimal> 製造金額_04Field;
        
        private System.Nullable<decimal> 製造金額_05Field;
        
        private System.Nullable<decimal> 製造金額_06Field;
        
        private System.Nullable<decimal> 製造金額_07Field;
        
        private System.Nullable<decimal> 製造金額_08Field;
        
        private System.Nullable<decimal> 製造金額_09Field;
        
        private System.Nullable<decimal> 製造金額_10Field;
        
        private System.Nullable<decimal> 製造金額_11Field;
        
        private System.Nullable<decimal> 製造金額_12Field;
        
        private System.Nullable<decimal> 製造金額_13Field;
        
        private System.Nullable<decimal> 製造金額_14Field;
        
        private System.Nullable<decimal> 製造金額_15Field;
        
        private System.Nullable<decimal> 製造金額_16Field;
        
        private System.Nullable<decimal> 製造金額_17Field;
        
        private System.Nullable<decimal> 製造金額_18Field;
        
        private System.Nullable<decimal> 製造金額_19Field;
        
        private System.Nullable<decimal> 製造金額_20Field;
        
        private System.Nullable<decimal> 製造金額_21Field;
        
        private System.Nullable<decimal> 製造金額_22Field;
        
        private System.Nullable<decimal> 製造金額_23Field;
        
        private System.Nullable<decimal> 製造金額_24Field;
        
        private System.Nullable<decimal> 製造金額_25Field;
        
        private System.Nullable<decimal> 製造金額_26Field;
        
        private 決算書項目名称Type 製造名称_12Field;
        
        private 決算書項目名称Type 製造名称_13Field;
        
        private 決算書項目名称Type 製造名称_14Field;
        
        private 決算書項目名称Type 製造名称_15Field;
        
        private 決算書項目名称Type 製造名称_16Field;
        
        private 決算書項目名称Type 製造名称_17Field;
        
        private 決算書項目名称Type 製造名称_18Field;

        private 決算書項目名称Type 製造名称_19Field;

        private bool 製造原価科目使用可否Field;

        public 青色申告決算書_一般用Page4() {

            this.製造名称_19Field = new 決算書項目名称Type();
            this.製造名称_18Field = new 決算書項目名称Type();
            this.製造名称_17Field = new 決算書項目名称Type();
            this.製造名称_16Field = new 決算書項目名称Type();
            this.製造名称_15Field = new 決算書項目名称Type();
            this.製造名称_14Field = new 決算書項目名称Type();
            this.製造名称_13Field = new 決算書項目名称Type();
            this.製造名称_12Field = new 決算書項目名称Type();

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

            this.貸借名称_資産_23Field = new 決算書項目名称Type();
            this.貸借名称_資産_22Field = new 決算書項目名称Type();
            this.貸借名称_資産_21Field = new 決算書項目名称Type();
            this.貸借名称_資産_20Field = new 決算書項目名称Type();
            this.貸借名称_資産_19Field = new 決算書項目名称Type();
            this.貸借名称_資産_18Field = new 決算書項目名称Type();
            this.貸借名称_資産_17Field = new 決算書項目名称Type();
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=0)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_01B {
            get {
                return this.貸借金額_資産_01BField;
            }
            set {
                if ((this.貸借金額_資産_01BField.Equals(value) != true)) {
                    this.貸借金額_資産_01BField = value;
                    this.OnPropertyChanged("貸借金額_資産_01B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=1)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_01E {
            get {
                return this.貸借金額_資産_01EField;
            }
            set {
                if ((this.貸借金額_資産_01EField.Equals(value) != true)) {
                    this.貸借金額_資産_01EField = value;
                    this.OnPropertyChanged("貸借金額_資産_01E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=2)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_02B {
            get {
                return this.貸借金額_資産_02BField;
            }
            set {
                if ((this.貸借金額_資産_02BField.Equals(value) != true)) {
                    this.貸借金額_資産_02BField = value;
                    this.OnPropertyChanged("貸借金額_資産_02B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=3)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_02E {
            get {
                return this.貸借金額_資産_02EField;
            }
            set {
                if ((this.貸借金額_資産_02EField.Equals(value) != true)) {
                    this.貸借金額_資産_02EField = value;
                    this.OnPropertyChanged("貸借金額_資産_02E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=4)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_03B {
            get {
                return this.貸借金額_資産_03BField;
            }
            set {
                if ((this.貸借金額_資産_03BField.Equals(value) != true)) {
                    this.貸借金額_資産_03BField = value;
                    this.OnPropertyChanged("貸借金額_資産_03B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=5)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_03E {
            get {
                return this.貸借金額_資産_03EField;
            }
            set {
                if ((this.貸借金額_資産_03EField.Equals(value) != true)) {
                    this.貸借金額_資産_03EField = value;
                    this.OnPropertyChanged("貸借金額_資産_03E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=6)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_04B {
            get {
                return this.貸借金額_資産_04BField;
            }
            set {
                if ((this.貸借金額_資産_04BField.Equals(value) != true)) {
                    this.貸借金額_資産_04BField = value;
                    this.OnPropertyChanged("貸借金額_資産_04B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=7)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_04E {
            get {
                return this.貸借金額_資産_04EField;
            }
            set {
                if ((this.貸借金額_資産_04EField.Equals(value) != true)) {
                    this.貸借金額_資産_04EField = value;
                    this.OnPropertyChanged("貸借金額_資産_04E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=8)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_05B {
            get {
                return this.貸借金額_資産_05BField;
            }
            set {
                if ((this.貸借金額_資産_05BField.Equals(value) != true)) {
                    this.貸借金額_資産_05BField = value;
                    this.OnPropertyChanged("貸借金額_資産_05B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=9)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_05E {
            get {
                return this.貸借金額_資産_05EField;
            }
            set {
                if ((this.貸借金額_資産_05EField.Equals(value) != true)) {
                    this.貸借金額_資産_05EField = value;
                    this.OnPropertyChanged("貸借金額_資産_05E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=10)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_06B {
            get {
                return this.貸借金額_資産_06BField;
            }
            set {
                if ((this.貸借金額_資産_06BField.Equals(value) != true)) {
                    this.貸借金額_資産_06BField = value;
                    this.OnPropertyChanged("貸借金額_資産_06B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=11)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_06E {
            get {
                return this.貸借金額_資産_06EField;
            }
            set {
                if ((this.貸借金額_資産_06EField.Equals(value) != true)) {
                    this.貸借金額_資産_06EField = value;
                    this.OnPropertyChanged("貸借金額_資産_06E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=12)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_07B {
            get {
                return this.貸借金額_資産_07BField;
            }
            set {
                if ((this.貸借金額_資産_07BField.Equals(value) != true)) {
                    this.貸借金額_資産_07BField = value;
                    this.OnPropertyChanged("貸借金額_資産_07B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=13)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_07E {
            get {
                return this.貸借金額_資産_07EField;
            }
            set {
                if ((this.貸借金額_資産_07EField.Equals(value) != true)) {
                    this.貸借金額_資産_07EField = value;
                    this.OnPropertyChanged("貸借金額_資産_07E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=14)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_08B {
            get {
                return this.貸借金額_資産_08BField;
            }
            set {
                if ((this.貸借金額_資産_08BField.Equals(value) != true)) {
                    this.貸借金額_資産_08BField = value;
                    this.OnPropertyChanged("貸借金額_資産_08B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=15)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_08E {
            get {
                return this.貸借金額_資産_08EField;
            }
            set {
                if ((this.貸借金額_資産_08EField.Equals(value) != true)) {
                    this.貸借金額_資産_08EField = value;
                    this.OnPropertyChanged("貸借金額_資産_08E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=16)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_09B {
            get {
                return this.貸借金額_資産_09BField;
            }
            set {
                if ((this.貸借金額_資産_09BField.Equals(value) != true)) {
                    this.貸借金額_資産_09BField = value;
                    this.OnPropertyChanged("貸借金額_資産_09B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=17)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_09E {
            get {
                return this.貸借金額_資産_09EField;
            }
            set {
                if ((this.貸借金額_資産_09EField.Equals(value) != true)) {
                    this.貸借金額_資産_09EField = value;
                    this.OnPropertyChanged("貸借金額_資産_09E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=18)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_10B {
            get {
                return this.貸借金額_資産_10BField;
            }
            set {
                if ((this.貸借金額_資産_10BField.Equals(value) != true)) {
                    this.貸借金額_資産_10BField = value;
                    this.OnPropertyChanged("貸借金額_資産_10B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=19)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_10E {
            get {
                return this.貸借金額_資産_10EField;
            }
            set {
                if ((this.貸借金額_資産_10EField.Equals(value) != true)) {
                    this.貸借金額_資産_10EField = value;
                    this.OnPropertyChanged("貸借金額_資産_10E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=20)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_11B {
            get {
                return this.貸借金額_資産_11BField;
            }
            set {
                if ((this.貸借金額_資産_11BField.Equals(value) != true)) {
                    this.貸借金額_資産_11BField = value;
                    this.OnPropertyChanged("貸借金額_資産_11B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=21)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_11E {
            get {
                return this.貸借金額_資産_11EField;
            }
            set {
                if ((this.貸借金額_資産_11EField.Equals(value) != true)) {
                    this.貸借金額_資産_11EField = value;
                    this.OnPropertyChanged("貸借金額_資産_11E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=22)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_12B {
            get {
                return this.貸借金額_資産_12BField;
            }
            set {
                if ((this.貸借金額_資産_12BField.Equals(value) != true)) {
                    this.貸借金額_資産_12BField = value;
                    this.OnPropertyChanged("貸借金額_資産_12B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=23)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_12E {
            get {
                return this.貸借金額_資産_12EField;
            }
            set {
                if ((this.貸借金額_資産_12EField.Equals(value) != true)) {
                    this.貸借金額_資産_12EField = value;
                    this.OnPropertyChanged("貸借金額_資産_12E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=24)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_13B {
            get {
                return this.貸借金額_資産_13BField;
            }
            set {
                if ((this.貸借金額_資産_13BField.Equals(value) != true)) {
                    this.貸借金額_資産_13BField = value;
                    this.OnPropertyChanged("貸借金額_資産_13B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=25)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_13E {
            get {
                return this.貸借金額_資産_13EField;
            }
            set {
                if ((this.貸借金額_資産_13EField.Equals(value) != true)) {
                    this.貸借金額_資産_13EField = value;
                    this.OnPropertyChanged("貸借金額_資産_13E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=26)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_14B {
            get {
                return this.貸借金額_資産_14BField;
            }
            set {
                if ((this.貸借金額_資産_14BField.Equals(value) != true)) {
                    this.貸借金額_資産_14BField = value;
                    this.OnPropertyChanged("貸借金額_資産_14B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=27)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_14E {
            get {
                return this.貸借金額_資産_14EField;
            }
            set {
                if ((this.貸借金額_資産_14EField.Equals(value) != true)) {
                    this.貸借金額_資産_14EField = value;
                    this.OnPropertyChanged("貸借金額_資産_14E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=28)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_15B {
            get {
                return this.貸借金額_資産_15BField;
            }
            set {
                if ((this.貸借金額_資産_15BField.Equals(value) != true)) {
                    this.貸借金額_資産_15BField = value;
                    this.OnPropertyChanged("貸借金額_資産_15B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=29)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_15E {
            get {
                return this.貸借金額_資産_15EField;
            }
            set {
                if ((this.貸借金額_資産_15EField.Equals(value) != true)) {
                    this.貸借金額_資産_15EField = value;
                    this.OnPropertyChanged("貸借金額_資産_15E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=30)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_16B {
            get {
                return this.貸借金額_資産_16BField;
            }
            set {
                if ((this.貸借金額_資産_16BField.Equals(value) != true)) {
                    this.貸借金額_資産_16BField = value;
                    this.OnPropertyChanged("貸借金額_資産_16B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=31)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_16E {
            get {
                return this.貸借金額_資産_16EField;
            }
            set {
                if ((this.貸借金額_資産_16EField.Equals(value) != true)) {
                    this.貸借金額_資産_16EField = value;
                    this.OnPropertyChanged("貸借金額_資産_16E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=32)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_17B {
            get {
                return this.貸借金額_資産_17BField;
            }
            set {
                if ((this.貸借金額_資産_17BField.Equals(value) != true)) {
                    this.貸借金額_資産_17BField = value;
                    this.OnPropertyChanged("貸借金額_資産_17B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=33)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_17E {
            get {
                return this.貸借金額_資産_17EField;
            }
            set {
                if ((this.貸借金額_資産_17EField.Equals(value) != true)) {
                    this.貸借金額_資産_17EField = value;
                    this.OnPropertyChanged("貸借金額_資産_17E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=34)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_18B {
            get {
                return this.貸借金額_資産_18BField;
            }
            set {
                if ((this.貸借金額_資産_18BField.Equals(value) != true)) {
                    this.貸借金額_資産_18BField = value;
                    this.OnPropertyChanged("貸借金額_資産_18B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=35)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_18E {
            get {
                return this.貸借金額_資産_18EField;
            }
            set {
                if ((this.貸借金額_資産_18EField.Equals(value) != true)) {
                    this.貸借金額_資産_18EField = value;
                    this.OnPropertyChanged("貸借金額_資産_18E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=36)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_19B {
            get {
                return this.貸借金額_資産_19BField;
            }
            set {
                if ((this.貸借金額_資産_19BField.Equals(value) != true)) {
                    this.貸借金額_資産_19BField = value;
                    this.OnPropertyChanged("貸借金額_資産_19B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=37)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_19E {
            get {
                return this.貸借金額_資産_19EField;
            }
            set {
                if ((this.貸借金額_資産_19EField.Equals(value) != true)) {
                    this.貸借金額_資産_19EField = value;
                    this.OnPropertyChanged("貸借金額_資産_19E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=38)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_20B {
            get {
                return this.貸借金額_資産_20BField;
            }
            set {
                if ((this.貸借金額_資産_20BField.Equals(value) != true)) {
                    this.貸借金額_資産_20BField = value;
                    this.OnPropertyChanged("貸借金額_資産_20B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=39)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_20E {
            get {
                return this.貸借金額_資産_20EField;
            }
            set {
                if ((this.貸借金額_資産_20EField.Equals(value) != true)) {
                    this.貸借金額_資産_20EField = value;
                    this.OnPropertyChanged("貸借金額_資産_20E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=40)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_21B {
            get {
                return this.貸借金額_資産_21BField;
            }
            set {
                if ((this.貸借金額_資産_21BField.Equals(value) != true)) {
                    this.貸借金額_資産_21BField = value;
                    this.OnPropertyChanged("貸借金額_資産_21B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=41)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_21E {
            get {
                return this.貸借金額_資産_21EField;
            }
            set {
                if ((this.貸借金額_資産_21EField.Equals(value) != true)) {
                    this.貸借金額_資産_21EField = value;
                    this.OnPropertyChanged("貸借金額_資産_21E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=42)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_22B {
            get {
                return this.貸借金額_資産_22BField;
            }
            set {
                if ((this.貸借金額_資産_22BField.Equals(value) != true)) {
                    this.貸借金額_資産_22BField = value;
                    this.OnPropertyChanged("貸借金額_資産_22B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=43)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_22E {
            get {
                return this.貸借金額_資産_22EField;
            }
            set {
                if ((this.貸借金額_資産_22EField.Equals(value) != true)) {
                    this.貸借金額_資産_22EField = value;
                    this.OnPropertyChanged("貸借金額_資産_22E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=44)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_23B {
            get {
                return this.貸借金額_資産_23BField;
            }
            set {
                if ((this.貸借金額_資産_23BField.Equals(value) != true)) {
                    this.貸借金額_資産_23BField = value;
                    this.OnPropertyChanged("貸借金額_資産_23B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=45)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_23E {
            get {
                return this.貸借金額_資産_23EField;
            }
            set {
                if ((this.貸借金額_資産_23EField.Equals(value) != true)) {
                    this.貸借金額_資産_23EField = value;
                    this.OnPropertyChanged("貸借金額_資産_23E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=46)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_24E {
            get {
                return this.貸借金額_資産_24EField;
            }
            set {
                if ((this.貸借金額_資産_24EField.Equals(value) != true)) {
                    this.貸借金額_資産_24EField = value;
                    this.OnPropertyChanged("貸借金額_資産_24E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=47)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_合計B {
            get {
                return this.貸借金額_資産_合計BField;
            }
            set {
                if ((this.貸借金額_資産_合計BField.Equals(value) != true)) {
                    this.貸借金額_資産_合計BField = value;
                    this.OnPropertyChanged("貸借金額_資産_合計B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=48)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_資産_合計E {
            get {
                return this.貸借金額_資産_合計EField;
            }
            set {
                if ((this.貸借金額_資産_合計EField.Equals(value) != true)) {
                    this.貸借金額_資産_合計EField = value;
                    this.OnPropertyChanged("貸借金額_資産_合計E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=49)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_01B {
            get {
                return this.貸借金額_負債資本_01BField;
            }
            set {
                if ((this.貸借金額_負債資本_01BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_01BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_01B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=50)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_01E {
            get {
                return this.貸借金額_負債資本_01EField;
            }
            set {
                if ((this.貸借金額_負債資本_01EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_01EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_01E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=51)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_02B {
            get {
                return this.貸借金額_負債資本_02BField;
            }
            set {
                if ((this.貸借金額_負債資本_02BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_02BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_02B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=52)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_02E {
            get {
                return this.貸借金額_負債資本_02EField;
            }
            set {
                if ((this.貸借金額_負債資本_02EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_02EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_02E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=53)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_03B {
            get {
                return this.貸借金額_負債資本_03BField;
            }
            set {
                if ((this.貸借金額_負債資本_03BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_03BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_03B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=54)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_03E {
            get {
                return this.貸借金額_負債資本_03EField;
            }
            set {
                if ((this.貸借金額_負債資本_03EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_03EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_03E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=55)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_04B {
            get {
                return this.貸借金額_負債資本_04BField;
            }
            set {
                if ((this.貸借金額_負債資本_04BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_04BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_04B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=56)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_04E {
            get {
                return this.貸借金額_負債資本_04EField;
            }
            set {
                if ((this.貸借金額_負債資本_04EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_04EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_04E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=57)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_05B {
            get {
                return this.貸借金額_負債資本_05BField;
            }
            set {
                if ((this.貸借金額_負債資本_05BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_05BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_05B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=58)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_05E {
            get {
                return this.貸借金額_負債資本_05EField;
            }
            set {
                if ((this.貸借金額_負債資本_05EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_05EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_05E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=59)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_06B {
            get {
                return this.貸借金額_負債資本_06BField;
            }
            set {
                if ((this.貸借金額_負債資本_06BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_06BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_06B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=60)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_06E {
            get {
                return this.貸借金額_負債資本_06EField;
            }
            set {
                if ((this.貸借金額_負債資本_06EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_06EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_06E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=61)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_07B {
            get {
                return this.貸借金額_負債資本_07BField;
            }
            set {
                if ((this.貸借金額_負債資本_07BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_07BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_07B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=62)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_07E {
            get {
                return this.貸借金額_負債資本_07EField;
            }
            set {
                if ((this.貸借金額_負債資本_07EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_07EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_07E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=63)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_08B {
            get {
                return this.貸借金額_負債資本_08BField;
            }
            set {
                if ((this.貸借金額_負債資本_08BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_08BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_08B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=64)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_08E {
            get {
                return this.貸借金額_負債資本_08EField;
            }
            set {
                if ((this.貸借金額_負債資本_08EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_08EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_08E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=65)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_09B {
            get {
                return this.貸借金額_負債資本_09BField;
            }
            set {
                if ((this.貸借金額_負債資本_09BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_09BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_09B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=66)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_09E {
            get {
                return this.貸借金額_負債資本_09EField;
            }
            set {
                if ((this.貸借金額_負債資本_09EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_09EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_09E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=67)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_10B {
            get {
                return this.貸借金額_負債資本_10BField;
            }
            set {
                if ((this.貸借金額_負債資本_10BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_10BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_10B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=68)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_10E {
            get {
                return this.貸借金額_負債資本_10EField;
            }
            set {
                if ((this.貸借金額_負債資本_10EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_10EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_10E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=69)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_11B {
            get {
                return this.貸借金額_負債資本_11BField;
            }
            set {
                if ((this.貸借金額_負債資本_11BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_11BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_11B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=70)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_11E {
            get {
                return this.貸借金額_負債資本_11EField;
            }
            set {
                if ((this.貸借金額_負債資本_11EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_11EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_11E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=71)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_12B {
            get {
                return this.貸借金額_負債資本_12BField;
            }
            set {
                if ((this.貸借金額_負債資本_12BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_12BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_12B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=72)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_12E {
            get {
                return this.貸借金額_負債資本_12EField;
            }
            set {
                if ((this.貸借金額_負債資本_12EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_12EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_12E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=73)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_13B {
            get {
                return this.貸借金額_負債資本_13BField;
            }
            set {
                if ((this.貸借金額_負債資本_13BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_13BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_13B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=74)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_13E {
            get {
                return this.貸借金額_負債資本_13EField;
            }
            set {
                if ((this.貸借金額_負債資本_13EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_13EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_13E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=75)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_14B {
            get {
                return this.貸借金額_負債資本_14BField;
            }
            set {
                if ((this.貸借金額_負債資本_14BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_14BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_14B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=76)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_14E {
            get {
                return this.貸借金額_負債資本_14EField;
            }
            set {
                if ((this.貸借金額_負債資本_14EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_14EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_14E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=77)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_15B {
            get {
                return this.貸借金額_負債資本_15BField;
            }
            set {
                if ((this.貸借金額_負債資本_15BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_15BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_15B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=78)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_15E {
            get {
                return this.貸借金額_負債資本_15EField;
            }
            set {
                if ((this.貸借金額_負債資本_15EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_15EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_15E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=79)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_16B {
            get {
                return this.貸借金額_負債資本_16BField;
            }
            set {
                if ((this.貸借金額_負債資本_16BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_16BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_16B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=80)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_16E {
            get {
                return this.貸借金額_負債資本_16EField;
            }
            set {
                if ((this.貸借金額_負債資本_16EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_16EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_16E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=81)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_17B {
            get {
                return this.貸借金額_負債資本_17BField;
            }
            set {
                if ((this.貸借金額_負債資本_17BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_17BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_17B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=82)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_17E {
            get {
                return this.貸借金額_負債資本_17EField;
            }
            set {
                if ((this.貸借金額_負債資本_17EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_17EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_17E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=83)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_18B {
            get {
                return this.貸借金額_負債資本_18BField;
            }
            set {
                if ((this.貸借金額_負債資本_18BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_18BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_18B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=84)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_18E {
            get {
                return this.貸借金額_負債資本_18EField;
            }
            set {
                if ((this.貸借金額_負債資本_18EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_18EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_18E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=85)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_19B {
            get {
                return this.貸借金額_負債資本_19BField;
            }
            set {
                if ((this.貸借金額_負債資本_19BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_19BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_19B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=86)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_19E {
            get {
                return this.貸借金額_負債資本_19EField;
            }
            set {
                if ((this.貸借金額_負債資本_19EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_19EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_19E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=87)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_20B {
            get {
                return this.貸借金額_負債資本_20BField;
            }
            set {
                if ((this.貸借金額_負債資本_20BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_20BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_20B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=88)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_20E {
            get {
                return this.貸借金額_負債資本_20EField;
            }
            set {
                if ((this.貸借金額_負債資本_20EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_20EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_20E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=89)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_21B {
            get {
                return this.貸借金額_負債資本_21BField;
            }
            set {
                if ((this.貸借金額_負債資本_21BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_21BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_21B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=90)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_21E {
            get {
                return this.貸借金額_負債資本_21EField;
            }
            set {
                if ((this.貸借金額_負債資本_21EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_21EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_21E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=91)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_22E {
            get {
                return this.貸借金額_負債資本_22EField;
            }
            set {
                if ((this.貸借金額_負債資本_22EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_22EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_22E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=92)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_23B {
            get {
                return this.貸借金額_負債資本_23BField;
            }
            set {
                if ((this.貸借金額_負債資本_23BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_23BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_23B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=93)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_23E {
            get {
                return this.貸借金額_負債資本_23EField;
            }
            set {
                if ((this.貸借金額_負債資本_23EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_23EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_23E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=94)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_24E {
            get {
                return this.貸借金額_負債資本_24EField;
            }
            set {
                if ((this.貸借金額_負債資本_24EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_24EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_24E");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=95)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_合計B {
            get {
                return this.貸借金額_負債資本_合計BField;
            }
            set {
                if ((this.貸借金額_負債資本_合計BField.Equals(value) != true)) {
                    this.貸借金額_負債資本_合計BField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_合計B");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=96)]
        [DataMember]
        public System.Nullable<decimal> 貸借金額_負債資本_合計E {
            get {
                return this.貸借金額_負債資本_合計EField;
            }
            set {
                if ((this.貸借金額_負債資本_合計EField.Equals(value) != true)) {
                    this.貸借金額_負債資本_合計EField = value;
                    this.OnPropertyChanged("貸借金額_負債資本_合計E");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=97)]
        [DataMember]
        public 決算書項目名称Type 貸借名称_資産_17 {
            get {
                return this.貸借名称_資産_17Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_資産_17Field, value) != true)) {
                    this.貸借名称_資産_17Field = value;
                    this.OnPropertyChanged("貸借名称_資産_17");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=98)]
        [DataMember]
        public 決算書項目名称Type 貸借名称_資産_18 {
            get {
                return this.貸借名称_資産_18Field;
            }
            set {
                if ((object.ReferenceEquals(this.貸借名称_資産_18Field, value) != true)) {
                    this.貸借名称_資産_18Field = value;
                    this.OnPropertyChanged("貸借名称_資産_18");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=99)]
        [DataMember]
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
        [XmlElement(Order=100)]
        [DataMember]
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
        [XmlElement(Order=101)]
        [DataMember]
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
        [XmlElement(Order=102)]
        [DataMember]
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
        [XmlElement(Order=103)]
        [DataMember]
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
        [XmlElement(Order=104)]
        [DataMember]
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
        [XmlElement(Order=105)]
        [DataMember]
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
        [XmlElement(Order=106)]
        [DataMember]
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
        [XmlElement(Order=107)]
        [DataMember]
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
        [XmlElement(Order=108)]
        [DataMember]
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
        [XmlElement(Order=109)]
        [DataMember]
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
        [XmlElement(Order=110)]
        [DataMember]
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
        [XmlElement(Order=111)]
        [DataMember]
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
        [XmlElement(Order=112)]
        [DataMember]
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
        [XmlElement(Order=113)]
        [DataMember]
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
        [XmlElement(Order=114)]
        [DataMember]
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
        [XmlElement(Order=115)]
        [DataMember]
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
        [XmlElement(Order=116)]
        [DataMember]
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
        [XmlElement(Order=117)]
        [DataMember]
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
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=118)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_01 {
            get {
                return this.製造金額_01Field;
            }
            set {
                if ((this.製造金額_01Field.Equals(value) != true)) {
                    this.製造金額_01Field = value;
                    this.OnPropertyChanged("製造金額_01");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=119)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_02 {
            get {
                return this.製造金額_02Field;
            }
            set {
                if ((this.製造金額_02Field.Equals(value) != true)) {
                    this.製造金額_02Field = value;
                    this.OnPropertyChanged("製造金額_02");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=120)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_03 {
            get {
                return this.製造金額_03Field;
            }
            set {
                if ((this.製造金額_03Field.Equals(value) != true)) {
                    this.製造金額_03Field = value;
                    this.OnPropertyChanged("製造金額_03");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=121)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_04 {
            get {
                return this.製造金額_04Field;
            }
            set {
                if ((this.製造金額_04Field.Equals(value) != true)) {
                    this.製造金額_04Field = value;
                    this.OnPropertyChanged("製造金額_04");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=122)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_05 {
            get {
                return this.製造金額_05Field;
            }
            set {
                if ((this.製造金額_05Field.Equals(value) != true)) {
                    this.製造金額_05Field = value;
                    this.OnPropertyChanged("製造金額_05");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=123)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_06 {
            get {
                return this.製造金額_06Field;
            }
            set {
                if ((this.製造金額_06Field.Equals(value) != true)) {
                    this.製造金額_06Field = value;
                    this.OnPropertyChanged("製造金額_06");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=124)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_07 {
            get {
                return this.製造金額_07Field;
            }
            set {
                if ((this.製造金額_07Field.Equals(value) != true)) {
                    this.製造金額_07Field = value;
                    this.OnPropertyChanged("製造金額_07");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=125)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_08 {
            get {
                return this.製造金額_08Field;
            }
            set {
                if ((this.製造金額_08Field.Equals(value) != true)) {
                    this.製造金額_08Field = value;
                    this.OnPropertyChanged("製造金額_08");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=126)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_09 {
            get {
                return this.製造金額_09Field;
            }
            set {
                if ((this.製造金額_09Field.Equals(value) != true)) {
                    this.製造金額_09Field = value;
                    this.OnPropertyChanged("製造金額_09");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=127)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_10 {
            get {
                return this.製造金額_10Field;
            }
            set {
                if ((this.製造金額_10Field.Equals(value) != true)) {
                    this.製造金額_10Field = value;
                    this.OnPropertyChanged("製造金額_10");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=128)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_11 {
            get {
                return this.製造金額_11Field;
            }
            set {
                if ((this.製造金額_11Field.Equals(value) != true)) {
                    this.製造金額_11Field = value;
                    this.OnPropertyChanged("製造金額_11");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=129)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_12 {
            get {
                return this.製造金額_12Field;
            }
            set {
                if ((this.製造金額_12Field.Equals(value) != true)) {
                    this.製造金額_12Field = value;
                    this.OnPropertyChanged("製造金額_12");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=130)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_13 {
            get {
                return this.製造金額_13Field;
            }
            set {
                if ((this.製造金額_13Field.Equals(value) != true)) {
                    this.製造金額_13Field = value;
                    this.OnPropertyChanged("製造金額_13");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=131)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_14 {
            get {
                return this.製造金額_14Field;
            }
            set {
                if ((this.製造金額_14Field.Equals(value) != true)) {
                    this.製造金額_14Field = value;
                    this.OnPropertyChanged("製造金額_14");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=132)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_15 {
            get {
                return this.製造金額_15Field;
            }
            set {
                if ((this.製造金額_15Field.Equals(value) != true)) {
                    this.製造金額_15Field = value;
                    this.OnPropertyChanged("製造金額_15");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=133)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_16 {
            get {
                return this.製造金額_16Field;
            }
            set {
                if ((this.製造金額_16Field.Equals(value) != true)) {
                    this.製造金額_16Field = value;
                    this.OnPropertyChanged("製造金額_16");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=134)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_17 {
            get {
                return this.製造金額_17Field;
            }
            set {
                if ((this.製造金額_17Field.Equals(value) != true)) {
                    this.製造金額_17Field = value;
                    this.OnPropertyChanged("製造金額_17");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=135)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_18 {
            get {
                return this.製造金額_18Field;
            }
            set {
                if ((this.製造金額_18Field.Equals(value) != true)) {
                    this.製造金額_18Field = value;
                    this.OnPropertyChanged("製造金額_18");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=136)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_19 {
            get {
                return this.製造金額_19Field;
            }
            set {
                if ((this.製造金額_19Field.Equals(value) != true)) {
                    this.製造金額_19Field = value;
                    this.OnPropertyChanged("製造金額_19");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=137)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_20 {
            get {
                return this.製造金額_20Field;
            }
            set {
                if ((this.製造金額_20Field.Equals(value) != true)) {
                    this.製造金額_20Field = value;
                    this.OnPropertyChanged("製造金額_20");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=138)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_21 {
            get {
                return this.製造金額_21Field;
            }
            set {
                if ((this.製造金額_21Field.Equals(value) != true)) {
                    this.製造金額_21Field = value;
                    this.OnPropertyChanged("製造金額_21");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=139)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_22 {
            get {
                return this.製造金額_22Field;
            }
            set {
                if ((this.製造金額_22Field.Equals(value) != true)) {
                    this.製造金額_22Field = value;
                    this.OnPropertyChanged("製造金額_22");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=140)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_23 {
            get {
                return this.製造金額_23Field;
            }
            set {
                if ((this.製造金額_23Field.Equals(value) != true)) {
                    this.製造金額_23Field = value;
                    this.OnPropertyChanged("製造金額_23");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=141)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_24 {
            get {
                return this.製造金額_24Field;
            }
            set {
                if ((this.製造金額_24Field.Equals(value) != true)) {
                    this.製造金額_24Field = value;
                    this.OnPropertyChanged("製造金額_24");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=142)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_25 {
            get {
                return this.製造金額_25Field;
            }
            set {
                if ((this.製造金額_25Field.Equals(value) != true)) {
                    this.製造金額_25Field = value;
                    this.OnPropertyChanged("製造金額_25");
                }
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=143)]
        [DataMember]
        public System.Nullable<decimal> 製造金額_26 {
            get {
                return this.製造金額_26Field;
            }
            set {
                if ((this.製造金額_26Field.Equals(value) != true)) {
                    this.製造金額_26Field = value;
                    this.OnPropertyChanged("製造金額_26");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=144)]
        [DataMember]
        public 決算書項目名称Type 製造名称_12 {
            get {
                return this.製造名称_12Field;
            }
            set {
                if ((object.ReferenceEquals(this.製造名称_12Field, value) != true)) {
                    this.製造名称_12Field = value;
                    this.OnPropertyChanged("製造名称_12");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=145)]
        [DataMember]
        public 決算書項目名称Type 製造名称_13 {
            get {
                return this.製造名称_13Field;
            }
            set {
                if ((object.ReferenceEquals(this.製造名称_13Field, value) != true)) {
                    this.製造名称_13Field = value;
                    this.OnPropertyChanged("製造名称_13");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=146)]
        [DataMember]
        public 決算書項目名称Type 製造名称_14 {
            get {
                return this.製造名称_14Field;
            }
            set {
                if ((object.ReferenceEquals(this.製造名称_14Field, value) != true)) {
                    this.製造名称_14Field = value;
                    this.OnPropertyChanged("製造名称_14");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=147)]
        [DataMember]
        public 決算書項目名称Type 製造名称_15 {
            get {
                return this.製造名称_15Field;
            }
            set {
                if ((object.ReferenceEquals(this.製造名称_15Field, value) != true)) {
                    this.製造名称_15Field = value;
                    this.OnPropertyChanged("製造名称_15");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=148)]
        [DataMember]
        public 決算書項目名称Type 製造名称_16 {
            get {
                return this.製造名称_16Field;
            }
            set {
                if ((object.ReferenceEquals(this.製造名称_16Field, value) != true)) {
                    this.製造名称_16Field = value;
                    this.OnPropertyChanged("製造名称_16");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=149)]
        [DataMember]
        public 決算書項目名称Type 製造名称_17 {
            get {
                return this.製造名称_17Field;
            }
            set {
                if ((object.ReferenceEquals(this.製造名称_17Field, value) != true)) {
                    this.製造名称_17Field = value;
                    this.OnPropertyChanged("製造名称_17");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=150)]
        [DataMember]
        public 決算書項目名称Type 製造名称_18 {
            get {
                return this.製造名称_18Field;
            }
            set {
                if ((object.ReferenceEquals(this.製造名称_18Field, value) != true)) {
                    this.製造名称_18Field = value;
                    this.OnPropertyChanged("製造名称_18");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=151)]
        [DataMember]
        public 決算書項目名称Type 製造名称_19 {
            get {
                return this.製造名称_19Field;
            }
            set {
                if ((object.ReferenceEquals(this.製造名称_19Field, value) != true)) {
                    this.製造名称_19Field = value;
                    this.OnPropertyChanged("製造名称_19");
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order=152)]
        [DataMember]
        public bool 製造原価科目使用可否 {
            get {
                return this.製造原価科目使用可否Field;
            }
            set {
                if ((this.製造原価科目使用可否Field.Equals(value) != true)) {
                    this.製造原価科目使用可否Field = value;
                    this.OnPropertyChanged("製造原価科目使用可否");
                }
            }
        }
        #region XML機能向け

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
        public virtual int 製造金額_01_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_02_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_03_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_04_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_05_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_06_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_07_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_08_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_09_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_10_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_11_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_12_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_13_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_14_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_15_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_16_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_17_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_18_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_19_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_20_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_21_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_22_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_23_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_24_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_25_totalDigits {
            get {
                return 12;
            }
        }
        public virtual int 製造金額_26_totalDigits {
            get {
                return 12;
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
        public virtual int 製造金額_01_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_02_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_03_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_04_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_05_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_06_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_07_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_08_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_09_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_10_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_11_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_12_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_13_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_14_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_15_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_16_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_17_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_18_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_19_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_20_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_21_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_22_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_23_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_24_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_25_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 製造金額_26_fractionDigits {
            get {
                return 0;
            }
        }

        /// <summary>プロパティ変更通知イベント</summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>変更通知イベント発生</summary>
        /// <param name="propertyName">プロパティ名称</param>
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
