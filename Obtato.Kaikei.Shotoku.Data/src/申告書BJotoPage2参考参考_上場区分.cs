namespace Obtato.Kaikei.Shotoku.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 申告書BJotoPage2参考参考_上場区分
    {

        /// <remarks/>
        指定なし = 0,

        /// <remarks/>
        未公開分 = 1,

        /// <remarks/>
        上場分 = 2,
    }
}
