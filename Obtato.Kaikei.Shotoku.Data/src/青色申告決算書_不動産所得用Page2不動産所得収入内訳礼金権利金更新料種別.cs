namespace Obtato.Kaikei.Shotoku.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 青色申告決算書_不動産所得用Page2不動産所得収入内訳礼金権利金更新料種別
    {
        礼金 = 0,
        権利金 = 1,
        更新料 = 2,
    }
}
