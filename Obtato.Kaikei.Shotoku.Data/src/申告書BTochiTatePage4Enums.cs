namespace Obtato.Kaikei.Shotoku.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 申告書BTochiTatePage4譲渡所得金額の計算1長短期区分
    {
        /// <remarks/>
        指定なし = 0,
        /// <remarks/>
        長期 = 1,

        /// <remarks/>
        短期 = 2,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 申告書BTochiTatePage4譲渡所得金額の計算1特例適用条文_所措法区分
    {
        /// <remarks/>
        指定なし = 0,

        /// <remarks/>
        所法 = 1,

        /// <remarks/>
        措法 = 2,

        /// <remarks/>
        震法 = 3,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 申告書BTochiTatePage4譲渡所得金額の計算2長短期区分
    {

        /// <remarks/>
        指定なし = 0,
        /// <remarks/>
        長期 = 1,

        /// <remarks/>
        短期 = 2,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 申告書BTochiTatePage4譲渡所得金額の計算2特例適用条文_所措法区分
    {

        /// <remarks/>
        指定なし = 0,
        
        /// <remarks/>
        所法 = 1,

        /// <remarks/>
        措法 = 2,

        /// <remarks/>
        震法 = 3,
    }
}
