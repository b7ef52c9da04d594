#pragma warning disable 1591
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_不動産所得用Page3")]
    public class 青色申告決算書_不動産所得用Page3: System.ComponentModel.INotifyPropertyChanged
    {

        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page3固定資産> 固定資産Field;

        private System.Nullable<decimal> 固定資産_普通償却費_計Field;

        private System.Nullable<decimal> 固定資産_割増償却費_計Field;

        private System.Nullable<decimal> 固定資産_償却費合計_計Field;

        private System.Nullable<decimal> 固定資産_必要経費算入額_計Field;

        private System.Nullable<decimal> 固定資産_未償却残高_計Field;

        private System.Nullable<decimal> 固定資産_減価償却費合計Field;

        private System.Nullable<decimal> 固定資産_決算額Field;

        private System.Nullable<decimal> 固定資産_決算額との差額Field;

        private bool 償却費合計_BizチェックField;

        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page3地代家賃> 地代家賃Field;

        private System.Nullable<decimal> 地代家賃_計Field;

        private System.Nullable<decimal> 地代家賃_決算額Field;

        private System.Nullable<decimal> 地代家賃_決算額との差額Field;

        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page3借入金利子> 借入金利子Field;

        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page3税理士等の報酬> 税理士等の報酬Field;

        public 青色申告決算書_不動産所得用Page3()
        {
            this.税理士等の報酬Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page3税理士等の報酬>();
            this.借入金利子Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page3借入金利子>();
            this.地代家賃Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page3地代家賃>();
            this.固定資産Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page3固定資産>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("固定資産", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page3固定資産> 固定資産
        {
            get
            {
                return this.固定資産Field;
            }
            set
            {
                if ((this.固定資産Field != value))
                {
                    this.固定資産Field = value;
                    this.OnPropertyChanged("固定資産");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_普通償却費_計
        {
            get
            {
                return this.固定資産_普通償却費_計Field;
            }
            set
            {
                if ((this.固定資産_普通償却費_計Field.Equals(value) != true))
                {
                    this.固定資産_普通償却費_計Field = value;
                    this.OnPropertyChanged("固定資産_普通償却費_計");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_割増償却費_計
        {
            get
            {
                return this.固定資産_割増償却費_計Field;
            }
            set
            {
                if ((this.固定資産_割増償却費_計Field.Equals(value) != true))
                {
                    this.固定資産_割増償却費_計Field = value;
                    this.OnPropertyChanged("固定資産_割増償却費_計");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_償却費合計_計
        {
            get
            {
                return this.固定資産_償却費合計_計Field;
            }
            set
            {
                if ((this.固定資産_償却費合計_計Field.Equals(value) != true))
                {
                    this.固定資産_償却費合計_計Field = value;
                    this.OnPropertyChanged("固定資産_償却費合計_計");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_必要経費算入額_計
        {
            get
            {
                return this.固定資産_必要経費算入額_計Field;
            }
            set
            {
                if ((this.固定資産_必要経費算入額_計Field.Equals(value) != true))
                {
                    this.固定資産_必要経費算入額_計Field = value;
                    this.OnPropertyChanged("固定資産_必要経費算入額_計");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_未償却残高_計
        {
            get
            {
                return this.固定資産_未償却残高_計Field;
            }
            set
            {
                if ((this.固定資産_未償却残高_計Field.Equals(value) != true))
                {
                    this.固定資産_未償却残高_計Field = value;
                    this.OnPropertyChanged("固定資産_未償却残高_計");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_減価償却費合計
        {
            get
            {
                return this.固定資産_減価償却費合計Field;
            }
            set
            {
                if ((this.固定資産_減価償却費合計Field.Equals(value) != true))
                {
                    this.固定資産_減価償却費合計Field = value;
                    this.OnPropertyChanged("固定資産_減価償却費合計");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_決算額
        {
            get
            {
                return this.固定資産_決算額Field;
            }
            set
            {
                if ((this.固定資産_決算額Field.Equals(value) != true))
                {
                    this.固定資産_決算額Field = value;
                    this.OnPropertyChanged("固定資産_決算額");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 固定資産_決算額との差額
        {
            get
            {
                return this.固定資産_決算額との差額Field;
            }
            set
            {
                if ((this.固定資産_決算額との差額Field.Equals(value) != true))
                {
                    this.固定資産_決算額との差額Field = value;
                    this.OnPropertyChanged("固定資産_決算額との差額");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 償却費合計_Bizチェック
        {
            get
            {
                return this.償却費合計_BizチェックField;
            }
            set
            {
                if ((this.償却費合計_BizチェックField != value))
                {
                    this.償却費合計_BizチェックField = value;
                    this.OnPropertyChanged("償却費合計_Bizチェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("地代家賃",Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page3地代家賃> 地代家賃
        {
            get
            {
                return this.地代家賃Field;
            }
            set
            {
                if ((this.地代家賃Field != value))
                {
                    this.地代家賃Field = value;
                    this.OnPropertyChanged("地代家賃");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 地代家賃_計
        {
            get
            {
                return this.地代家賃_計Field;
            }
            set
            {
                if ((this.地代家賃_計Field.Equals(value) != true))
                {
                    this.地代家賃_計Field = value;
                    this.OnPropertyChanged("地代家賃_計");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 地代家賃_決算額
        {
            get
            {
                return this.地代家賃_決算額Field;
            }
            set
            {
                if ((this.地代家賃_決算額Field.Equals(value) != true))
                {
                    this.地代家賃_決算額Field = value;
                    this.OnPropertyChanged("地代家賃_決算額");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 地代家賃_決算額との差額
        {
            get
            {
                return this.地代家賃_決算額との差額Field;
            }
            set
            {
                if ((this.地代家賃_決算額との差額Field.Equals(value) != true))
                {
                    this.地代家賃_決算額との差額Field = value;
                    this.OnPropertyChanged("地代家賃_決算額との差額");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("借入金利子",Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page3借入金利子> 借入金利子
        {
            get
            {
                return this.借入金利子Field;
            }
            set
            {
                if ((this.借入金利子Field != value))
                {
                    this.借入金利子Field = value;
                    this.OnPropertyChanged("借入金利子");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("税理士等の報酬",Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_不動産所得用Page3税理士等の報酬> 税理士等の報酬
        {
            get
            {
                return this.税理士等の報酬Field;
            }
            set
            {
                if ((this.税理士等の報酬Field != value))
                {
                    this.税理士等の報酬Field = value;
                    this.OnPropertyChanged("税理士等の報酬");
                }
            }
        }

        public virtual int 固定資産_totalDigits
        {
            get { return 12 ; }
        }
        
        public virtual int 固定資産_普通償却費_計_totalDigits
        {
            get { return 12 ; }
        }
        
        public virtual int 固定資産_割増償却費_計_totalDigits
        {
            get { return 12 ; }
        }
        
        public virtual int 固定資産_償却費合計_計_totalDigits
        {
            get { return 12 ; }
        }
        
        public virtual int 固定資産_必要経費算入額_計_totalDigits
        {
            get { return 12 ; }
        }
        
        public virtual int 固定資産_未償却残高_計_totalDigits
        {
            get { return 12 ; }
        }
        
        public virtual int 固定資産_減価償却費合計_totalDigits
        {
            get { return 12 ; }
        }
        
        public virtual int 固定資産_決算額_totalDigits
        {
            get { return 12 ; }
        }
        
        public virtual int 固定資産_決算額との差額_totalDigits
        {
            get { return 12 ; }
        }
        
        public virtual int 地代家賃_totalDigits
        {
            get { return 2 ; }
        }
        
        public virtual int 地代家賃_計_totalDigits
        {
            get { return 12 ; }
        }
        
        public virtual int 地代家賃_決算額_totalDigits
        {
            get { return 12 ; }
        }
        
        public virtual int 地代家賃_決算額との差額_totalDigits
        {
            get { return 12 ; }
        }
        
        public virtual int 借入金利子_totalDigits
        {
            get { return 3 ; }
        }
        
        public virtual int 税理士等の報酬_totalDigits
        {
            get { return 2 ; }
        }
        
        public virtual int 固定資産_普通償却費_計_fractionDigits
        {
            get { return 0 ; }
        }
        
        public virtual int 固定資産_割増償却費_計_fractionDigits
        {
            get { return 0 ; }
        }
        
        public virtual int 固定資産_償却費合計_計_fractionDigits
        {
            get { return 0 ; }
        }
        
        public virtual int 固定資産_必要経費算入額_計_fractionDigits
        {
            get { return 0 ; }
        }
        
        public virtual int 固定資産_未償却残高_計_fractionDigits
        {
            get { return 0 ; }
        }
        
        public virtual int 固定資産_減価償却費合計_fractionDigits
        {
            get { return 0 ; }
        }
        
        public virtual int 固定資産_決算額_fractionDigits
        {
            get { return 0 ; }
        }
        
        public virtual int 固定資産_決算額との差額_fractionDigits
        {
            get { return 0 ; }
        }
        
        public virtual int 地代家賃_計_fractionDigits
        {
            get { return 0 ; }
        }
        
        public virtual int 地代家賃_決算額_fractionDigits
        {
            get { return 0 ; }
        }
        
        public virtual int 地代家賃_決算額との差額_fractionDigits
        {
            get { return 0 ; }
        }

        #region "PropertyChanged member."

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


        public virtual void OnPropertyChanged(string propertyName)
        {
            if( this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }		

        #endregion
    }
}
