/*
 * Carries year-end adjustment totals for each employee across the service boundary. Each
 * NenchoSummaryData holds one employee's income after the employment deduction, the annual tax and
 * the separate deduction amounts. NenchoSummaryContainerData gathers these records into one list
 * for transfer. All amounts are decimal, and the records only hold data and compute nothing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Obtato.COME.DataContract;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class NenchoSummaryData
    {
        /// <summary>
        /// Ties this record to one employee; the list does not stop two records from sharing the
        /// same ID.
        /// </summary>
        [DataMember]
        public long 従業員ID { get; set; }
        [DataMember]
        public decimal 給与所得控除後の金額 { get; set; }
        [DataMember]
        public decimal 年税額 { get; set; }
        [DataMember]
        public decimal 社会保険料申告分合計 { get; set; }
        [DataMember]
        public decimal 小規模企業共済等掛金控除合計 { get; set; }
        //生命保険料、損害保険料、地震保険料、個人年金保険料
        [DataMember]
        public decimal 生命保険料控除 { get; set; }
        [DataMember]
        public decimal 損害保険料控除 { get; set; }
        [DataMember]
        public decimal 個人年金保険料_旧契約 { get; set; }
        [DataMember]
        public decimal 個人年金保険料_新契約 { get; set; }
        [DataMember]
        public decimal 旧長期損害保険料 { get; set; }
        [DataMember]
        public decimal 配偶者控除 { get; set; }
        [DataMember]
        public decimal 配偶者特別控除額 { get; set; }
        [DataMember]
        public decimal 基礎控除 { get; set; }
        [DataMember]
        public decimal 扶養控除 { get; set; }
        [DataMember]
        public decimal 障害者控除 { get; set; }
        [DataMember]
        public decimal 寡婦_ひとり親控除 { get; set; }
        [DataMember]
        public decimal 勤労学生控除 { get; set; }
        /// <summary>
        /// The contract has room for only two move-in dates, whatever count is sent here.
        /// </summary>
        [DataMember]
        public int 住宅借入金等特別控除適用数 { get; set; }
        [DataMember]
        public decimal 住宅借入金等特別控除額_合計 { get; set; }
        /// <summary>
        /// When it is not set, this DateTime travels as DateTime.MinValue rather than as an absent
        /// value.
        /// </summary>
        [DataMember]
        public DateTime 居住開始年月日_1回目 { get; set; }
        [DataMember]
        public DateTime 居住開始年月日_2回目 { get; set; }
        [DataMember]
        public decimal 非課税となる通勤手当の差額 { get; set; }
    }

    [DataContract]
    public class NenchoSummaryContainerData
    {
        /// <summary>
        /// DataContractSerializer does not run constructors, so this empty list exists only for
        /// instances built in code.
        /// </summary>
        public NenchoSummaryContainerData()
        {
            年調集計情報リスト = new List<NenchoSummaryData>();
        }
        [DataMember]
        public List<NenchoSummaryData> 年調集計情報リスト { get; set; }
    }
}
