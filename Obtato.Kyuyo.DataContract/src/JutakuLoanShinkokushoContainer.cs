/*
 * Carries one employee's housing-loan special deduction data in six fixed numbered slots, plus a
 * list wrapper that groups such records for transfer. Both types only hold values and check
 * nothing. Each slot is three members that share the same 回目 suffix.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class JutakuLoanShinkokushoContainerData
    {
        [DataMember]
        public long EmployeeID { get; set; }

        /// <summary>
        /// No constructor creates this, so it is null until a caller assigns it, and readers must
        /// check it before reaching any slot.
        /// </summary>
        [DataMember]
        public JutakuLoanSpecialDeductInfoData JutakuLoanData { get; set; }

        [DataContract]
        public class JutakuLoanSpecialDeductInfoData
        {            
            /// <summary>
            /// This count is kept on its own. Nothing in the class ties it to how many of the six
            /// slots hold values.
            /// </summary>
            [DataMember]
            public int 住宅借入金等特別控除適用数 {get;set;}
            /// <summary>
            /// The total is also kept apart: the class does not compute it from the six balances.
            /// </summary>
            [DataMember]
            public decimal 住宅借入金等特別控除額_合計 {get;set;}
                    
            /************/
            /* 1回目    */
            /************/
            [DataMember]
            public DateTime 居住開始年月日_1回目 {get;set;}
            /// <summary>
            /// Slots have no null marker, so an unused slot reads as DateTime.MinValue for its date
            /// and 0 for its balance and 区分; readers tell empty slots apart only by these defaults
            /// or by the count.
            /// </summary>
            [DataMember]
            public decimal 住宅借入金等年末残高_1回目 {get;set;}
            [DataMember]
            public int 住宅借入金等特別控除区分_1回目 {get;set;}
            
            /************/
            /* 2回目    */
            /************/
            [DataMember]
            public DateTime 居住開始年月日_2回目 {get;set;}
            [DataMember]
            public decimal 住宅借入金等年末残高_2回目 {get;set;}
            [DataMember]
            public int 住宅借入金等特別控除区分_2回目 {get;set;}
                    
            /************/
            /* 3回目    */
            /************/
            [DataMember]
            public DateTime 居住開始年月日_3回目 {get;set;}
            [DataMember]
            public decimal 住宅借入金等年末残高_3回目 {get;set;}
            [DataMember]
            public int 住宅借入金等特別控除区分_3回目 {get;set;}
                    
            /************/
            /* 4回目    */
            /************/
            [DataMember]
            public DateTime 居住開始年月日_4回目 {get;set;}
            [DataMember]
            public decimal 住宅借入金等年末残高_4回目 {get;set;}
            [DataMember]
            public int 住宅借入金等特別控除区分_4回目 {get;set;}
                    
            /************/
            /* 5回目    */
            /************/
            [DataMember]
            public DateTime 居住開始年月日_5回目 {get;set;}
            [DataMember]
            public decimal 住宅借入金等年末残高_5回目 {get;set;}
            [DataMember]
            public int 住宅借入金等特別控除区分_5回目 {get;set;}
                    
            /************/
            /* 6回目    */
            /************/
            [DataMember]
            public DateTime 居住開始年月日_6回目 {get;set;}
            [DataMember]
            public decimal 住宅借入金等年末残高_6回目 {get;set;}
            [DataMember]
            public int 住宅借入金等特別控除区分_6回目 {get;set;}

        }
    }

    [DataContract]
    public class JutakuLoanShinkokushoContainerListData
    {
        /// <summary>
        /// This is a public field rather than a property, but it still travels because it carries
        /// DataMember.
        /// </summary>
        [DataMember]
        public List<JutakuLoanShinkokushoContainerData> 住宅ローン申告書List;

        /// <summary>
        /// Starting with an empty list lets callers add records at once. A serializer that skips
        /// constructors, as DataContractSerializer does, leaves it null when the payload omits it.
        /// </summary>
        public JutakuLoanShinkokushoContainerListData()
        {
            this.住宅ローン申告書List = new List<JutakuLoanShinkokushoContainerData>();
        }
    }
}
