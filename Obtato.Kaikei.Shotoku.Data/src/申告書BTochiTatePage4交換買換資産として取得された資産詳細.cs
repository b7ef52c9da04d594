using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace Obtato.Kaikei.Shotoku.Data
{
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BTochiTatePage4交換買換資産として取得された資産詳細")]
    public class 申告書BTochiTatePage4交換買換資産として取得された資産詳細 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string 費用の内容Field;
        
        private string 住所および氏名Field;
        
        private 住所Type 住所Field;
        
        private B表氏名Type 氏名Field;
        
        private System.Nullable<System.DateTime> 支払年月日Field;
        
        private System.Nullable<decimal> 支払金額Field;

        public 申告書BTochiTatePage4交換買換資産として取得された資産詳細() {
            this.氏名Field = new B表氏名Type();
            this.住所Field = new 住所Type();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMember]
        public string 費用の内容 {
            get {
                return this.費用の内容Field;
            }
            set {
                if ((this.費用の内容Field != value)) {
                    this.費用の内容Field = value;
                    this.OnPropertyChanged("費用の内容");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMember]
        public string 住所および氏名 {
            get {
                return this.住所および氏名Field;
            }
            set {
                if ((this.住所および氏名Field != value)) {
                    this.住所および氏名Field = value;
                    this.OnPropertyChanged("住所および氏名");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMember]
        public 住所Type 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((this.住所Field != value)) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMember]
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.DateTime> 支払年月日 {
            get {
                return this.支払年月日Field;
            }
            set {
                if ((this.支払年月日Field.Equals(value) != true)) {
                    this.支払年月日Field = value;
                    this.OnPropertyChanged("支払年月日");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 支払金額 {
            get {
                return this.支払金額Field;
            }
            set {
                if ((this.支払金額Field.Equals(value) != true)) {
                    this.支払金額Field = value;
                    this.OnPropertyChanged("支払金額");
                }
            }
        }


        /// <remarks/>
        public virtual int 費用の内容_totalDigits {
            get {
                return 20;
            }
        }
        
        /// <remarks/>
        public virtual int 住所および氏名_totalDigits {
            get {
                return 50;
            }
        }
        
        /// <remarks/>
        public virtual int 支払金額_totalDigits {
            get {
                return 9;
            }
        }
        
        /// <remarks/>
        public virtual int 支払金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
