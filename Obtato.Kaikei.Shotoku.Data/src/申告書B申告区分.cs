namespace Obtato.Kaikei.Shotoku.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 申告書B申告区分
    {

        /// <remarks/>
        青申,

        /// <remarks/>
        白申,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 申告書B科目体系
    {

        /// <remarks/>
        一般 = 0,

        /// <remarks/>
        不動産 = 1,

        /// <remarks/>
        農業 = 2,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 申告書BShinkoku4Page1B_譲渡_短期_分離_区分
    {
        /// <remarks/>
        指定なし = 0,

        /// <remarks/>
        一般 = 1,

        /// <remarks/>
        軽減 = 2,

        /// <remarks/>
        一般等 = 3,

        /// <remarks/>
        軽減等 = 4,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 申告書BShinkoku4Page1B_譲渡_長期_分離_区分
    {
        /// <remarks/>
        指定なし = 0,

        /// <remarks/>
        一般 = 1,

        /// <remarks/>
        特定 = 2,

        /// <remarks/>
        軽課 = 3,

        /// <remarks/>
        一般等 = 4,

        /// <remarks/>
        特定等 = 5,

        /// <remarks/>
        軽課等 = 6,
    }

}
