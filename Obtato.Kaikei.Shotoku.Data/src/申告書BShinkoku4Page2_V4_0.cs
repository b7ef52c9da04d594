namespace Obtato.Kaikei.Shotoku.Data {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=false)]
    [System.Xml.Serialization.XmlRootAttribute("S4_Page2", Namespace="", IsNullable=true)]
    // In the contract namespace of the other return types: with an empty namespace the
    // serializer writes xmlns="" on the member element, which then no longer matches the member
    // and the page is lost on every save and read.
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B第四表２")]
    public partial class 申告書BShinkoku4Page2_V4_0 : 申告書BShinkoku4Page2 {
    }
}
