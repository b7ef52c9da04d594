namespace Obtato.Kaikei.Shotoku.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項分離課税の短期_長期譲渡所得に関する事項_区分
    {

        /// <remarks/>
        指定なし,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("長期･一般")]
        長期一般,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("長期･特定")]
        長期特定,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("長期･軽課")]
        長期軽課,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("短期･一般")]
        短期一般,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("短期･軽減")]
        短期軽減,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("短期・合算")]
        短期合算,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("長期・合算")]
        長期合算,
    }
}
namespace Obtato.Kaikei.Shotoku.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 申告書BShinkoku3特例適用条文特例適用条文_所措法区分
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
