namespace Obtato.Kaikei.Shotoku.Data {
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Serializable]
    [XmlRoot(Namespace="", IsNullable=true)]
    [XmlInclude(typeof(申告書BPage1収入金額等_V9))]
    [System.CodeDom.Compiler.GeneratedCode("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategory("code")]
    [DataContract(Name="申告書BPage1収入金額等_V3_0")]
    [KnownType(typeof(申告書BPage1収入金額等_V9))]
    public class 申告書BPage1収入金額等_V3_0: 申告書BPage1収入金額等, System.ComponentModel.INotifyPropertyChanged {
        private bool 雑_公的年金等_キ_BizチェックField;

        [XmlElement(Order=0)]
        [DataMember]
        public bool 雑_公的年金等_キ_Bizチェック {
            get {
                return this.雑_公的年金等_キ_BizチェックField;
            }
            set {
                if ((this.雑_公的年金等_キ_BizチェックField != value)) {
                    this.雑_公的年金等_キ_BizチェックField = value;
                    this.OnPropertyChanged("雑_公的年金等_キ_Bizチェック");
                }
            }
        }
    }
}
