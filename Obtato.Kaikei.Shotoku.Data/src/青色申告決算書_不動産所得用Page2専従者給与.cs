#pragma warning disable 1591
using System;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_不動産所得用Page2専従者給与")]
    public class 青色申告決算書_不動産所得用Page2専従者給与 : System.ComponentModel.INotifyPropertyChanged
    {
        
        private 氏名Type 氏名Field;
        
        private 続柄Type 続柄Field;
        
        private System.Nullable<decimal> 年齢Field;
        
        private System.Nullable<decimal> 従事月数Field;
        
        private System.Nullable<decimal> 専従者給与Field;

        private System.Nullable<decimal> 賞与Field;

        private System.Nullable<decimal> 合計Field;
        
        private System.Nullable<decimal> 源泉徴収税額Field;
        
        public 青色申告決算書_不動産所得用Page2専従者給与()
        {
            this.続柄Field = new 続柄Type();
            this.氏名Field = new 氏名Type();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 氏名Type 氏名
        {
            get
            {
                return this.氏名Field;
            }
            set
            {
                if ((this.氏名Field != value)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 続柄Type 続柄
        {
            get
            {
                return this.続柄Field;
            }
            set
            {
                if ((this.続柄Field != value)) {
                    this.続柄Field = value;
                    this.OnPropertyChanged("続柄");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 年齢
        {
            get
            {
                return this.年齢Field;
            }
            set
            {
                if ((this.年齢Field.Equals(value) != true)) {
                    this.年齢Field = value;
                    this.OnPropertyChanged("年齢");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 従事月数
        {
            get
            {
                return this.従事月数Field;
            }
            set
            {
                if ((this.従事月数Field.Equals(value) != true)) {
                    this.従事月数Field = value;
                    this.OnPropertyChanged("従事月数");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 専従者給与
        {
            get
            {
                return this.専従者給与Field;
            }
            set
            {
                if ((this.専従者給与Field.Equals(value) != true)) {
                    this.専従者給与Field = value;
                    this.OnPropertyChanged("専従者給与");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 賞与
        {
            get
            {
                return this.賞与Field;
            }
            set
            {
                if ((this.賞与Field.Equals(value) != true)) {
                    this.賞与Field = value;
                    this.OnPropertyChanged("賞与");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 合計
        {
            get
            {
                return this.合計Field;
            }
            set
            {
                if ((this.合計Field.Equals(value) != true)) {
                    this.合計Field = value;
                    this.OnPropertyChanged("合計");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 源泉徴収税額
        {
            get
            {
                return this.源泉徴収税額Field;
            }
            set
            {
                if ((this.源泉徴収税額Field.Equals(value) != true)) {
                    this.源泉徴収税額Field = value;
                    this.OnPropertyChanged("源泉徴収税額");
                }
            }
        }

        public virtual int 年齢_totalDigits
        {
            get { return 3 ; }
        }
        
        public virtual int 従事月数_totalDigits
        {
            get { return 3 ; }
        }
        
        public virtual int 専従者給与_totalDigits
        {
            get { return 11 ; }
        }

        public virtual int 賞与_totalDigits
        {
            get { return 11 ; }
        }

        public virtual int 合計_totalDigits
        {
            get { return 12 ; }
        }

        public virtual int 源泉徴収税額_totalDigits
        {
            get { return 11 ; }
        }
        
        public virtual int 年齢_fractionDigits
        {
            get { return 0 ; }
        }
        
        public virtual int 従事月数_fractionDigits
        {
            get { return 0 ; }
        }
        
        public virtual int 専従者給与_fractionDigits
        {
            get { return 0 ; }
        }

        public virtual int 賞与_fractionDigits
        {
            get { return 0 ; }
        }

        public virtual int 合計_fractionDigits
        {
            get { return 0 ; }
        }

        public virtual int 源泉徴収税額_fractionDigits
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
