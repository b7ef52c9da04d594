using System.Xml.Serialization;


namespace Obtato.Kaikei.Shotoku.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書B_ダイアログ本人該当事項等本人該当事項_V5_0")]
    [System.Runtime.Serialization.KnownType(typeof(本人該当事項_V9))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(本人該当事項_V9))]
    public class 申告書B_ダイアログ本人該当事項等本人該当事項_V5_0 : 申告書B_ダイアログ本人該当事項等本人該当事項, global::System.ComponentModel.INotifyPropertyChanged
    {

        private 申告書B_ダイアログ本人該当事項等本人該当事項_V5_0性別 性別Field;



        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書B_ダイアログ本人該当事項等本人該当事項_V5_0性別 性別
        {
            get
            {
                return this.性別Field;
            }
            set
            {
                if ((this.性別Field != value))
                {
                    this.性別Field = value;
                    this.OnPropertyChanged("性別");
                }
            }
        }

    }
}
