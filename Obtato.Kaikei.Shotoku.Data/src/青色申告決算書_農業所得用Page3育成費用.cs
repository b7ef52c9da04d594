namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_農業所得用Page3育成費用")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 青色申告決算書_農業所得用Page3育成費用 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string 名称Field;
        
        private System.Nullable<System.DateTime> 年月日Field;
        
        private System.Nullable<decimal> 前年からの繰越額Field;
        
        private System.Nullable<decimal> 育成費用明細_1Field;
        
        private System.Nullable<decimal> 育成費用明細_2Field;
        
        private System.Nullable<decimal> 育成費用明細_3Field;
        
        private System.Nullable<decimal> 育成費用明細_4Field;
        
        private System.Nullable<decimal> 育成費用明細_5Field;
        
        private System.Nullable<decimal> 取得価額Field;
        
        private System.Nullable<decimal> 翌年への繰越額Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 名称 {
            get {
                return this.名称Field;
            }
            set {
                if ((this.名称Field != value)) {
                    this.名称Field = value;
                    this.OnPropertyChanged("名称");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 年月日 {
            get {
                return this.年月日Field;
            }
            set {
                if ((this.年月日Field.Equals(value) != true)) {
                    this.年月日Field = value;
                    this.OnPropertyChanged("年月日");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 前年からの繰越額 {
            get {
                return this.前年からの繰越額Field;
            }
            set {
                if ((this.前年からの繰越額Field.Equals(value) != true)) {
                    this.前年からの繰越額Field = value;
                    this.OnPropertyChanged("前年からの繰越額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 育成費用明細_1 {
            get {
                return this.育成費用明細_1Field;
            }
            set {
                if ((this.育成費用明細_1Field.Equals(value) != true)) {
                    this.育成費用明細_1Field = value;
                    this.OnPropertyChanged("育成費用明細_1");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 育成費用明細_2 {
            get {
                return this.育成費用明細_2Field;
            }
            set {
                if ((this.育成費用明細_2Field.Equals(value) != true)) {
                    this.育成費用明細_2Field = value;
                    this.OnPropertyChanged("育成費用明細_2");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 育成費用明細_3 {
            get {
                return this.育成費用明細_3Field;
            }
            set {
                if ((this.育成費用明細_3Field.Equals(value) != true)) {
                    this.育成費用明細_3Field = value;
                    this.OnPropertyChanged("育成費用明細_3");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 育成費用明細_4 {
            get {
                return this.育成費用明細_4Field;
            }
            set {
                if ((this.育成費用明細_4Field.Equals(value) != true)) {
                    this.育成費用明細_4Field = value;
                    this.OnPropertyChanged("育成費用明細_4");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 育成費用明細_5 {
            get {
                return this.育成費用明細_5Field;
            }
            set {
                if ((this.育成費用明細_5Field.Equals(value) != true)) {
                    this.育成費用明細_5Field = value;
                    this.OnPropertyChanged("育成費用明細_5");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 取得価額 {
            get {
                return this.取得価額Field;
            }
            set {
                if ((this.取得価額Field.Equals(value) != true)) {
                    this.取得価額Field = value;
                    this.OnPropertyChanged("取得価額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 翌年への繰越額 {
            get {
                return this.翌年への繰越額Field;
            }
            set {
                if ((this.翌年への繰越額Field.Equals(value) != true)) {
                    this.翌年への繰越額Field = value;
                    this.OnPropertyChanged("翌年への繰越額");
                }
            }
        }

        public virtual int 名称_totalDigits {
            get {
                return 20;
            }
        }
        
        public virtual int 前年からの繰越額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 育成費用明細_1_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 育成費用明細_2_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 育成費用明細_3_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 育成費用明細_4_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 育成費用明細_5_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 取得価額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 翌年への繰越額_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 前年からの繰越額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 育成費用明細_1_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 育成費用明細_2_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 育成費用明細_3_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 育成費用明細_4_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 育成費用明細_5_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 取得価額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 翌年への繰越額_fractionDigits {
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
