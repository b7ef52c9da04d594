/*
 * Holds attendance summaries per employee. The container keeps a list of 勤怠情報, and each one pairs
 * an employee ID with a list of 勤怠集計情報 totals and one 有給休暇情報 record of grants and use. All amounts
 * are decimal, so fractional days and hours fit. Constructors create the nested list and record so
 * callers can fill them without null checks.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class 勤怠集計情報
    {
        /// <summary>
        /// Every total defaults to 0, so a row with nothing set cannot be told apart from one whose
        /// values are all zero.
        /// </summary>
        [DataMember]
        public decimal 労働日数_所定 { get; set; }
        [DataMember]
        public decimal 諸休暇_有暇 { get; set; }
        [DataMember]
        public decimal 諸休暇_他 { get; set; }
        [DataMember]
        public decimal 欠勤_上 { get; set; }
        [DataMember]
        public decimal 労働時間_所定内 { get; set; }
        [DataMember]
        public decimal 労働時間_深夜 { get; set; }
        [DataMember]
        public decimal 労働時間_空欄上 { get; set; }
        [DataMember]
        public decimal 労働日数_休日 { get; set; }
        [DataMember]
        public decimal 諸休暇_特別 { get; set; }
        [DataMember]
        public decimal 諸休暇_代休 { get; set; }
        [DataMember]
        public decimal 欠勤_下 { get; set; }
        [DataMember]
        public decimal 労働時間_早出残業 { get; set; }
        [DataMember]
        public decimal 労働時間_休日出勤 { get; set; }
        [DataMember]
        public decimal 労働時間_空欄下 { get; set; }
    }

    [DataContract]
    public class 有給休暇情報
    {
        /// <summary>
        /// Grants and use are kept separately, and the remaining balance is not stored here; a
        /// reader must derive it, e.g. 10 carried plus 20 granted minus 5 and 3 used gives 22.
        /// </summary>
        [DataMember]
        public decimal 付与_前年繰越 { get; set; }
        [DataMember]
        public decimal 付与_本年付与 { get; set; }
        [DataMember]
        public decimal 消化_前年分 { get; set; }
        [DataMember]
        public decimal 消化_本年分 { get; set; }
    }

    [DataContract]
    public class 勤怠情報
    {
        [DataMember]
        public long 従業員ID { get; set; }
        /// <summary>
        /// Because this is a list, one employee may carry several summary rows, and the code sets
        /// no limit or order on them.
        /// </summary>
        [DataMember]
        public List<勤怠集計情報> 勤怠集計情報リスト { get; set; }

        [DataMember]
        public 有給休暇情報 有給休暇情報 { get; set; }
        public 勤怠情報()
        {
            this.勤怠集計情報リスト = new List<勤怠集計情報>();
            this.有給休暇情報 = new 有給休暇情報();
        }
    }

    [DataContract]
    public class KintaiSummaryContainerData
    {
        [DataMember]
        public List<勤怠情報> 勤怠情報リスト { get; set; }
        /// <summary>
        /// Only the outer list is created here; each 勤怠情報 added later brings its own list and leave
        /// record from its constructor.
        /// </summary>
        public KintaiSummaryContainerData()
        {
            this.勤怠情報リスト = new List<勤怠情報>();
        }
    }
}
