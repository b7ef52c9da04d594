/*
 * Holds four pay totals as decimals, each paired with its own Is…は手入力 flag; nothing here links a
 * flag to its amount or sets it.
 */
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class 支給情報
    {
        [DataMember]
        public decimal 課税支給額合計 { get; set; }
        [DataMember]
        public decimal 非課税支給額合計 { get; set; }
        [DataMember]
        public decimal 社会保険料合計 { get; set; }
        [DataMember]
        public decimal 源泉徴収額合計 { get; set; }
        /// <summary>
        /// All four flags default to false, so a new instance reports no total as 手入力 until a
        /// caller sets one.
        /// </summary>
        [DataMember]
        public bool Is課税支給額合計は手入力 { get; set; }
        [DataMember]
        public bool Is非課税支給額合計は手入力 { get; set; }
        [DataMember]
        public bool Is社会保険料合計は手入力 { get; set; }
        [DataMember]
        public bool Is源泉徴収額合計は手入力 { get; set; }
    }

}
