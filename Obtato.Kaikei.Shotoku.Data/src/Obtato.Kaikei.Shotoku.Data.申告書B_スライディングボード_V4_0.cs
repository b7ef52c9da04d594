namespace Obtato.Kaikei.Shotoku.Data {
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書B_スライディングボード_V9))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_スライディングボード_V4_0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書B_スライディングボード_V9))]
    public class 申告書B_スライディングボード_V4_0 : 申告書B_スライディングボード_V3_0, System.ComponentModel.INotifyPropertyChanged {
        
        private 本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額 本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額Field;
        
        public 申告書B_スライディングボード_V4_0() {
            this.本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額Field = new 本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額 本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額 {
            get {
                return this.本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額Field;
            }
            set {
                if ((this.本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額Field != value)) {
                    this.本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額Field = value;
                    this.OnPropertyChanged("本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額");
                }
            }
        }

        public new static 申告書B_スライディングボード_V4_0 CreateDefault()
        {
            return 申告書B_スライディングボード.CreatePageAndMeisai(new 申告書B_スライディングボード_V4_0()) as 申告書B_スライディングボード_V4_0;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額")]
    public class 本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 一般株式等に係る譲渡所得等から差し引く繰越損失額Field;
        
        private bool 一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック_表示チェックField;
        
        private bool 一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェックField;
        
        private System.Nullable<decimal> 上場株式等に係る譲渡所得等から差し引く繰越損失額Field;
        
        private bool 上場株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック_表示チェックField;
        
        private bool 上場株式等に係る譲渡所得等から差し引く繰越損失額_編集チェックField;
        
        private System.Nullable<decimal> 合計Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 一般株式等に係る譲渡所得等から差し引く繰越損失額 {
            get {
                return this.一般株式等に係る譲渡所得等から差し引く繰越損失額Field;
            }
            set {
                if ((this.一般株式等に係る譲渡所得等から差し引く繰越損失額Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.一般株式等に係る譲渡所得等から差し引く繰越損失額Field.HasValue != value.HasValue)) {
                    this.一般株式等に係る譲渡所得等から差し引く繰越損失額Field = value;
                    this.OnPropertyChanged("一般株式等に係る譲渡所得等から差し引く繰越損失額");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック_表示チェック {
            get {
                return this.一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック_表示チェックField;
            }
            set {
                if ((this.一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック_表示チェックField != value)) {
                    this.一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック_表示チェックField = value;
                    this.OnPropertyChanged("一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック_表示チェック");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック {
            get {
                return this.一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェックField;
            }
            set {
                if ((this.一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェックField != value)) {
                    this.一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェックField = value;
                    this.OnPropertyChanged("一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 上場株式等に係る譲渡所得等から差し引く繰越損失額 {
            get {
                return this.上場株式等に係る譲渡所得等から差し引く繰越損失額Field;
            }
            set {
                if ((this.上場株式等に係る譲渡所得等から差し引く繰越損失額Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.上場株式等に係る譲渡所得等から差し引く繰越損失額Field.HasValue != value.HasValue)) {
                    this.上場株式等に係る譲渡所得等から差し引く繰越損失額Field = value;
                    this.OnPropertyChanged("上場株式等に係る譲渡所得等から差し引く繰越損失額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 上場株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック_表示チェック {
            get {
                return this.上場株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック_表示チェックField;
            }
            set {
                if ((this.上場株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック_表示チェックField != value)) {
                    this.上場株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック_表示チェックField = value;
                    this.OnPropertyChanged("上場株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック_表示チェック");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 上場株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック {
            get {
                return this.上場株式等に係る譲渡所得等から差し引く繰越損失額_編集チェックField;
            }
            set {
                if ((this.上場株式等に係る譲渡所得等から差し引く繰越損失額_編集チェックField != value)) {
                    this.上場株式等に係る譲渡所得等から差し引く繰越損失額_編集チェックField = value;
                    this.OnPropertyChanged("上場株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 合計 {
            get {
                return this.合計Field;
            }
            set {
                if ((this.合計Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.合計Field.HasValue != value.HasValue)) {
                    this.合計Field = value;
                    this.OnPropertyChanged("合計");
                }
            }
        }

        public virtual int 一般株式等に係る譲渡所得等から差し引く繰越損失額_totalDigits => 9;

        public virtual int 上場株式等に係る譲渡所得等から差し引く繰越損失額_totalDigits => 9;

        public virtual int 合計_totalDigits => 9;

        public virtual int 一般株式等に係る譲渡所得等から差し引く繰越損失額_fractionDigits => 0;

        public virtual int 上場株式等に係る譲渡所得等から差し引く繰越損失額_fractionDigits => 0;

        public virtual int 合計_fractionDigits => 0;

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
