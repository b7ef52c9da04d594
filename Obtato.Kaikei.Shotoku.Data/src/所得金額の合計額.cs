using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml;

namespace Obtato.Kaikei.Shotoku.Data {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "所得金額の合計額")]
    public class 所得金額の合計額 : INotifyPropertyChanged {
        
        private System.Nullable<decimal> _55_の金額Field;
        
        private System.Nullable<decimal> _57_の金額Field;
        
        private System.Nullable<decimal> _62_の金額Field;
        
        private System.Nullable<decimal> _63_の金額Field;

        private System.Nullable<decimal> _64_の金額Field;
        
        private System.Nullable<decimal> _65_の金額Field;
        
        private System.Nullable<decimal> _66_の金額Field;
        
        private System.Nullable<decimal> aからG合計Field;
        
        private System.Nullable<decimal> 本年分で差し引く損失額の合計額Field;
        
        private System.Nullable<decimal> cとDから差し引く前年以前から繰越された株式等に係る譲渡損失Field;
        
        private bool cとDから差し引く前年以前から繰越された株式等に係る譲渡損失_編集チェックField;
        
        private bool cとDから差し引く前年以前から繰越された株式等に係る譲渡損失_編集チェック_表示チェックField;
        
        private System.Nullable<decimal> eから差し引く前年以前から繰越された上場株式等に係る譲渡損失Field;
        
        private bool eから差し引く前年以前から繰越された上場株式等に係る譲渡損失_編集チェックField;
        
        private bool eから差し引く前年以前から繰越された上場株式等に係る譲渡損失_編集チェック_表示チェックField;
        
        private System.Nullable<decimal> fから差し引く前年以前から繰越された先物取引に係る譲渡損失Field;
        
        private System.Nullable<decimal> hからI_L間までの項目をすべて引いた値Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> _55_の金額 {
            get {
                return this._55_の金額Field;
            }
            set {
				if ((this._55_の金額Field.GetValueOrDefault() == value.GetValueOrDefault()) &&
						(this._55_の金額Field.HasValue == value.HasValue)) {
					return;
				}
                this._55_の金額Field = value;
                this.OnPropertyChanged("_55_の金額");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> _57_の金額 {
            get {
                return this._57_の金額Field;
            }
            set {
				if ((this._57_の金額Field.GetValueOrDefault() == value.GetValueOrDefault()) &&
						(this._57_の金額Field.HasValue == value.HasValue)) {
					return;
				}
                this._57_の金額Field = value;
                this.OnPropertyChanged("_57_の金額");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> _62_の金額 {
            get {
                return this._62_の金額Field;
            }
            set {
				if ((this._62_の金額Field.GetValueOrDefault() == value.GetValueOrDefault()) &&
						(this._62_の金額Field.HasValue == value.HasValue)) {
					return;
				}
                this._62_の金額Field = value;
                this.OnPropertyChanged("_62_の金額");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> _63_の金額 {
            get {
                return this._63_の金額Field;
            }
            set {
				if ((this._63_の金額Field.GetValueOrDefault() == value.GetValueOrDefault()) &&
						(this._63_の金額Field.HasValue == value.HasValue)) {
					return;
				}
                this._63_の金額Field = value;
                this.OnPropertyChanged("_63_の金額");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> _64_の金額 {
            get {
                return this._64_の金額Field;
            }
            set {
				if ((this._64_の金額Field.GetValueOrDefault() == value.GetValueOrDefault()) &&
						(this._64_の金額Field.HasValue == value.HasValue)) {
					return;
				}
                this._64_の金額Field = value;
                this.OnPropertyChanged("_64_の金額");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> _65_の金額 {
            get {
                return this._65_の金額Field;
            }
            set {
				if ((this._65_の金額Field.GetValueOrDefault() == value.GetValueOrDefault()) &&
						(this._65_の金額Field.HasValue == value.HasValue)) {
					return;
				}
                this._65_の金額Field = value;
                this.OnPropertyChanged("_65_の金額");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> _66_の金額 {
            get {
                return this._66_の金額Field;
            }
            set {
				if ((this._66_の金額Field.GetValueOrDefault() == value.GetValueOrDefault()) &&
						(this._66_の金額Field.HasValue == value.HasValue)) {
					return;
				}
                this._66_の金額Field = value;
                this.OnPropertyChanged("_66_の金額");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> AからG合計 {
            get {
                return this.aからG合計Field;
            }
            set {
				if ((this.aからG合計Field.GetValueOrDefault() == value.GetValueOrDefault()) &&
						(this.aからG合計Field.HasValue == value.HasValue)) {
					return;
				}
                this.aからG合計Field = value;
                this.OnPropertyChanged("AからG合計");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 本年分で差し引く損失額の合計額 {
            get {
                return this.本年分で差し引く損失額の合計額Field;
            }
            set {
				if ((this.本年分で差し引く損失額の合計額Field.GetValueOrDefault() == value.GetValueOrDefault()) &&
						(this.本年分で差し引く損失額の合計額Field.HasValue == value.HasValue)) {
					return;
				}
                this.本年分で差し引く損失額の合計額Field = value;
                this.OnPropertyChanged("本年分で差し引く損失額の合計額");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CとDから差し引く前年以前から繰越された株式等に係る譲渡損失 {
            get {
                return this.cとDから差し引く前年以前から繰越された株式等に係る譲渡損失Field;
            }
            set {
				if ((this.cとDから差し引く前年以前から繰越された株式等に係る譲渡損失Field.GetValueOrDefault() == value.GetValueOrDefault()) &&
						(this.cとDから差し引く前年以前から繰越された株式等に係る譲渡損失Field.HasValue == value.HasValue)) {
					return;
				}
                this.cとDから差し引く前年以前から繰越された株式等に係る譲渡損失Field = value;
                this.OnPropertyChanged("CとDから差し引く前年以前から繰越された株式等に係る譲渡損失");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CとDから差し引く前年以前から繰越された株式等に係る譲渡損失_編集チェック {
            get {
                return this.cとDから差し引く前年以前から繰越された株式等に係る譲渡損失_編集チェックField;
            }
            set {
                if((this.cとDから差し引く前年以前から繰越された株式等に係る譲渡損失_編集チェックField == value)
                            == true) {
                    return;
                }
                this.cとDから差し引く前年以前から繰越された株式等に係る譲渡損失_編集チェックField = value;
                this.OnPropertyChanged("CとDから差し引く前年以前から繰越された株式等に係る譲渡損失_編集チェック");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CとDから差し引く前年以前から繰越された株式等に係る譲渡損失_編集チェック_表示チェック {
            get {
                return this.cとDから差し引く前年以前から繰越された株式等に係る譲渡損失_編集チェック_表示チェックField;
            }
            set {
                if((this.cとDから差し引く前年以前から繰越された株式等に係る譲渡損失_編集チェック_表示チェックField == value)
                            == true) {
                    return;
                }
                this.cとDから差し引く前年以前から繰越された株式等に係る譲渡損失_編集チェック_表示チェックField = value;
                this.OnPropertyChanged("CとDから差し引く前年以前から繰越された株式等に係る譲渡損失_編集チェック_表示チェック");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Eから差し引く前年以前から繰越された上場株式等に係る譲渡損失 {
            get {
                return this.eから差し引く前年以前から繰越された上場株式等に係る譲渡損失Field;
            }
            set {
				if ((this.eから差し引く前年以前から繰越された上場株式等に係る譲渡損失Field.GetValueOrDefault() == value.GetValueOrDefault()) &&
						(this.eから差し引く前年以前から繰越された上場株式等に係る譲渡損失Field.HasValue == value.HasValue)) {
					return;
				}
                this.eから差し引く前年以前から繰越された上場株式等に係る譲渡損失Field = value;
                this.OnPropertyChanged("Eから差し引く前年以前から繰越された上場株式等に係る譲渡損失");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Eから差し引く前年以前から繰越された上場株式等に係る譲渡損失_編集チェック {
            get {
                return this.eから差し引く前年以前から繰越された上場株式等に係る譲渡損失_編集チェックField;
            }
            set {
                if((this.eから差し引く前年以前から繰越された上場株式等に係る譲渡損失_編集チェックField == value)
                            == true) {
                    return;
                }
                this.eから差し引く前年以前から繰越された上場株式等に係る譲渡損失_編集チェックField = value;
                this.OnPropertyChanged("Eから差し引く前年以前から繰越された上場株式等に係る譲渡損失_編集チェック");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Eから差し引く前年以前から繰越された上場株式等に係る譲渡損失_編集チェック_表示チェック {
            get {
                return this.eから差し引く前年以前から繰越された上場株式等に係る譲渡損失_編集チェック_表示チェックField;
            }
            set {
                if((this.eから差し引く前年以前から繰越された上場株式等に係る譲渡損失_編集チェック_表示チェックField == value)
                            == true) {
                    return;
                }
                this.eから差し引く前年以前から繰越された上場株式等に係る譲渡損失_編集チェック_表示チェックField = value;
                this.OnPropertyChanged("Eから差し引く前年以前から繰越された上場株式等に係る譲渡損失_編集チェック_表示チェック");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Fから差し引く前年以前から繰越された先物取引に係る譲渡損失 {
            get {
                return this.fから差し引く前年以前から繰越された先物取引に係る譲渡損失Field;
            }
            set {
				if ((this.fから差し引く前年以前から繰越された先物取引に係る譲渡損失Field.GetValueOrDefault() == value.GetValueOrDefault()) &&
						(this.fから差し引く前年以前から繰越された先物取引に係る譲渡損失Field.HasValue == value.HasValue)) {
					return;
				}
                this.fから差し引く前年以前から繰越された先物取引に係る譲渡損失Field = value;
                this.OnPropertyChanged("Fから差し引く前年以前から繰越された先物取引に係る譲渡損失");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> HからI_L間までの項目をすべて引いた値 {
            get {
                return this.hからI_L間までの項目をすべて引いた値Field;
            }
            set {
				if ((this.hからI_L間までの項目をすべて引いた値Field.GetValueOrDefault() == value.GetValueOrDefault()) &&
						(this.hからI_L間までの項目をすべて引いた値Field.HasValue == value.HasValue)) {
					return;
				}
                this.hからI_L間までの項目をすべて引いた値Field = value;
                this.OnPropertyChanged("HからI_L間までの項目をすべて引いた値");
            }
        }

        public virtual int _55_の金額_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int _57_の金額_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int _62_の金額_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int _63_の金額_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int _64_の金額_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int _65_の金額_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int _66_の金額_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int AからG合計_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int 本年分で差し引く損失額の合計額_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int CとDから差し引く前年以前から繰越された株式等に係る譲渡損失_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int Eから差し引く前年以前から繰越された上場株式等に係る譲渡損失_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int Fから差し引く前年以前から繰越された先物取引に係る譲渡損失_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int HからI_L間までの項目をすべて引いた値_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int _55_の金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int _57_の金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int _62_の金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int _63_の金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int _64_の金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int _65_の金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int _66_の金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int AからG合計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 本年分で差し引く損失額の合計額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int CとDから差し引く前年以前から繰越された株式等に係る譲渡損失_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int Eから差し引く前年以前から繰越された上場株式等に係る譲渡損失_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int Fから差し引く前年以前から繰越された先物取引に係る譲渡損失_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int HからI_L間までの項目をすべて引いた値_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if(handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
