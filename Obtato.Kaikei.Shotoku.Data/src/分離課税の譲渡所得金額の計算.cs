using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml;

namespace Obtato.Kaikei.Shotoku.Data {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "分離課税の譲渡所得金額の計算")]
    public class 分離課税の譲渡所得金額の計算 : INotifyPropertyChanged {
        
        private bool 内訳書から転記Field;
        
        private bool 内訳書から転記_有効チェックField;
        
        private System.Collections.ObjectModel.ObservableCollection<分離課税の譲渡所得金額の計算_明細> 明細Field;
        
        private System.Nullable<decimal> 長期譲渡所得の特定損失額Field;
        
        private bool 長期譲渡所得の特定損失額_入力チェックField;

        private System.Nullable<decimal> 長期譲渡所得の特定損失額_区分通算後Field;

        private System.Nullable<decimal> 長期譲渡所得の特定損失額_グループ内通算後Field;

        private bool 長期譲渡所得の特定損失額_グループ内通算後_編集チェックField;

        public 分離課税の譲渡所得金額の計算() {
            this.明細Field =
                new System.Collections.ObjectModel.ObservableCollection<分離課税の譲渡所得金額の計算_明細>();
            this.内訳書から転記Field = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 内訳書から転記 {
            get {
                return this.内訳書から転記Field;
            }
            set {
                if((this.内訳書から転記Field == value) == true) {
                    return;
                }
                this.内訳書から転記Field = value;
                this.OnPropertyChanged("内訳書から転記");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 内訳書から転記_有効チェック {
            get {
                return this.内訳書から転記_有効チェックField;
            }
            set {
                if((this.内訳書から転記_有効チェックField == value) == true) {
                    return;
                }
                this.内訳書から転記_有効チェックField = value;
                this.OnPropertyChanged("内訳書から転記_有効チェック");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("明細", Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<分離課税の譲渡所得金額の計算_明細> 明細 {
            get {
                return this.明細Field;
            }
            set {
				if ((object.ReferenceEquals(this.明細Field, value) == true)) {
					return;
				}
                this.明細Field = value;
                this.OnPropertyChanged("明細");
			}
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期譲渡所得の特定損失額 {
            get {
                return this.長期譲渡所得の特定損失額Field;
            }
            set {
				if ((this.長期譲渡所得の特定損失額Field.GetValueOrDefault() == value.GetValueOrDefault()) &&
						(this.長期譲渡所得の特定損失額Field.HasValue == value.HasValue)) {
					return;
				}
                this.長期譲渡所得の特定損失額Field = value;
                this.OnPropertyChanged("長期譲渡所得の特定損失額");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 長期譲渡所得の特定損失額_入力チェック {
            get {
                return this.長期譲渡所得の特定損失額_入力チェックField;
            }
            set {
                if((this.長期譲渡所得の特定損失額_入力チェックField == value) == true) {
                    return;
                }
                this.長期譲渡所得の特定損失額_入力チェックField = value;
                this.OnPropertyChanged("長期譲渡所得の特定損失額_入力チェック");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期譲渡所得の特定損失額_区分通算後 {
            get {
                return this.長期譲渡所得の特定損失額_区分通算後Field;
            }
            set {
				if ((this.長期譲渡所得の特定損失額_区分通算後Field.GetValueOrDefault() == value.GetValueOrDefault()) &&
						(this.長期譲渡所得の特定損失額_区分通算後Field.HasValue == value.HasValue)) {
					return;
				}
                this.長期譲渡所得の特定損失額_区分通算後Field = value;
                this.OnPropertyChanged("長期譲渡所得の特定損失額_区分通算後");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期譲渡所得の特定損失額_グループ内通算後 {
            get {
                return this.長期譲渡所得の特定損失額_グループ内通算後Field;
            }
            set {
				if ((this.長期譲渡所得の特定損失額_グループ内通算後Field.GetValueOrDefault() == value.GetValueOrDefault()) &&
						(this.長期譲渡所得の特定損失額_グループ内通算後Field.HasValue == value.HasValue)) {
					return;
				}
                this.長期譲渡所得の特定損失額_グループ内通算後Field = value;
                this.OnPropertyChanged("長期譲渡所得の特定損失額_グループ内通算後");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 長期譲渡所得の特定損失額_グループ内通算後_編集チェック {
            get {
                return this.長期譲渡所得の特定損失額_グループ内通算後_編集チェックField;
            }
            set {
                if((this.長期譲渡所得の特定損失額_グループ内通算後_編集チェックField == value)
                            == true) {
                    return;
                }
                this.長期譲渡所得の特定損失額_グループ内通算後_編集チェックField = value;
                this.OnPropertyChanged("長期譲渡所得の特定損失額_グループ内通算後_編集チェック");
            }
        }
        
        public virtual int 明細_totalDigits {
            get {
                return 5;
            }
        }
        
        public virtual int 長期譲渡所得の特定損失額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 長期譲渡所得の特定損失額_区分通算後_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 長期譲渡所得の特定損失額_グループ内通算後_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 長期譲渡所得の特定損失額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 長期譲渡所得の特定損失額_区分通算後_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 長期譲渡所得の特定損失額_グループ内通算後_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        [XmlIgnoreAttribute()] //ｼﾘｱﾗｲｽﾞしない
        public System.Nullable<decimal>
            長期譲渡差引金額合計_区分通算後_転記用 { get; set; }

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
