namespace Obtato.Kaikei.Shotoku.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 申告書B_ダイアログ本人該当事項等本人該当事項要因
    {
        指定なし = 0,
        死別 = 1,
        離婚 = 2,
        生死不明 = 3,
        未帰還 = 4,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum 申告書B_ダイアログ本人該当事項等本人該当事項_V5_0性別
    {
        男 = 0,
        女 = 1,
        指定なし = 2,
    }
}
