using System;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// One employee's declaration for the basic, spouse and income-adjustment deductions
    /// (基配所控除等申告書) for one year. The entered figures are in input and the computed results in
    /// calc.
    /// </summary>
    [DataContract]
    public class KihaishoKojoShinkokushoContainerData
    {
        [DataMember]
        public long Year { get; set; }

        [DataMember]
        public Int64 EmployeeID { get; set; }

        [DataMember]
        public InputData input { get; set; }

        [DataMember]
        public CalcData calc { get; set; }

        /// <summary>
        /// A new instance starts with empty, non-null input and calc.
        /// </summary>
        public KihaishoKojoShinkokushoContainerData()
        {
            this.input = new InputData();
            this.calc = new CalcData();
        }

        [DataContract]
        public class InputData
        {
            [DataMember]
            public bool Has配偶者 { get; set; }

            [DataMember]
            public bool Is配偶者老人 { get; set; }

            [DataMember]
            public bool 配偶者控除を受けない { get; set; }

            [DataMember]
            public 所得入力 あなた_所得入力 { get; set; }

            [DataMember]
            public 所得入力 配偶者_所得入力 { get; set; }

            public InputData()
            {
                this.あなた_所得入力 = new 所得入力();
                this.配偶者_所得入力 = new 所得入力();
            }

            /// <summary>
            /// Salary income is either computed from 給与所得_収入 or, when 給与所得手入力区分 is set,
            /// taken from 給与所得 as entered.
            /// </summary>
            [DataContract]
            public class 所得入力
            {
                [DataMember]
                public decimal 給与所得_収入 { get; set; }
                [DataMember]
                public decimal 給与所得 { get; set; }
                [DataMember]
                public bool 給与所得手入力区分 { get; set; }
                [DataMember]
                public decimal その他所得 { get; set; }
            }
        }

        /// <summary>
        /// 区分Ⅰ of the form. なし (0) is the value when no kind applies.
        /// </summary>
        [DataContract]
        public enum KUBUN1
        {
            [EnumMember] なし = 0,
            [EnumMember] A_本来の控除,
            [EnumMember] A_特例適用,
            [EnumMember] D_本来の控除,
            [EnumMember] D_特例適用,
            // Values of the payroll main unit (part 062) that have no counterpart above.
            [EnumMember] set1,
            [EnumMember] set2,
            [EnumMember] set3,
            [EnumMember] set4,
            [EnumMember] set5,
            [EnumMember] set6,
        }

        /// <summary>
        /// 区分Ⅱ of the form. なし (0) is the value when no kind applies; with _x the spouse check of
        /// the label logic stops.
        /// </summary>
        [DataContract]
        public enum KUBUN2
        {
            [EnumMember] なし = 0,
            [EnumMember] _x,
            // Values of the payroll main unit (part 062) that have no counterpart above.
            [EnumMember] set1,
            [EnumMember] set2,
            [EnumMember] set3,
            [EnumMember] set4,
        }

        [DataContract]
        public class CalcData
        {
            [DataMember]
            public 所得 あなたの所得 { get; set; }

            [DataMember]
            public 所得 配偶者の所得 { get; set; }

            [DataMember]
            public decimal あなたの合計所得 { get; set; }

            [DataMember]
            public decimal 配偶者の合計所得 { get; set; }

            [DataMember]
            public KUBUN1 区分1 { get; set; }

            [DataMember]
            public KUBUN2 区分2 { get; set; }

            [DataMember]
            public bool Is同一生計配偶者 { get; set; }

            [DataMember]
            public bool Is配偶者控除 { get; set; }

            [DataMember]
            public bool Is配偶者特別控除 { get; set; }

            [DataMember]
            public bool Is源泉控除対象配偶者 { get; set; }

            [DataMember]
            public decimal 配偶者控除額 { get; set; }

            [DataMember]
            public decimal 配偶者特別控除額 { get; set; }

            public CalcData()
            {
                this.あなたの所得 = new 所得();
                this.配偶者の所得 = new 所得();
            }

            [DataContract]
            public class 所得
            {
                [DataMember]
                public decimal 給与所得 { get; set; }
                [DataMember]
                public decimal その他所得 { get; set; }
            }
        }
    }
}
