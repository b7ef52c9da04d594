/*
 * Bundles payment totals for each employee: salary and bonus payment info, previous-job amounts,
 * and two totals, each with a flag that tells whether it was entered by hand. The container
 * carries these records as one list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class PaymentSummaryData
    {
        [DataMember]
        public long 従業員ID { get; set; }
        [DataMember]
        public 支給情報 Salary { get; set; }
        [DataMember]
        public 支給情報 Bonus { get; set; }
        /// <summary>
        /// Reuses the nested PreviousJobInfoData of ZenshokuInfoContainerData, so changing that
        /// class changes this contract too.
        /// </summary>
        [DataMember]
        public ZenshokuInfoContainerData.PreviousJobInfoData PreviousJob { get; set; }
        [DataMember]
        public decimal 現物課税支給額合計 { get; set; }
        [DataMember]
        public decimal 確定拠出年金合計 { get; set; }
        [DataMember]
        public bool Is現物課税支給額合計は手入力 { get; set; }
        [DataMember]
        public bool Is確定拠出年金合計は手入力 { get; set; }
    }

    [DataContract]
    public class PaymentSummaryContainerData
    {
        public PaymentSummaryContainerData()
        {
            支給情報リスト = new List<PaymentSummaryData>();
        }

        [DataMember]
        public List<PaymentSummaryData> 支給情報リスト { get; set; }
    }

}
