namespace Obtato.Kaikei.Shotoku.Data {
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="損益の通算の計算書")]
    public class 損益の通算の計算書 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 年分Field;
        
        private B表氏名Type 氏名Field;
        
        private 損益の通算の計算書経常所得 経常所得Field;
        
        private 損益の通算の計算書譲渡等 譲渡等Field;
        
        private 損益の通算の計算書損益通算 損益通算Field;
        
        private bool 損益通算の要不要Field;
        
        public 損益の通算の計算書() {
            this.損益通算Field = new 損益の通算の計算書損益通算();
            this.譲渡等Field = new 損益の通算の計算書譲渡等();
            this.経常所得Field = new 損益の通算の計算書経常所得();
            this.氏名Field = new B表氏名Type();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 年分 {
            get {
                return this.年分Field;
            }
            set {
                if ((this.年分Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.年分Field.HasValue != value.HasValue)) {
                    this.年分Field = value;
                    this.OnPropertyChanged("年分");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public B表氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((this.氏名Field != value)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 損益の通算の計算書経常所得 経常所得 {
            get {
                return this.経常所得Field;
            }
            set {
                if ((this.経常所得Field != value)) {
                    this.経常所得Field = value;
                    this.OnPropertyChanged("経常所得");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 損益の通算の計算書譲渡等 譲渡等 {
            get {
                return this.譲渡等Field;
            }
            set {
                if ((this.譲渡等Field != value)) {
                    this.譲渡等Field = value;
                    this.OnPropertyChanged("譲渡等");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 損益の通算の計算書損益通算 損益通算 {
            get {
                return this.損益通算Field;
            }
            set {
                if ((this.損益通算Field != value)) {
                    this.損益通算Field = value;
                    this.OnPropertyChanged("損益通算");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 損益通算の要不要 {
            get {
                return this.損益通算の要不要Field;
            }
            set {
                if ((this.損益通算の要不要Field != value)) {
                    this.損益通算の要不要Field = value;
                    this.OnPropertyChanged("損益通算の要不要");
                }
            }
        }

        public virtual int 年分_totalDigits => 2;

        public virtual int 年分_fractionDigits => 0;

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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="損益の通算の計算書経常所得")]
    public class 損益の通算の計算書経常所得 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 経常所得Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 経常所得 {
            get {
                return this.経常所得Field;
            }
            set {
                if ((this.経常所得Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.経常所得Field.HasValue != value.HasValue)) {
                    this.経常所得Field = value;
                    this.OnPropertyChanged("経常所得");
                }
            }
        }
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="損益の通算の計算書譲渡等")]
    public class 損益の通算の計算書譲渡等 : System.ComponentModel.INotifyPropertyChanged {
        
        private 損益の通算の計算書譲渡等差引金額 差引金額Field;
        
        private 損益の通算の計算書譲渡等通算後 通算後Field;
        
        private 損益の通算の計算書譲渡等特別控除額 特別控除額Field;
        
        private 損益の通算の計算書譲渡等譲渡等通算後 譲渡等通算後Field;
        
        public 損益の通算の計算書譲渡等() {
            this.譲渡等通算後Field = new 損益の通算の計算書譲渡等譲渡等通算後();
            this.特別控除額Field = new 損益の通算の計算書譲渡等特別控除額();
            this.通算後Field = new 損益の通算の計算書譲渡等通算後();
            this.差引金額Field = new 損益の通算の計算書譲渡等差引金額();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 損益の通算の計算書譲渡等差引金額 差引金額 {
            get {
                return this.差引金額Field;
            }
            set {
                if ((this.差引金額Field != value)) {
                    this.差引金額Field = value;
                    this.OnPropertyChanged("差引金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 損益の通算の計算書譲渡等通算後 通算後 {
            get {
                return this.通算後Field;
            }
            set {
                if ((this.通算後Field != value)) {
                    this.通算後Field = value;
                    this.OnPropertyChanged("通算後");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 損益の通算の計算書譲渡等特別控除額 特別控除額 {
            get {
                return this.特別控除額Field;
            }
            set {
                if ((this.特別控除額Field != value)) {
                    this.特別控除額Field = value;
                    this.OnPropertyChanged("特別控除額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 損益の通算の計算書譲渡等譲渡等通算後 譲渡等通算後 {
            get {
                return this.譲渡等通算後Field;
            }
            set {
                if ((this.譲渡等通算後Field != value)) {
                    this.譲渡等通算後Field = value;
                    this.OnPropertyChanged("譲渡等通算後");
                }
            }
        }
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="損益の通算の計算書譲渡等差引金額")]
    public class 損益の通算の計算書譲渡等差引金額 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 短期_総合Field;
        
        private System.Nullable<decimal> 長期_分離Field;
        
        private System.Nullable<decimal> 長期_総合Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 短期_総合 {
            get {
                return this.短期_総合Field;
            }
            set {
                if ((this.短期_総合Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.短期_総合Field.HasValue != value.HasValue)) {
                    this.短期_総合Field = value;
                    this.OnPropertyChanged("短期_総合");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期_分離 {
            get {
                return this.長期_分離Field;
            }
            set {
                if ((this.長期_分離Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.長期_分離Field.HasValue != value.HasValue)) {
                    this.長期_分離Field = value;
                    this.OnPropertyChanged("長期_分離");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期_総合 {
            get {
                return this.長期_総合Field;
            }
            set {
                if ((this.長期_総合Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.長期_総合Field.HasValue != value.HasValue)) {
                    this.長期_総合Field = value;
                    this.OnPropertyChanged("長期_総合");
                }
            }
        }
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="損益の通算の計算書譲渡等通算後")]
    public class 損益の通算の計算書譲渡等通算後 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 短期_総合Field;
        
        private System.Nullable<decimal> 長期_分離Field;
        
        private System.Nullable<decimal> 長期_総合Field;
        
        private System.Nullable<decimal> 一時Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 短期_総合 {
            get {
                return this.短期_総合Field;
            }
            set {
                if ((this.短期_総合Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.短期_総合Field.HasValue != value.HasValue)) {
                    this.短期_総合Field = value;
                    this.OnPropertyChanged("短期_総合");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期_分離 {
            get {
                return this.長期_分離Field;
            }
            set {
                if ((this.長期_分離Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.長期_分離Field.HasValue != value.HasValue)) {
                    this.長期_分離Field = value;
                    this.OnPropertyChanged("長期_分離");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期_総合 {
            get {
                return this.長期_総合Field;
            }
            set {
                if ((this.長期_総合Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.長期_総合Field.HasValue != value.HasValue)) {
                    this.長期_総合Field = value;
                    this.OnPropertyChanged("長期_総合");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 一時 {
            get {
                return this.一時Field;
            }
            set {
                if ((this.一時Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.一時Field.HasValue != value.HasValue)) {
                    this.一時Field = value;
                    this.OnPropertyChanged("一時");
                }
            }
        }
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="損益の通算の計算書譲渡等特別控除額")]
    public class 損益の通算の計算書譲渡等特別控除額 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 短期_総合Field;
        
        private System.Nullable<decimal> 長期_総合Field;
        
        private System.Nullable<decimal> 一時Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 短期_総合 {
            get {
                return this.短期_総合Field;
            }
            set {
                if ((this.短期_総合Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.短期_総合Field.HasValue != value.HasValue)) {
                    this.短期_総合Field = value;
                    this.OnPropertyChanged("短期_総合");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期_総合 {
            get {
                return this.長期_総合Field;
            }
            set {
                if ((this.長期_総合Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.長期_総合Field.HasValue != value.HasValue)) {
                    this.長期_総合Field = value;
                    this.OnPropertyChanged("長期_総合");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 一時 {
            get {
                return this.一時Field;
            }
            set {
                if ((this.一時Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.一時Field.HasValue != value.HasValue)) {
                    this.一時Field = value;
                    this.OnPropertyChanged("一時");
                }
            }
        }
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="損益の通算の計算書譲渡等譲渡等通算後")]
    public class 損益の通算の計算書譲渡等譲渡等通算後 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 短期_総合Field;
        
        private System.Nullable<decimal> 長期_分離Field;
        
        private System.Nullable<decimal> 長期_総合Field;
        
        private System.Nullable<decimal> 一時Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 短期_総合 {
            get {
                return this.短期_総合Field;
            }
            set {
                if ((this.短期_総合Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.短期_総合Field.HasValue != value.HasValue)) {
                    this.短期_総合Field = value;
                    this.OnPropertyChanged("短期_総合");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期_分離 {
            get {
                return this.長期_分離Field;
            }
            set {
                if ((this.長期_分離Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.長期_分離Field.HasValue != value.HasValue)) {
                    this.長期_分離Field = value;
                    this.OnPropertyChanged("長期_分離");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期_総合 {
            get {
                return this.長期_総合Field;
            }
            set {
                if ((this.長期_総合Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.長期_総合Field.HasValue != value.HasValue)) {
                    this.長期_総合Field = value;
                    this.OnPropertyChanged("長期_総合");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 一時 {
            get {
                return this.一時Field;
            }
            set {
                if ((this.一時Field.GetValueOrDefault() != value.GetValueOrDefault() || 
                        this.一時Field.HasValue != value.HasValue)) {
                    this.一時Field = value;
                    this.OnPropertyChanged("一時");
                }
            }
        }
        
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
