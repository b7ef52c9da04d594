using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// PCDesk連携情報。
    /// 年調のみ。
    /// 従業員毎に退職者以外で連携情報作成対象者の情報を記録する。
    /// </summary>
    [DataContract]
    public class PCDeskRenkeiData
    {
        //DB LINK_DATA
        [DataMember]
        public long EmployeeID { get; set; }

        //DB LINK_DATA
        [DataMember]
        public long NenchoNendo { get; set; }

        //DB ET_080 提出対象
        [DataMember]
        public byte SubmissionType { get; set; }     // = year_data.byGenTeishutu

        //DB ET_001 居住者区分
        [DataMember]
        public byte IsForeign { get; set; }           // = reginfo.byForeign

        /// <summary>
        /// The fields here mirror the year_data and reginfo values named in the trailing comments.
        /// A type change must match both sides.
        /// </summary>
        [DataMember]
        public double DisasterVictimGrace { get; set; }  // = year_data.dbDisasterVictimGrace

        //DB ET_019 年調適用欄
        [DataMember]
        public DateTime DateRetireOtherPayer { get; set; } // = year_data.dDateRetireOtherPayer

        //DB ET_067 年調適用欄
        [DataMember]
        public byte NomalCollection { get; set; }        // = year_data.byNomalCollection

        //DB ET_132 年調適用欄
        [DataMember]
        public byte BlueFulltimeWorker { get; set; }     // = year_data.byBlueFulltimeWorker

        //DB ET_133 年調適用欄
        [DataMember]
        public byte TreatyExemption { get; set; }        // = year_data.byTreatyExemption

        /// <summary>
        /// The two strings carry no default and may be null when the source has no value.
        /// </summary>
        [DataMember]
        public string HeadBranchClassifyNumber { get; set; }

        /// <summary>
        /// Holds an individual number, so handle it with the same care as the other My Number
        /// fields.
        /// </summary>
        [DataMember]
        public string OtherMynumber { get; set; }           // = year_data.szOtherPayerMynumber
    }
}
