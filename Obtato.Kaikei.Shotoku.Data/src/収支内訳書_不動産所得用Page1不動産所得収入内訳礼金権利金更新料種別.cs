namespace Obtato.Kaikei.Shotoku.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 収支内訳書_不動産所得用Page1不動産所得収入内訳礼金権利金更新料種別
    {
        礼金 = 0,
        権利金 = 1,
        更新料 = 2,
    }
}
