using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// Groups one employee's declaration data for transfer. Members marked IsRequired = false may
    /// be absent from incoming data and then keep their type default: null for the nested records
    /// and lists, false or zero for value types.
    /// </summary>
    [DataContract]
    public class FuyoKojoShinkokushoContainerData
    {
        /// <summary>
        /// DataContractSerializer does not run constructors when it deserializes, so defaults set
        /// here or in nested constructors apply only to objects built in code.
        /// </summary>
        public FuyoKojoShinkokushoContainerData()
        { }
        
        /// <summary>
        /// 従業員ID
        /// </summary>
        [DataMember]
        public long EmployeeID { get; set; }
        /// <summary>
        /// 税額計算上の扶養親族数
        /// </summary>
        [DataMember]
        public long DependentNumOnTaxCalculation { get; set; }
        /// <summary>
        /// 本人情報
        /// </summary>
        [DataMember(IsRequired = false)]
        public PersonalInfoData PersonalInfo { get; set; }
        /// <summary>
        /// 配偶者情報
        /// </summary>
        [DataMember(IsRequired = false)]
        public SpouseInfoData SpouseInfo { get; set; }
        /// <summary>
        /// 扶養家族情報
        /// </summary>
        [DataMember(IsRequired = false)]
        public List<DependantInfoData> Dependants { get; set; }
		
		/// <summary>
        /// 注記マーク（Ｂ）対象者情報
		/// </summary>
		[DataMember(IsRequired = false)]
		public IaaDependentInfoData IaaDependentInfo;
        /// <summary>
        /// 除く対象の家族情報
        /// </summary>
        [DataMember(IsRequired = false)]
        public List<DepRetirementData> DepRetirements { get; set; }

        /// <summary>
        /// Holds the employee's own status flags. The enum-typed members default to their first
        /// member, General or None, when omitted from incoming data.
        /// </summary>
        [DataContract]
        public class PersonalInfoData
        {
            /// <summary>
            /// 外国人
            /// </summary>
            [DataMember(IsRequired = false)]
            public bool IsGaikokujin { get; set; }
            /// <summary>
            /// 勤労学生
            /// </summary>
            [DataMember(IsRequired = false)]
            public bool IsKinroGakusei { get; set; }
            /// <summary>
            /// 寡婦
            /// </summary>
            [DataMember(IsRequired = false)]
            public bool IsKafu { get; set; }
            /// <summary>
            /// 寡婦区分
            /// </summary>
            [DataMember(IsRequired = false)]
            public WidowAndWidowerType KafuType { get; set; }
            /// <summary>
            /// Because this enum carries [DataContract], only members marked [EnumMember] can be
            /// serialized. Any new member needs the attribute, or serializing it fails.
            /// </summary>
            [DataContract]
            public enum WidowAndWidowerType
            {
                /// <summary>
                /// Declared first, so this is the value (0) a KafuType omitted from incoming data
                /// receives.
                /// </summary>
                [EnumMember]
                General,
                [EnumMember]
                Special,
                // Values of the payroll main unit (part 062) that have no counterpart above.
                [EnumMember]
                NONE,
            }
            /// <summary>
            /// ひとり親区分
            /// </summary>
            [DataMember(IsRequired = false)]
            public SingleParentType SingleParent { get; set; }
            /// <summary>
            /// 地方公共団体向けのひとり親区分
            /// </summary>
            [DataMember]
            public SingleParentType UnmarriedSingleParentTypeForLocalGovernment { get; set; }

            /// <summary>
            /// Used by two members, the general single-parent type and the one for the local
            /// government. The two are set independently, so they can hold different values.
            /// </summary>
            public enum SingleParentType
            {
                /// <summary>
                /// Zero value, so an omitted SingleParent deserializes as None.
                /// </summary>
                [EnumMember]
                None,
                [EnumMember]
                Widow,
                [EnumMember]
                SingleParent,
            }
            /// <summary>
            /// 障害者
            /// </summary>
            [DataMember(IsRequired = false)]
            public bool IsShogaisha { get; set; }
            /// <summary>
            /// 障害者区分
            /// </summary>
            [DataMember(IsRequired = false)]
            public DisabilityPersonType ShogaishaType { get; set; }
            /// <summary>
            /// 災害者
            /// </summary>
            [DataMember(IsRequired = false)]
            public bool IsSaigaisha { get; set; }
            /// <summary>
            /// 配偶者の有無
            /// </summary>
            [DataMember(IsRequired = false)]
            public bool HasHaigusha { get; set; }
			/// <summary>
			/// 扶養控除区分
			/// </summary>
			[DataMember(IsRequired = false)]
			public bool DoDependDeductConfig { get; set; }
			/// <summary>
			/// 所得金額調整申告対象者
			/// </summary>
			[DataMember(IsRequired = false)]
			public bool IncomeAmountAdjustment { get; set; }
			/// <summary>
			/// 2021年法令基準情報に対応した申告書の出力可否
			/// </summary>
			[DataMember(IsRequired = false)]
            public bool Is2021LawStandardInfoApplied { get; set; }
        }
        /// <summary>
        /// 配偶者情報
        /// </summary>
        [DataContract]
        public class SpouseInfoData
        {
            /// <summary>
            /// 控除対象フラグ
            /// </summary>
            [DataMember]
            public bool IsDeductible { get; set; }
            /// <summary>
            /// 源泉控除対象フラグ
            /// </summary>
            [DataMember]
            public bool IsGensenKojoTaisho { get; set; }
            /// <summary>
            /// 同一生計フラグ
            /// </summary>
            [DataMember]
            public bool IsDouitsuSeikei { get; set; }
            /// <summary>
            /// 2018年法令適用フラグ
            /// </summary>
            [DataMember]
            public bool IsLawOf2018Applied { get; set; }
			/// <summary>
			/// 氏名
			/// </summary>
			[DataMember]
			public string Name { get; set; }
			/// <summary>
			/// フリガナ
			/// </summary>
			[DataMember]
			public string Kana { get; set; }
			/// <summary>
			/// 生年月日
			/// </summary>
			[DataMember]
			public DateTime BirthDay { get; set; }
			/// <summary>
			/// 扶養区分
			/// </summary>
			[DataMember]
            public DependType DependType { get; set; }
			/// <summary>
			/// 同居フラグ
			/// </summary>
			[DataMember]
			public bool IsLivingTogether { get; set; }
			/// <summary>
			/// 非居住フラグ
			/// </summary>
			[DataMember]
			public bool IsNonResident { get; set; }
			/// <summary>
			/// 障害者区分
			/// </summary>
			[DataMember]
            public DisabilityPersonType DisabilityType { get; set; }
			/// <summary>
			/// 所得金額調整申告対象者
			/// </summary>
			[DataMember]
			public bool IncomeAmountAdjustment { get; set; }
        }
        /// <summary>
        /// Shared by the spouse, dependant and excluded-family records. With [DataContract] on the
        /// enum, each member must keep [EnumMember] to stay serializable, and the same applies to
        /// any member added.
        /// </summary>
        [DataContract]
        public enum DependType
        {
            /// <summary>
            /// Zero value, so a missing dependant type reads as General rather than failing.
            /// </summary>
            [EnumMember]
            General,
            [EnumMember]
            Elderly,
            [EnumMember]
            Specific,
            [EnumMember]
            ElderlyParentEtc,
            [EnumMember]
            Younger,
            // Values of the payroll main unit (part 062) that have no counterpart above.
            [EnumMember]
            NONE,
        }

        /// <summary>
        /// Shared disability type. None is the zero value, so an omitted field means no disability.
        /// </summary>
        [DataContract]
        public enum DisabilityPersonType
        {
            /// <summary>
            /// Zero value, so a freshly created or defaulted record reports no disability.
            /// </summary>
            [EnumMember]
            None,
            [EnumMember]
            General,
            [EnumMember]
            Special,
        }

        /// <summary>
        /// 扶養家族情報
        /// </summary>
        [DataContract]
        public class DependantInfoData
        {
            /// <summary>
            /// Marks a dependant created in code as not yet having an identifier. Deserialized
            /// instances skip this constructor and take DependantId from the data.
            /// </summary>
            public DependantInfoData()
            {
                // -1 is the marker for a dependant without an ID. Code that reads this value
                // should test for it rather than for 0.
                this.DependantId = -1;
            }
            /// <summary>
            /// 扶養家族ID
            /// </summary>
            [DataMember]
            public long DependantId { get; set; }
            /// <summary>
            /// 氏名
            /// </summary>
            [DataMember]
            public string Name { get; set; }
            /// <summary>
            /// フリガナ
            /// </summary>
            [DataMember]
            public string Kana { get; set; }
            /// <summary>
            /// 続柄
            /// </summary>
            [DataMember]
            public string Relationship { get; set; }
            /// <summary>
            /// 生年月日
            /// </summary>
            [DataMember]
            public DateTime Birthday { get; set; }
            /// <summary>
            /// 扶養区分
            /// </summary>
            [DataMember]
            public DependType DependType { get; set; }
            /// <summary>
            /// 同居フラグ
            /// </summary>
            [DataMember]
            public bool IsLivingTogether { get; set; }
            /// <summary>
            /// 非居住フラグ
            /// </summary>
            [DataMember]
            public bool IsNonResident { get; set; }
            /// <summary>
            /// 非居住区分
            /// </summary>
            [DataMember]
            public Int16 NonResidentKubun { get; set; }
            /// <summary>
            /// 障害者区分
            /// </summary>
            [DataMember]
            public DisabilityPersonType DisabilityType { get; set; }
            /// <summary>
            /// 所得金額調整申告対象者
            /// </summary>
            [DataMember]
            public bool IncomeAmountAdjustment { get; set; }
        }
		/// <summary>
		/// 注記マーク（Ｂ）対象者情報
		/// </summary>
		[DataContract]
		public class IaaDependentInfoData
		{
			/// <summary>
			/// These members use the default IsRequired = false, so any of them may be missing and
			/// keep its type default, such as a null string or DateTime.MinValue.
			/// </summary>
			[DataMember]
			public string Name { get; set; }
			[DataMember]
			public string Kana { get; set; }
			[DataMember]
			public string Relationship { get; set; }
			[DataMember]
			public DateTime Birthday { get; set; }
			[DataMember]
			public DisabilityPersonType DisabilityType { get; set; }
			[DataMember]
			public bool IncomeAmountAdjustment { get; set; }
		}
        /// <summary>
        /// 除く対象の家族情報
        /// </summary>
        [DataContract]
        public class DepRetirementData
        {
            /// <summary>
            /// ID
            /// </summary>
            [DataMember]
            public long DependantId { get; set; }
            /// <summary>
            /// 【除く】氏名
            /// </summary>
            [DataMember]
            public string Name { get; set; }
            /// <summary>
            /// 【除く】フリガナ
            /// </summary>
            [DataMember]
            public string Kana { get; set; }
            /// <summary>
            /// 【除く】続柄
            /// </summary>
            [DataMember]
            public string Relation { get; set; }
            /// <summary>
            /// 【除く】生年月日
            /// </summary>
            [DataMember]
            public DateTime BirthDay { get; set; }
            /// <summary>
            /// 【除く】扶養区分
            /// </summary>
            [DataMember]
            public DependType DependentMemberType { get; set; }
            /// <summary>
            /// 【除く】同居フラグ
            /// </summary>
            [DataMember]
            public Boolean LiveTogetherType { get; set; }
            /// <summary>
            /// 【除く】非居住フラグ
            /// </summary>
            [DataMember]
            public Boolean NonResidentType { get; set; }
            /// <summary>
            /// 【除く】非居住区分
            /// </summary>
            [DataMember]
            public Int16 NonResidentKubunType { get; set; }
            /// <summary>
            /// 【除く】障害者区分
            /// </summary>
            [DataMember]
            public DisabilityPersonType DisabledPersonType { get; set; }
            /// <summary>
            /// 【除く】郵便番号
            /// </summary>
            [DataMember]
            public string ZipCode { get; set; }
            /// <summary>
            /// 【除く】住所
            /// </summary>
            [DataMember]
            public string Address { get; set; }
            /// <summary>
            /// 【除く】除外金額
            /// </summary>
            [DataMember]
            public Double AmountWithoutRetirement { get; set; }
            /// <summary>
            /// 表示順
            /// </summary>
            [DataMember]
            public long Order { get; set; }
        }
    }
}
