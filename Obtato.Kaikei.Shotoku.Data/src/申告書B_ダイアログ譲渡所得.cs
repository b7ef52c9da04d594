namespace Obtato.Kaikei.Shotoku.Data {


    using System.Xml.Serialization;


    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(雑所得その他の金額_V10))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ雑所得その他の雑所得の金額")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(雑所得その他の金額_V10))]
    public class 申告書B_ダイアログ雑所得その他の雑所得の金額 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 収入金額Field;
        
        private System.Nullable<decimal> 必要経費Field;
        
        private System.Nullable<decimal> 差引金額Field;
        
        private System.Nullable<decimal> 雑所得金額Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 収入金額 {
            get {
                return this.収入金額Field;
            }
            set {
                if ((this.収入金額Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.収入金額Field.HasValue != value.HasValue)) {
                    this.収入金額Field = value;
                    this.OnPropertyChanged("収入金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 必要経費 {
            get {
                return this.必要経費Field;
            }
            set {
                if ((this.必要経費Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.必要経費Field.HasValue != value.HasValue)) {
                    this.必要経費Field = value;
                    this.OnPropertyChanged("必要経費");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額 {
            get {
                return this.差引金額Field;
            }
            set {
                if ((this.差引金額Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.差引金額Field.HasValue != value.HasValue)) {
                    this.差引金額Field = value;
                    this.OnPropertyChanged("差引金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雑所得金額 {
            get {
                return this.雑所得金額Field;
            }
            set {
                if ((this.雑所得金額Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.雑所得金額Field.HasValue != value.HasValue)) {
                    this.雑所得金額Field = value;
                    this.OnPropertyChanged("雑所得金額");
                }
            }
        }

        public virtual int 収入金額_totalDigits {
                    get {
                        return 9;
                    }
                }
                
                public virtual int 必要経費_totalDigits {
                    get {
                        return 9;
                    }
                }
                
                public virtual int 差引金額_totalDigits {
                    get {
                        return 10;
                    }
                }
                
                public virtual int 雑所得金額_totalDigits {
                    get {
                        return 10;
                    }
                }
                
                public virtual int 収入金額_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 必要経費_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 差引金額_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 雑所得金額_fractionDigits {
                    get {
                        return 0;
                    }
                }
                public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public 雑所得その他の金額_V10 AsV100() {
                    return this as 雑所得その他の金額_V10;
                }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ譲渡所得")]
    public class 申告書B_ダイアログ譲渡所得 : System.ComponentModel.INotifyPropertyChanged {
        
        private 申告書B_ダイアログ譲渡所得短期 短期Field;
        
        private 申告書B_ダイアログ譲渡所得長期 長期Field;
        
        public 申告書B_ダイアログ譲渡所得() {
            this.長期Field = new 申告書B_ダイアログ譲渡所得長期();
            this.短期Field = new 申告書B_ダイアログ譲渡所得短期();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書B_ダイアログ譲渡所得短期 短期 {
            get {
                return this.短期Field;
            }
            set {
                if ((object.ReferenceEquals(this.短期Field, value) != true)) {
                    this.短期Field = value;
                    this.OnPropertyChanged("短期");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書B_ダイアログ譲渡所得長期 長期 {
            get {
                return this.長期Field;
            }
            set {
                if ((object.ReferenceEquals(this.長期Field, value) != true)) {
                    this.長期Field = value;
                    this.OnPropertyChanged("長期");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ譲渡所得短期")]
    public class 申告書B_ダイアログ譲渡所得短期 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 収入金額Field;
        
        private System.Nullable<decimal> 取得費等Field;
        
        private System.Nullable<decimal> 差引金額_通算後Field;
        
        private System.Nullable<decimal> 差引金額_通算前Field;
        
        private System.Nullable<decimal> 特別控除額Field;
        
        private System.Nullable<decimal> 所得金額_通算後Field;
        
        private System.Nullable<decimal> 所得金額_通算前Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 収入金額 {
            get {
                return this.収入金額Field;
            }
            set {
                if ((this.収入金額Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.収入金額Field.HasValue != value.HasValue)) {
                    this.収入金額Field = value;
                    this.OnPropertyChanged("収入金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 取得費等 {
            get {
                return this.取得費等Field;
            }
            set {
                if ((this.取得費等Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.取得費等Field.HasValue != value.HasValue)) {
                    this.取得費等Field = value;
                    this.OnPropertyChanged("取得費等");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額_通算後 {
            get {
                return this.差引金額_通算後Field;
            }
            set {
                if ((this.差引金額_通算後Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.差引金額_通算後Field.HasValue != value.HasValue)) {
                    this.差引金額_通算後Field = value;
                    this.OnPropertyChanged("差引金額_通算後");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額_通算前 {
            get {
                return this.差引金額_通算前Field;
            }
            set {
                if ((this.差引金額_通算前Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.差引金額_通算前Field.HasValue != value.HasValue)) {
                    this.差引金額_通算前Field = value;
                    this.OnPropertyChanged("差引金額_通算前");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特別控除額 {
            get {
                return this.特別控除額Field;
            }
            set {
                if ((this.特別控除額Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.特別控除額Field.HasValue != value.HasValue)) {
                    this.特別控除額Field = value;
                    this.OnPropertyChanged("特別控除額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_通算後 {
            get {
                return this.所得金額_通算後Field;
            }
            set {
                if ((this.所得金額_通算後Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.所得金額_通算後Field.HasValue != value.HasValue)) {
                    this.所得金額_通算後Field = value;
                    this.OnPropertyChanged("所得金額_通算後");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_通算前 {
            get {
                return this.所得金額_通算前Field;
            }
            set {
                if ((this.所得金額_通算前Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.所得金額_通算前Field.HasValue != value.HasValue)) {
                    this.所得金額_通算前Field = value;
                    this.OnPropertyChanged("所得金額_通算前");
                }
            }
        }

        public virtual int 収入金額_totalDigits {
                    get {
                        return 9;
                    }
                }
                
                public virtual int 取得費等_totalDigits {
                    get {
                        return 9;
                    }
                }
                
                public virtual int 差引金額_通算後_totalDigits {
                    get {
                        return 11;
                    }
                }
                
                public virtual int 差引金額_通算前_totalDigits {
                    get {
                        return 11;
                    }
                }
                
                public virtual int 特別控除額_totalDigits {
                    get {
                        return 6;
                    }
                }
                
                public virtual int 所得金額_通算後_totalDigits {
                    get {
                        return 11;
                    }
                }
                
                public virtual int 所得金額_通算前_totalDigits {
                    get {
                        return 11;
                    }
                }
                
                public virtual int 収入金額_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 取得費等_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 差引金額_通算後_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 差引金額_通算前_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 特別控除額_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 所得金額_通算後_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 所得金額_通算前_fractionDigits {
                    get {
                        return 0;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ譲渡所得長期")]
    public class 申告書B_ダイアログ譲渡所得長期 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 収入金額Field;
        
        private System.Nullable<decimal> 取得費等Field;
        
        private System.Nullable<decimal> 差引金額_通算後Field;
        
        private System.Nullable<decimal> 差引金額_通算前Field;
        
        private System.Nullable<decimal> 特別控除額Field;
        
        private System.Nullable<decimal> 所得金額_通算後Field;
        
        private System.Nullable<decimal> 所得金額_通算前Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 収入金額 {
            get {
                return this.収入金額Field;
            }
            set {
                if ((this.収入金額Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.収入金額Field.HasValue != value.HasValue)) {
                    this.収入金額Field = value;
                    this.OnPropertyChanged("収入金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 取得費等 {
            get {
                return this.取得費等Field;
            }
            set {
                if ((this.取得費等Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.取得費等Field.HasValue != value.HasValue)) {
                    this.取得費等Field = value;
                    this.OnPropertyChanged("取得費等");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額_通算後 {
            get {
                return this.差引金額_通算後Field;
            }
            set {
                if ((this.差引金額_通算後Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.差引金額_通算後Field.HasValue != value.HasValue)) {
                    this.差引金額_通算後Field = value;
                    this.OnPropertyChanged("差引金額_通算後");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額_通算前 {
            get {
                return this.差引金額_通算前Field;
            }
            set {
                if ((this.差引金額_通算前Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.差引金額_通算前Field.HasValue != value.HasValue)) {
                    this.差引金額_通算前Field = value;
                    this.OnPropertyChanged("差引金額_通算前");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特別控除額 {
            get {
                return this.特別控除額Field;
            }
            set {
                if ((this.特別控除額Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.特別控除額Field.HasValue != value.HasValue)) {
                    this.特別控除額Field = value;
                    this.OnPropertyChanged("特別控除額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_通算後 {
            get {
                return this.所得金額_通算後Field;
            }
            set {
                if ((this.所得金額_通算後Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.所得金額_通算後Field.HasValue != value.HasValue)) {
                    this.所得金額_通算後Field = value;
                    this.OnPropertyChanged("所得金額_通算後");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_通算前 {
            get {
                return this.所得金額_通算前Field;
            }
            set {
                if ((this.所得金額_通算前Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.所得金額_通算前Field.HasValue != value.HasValue)) {
                    this.所得金額_通算前Field = value;
                    this.OnPropertyChanged("所得金額_通算前");
                }
            }
        }

        public virtual int 収入金額_totalDigits {
                    get {
                        return 9;
                    }
                }
                
                public virtual int 取得費等_totalDigits {
                    get {
                        return 9;
                    }
                }
                
                public virtual int 差引金額_通算後_totalDigits {
                    get {
                        return 11;
                    }
                }
                
                public virtual int 差引金額_通算前_totalDigits {
                    get {
                        return 11;
                    }
                }
                
                public virtual int 特別控除額_totalDigits {
                    get {
                        return 6;
                    }
                }
                
                public virtual int 所得金額_通算後_totalDigits {
                    get {
                        return 11;
                    }
                }
                
                public virtual int 所得金額_通算前_totalDigits {
                    get {
                        return 11;
                    }
                }
                
                public virtual int 収入金額_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 取得費等_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 差引金額_通算後_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 差引金額_通算前_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 特別控除額_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 所得金額_通算後_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 所得金額_通算前_fractionDigits {
                    get {
                        return 0;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ一時所得")]
    public class 申告書B_ダイアログ一時所得 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 収入金額Field;
        
        private System.Nullable<decimal> 必要経費Field;
        
        private System.Nullable<decimal> 差引金額Field;
        
        private System.Nullable<decimal> 特別控除額Field;
        
        private System.Nullable<decimal> 所得金額_通算後Field;
        
        private System.Nullable<decimal> 所得金額_通算前Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 収入金額 {
            get {
                return this.収入金額Field;
            }
            set {
                if ((this.収入金額Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.収入金額Field.HasValue != value.HasValue)) {
                    this.収入金額Field = value;
                    this.OnPropertyChanged("収入金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 必要経費 {
            get {
                return this.必要経費Field;
            }
            set {
                if ((this.必要経費Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.必要経費Field.HasValue != value.HasValue)) {
                    this.必要経費Field = value;
                    this.OnPropertyChanged("必要経費");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額 {
            get {
                return this.差引金額Field;
            }
            set {
                if ((this.差引金額Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.差引金額Field.HasValue != value.HasValue)) {
                    this.差引金額Field = value;
                    this.OnPropertyChanged("差引金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特別控除額 {
            get {
                return this.特別控除額Field;
            }
            set {
                if ((this.特別控除額Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.特別控除額Field.HasValue != value.HasValue)) {
                    this.特別控除額Field = value;
                    this.OnPropertyChanged("特別控除額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_通算後 {
            get {
                return this.所得金額_通算後Field;
            }
            set {
                if ((this.所得金額_通算後Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.所得金額_通算後Field.HasValue != value.HasValue)) {
                    this.所得金額_通算後Field = value;
                    this.OnPropertyChanged("所得金額_通算後");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_通算前 {
            get {
                return this.所得金額_通算前Field;
            }
            set {
                if ((this.所得金額_通算前Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.所得金額_通算前Field.HasValue != value.HasValue)) {
                    this.所得金額_通算前Field = value;
                    this.OnPropertyChanged("所得金額_通算前");
                }
            }
        }

        public virtual int 収入金額_totalDigits {
                    get {
                        return 9;
                    }
                }
                
                public virtual int 必要経費_totalDigits {
                    get {
                        return 9;
                    }
                }
                
                public virtual int 差引金額_totalDigits {
                    get {
                        return 10;
                    }
                }
                
                public virtual int 特別控除額_totalDigits {
                    get {
                        return 6;
                    }
                }
                
                public virtual int 所得金額_通算後_totalDigits {
                    get {
                        return 10;
                    }
                }
                
                public virtual int 所得金額_通算前_totalDigits {
                    get {
                        return 10;
                    }
                }
                
                public virtual int 収入金額_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 必要経費_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 差引金額_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 特別控除額_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 所得金額_通算後_fractionDigits {
                    get {
                        return 0;
                    }
                }
                
                public virtual int 所得金額_通算前_fractionDigits {
                    get {
                        return 0;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ雑損控除")]
    public class 申告書B_ダイアログ雑損控除 : System.ComponentModel.INotifyPropertyChanged {
        
        private 申告書B_ダイアログ雑損控除損害情報 損害情報Field;
        
        private 申告書B_ダイアログ雑損控除雑損控除額 雑損控除額Field;
        
        public 申告書B_ダイアログ雑損控除() {
            this.雑損控除額Field = new 申告書B_ダイアログ雑損控除雑損控除額();
            this.損害情報Field = new 申告書B_ダイアログ雑損控除損害情報();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書B_ダイアログ雑損控除損害情報 損害情報 {
            get {
                return this.損害情報Field;
            }
            set {
                if ((object.ReferenceEquals(this.損害情報Field, value) != true)) {
                    this.損害情報Field = value;
                    this.OnPropertyChanged("損害情報");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書B_ダイアログ雑損控除雑損控除額 雑損控除額 {
            get {
                return this.雑損控除額Field;
            }
            set {
                if ((object.ReferenceEquals(this.雑損控除額Field, value) != true)) {
                    this.雑損控除額Field = value;
                    this.OnPropertyChanged("雑損控除額");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ雑損控除損害情報")]
    public class 申告書B_ダイアログ雑損控除損害情報 : System.ComponentModel.INotifyPropertyChanged {
        
        private string 原因Field;
        
        private System.Nullable<System.DateTime> 損害月日Field;
        
        private string 種類等Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 原因 {
            get {
                return this.原因Field;
            }
            set {
                if ((this.原因Field != value)) {
                    this.原因Field = value;
                    this.OnPropertyChanged("原因");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 損害月日 {
            get {
                return this.損害月日Field;
            }
            set {
                if ((this.損害月日Field.GetValueOrDefault() != value.GetValueOrDefault()) || 
                        (this.損害月日Field.HasValue != value.HasValue)) {
                    this.損害月日Field = value;
                    this.OnPropertyChanged("損害月日");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 種類等 {
            get {
                return this.種類等Field;
            }
            set {
                if ((this.種類等Field != value)) {
                    this.種類等Field = value;
                    this.OnPropertyChanged("種類等");
                }
            }
        }

        public virtual int 原因_totalDigits {
                    get {
                        return 12;
                    }
                }
                
                public virtual int 種類等_totalDigits {
                    get {
                        return 20;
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
