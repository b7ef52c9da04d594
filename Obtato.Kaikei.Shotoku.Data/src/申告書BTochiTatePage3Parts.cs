namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    using System;
    using System.Linq.Expressions;
    
    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [DataContract(Name ="申告書BTochiTatePage3購入土地建物")][Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書BTochiTatePage3購入土地建物: INotifyPropertyChanged {
        
        private string 価格の内訳Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [DataMember()]
        public string 価格の内訳 {
            get {
                return this.価格の内訳Field;
            }
            set {
                if ((this.価格の内訳Field != value)) {
                    this.価格の内訳Field = value;
                    this.OnPropertyChanged("価格の内訳");
                }
            }
        }
        
        private 住所Type 住所Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [DataMember()]
        public 住所Type 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((!object.ReferenceEquals(this.住所Field, value))) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        private B表氏名Type 氏名Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [DataMember()]
        public B表氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((!object.ReferenceEquals(this.氏名Field, value))) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        private System.Nullable<System.DateTime> 年月日Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [DataMember()]
        public System.Nullable<System.DateTime> 年月日 {
            get {
                return this.年月日Field;
            }
            set {
                if ((this.年月日Field.HasValue != value.HasValue || (this.年月日Field.HasValue && this.年月日Field.Value != value.Value))) {
                    this.年月日Field = value;
                    this.OnPropertyChanged("年月日");
                }
            }
        }
        
        private System.Nullable<decimal> 購入建築代金又は譲渡価額の5パーセントField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [DataMember()]
        public System.Nullable<decimal> 購入建築代金又は譲渡価額の5パーセント {
            get {
                return this.購入建築代金又は譲渡価額の5パーセントField;
            }
            set {
                if ((this.購入建築代金又は譲渡価額の5パーセントField.HasValue != value.HasValue || (this.購入建築代金又は譲渡価額の5パーセントField.HasValue && this.購入建築代金又は譲渡価額の5パーセントField.Value != value.Value))) {
                    this.購入建築代金又は譲渡価額の5パーセントField = value;
                    this.OnPropertyChanged("購入建築代金又は譲渡価額の5パーセント");
                }
            }
        }
        
        public 申告書BTochiTatePage3購入土地建物() {
            this.氏名Field = new B表氏名Type();
            this.住所Field = new 住所Type();
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = PropertyChanged;
            if ((handler != null)) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        public virtual int 価格の内訳_totalDigits {
            get {
                return 20;
            }
        }
        
        public virtual int 購入建築代金又は譲渡価額の5パーセント_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 購入建築代金又は譲渡価額の5パーセント_fractionDigits {
            get {
                return 0;
            }
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [DataContract(Name ="申告書BTochiTatePage3購入費用")][Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書BTochiTatePage3購入費用: INotifyPropertyChanged {
        
        private string 費用の種類Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [DataMember()]
        public string 費用の種類 {
            get {
                return this.費用の種類Field;
            }
            set {
                if ((this.費用の種類Field != value)) {
                    this.費用の種類Field = value;
                    this.OnPropertyChanged("費用の種類");
                }
            }
        }
        
        private 住所Type 住所Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [DataMember()]
        public 住所Type 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((!object.ReferenceEquals(this.住所Field, value))) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        private B表氏名Type 氏名Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [DataMember()]
        public B表氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((!object.ReferenceEquals(this.氏名Field, value))) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        private System.Nullable<System.DateTime> 支払年月日Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [DataMember()]
        public System.Nullable<System.DateTime> 支払年月日 {
            get {
                return this.支払年月日Field;
            }
            set {
                if ((this.支払年月日Field.HasValue != value.HasValue || (this.支払年月日Field.HasValue && this.支払年月日Field.Value != value.Value))) {
                    this.支払年月日Field = value;
                    this.OnPropertyChanged("支払年月日");
                }
            }
        }
        
        private System.Nullable<decimal> 支払金額Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [DataMember()]
        public System.Nullable<decimal> 支払金額 {
            get {
                return this.支払金額Field;
            }
            set {
                if ((this.支払金額Field.HasValue != value.HasValue || (this.支払金額Field.HasValue && this.支払金額Field.Value != value.Value))) {
                    this.支払金額Field = value;
                    this.OnPropertyChanged("支払金額");
                }
            }
        }
        
        public 申告書BTochiTatePage3購入費用() {
            this.氏名Field = new B表氏名Type();
            this.住所Field = new 住所Type();
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = PropertyChanged;
            if ((handler != null)) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        public virtual int 費用の種類_totalDigits {
            get {
                return 20;
            }
        }
        
        public virtual int 支払金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 支払金額_fractionDigits {
            get {
                return 0;
            }
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [DataContract(Name ="申告書BTochiTatePage3購入費用種類固定")][Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書BTochiTatePage3購入費用種類固定: INotifyPropertyChanged {
        
        private 住所Type 住所Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [DataMember()]
        public 住所Type 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((!object.ReferenceEquals(this.住所Field, value))) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        private B表氏名Type 氏名Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [DataMember()]
        public B表氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((!object.ReferenceEquals(this.氏名Field, value))) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        private System.Nullable<System.DateTime> 支払年月日Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [DataMember()]
        public System.Nullable<System.DateTime> 支払年月日 {
            get {
                return this.支払年月日Field;
            }
            set {
                if ((this.支払年月日Field.HasValue != value.HasValue || (this.支払年月日Field.HasValue && this.支払年月日Field.Value != value.Value))) {
                    this.支払年月日Field = value;
                    this.OnPropertyChanged("支払年月日");
                }
            }
        }
        
        private System.Nullable<decimal> 支払金額Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [DataMember()]
        public System.Nullable<decimal> 支払金額 {
            get {
                return this.支払金額Field;
            }
            set {
                if ((this.支払金額Field.HasValue != value.HasValue || (this.支払金額Field.HasValue && this.支払金額Field.Value != value.Value))) {
                    this.支払金額Field = value;
                    this.OnPropertyChanged("支払金額");
                }
            }
        }
        
        public 申告書BTochiTatePage3購入費用種類固定() {
            this.氏名Field = new B表氏名Type();
            this.住所Field = new 住所Type();
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = PropertyChanged;
            if ((handler != null)) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        public virtual int 支払金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 支払金額_fractionDigits {
            get {
                return 0;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BTochiTatePage3譲渡所得金額の計算等_V13))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [DataContract(Name ="申告書BTochiTatePage3譲渡所得金額の計算等")]
    [KnownType(typeof(申告書BTochiTatePage3譲渡所得金額の計算等_V13))][Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書BTochiTatePage3譲渡所得金額の計算等: INotifyPropertyChanged {
        
        private 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分 譲渡所得金額の計算_所措法区分Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [DataMember()]
        public 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分 譲渡所得金額の計算_所措法区分 {
            get {
                return this.譲渡所得金額の計算_所措法区分Field;
            }
            set {
                if ((this.譲渡所得金額の計算_所措法区分Field.Equals(value) != true)) {
                    this.譲渡所得金額の計算_所措法区分Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_所措法区分");
                }
            }
        }
        
        private 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分 譲渡所得金額の計算_長期短期区分Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [DataMember()]
        public 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分 譲渡所得金額の計算_長期短期区分 {
            get {
                return this.譲渡所得金額の計算_長期短期区分Field;
            }
            set {
                if ((this.譲渡所得金額の計算_長期短期区分Field.Equals(value) != true)) {
                    this.譲渡所得金額の計算_長期短期区分Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_長期短期区分");
                }
            }
        }
        
        private string 譲渡所得金額の計算_特例適用条文_所措法Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [DataMember()]
        public string 譲渡所得金額の計算_特例適用条文_所措法 {
            get {
                return this.譲渡所得金額の計算_特例適用条文_所措法Field;
            }
            set {
                if ((this.譲渡所得金額の計算_特例適用条文_所措法Field != value)) {
                    this.譲渡所得金額の計算_特例適用条文_所措法Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_特例適用条文_所措法");
                }
            }
        }
        
        private System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage3譲渡所得金額の計算等特例適用条文> 特例適用条文Field;
        
        [System.Xml.Serialization.XmlElementAttribute("特例適用条文", Order=3)]
        [DataMember()]
        public System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage3譲渡所得金額の計算等特例適用条文> 特例適用条文 {
            get {
                return this.特例適用条文Field;
            }
            set {
                if ((!object.ReferenceEquals(this.特例適用条文Field, value))) {
                    this.特例適用条文Field = value;
                    this.OnPropertyChanged("特例適用条文");
                }
            }
        }
        
        private System.Nullable<decimal> 譲渡所得金額の計算_収入金額Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [DataMember()]
        public System.Nullable<decimal> 譲渡所得金額の計算_収入金額 {
            get {
                return this.譲渡所得金額の計算_収入金額Field;
            }
            set {
                if ((this.譲渡所得金額の計算_収入金額Field.HasValue != value.HasValue || (this.譲渡所得金額の計算_収入金額Field.HasValue && this.譲渡所得金額の計算_収入金額Field.Value != value.Value))) {
                    this.譲渡所得金額の計算_収入金額Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_収入金額");
                }
            }
        }
        
        private bool 譲渡所得金額の計算_収入金額_編集チェックField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [DataMember()]
        public bool 譲渡所得金額の計算_収入金額_編集チェック {
            get {
                return this.譲渡所得金額の計算_収入金額_編集チェックField;
            }
            set {
                if ((this.譲渡所得金額の計算_収入金額_編集チェックField.Equals(value) != true)) {
                    this.譲渡所得金額の計算_収入金額_編集チェックField = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_収入金額_編集チェック");
                }
            }
        }
        
        private string 譲渡所得金額の計算_必要経費_上段Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [DataMember()]
        public string 譲渡所得金額の計算_必要経費_上段 {
            get {
                return this.譲渡所得金額の計算_必要経費_上段Field;
            }
            set {
                if ((this.譲渡所得金額の計算_必要経費_上段Field != value)) {
                    this.譲渡所得金額の計算_必要経費_上段Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_必要経費_上段");
                }
            }
        }
        
        private System.Nullable<decimal> 譲渡所得金額の計算_必要経費Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [DataMember()]
        public System.Nullable<decimal> 譲渡所得金額の計算_必要経費 {
            get {
                return this.譲渡所得金額の計算_必要経費Field;
            }
            set {
                if ((this.譲渡所得金額の計算_必要経費Field.HasValue != value.HasValue || (this.譲渡所得金額の計算_必要経費Field.HasValue && this.譲渡所得金額の計算_必要経費Field.Value != value.Value))) {
                    this.譲渡所得金額の計算_必要経費Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_必要経費");
                }
            }
        }
        
        private bool 譲渡所得金額の計算_必要経費_編集チェックField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [DataMember()]
        public bool 譲渡所得金額の計算_必要経費_編集チェック {
            get {
                return this.譲渡所得金額の計算_必要経費_編集チェックField;
            }
            set {
                if ((this.譲渡所得金額の計算_必要経費_編集チェックField.Equals(value) != true)) {
                    this.譲渡所得金額の計算_必要経費_編集チェックField = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_必要経費_編集チェック");
                }
            }
        }
        
        private System.Nullable<decimal> 譲渡所得金額の計算_特別控除額Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        [DataMember()]
        public System.Nullable<decimal> 譲渡所得金額の計算_特別控除額 {
            get {
                return this.譲渡所得金額の計算_特別控除額Field;
            }
            set {
                if ((this.譲渡所得金額の計算_特別控除額Field.HasValue != value.HasValue || (this.譲渡所得金額の計算_特別控除額Field.HasValue && this.譲渡所得金額の計算_特別控除額Field.Value != value.Value))) {
                    this.譲渡所得金額の計算_特別控除額Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_特別控除額");
                }
            }
        }
        
        private System.Nullable<decimal> 譲渡所得金額の計算_差引金額Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [DataMember()]
        public System.Nullable<decimal> 譲渡所得金額の計算_差引金額 {
            get {
                return this.譲渡所得金額の計算_差引金額Field;
            }
            set {
                if ((this.譲渡所得金額の計算_差引金額Field.HasValue != value.HasValue || (this.譲渡所得金額の計算_差引金額Field.HasValue && this.譲渡所得金額の計算_差引金額Field.Value != value.Value))) {
                    this.譲渡所得金額の計算_差引金額Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_差引金額");
                }
            }
        }
        
        private System.Nullable<decimal> 譲渡所得金額の計算_譲渡所得金額Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [DataMember()]
        public System.Nullable<decimal> 譲渡所得金額の計算_譲渡所得金額 {
            get {
                return this.譲渡所得金額の計算_譲渡所得金額Field;
            }
            set {
                if ((this.譲渡所得金額の計算_譲渡所得金額Field.HasValue != value.HasValue || (this.譲渡所得金額の計算_譲渡所得金額Field.HasValue && this.譲渡所得金額の計算_譲渡所得金額Field.Value != value.Value))) {
                    this.譲渡所得金額の計算_譲渡所得金額Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_譲渡所得金額");
                }
            }
        }
        
        public 申告書BTochiTatePage3譲渡所得金額の計算等() {
            this.特例適用条文Field = new System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage3譲渡所得金額の計算等特例適用条文>();
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = PropertyChanged;
            if ((handler != null)) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        public virtual int 特例適用条文_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 譲渡所得金額の計算_収入金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 譲渡所得金額の計算_必要経費_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 譲渡所得金額の計算_特別控除額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 譲渡所得金額の計算_差引金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 譲渡所得金額の計算_譲渡所得金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 譲渡所得金額の計算_収入金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 譲渡所得金額の計算_必要経費_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 譲渡所得金額の計算_特別控除額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 譲渡所得金額の計算_差引金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 譲渡所得金額の計算_譲渡所得金額_fractionDigits {
            get {
                return 0;
            }
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [DataContract(Name ="申告書BTochiTatePage3譲渡所得金額の計算等特例適用条文")][Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書BTochiTatePage3譲渡所得金額の計算等特例適用条文: INotifyPropertyChanged {
        
        private System.Nullable<decimal> 条名Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [DataMember()]
        public System.Nullable<decimal> 条名 {
            get {
                return this.条名Field;
            }
            set {
                if ((this.条名Field.HasValue != value.HasValue || (this.条名Field.HasValue && this.条名Field.Value != value.Value))) {
                    this.条名Field = value;
                    this.OnPropertyChanged("条名");
                }
            }
        }
        
        private System.Nullable<decimal> 枝番号Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [DataMember()]
        public System.Nullable<decimal> 枝番号 {
            get {
                return this.枝番号Field;
            }
            set {
                if ((this.枝番号Field.HasValue != value.HasValue || (this.枝番号Field.HasValue && this.枝番号Field.Value != value.Value))) {
                    this.枝番号Field = value;
                    this.OnPropertyChanged("枝番号");
                }
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = PropertyChanged;
            if ((handler != null)) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        public virtual int 条名_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 枝番号_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 条名_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 枝番号_fractionDigits {
            get {
                return 0;
            }
        }
    }
}
