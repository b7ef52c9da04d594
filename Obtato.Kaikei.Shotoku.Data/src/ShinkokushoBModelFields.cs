// Form fields that the income-tax models (part 068) read and write on the return's pages, beside
// the ones the screens use.
namespace Obtato.Kaikei.Shotoku.Data
{
    public partial class 申告書BShinkoku4Page2_V4_0
    {
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool 青色申告者の損失の金額_入力可否 { get; set; }

        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool 青色申告者の損失の金額_編集チェック { get; set; }

        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool 本年分の株式等に係る譲渡所得等から差し引く損失額_編集チェック { get; set; }

        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool 本年分の上場株式等に係る配当所得から差し引く損失額_編集チェック { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool 本年分の上場株式等に係る配当所得から差し引く損失額_編集チェック_表示チェック { get; set; }
    }

    public partial class 申告書BPage2_V2_0
    {
        // Model-side values, left out of the page's XML (whose members are all ordered).
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public 申告書BPage2_V2_0申告区分? 申告区分 { get; set; }

        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool 不動産科目使用 { get; set; }

        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool 別居の控除対象配偶者_編集チェック { get; set; }
    }

    public partial class 申告書BPage2_V6_0
    {
        public virtual int 事業専従者_印刷_V2_totalDigits { get { return 事業専従者に関する事項_項目数; } }
    }

    public partial class 申告書BPage2_V9
    {
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool 配偶者控除_国外居住 { get; set; }
    }

    public partial class 申告書BPage2_V11
    {
        [System.Xml.Serialization.XmlIgnore]
        public bool 個人番号_配偶者_Bizチェック { get; set; }
    }
}
