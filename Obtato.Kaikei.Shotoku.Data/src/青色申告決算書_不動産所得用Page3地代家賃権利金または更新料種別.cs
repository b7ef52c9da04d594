namespace Obtato.Kaikei.Shotoku.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 青色申告決算書_不動産所得用Page3地代家賃権利金または更新料種別
    {
        権利金 = 0,
        更新料 = 1,
    }
}
