namespace Obtato.Kaikei.Shotoku.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等口座等の区分
    {
        /// <remarks/>
        指定なし = 0,

        /// <remarks/>
        源泉口座 = 1,

        /// <remarks/>
        簡易口座 = 2,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分
    {

        /// <remarks/>
        証券会社,

        /// <remarks/>
        銀行,

        /// <remarks/>
        その他,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分
    {
        /// <remarks/>
        本店,

        /// <remarks/>
        支店,

        /// <remarks/>
        出張所,

        /// <remarks/>
        その他,
    }
}
