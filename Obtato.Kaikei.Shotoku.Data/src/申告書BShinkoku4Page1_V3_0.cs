#pragma warning disable 1591

namespace Obtato.Kaikei.Shotoku.Data {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BShinkoku4Page1_V3_0")]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BShinkoku4Page1_V4_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BShinkoku4Page1_V9))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BShinkoku4Page1_V11))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BShinkoku4Page1_V4_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BShinkoku4Page1_V9))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BShinkoku4Page1_V11))]
    public class 申告書BShinkoku4Page1_V3_0 : 申告書BShinkoku4Page1, System.ComponentModel.INotifyPropertyChanged {
        
        private bool b_譲渡_短期_分離_区分_一般分_etaxField;
        
        private bool b_譲渡_短期_分離_区分_軽減分_etaxField;
        
        private bool b_譲渡_長期_分離_区分_一般分_etaxField;
        
        private bool b_譲渡_長期_分離_区分_特定分_etaxField;
        
        private bool b_譲渡_長期_分離_区分_軽課分_etaxField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool B_譲渡_短期_分離_区分_一般分_etax {
            get {
                return this.b_譲渡_短期_分離_区分_一般分_etaxField;
            }
            set {
                if ((this.b_譲渡_短期_分離_区分_一般分_etaxField.Equals(value) != true)) {
                    this.b_譲渡_短期_分離_区分_一般分_etaxField = value;
                    this.OnPropertyChanged("B_譲渡_短期_分離_区分_一般分_etax");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool B_譲渡_短期_分離_区分_軽減分_etax {
            get {
                return this.b_譲渡_短期_分離_区分_軽減分_etaxField;
            }
            set {
                if ((this.b_譲渡_短期_分離_区分_軽減分_etaxField.Equals(value) != true)) {
                    this.b_譲渡_短期_分離_区分_軽減分_etaxField = value;
                    this.OnPropertyChanged("B_譲渡_短期_分離_区分_軽減分_etax");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool B_譲渡_長期_分離_区分_一般分_etax {
            get {
                return this.b_譲渡_長期_分離_区分_一般分_etaxField;
            }
            set {
                if ((this.b_譲渡_長期_分離_区分_一般分_etaxField.Equals(value) != true)) {
                    this.b_譲渡_長期_分離_区分_一般分_etaxField = value;
                    this.OnPropertyChanged("B_譲渡_長期_分離_区分_一般分_etax");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool B_譲渡_長期_分離_区分_特定分_etax {
            get {
                return this.b_譲渡_長期_分離_区分_特定分_etaxField;
            }
            set {
                if ((this.b_譲渡_長期_分離_区分_特定分_etaxField.Equals(value) != true)) {
                    this.b_譲渡_長期_分離_区分_特定分_etaxField = value;
                    this.OnPropertyChanged("B_譲渡_長期_分離_区分_特定分_etax");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool B_譲渡_長期_分離_区分_軽課分_etax {
            get {
                return this.b_譲渡_長期_分離_区分_軽課分_etaxField;
            }
            set {
                if ((this.b_譲渡_長期_分離_区分_軽課分_etaxField.Equals(value) != true)) {
                    this.b_譲渡_長期_分離_区分_軽課分_etaxField = value;
                    this.OnPropertyChanged("B_譲渡_長期_分離_区分_軽課分_etax");
                }
            }
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BShinkoku4Page1_V4_0")]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BShinkoku4Page1_V9))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BShinkoku4Page1_V11))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BShinkoku4Page1_V9))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BShinkoku4Page1_V11))]
    public class 申告書BShinkoku4Page1_V4_0 : 申告書BShinkoku4Page1_V3_0, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> d_退職_A収入金額_特定Field;
        
        private System.Nullable<decimal> d_退職_B必要経費等_特定Field;
        
        private System.Nullable<decimal> d_退職_C差引金額_特定Field;
        
        private string d_退職_A収入金額_特定_eTaxField;
        
        private string d_退職_B必要経費等_特定_eTaxField;
        
        private string d_退職_C差引金額_特定_eTaxField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> D_退職_A収入金額_特定 {
            get {
                return this.d_退職_A収入金額_特定Field;
            }
            set {
                if ((this.d_退職_A収入金額_特定Field.Equals(value) != true)) {
                    this.d_退職_A収入金額_特定Field = value;
                    this.OnPropertyChanged("D_退職_A収入金額_特定");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> D_退職_B必要経費等_特定 {
            get {
                return this.d_退職_B必要経費等_特定Field;
            }
            set {
                if ((this.d_退職_B必要経費等_特定Field.Equals(value) != true)) {
                    this.d_退職_B必要経費等_特定Field = value;
                    this.OnPropertyChanged("D_退職_B必要経費等_特定");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> D_退職_C差引金額_特定 {
            get {
                return this.d_退職_C差引金額_特定Field;
            }
            set {
                if ((this.d_退職_C差引金額_特定Field.Equals(value) != true)) {
                    this.d_退職_C差引金額_特定Field = value;
                    this.OnPropertyChanged("D_退職_C差引金額_特定");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string D_退職_A収入金額_特定_eTax {
            get {
                return this.d_退職_A収入金額_特定_eTaxField;
            }
            set {
                if ((this.d_退職_A収入金額_特定_eTaxField != value)) {
                    this.d_退職_A収入金額_特定_eTaxField = value;
                    this.OnPropertyChanged("D_退職_A収入金額_特定_eTax");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string D_退職_B必要経費等_特定_eTax {
            get {
                return this.d_退職_B必要経費等_特定_eTaxField;
            }
            set {
                if ((this.d_退職_B必要経費等_特定_eTaxField != value)) {
                    this.d_退職_B必要経費等_特定_eTaxField = value;
                    this.OnPropertyChanged("D_退職_B必要経費等_特定_eTax");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string D_退職_C差引金額_特定_eTax {
            get {
                return this.d_退職_C差引金額_特定_eTaxField;
            }
            set {
                if ((this.d_退職_C差引金額_特定_eTaxField != value)) {
                    this.d_退職_C差引金額_特定_eTaxField = value;
                    this.OnPropertyChanged("D_退職_C差引金額_特定_eTax");
                }
            }
        }
        
        /// <summary>
        /// D_退職_A収入金額_特定の全桁数
        /// </summary>
        public virtual int D_退職_A収入金額_特定_totalDigits {
            get {
                return 10;
            }
        }
        
        /// <summary>
        /// D_退職_B必要経費等_特定の全桁数
        /// </summary>
        public virtual int D_退職_B必要経費等_特定_totalDigits {
            get {
                return 10;
            }
        }
        
        /// <summary>
        /// D_退職_C差引金額_特定の全桁数
        /// </summary>
        public virtual int D_退職_C差引金額_特定_totalDigits {
            get {
                return 10;
            }
        }
        
        /// <summary>
        /// D_退職_A収入金額_特定_eTaxの全桁数
        /// </summary>
        public virtual int D_退職_A収入金額_特定_eTax_totalDigits {
            get {
                return 9;
            }
        }
        
        /// <summary>
        /// D_退職_B必要経費等_特定_eTaxの全桁数
        /// </summary>
        public virtual int D_退職_B必要経費等_特定_eTax_totalDigits {
            get {
                return 9;
            }
        }
        
        /// <summary>
        /// D_退職_C差引金額_特定_eTaxの全桁数
        /// </summary>
        public virtual int D_退職_C差引金額_特定_eTax_totalDigits {
            get {
                return 9;
            }
        }
        
        /// <summary>
        /// D_退職_A収入金額_特定の小数点以下の桁数
        /// </summary>
        public virtual int D_退職_A収入金額_特定_fractionDigits {
            get {
                return 0;
            }
        }
        
        /// <summary>
        /// D_退職_B必要経費等_特定の小数点以下の桁数
        /// </summary>
        public virtual int D_退職_B必要経費等_特定_fractionDigits {
            get {
                return 0;
            }
        }
        
        /// <summary>
        /// D_退職_C差引金額_特定の小数点以下の桁数
        /// </summary>
        public virtual int D_退職_C差引金額_特定_fractionDigits {
            get {
                return 0;
            }
        }
    }
}

#pragma warning restore 1591
