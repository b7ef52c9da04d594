using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace Obtato.Kaikei.Shotoku.Data
{
    [Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<建築物の位置関係等Type>))]
    [System.CodeDom.Compiler.GeneratedCode("Xsd2Code", "3.4.4.17605")]
    [DesignerCategory("code")]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "建築物の位置関係等Type")]
    public class 建築物の位置関係等Type : INotifyPropertyChanged
    {
        /// <summary>
        /// プロパティが変更時に発生するイベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
        public 建築物の位置関係等Type()
        {
            this.maxbytesField = "90";
        }

        private string maxbytesField;

        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string maxbytes
        {
            get
            {
                return this.maxbytesField;
            }
            set
            {
                if (this.maxbytesField != value)
                {
                    this.maxbytesField = value;
                    OnPropertyChanged("maxbytes");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        [DataMember]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                if (this.valueField != value)
                {
                    this.valueField = value;
                    OnPropertyChanged("Value");
                }
            }
        }
    }
}
