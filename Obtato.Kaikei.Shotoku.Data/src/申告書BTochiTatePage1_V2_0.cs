namespace Obtato.Kaikei.Shotoku.Data
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="申告書BTochiTatePage1_V2_0")]
    public class 申告書BTochiTatePage1_V2_0 : 申告書BTochiTatePage1, System.ComponentModel.INotifyPropertyChanged {
        private bool 区分5面Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool 区分5面 {
            get {
                return this.区分5面Field;
            }
            set {
                if ((this.区分5面Field != value)) {
                    this.区分5面Field = value;
                    this.OnPropertyChanged("区分5面");
                }
            }
        }
    }
}
