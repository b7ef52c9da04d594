/*
 * Serializable record that pairs a long 従業員ID with five decimal tax amounts and an AdjustmentType,
 * with every property marked as a data member.
 */
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class 過不足税額情報
    {
        [DataMember]
        public long 従業員ID { get; set; }
        [DataMember]
        public decimal 給与源泉徴収額合計 { get; set; }
        [DataMember]
        public decimal 賞与源泉徴収額合計 { get; set; }
        [DataMember]
        public decimal 前職情報所得税 { get; set; }
        [DataMember]
        public decimal 住宅取得特別控除額 { get; set; }
        /// <summary>
        /// Stored as given, because nothing here derives it from the other amounts.
        /// </summary>
        [DataMember]
        public decimal 年税額 { get; set; }
        [DataMember]
        public AdjustmentType 精算形態 { get; set; }
    }    
}
