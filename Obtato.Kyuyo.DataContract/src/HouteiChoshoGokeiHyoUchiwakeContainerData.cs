using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// The breakdown behind the statutory annual totals (法定調書合計表内訳).
    /// </summary>
    [DataContract]
    public class HouteiChoshoGokeiHyoUchiwakeContainerData
    {
        [DataMember]
        public 法定調書合計表内訳_月別Type 法定調書合計表内訳_月別 { get; set; }
    }

    /// <summary>
    /// The breakdown by pay month: one row per month in pay order. The screen adds the subtotal,
    /// shortfall, excess and total rows itself.
    /// </summary>
    [DataContract]
    public class 法定調書合計表内訳_月別Type
    {
        public 法定調書合計表内訳_月別Type()
        {
            this.月別内訳List = new List<月別内訳>();
        }

        [DataMember]
        public List<月別内訳> 月別内訳List { get; set; }

        /// <summary>
        /// One pay month: people paid, amounts and withheld tax, and the people and tax short or
        /// over at the year-end adjustment.
        /// </summary>
        [DataContract]
        public class 月別内訳
        {
            [DataMember]
            public string 支給月名称 { get; set; }
            [DataMember]
            public long 人員 { get; set; }
            [DataMember]
            public decimal 支払金額 { get; set; }
            [DataMember]
            public decimal 源泉徴収税額 { get; set; }
            [DataMember]
            public long 不足人数 { get; set; }
            [DataMember]
            public decimal 不足税額 { get; set; }
            [DataMember]
            public long 超過人数 { get; set; }
            [DataMember]
            public decimal 超過税額 { get; set; }
            [DataMember]
            public decimal 差引税額 { get; set; }
        }
    }
}
