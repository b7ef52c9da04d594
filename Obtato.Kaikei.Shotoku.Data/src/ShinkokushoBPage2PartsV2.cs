using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2所得内訳_V9))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2所得内訳_V3_0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage2所得内訳_V9))]
    public class 申告書BPage2所得内訳_V3_0 : 申告書BPage2所得内訳, System.ComponentModel.INotifyPropertyChanged
    {

        private string 種目_所得の生ずる場所_eTaxField;

        private string 氏名_名称_eTaxField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public string 種目_所得の生ずる場所_eTax
        {
            get
            {
                return this.種目_所得の生ずる場所_eTaxField;
            }
            set
            {
                if ((this.種目_所得の生ずる場所_eTaxField != value))
                {
                    this.種目_所得の生ずる場所_eTaxField = value;
                    this.OnPropertyChanged("種目_所得の生ずる場所_eTax");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public string 氏名_名称_eTax
        {
            get
            {
                return this.氏名_名称_eTaxField;
            }
            set
            {
                if ((this.氏名_名称_eTaxField != value))
                {
                    this.氏名_名称_eTaxField = value;
                    this.OnPropertyChanged("氏名_名称_eTax");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2事業専従者_V2_0")]
    public class 申告書BPage2事業専従者_V2_0 : 申告書BPage2事業専従者, System.ComponentModel.INotifyPropertyChanged
    {

        private bool 個人番号_事業専従者_BizチェックField;

        private 個人番号Type 個人番号_eTax用Field;

        private 個人番号Type 個人番号Field;

        public 申告書BPage2事業専従者_V2_0()
        {
            this.個人番号_eTax用Field = new 個人番号Type();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool 個人番号_事業専従者_Bizチェック
        {
            get
            {
                return this.個人番号_事業専従者_BizチェックField;
            }
            set
            {
                if ((this.個人番号_事業専従者_BizチェックField != value))
                {
                    this.個人番号_事業専従者_BizチェックField = value;
                    this.OnPropertyChanged("個人番号_事業専従者_Bizチェック");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 個人番号Type 個人番号_eTax用
        {
            get
            {
                return this.個人番号_eTax用Field;
            }
            set
            {
                if (((object)this.個人番号_eTax用Field != (object)value))
                {
                    this.個人番号_eTax用Field = value;
                    this.OnPropertyChanged("個人番号_eTax用");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public 個人番号Type 個人番号
        {
            get
            {
                if ((this.個人番号Field == null))
                {
                    this.個人番号Field = new 個人番号Type();
                }
                return this.個人番号Field;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2譲渡一時所得_V9))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2雑所得等_V2_0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage2譲渡一時所得_V9))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2譲渡一時所得_V11))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage2譲渡一時所得_V11))]
    public class 申告書BPage2雑所得等_V2_0 : 申告書BPage2雑所得等, System.ComponentModel.INotifyPropertyChanged
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2障害者控除")]
    public class 申告書BPage2障害者控除 : System.ComponentModel.INotifyPropertyChanged
    {

        private B表氏名Type 氏名Field;

        private bool 障害者区分Field;

        public 申告書BPage2障害者控除()
        {
            this.氏名Field = new B表氏名Type();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public B表氏名Type 氏名
        {
            get
            {
                return this.氏名Field;
            }
            set
            {
                if (((object)this.氏名Field != (object)value))
                {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool 障害者区分
        {
            get
            {
                return this.障害者区分Field;
            }
            set
            {
                if ((this.障害者区分Field != value))
                {
                    this.障害者区分Field = value;
                    this.OnPropertyChanged("障害者区分");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2扶養親族_V9))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2扶養親族_V12))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2扶養親族_V13))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2扶養控除_V2_0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage2扶養親族_V9))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage2扶養親族_V12))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BPage2扶養親族_V13))]
    public class 申告書BPage2扶養控除_V2_0 : 申告書BPage2扶養控除, System.ComponentModel.INotifyPropertyChanged
    {

        private bool 国外居住Field;

        private bool 個人番号_控除対象扶養親族_BizチェックField;

        private 個人番号Type 個人番号_eTax用Field;

        private 個人番号Type 個人番号Field;

        public 申告書BPage2扶養控除_V2_0()
        {
            this.個人番号_eTax用Field = new 個人番号Type();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool 国外居住
        {
            get
            {
                return this.国外居住Field;
            }
            set
            {
                if ((this.国外居住Field != value))
                {
                    this.国外居住Field = value;
                    this.OnPropertyChanged("国外居住");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool 個人番号_控除対象扶養親族_Bizチェック
        {
            get
            {
                return this.個人番号_控除対象扶養親族_BizチェックField;
            }
            set
            {
                if ((this.個人番号_控除対象扶養親族_BizチェックField != value))
                {
                    this.個人番号_控除対象扶養親族_BizチェックField = value;
                    this.OnPropertyChanged("個人番号_控除対象扶養親族_Bizチェック");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        [System.Runtime.Serialization.DataMemberAttribute]
        public 個人番号Type 個人番号_eTax用
        {
            get
            {
                return this.個人番号_eTax用Field;
            }
            set
            {
                if (((object)this.個人番号_eTax用Field != (object)value))
                {
                    this.個人番号_eTax用Field = value;
                    this.OnPropertyChanged("個人番号_eTax用");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public 個人番号Type 個人番号
        {
            get
            {
                if ((this.個人番号Field == null))
                {
                    this.個人番号Field = new 個人番号Type();
                }
                return this.個人番号Field;
            }
        }
    }
}
