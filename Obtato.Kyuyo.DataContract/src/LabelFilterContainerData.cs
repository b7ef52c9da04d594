/*
 * Describes label and filter conditions. The container holds a list of conditions, each with an
 * ID, a SystemCode, a ConditionKind and a name, plus the items attached to it. An attached item
 * records where it is attached, which kind of key it uses and that key, along with a colour ID and
 * an X/Y position. None of the enums sets explicit numbers, so each value is its position counted
 * from zero.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class LabelFilterContainerData
    {
        /// <summary>
        /// No constructor creates this list, so a fresh container holds null rather than an empty
        /// list.
        /// </summary>
        [DataMember]
        public List<FilteringConditionData> FilteringConditions { get; set; }

        [DataContract]
        public class FilteringConditionData
        {
            [DataMember]
            public Int64 ID { get; set; }
            /// <summary>
            /// SystemCode is a free string; the code gives it no format and does not require it.
            /// </summary>
            [DataMember]
            public string SystemCode { get; set; }
            /// <summary>
            /// An unset Kind reads as SystemLabel, the zero value of ConditionKind.
            /// </summary>
            [DataMember]
            public ConditionKind Kind { get; set; }
            [DataMember]
            public string Name { get; set; }

            /// <summary>
            /// This list is also null until assigned, and readers have to treat null and empty
            /// alike or check for both.
            /// </summary>
            [DataMember]
            public List<FilteringConditionAttachedItemData> FilteringItems { get; set; }

            [DataContract]
            public class FilteringConditionAttachedItemData
            {
                /// <summary>
                /// Whole is 0, HaigushaKojo 6, 計算結果画面 7, MEISAIKOMOKU 11 and
                /// RangeOfKihaishoDependentsInput 19. Inserting a member shifts every later number,
                /// and because a data-contract enum travels by member name, renaming one breaks
                /// existing payloads.
                /// </summary>
                [DataContract]
                public enum AttachDestination
                {
                    [EnumMember]
                    Whole,
                    [EnumMember]
                    FuyoKojo,
                    [EnumMember]
                    HokenryoKojo,
                    [EnumMember]
                    Zenshoku,
                    [EnumMember]
                    JutakuLoan,
                    [EnumMember]
                    NenchoKojinbetsu,
                    [EnumMember]
                    HaigushaKojo,
                    // Year-end screens that system labels (FusenBizLogic, part 075) are attached to.
                    [EnumMember]
                    計算結果画面,
                    [EnumMember]
                    従業員画面,
                    [EnumMember]
                    控除額入力,
                    [EnumMember]
                    申告入力,
                    // Values of the payroll main unit (part 062) that have no counterpart above.
                    [EnumMember]
                    MEISAIKOMOKU,
                    [EnumMember]
                    NENKAN_SHIHARAISHOBUN_HAKKO,
                    [EnumMember]
                    NENKAN_SHIHARAISHOBUN_SAKUSEI,
                    [EnumMember]
                    JUMIN_BILLING,
                    [EnumMember]
                    KOJIN_BILLING,
                    [EnumMember]
                    BASIC_SURVEY,
                    [EnumMember]
                    SHINKOKUSHO,
                    // Year-end screens that system labels (the dependant input dialog, part 001) are attached to.
                    [EnumMember]
                    FuyoInputDialog,
                    [EnumMember]
                    RangeOfKihaishoDependentsInput,
                }

                /// <summary>
                /// EmployeeID is 0, so an item whose Kind was never set reads as EmployeeID; ALL is
                /// 4 and TABLE is 7.
                /// </summary>
                [DataContract]
                public enum ItemKind
                {
                    [EnumMember]
                    EmployeeID,
                    [EnumMember]
                    DepartmentID,
                    [EnumMember]
                    PaymentType,
                    [EnumMember]
                    CurrentWorkingStatus,
                    // Values of the payroll main unit (part 062) that have no counterpart above.
                    [EnumMember]
                    ALL,
                    [EnumMember]
                    HAS_TEXT,
                    [EnumMember]
                    NOT_HAS_TEXT,
                    [EnumMember]
                    TABLE,
                }

                /// <summary>
                /// ItemID and ID are two separate long keys, and nothing in this class links them.
                /// </summary>
                [DataMember]
                public Int64 ItemID { get; set; }
                [DataMember]
                public Int64 ID { get; set; }
                [DataMember]
                public AttachDestination Destination { get; set; }
                [DataMember]
                public ItemKind Kind { get; set; }
                [DataMember]
                public Int64 ItemKey { get; set; }
                /// <summary>
                /// A colour is referred to by ID rather than embedded, so the item holds no colour
                /// values itself.
                /// </summary>
                [DataMember]
                public Int64 ColorId { get; set; }
                /// <summary>
                /// Positions are doubles with no range or unit enforced here.
                /// </summary>
                [DataMember]
                public double PositionX { get; set; }
                [DataMember]
                public double PositionY { get; set; }

            }

            /// <summary>
            /// SystemLabel is 0, UserLabel 1, Filter 2, NotCategorized 3, DISP_ALL 4, SHOW 5 and
            /// HIDE 6, and adding a member anywhere but the end renumbers the ones after it.
            /// </summary>
            [DataContract]
            public enum ConditionKind
            {
                [EnumMember]
                SystemLabel,
                [EnumMember]
                UserLabel,
                [EnumMember]
                Filter,
                /// <summary>
                /// The label that holds employees not put in any category (part 075's LabelFilterModel
                /// clears its items instead of deleting it).
                /// </summary>
                [EnumMember]
                NotCategorized,
                // Values of the payroll main unit (part 062) that have no counterpart above.
                [EnumMember]
                DISP_ALL,
                [EnumMember]
                SHOW,
                [EnumMember]
                HIDE,
            }

        }
    }
}
