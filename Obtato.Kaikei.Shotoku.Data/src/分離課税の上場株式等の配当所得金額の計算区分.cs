namespace Obtato.Kaikei.Shotoku.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 分離課税の上場株式等の配当所得金額の計算区分
    {
        配当 = 0,

        分配 = 1,

        利子 = 2,
    }
}
