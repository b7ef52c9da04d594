/*
 * Carries previous-employment data for each employee: the entrance date, whether tax was handled
 * at the previous job, and that job's payment, social insurance and income tax totals.
 * ZenshokuInfoContainerListData collects these records in one list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class ZenshokuInfoContainerData
    {
        [DataContract]
        public class EmployeeEntranceInfoData
        {
            [DataMember]
            public DateTime EntranceDate { get; set; }
            [DataMember]
            public bool IsTaxedOnPreviousJob { get; set; }

        }

        [DataContract]
        public class PreviousJobInfoData
        {
            [DataMember]
            public decimal TotalPaymentAmount { get; set; }
            [DataMember]
            public decimal TotalSocialInsAmount { get; set; }
            [DataMember]
            public decimal IncomeTax { get; set; }
        }

        [DataMember]
        public long EmployeeID { get; set; }

        [DataMember]
        public EmployeeEntranceInfoData EmployeeEntranceInfo { get; set; }
        /// <summary>
        /// PaymentSummaryData.PreviousJob uses this same nested type.
        /// </summary>
        [DataMember]
        public PreviousJobInfoData PreviousJobInfo { get; set; }

    }

    [DataContract]
    public class ZenshokuInfoContainerListData
    {
        /// <summary>
        /// Constructors do not run on deserialization, so this empty list only gives a non-null
        /// list to instances built in code.
        /// </summary>
        public ZenshokuInfoContainerListData()
        {
            扶養控除申告書List = new List<ZenshokuInfoContainerData>();
        }

        /// <summary>
        /// 前職情報リスト
        /// </summary>
        [DataMember]
        public List<ZenshokuInfoContainerData> 扶養控除申告書List;
    }
}
