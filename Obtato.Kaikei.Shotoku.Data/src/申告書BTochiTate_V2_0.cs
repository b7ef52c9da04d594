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
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BTochiTate_V2_0")]
    public partial class 申告書BTochiTate_V2_0 : 申告所BTochiTate, System.ComponentModel.INotifyPropertyChanged {
        private 申告書BTochiTatePage5_1 tochiTatePage5_1Field;
        private 申告書BTochiTatePage5_2 tochiTatePage5_2Field;
        
        public 申告書BTochiTate_V2_0() {
            this.tochiTatePage5_2Field = new 申告書BTochiTatePage5_2();
            this.tochiTatePage5_1Field = new 申告書BTochiTatePage5_1();
        }


        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMember]
        public 申告書BTochiTatePage5_1 TochiTatePage5_1 {
            get {
                return this.tochiTatePage5_1Field;
            }
            set {
                if ((this.tochiTatePage5_1Field != value)) {
                    this.tochiTatePage5_1Field = value;
                    this.OnPropertyChanged("TochiTatePage5_1");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMember]
        public 申告書BTochiTatePage5_2 TochiTatePage5_2 {
            get {
                return this.tochiTatePage5_2Field;
            }
            set {
                if ((this.tochiTatePage5_2Field != value)) {
                    this.tochiTatePage5_2Field = value;
                    this.OnPropertyChanged("TochiTatePage5_2");
                }
            }
        }
    }
}
