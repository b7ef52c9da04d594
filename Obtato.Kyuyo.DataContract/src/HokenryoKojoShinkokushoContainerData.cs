using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// One employee's insurance-premium deduction declaration (保険料控除申告書): the amounts and
    /// kinds entered per line and the totals and deductions computed from them. Amounts are decimal
    /// yen.
    /// </summary>
    [DataContract]
    public class HokenryoKojoShinkokushoContainerData
    {
        [DataMember]
        public LifeInsuranceDeductInfoData LifeInsuranceDeductInfo { get; set; }

        /// <summary>
        /// A new instance starts with an empty, non-null LifeInsuranceDeductInfo; deserialized
        /// instances skip this constructor.
        /// </summary>
        public HokenryoKojoShinkokushoContainerData()
        {
            this.LifeInsuranceDeductInfo = new LifeInsuranceDeductInfoData();
        }

        [DataContract]
        public class LifeInsuranceDeductInfoData
        {
            /// <summary>
            /// Kind of a life-insurance line: none, old contract or new contract, coded 0, 1 and 2
            /// on the native side.
            /// </summary>
            [DataContract]
            public enum 一般生命保険料区分
            {
                [EnumMember] None = 0,
                [EnumMember] Old = 1,
                [EnumMember] New = 2,
            }

            /// <summary>
            /// Kind of a personal-pension line, coded like 一般生命保険料区分.
            /// </summary>
            [DataContract]
            public enum 個人年金保険料区分
            {
                [EnumMember] None = 0,
                [EnumMember] Old = 1,
                [EnumMember] New = 2,
            }

            /// <summary>
            /// Kind of an earthquake-insurance line: none, old long-term accident insurance
            /// ("旧長期") or earthquake insurance ("地震"), coded 0, 1 and 2.
            /// </summary>
            [DataContract]
            public enum LongTermAccidentInsuranceType
            {
                [EnumMember] None = 0,
                [EnumMember] Old = 1,
                [EnumMember] New = 2,
            }

            /// <summary>
            /// Kind of a social-insurance line: ordinary, or national pension and the like (counted
            /// into 社保合計のうち国民年金保険料等の合計), coded 0 and 1.
            /// </summary>
            [DataContract]
            public enum SocialInsuranceType
            {
                [EnumMember] UcODRateNoneApply = 0,
                [EnumMember] UcODRateApply = 1,
            }

            [DataMember]
            public decimal 一般生命保険料の金額1 { get; set; }
            [DataMember]
            public decimal 一般生命保険料の金額2 { get; set; }
            [DataMember]
            public decimal 一般生命保険料の金額3 { get; set; }
            [DataMember]
            public decimal 一般生命保険料の金額4 { get; set; }
            [DataMember]
            public 一般生命保険料区分 一般生命保険料の区分1 { get; set; }
            [DataMember]
            public 一般生命保険料区分 一般生命保険料の区分2 { get; set; }
            [DataMember]
            public 一般生命保険料区分 一般生命保険料の区分3 { get; set; }
            [DataMember]
            public 一般生命保険料区分 一般生命保険料の区分4 { get; set; }
            [DataMember]
            public decimal 一般の生命保険料合計_旧契約 { get; set; }
            [DataMember]
            public decimal 一般の生命保険料合計_新契約 { get; set; }
            [DataMember]
            public decimal 一般の生命保険料控除額 { get; set; }
            [DataMember]
            public decimal 個人年金保険料の金額1 { get; set; }
            [DataMember]
            public decimal 個人年金保険料の金額2 { get; set; }
            [DataMember]
            public decimal 個人年金保険料の金額3 { get; set; }
            [DataMember]
            public 個人年金保険料区分 個人年金保険料の区分1 { get; set; }
            [DataMember]
            public 個人年金保険料区分 個人年金保険料の区分2 { get; set; }
            [DataMember]
            public 個人年金保険料区分 個人年金保険料の区分3 { get; set; }
            [DataMember]
            public decimal 個人年金保険料合計_旧契約 { get; set; }
            [DataMember]
            public decimal 個人年金保険料合計_新契約 { get; set; }
            [DataMember]
            public decimal 個人年金保険料控除額 { get; set; }
            [DataMember]
            public decimal 介護医療保険料の金額1 { get; set; }
            [DataMember]
            public decimal 介護医療保険料の金額2 { get; set; }
            [DataMember]
            public decimal 介護医療保険料の金額3 { get; set; }
            [DataMember]
            public decimal 介護医療保険料合計 { get; set; }
            [DataMember]
            public decimal 介護医療保険料控除額 { get; set; }
            [DataMember]
            public decimal 生命保険料控除額 { get; set; }
            [DataMember]
            public decimal 地震保険料の金額1 { get; set; }
            [DataMember]
            public LongTermAccidentInsuranceType 地震保険料_旧長期損害保険料の区分1 { get; set; }
            [DataMember]
            public decimal 地震保険料の金額2 { get; set; }
            [DataMember]
            public LongTermAccidentInsuranceType 地震保険料_旧長期損害保険料の区分2 { get; set; }
            [DataMember]
            public decimal 地震保険料合計 { get; set; }
            [DataMember]
            public decimal 旧長期損害保険料合計 { get; set; }
            [DataMember]
            public decimal 地震保険料控除額 { get; set; }
            [DataMember]
            public decimal 社会保険料の金額1 { get; set; }
            [DataMember]
            public SocialInsuranceType 社会保険料控除の区分1 { get; set; }
            [DataMember]
            public decimal 社会保険料の金額2 { get; set; }
            [DataMember]
            public SocialInsuranceType 社会保険料控除の区分2 { get; set; }
            [DataMember]
            public decimal 社会保険料控除額合計 { get; set; }
            [DataMember]
            public decimal 社保合計のうち国民年金保険料等の合計 { get; set; }
            [DataMember]
            public decimal 独立行政法人中小企業基盤整備機構の共済契約の掛金 { get; set; }
            [DataMember]
            public decimal 企業型年金加入者掛金 { get; set; }
            [DataMember]
            public decimal 個人型年金加入者掛金 { get; set; }
            [DataMember]
            public decimal 心身障害者扶養共済制度に関する契約の掛金 { get; set; }
            [DataMember]
            public decimal 小規模企業共済等掛金控除合計 { get; set; }
        }
    }
}
