using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// Saved label and filter definitions. This type has no constructor, so FilteringConditions can
    /// be null.
    /// </summary>
    [DataContract]
    public class LabelFilterContainerData
    {
        [DataMember]
        public List<FilteringConditionData> FilteringConditions { get; set; }

        [DataContract]
        public class FilteringConditionData
        {
            [DataMember]
            public Int64 ID { get; set; }
            /// <summary>
            /// Whether SystemCode is set per Kind is not checked here.
            /// </summary>
            [DataMember]
            public string SystemCode { get; set; }
            [DataMember]
            public ConditionKind Kind { get; set; }
            [DataMember]
            public string Name { get; set; }

            [DataMember]
            public List<FilteringConditionAttachedItemData> FilteringItems { get; set; }

            /// <summary>
            /// One item placed under a label or filter. ItemKey is read according to Kind, for
            /// example as an employee ID when Kind is EmployeeID.
            /// </summary>
            [DataContract]
            public class FilteringConditionAttachedItemData
            {
                /// <summary>
                /// Enum members are serialized by name. Renaming a member breaks exchange with
                /// existing data, while reordering it does not.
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
                    // The name the year-end modules use for Zenshoku; not part of the contract.
                    前職情報 = Zenshoku,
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
                    // The names the employee module (part 069) uses for the columns of its grid; not part of the contract.
                    名寄帳 = Whole,
                    PortalList = Whole,
                    申告書_扶養控除申告書 = FuyoKojo,
                    申告書_保険料等控除申告書 = HokenryoKojo,
                    申告書_寄附金控除明細 = HaigushaKojo,
                    申告書_借入金等の年末残高等調書 = JutakuLoan,
                    追加項目外の源泉所得税 = Zenshoku,
                }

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
                    // Names the year-end modules (part 075) use for EmployeeID; not part of the contract.
                    社員ID = EmployeeID,
                    Employee = EmployeeID,
                    LABELED_EMPLOYEE = EmployeeID,
                    // Values of the payroll main unit (part 062) that have no counterpart above.
                    [EnumMember]
                    ALL,
                    [EnumMember]
                    HAS_TEXT,
                    [EnumMember]
                    NOT_HAS_TEXT,
                    [EnumMember]
                    TABLE,
                    // The names the employee module (part 069) uses; not part of the contract.
                    社員 = EmployeeID,
                }

                /// <summary>
                /// ItemID and ID are separate keys. Keep the two distinct when mapping.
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
                /// This refers to LabelColorData.ID. A missing colour is not detected here.
                /// </summary>
                [DataMember]
                public Int64 ColorId { get; set; }
                /// <summary>
                /// The item's stored X/Y position, kept as double.
                /// </summary>
                [DataMember]
                public double PositionX { get; set; }
                [DataMember]
                public double PositionY { get; set; }

            }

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
                // Names the year-end modules (part 075) use; not part of the contract.
                System = SystemLabel,
                User = UserLabel,
                ラベル = UserLabel,
                // Values of the payroll main unit (part 062) that have no counterpart above.
                [EnumMember]
                DISP_ALL,
                [EnumMember]
                SHOW,
                [EnumMember]
                HIDE,
                // The names the employee module (part 069) uses; not part of the contract.
                社員システム = SystemLabel,
                ユーザー = UserLabel,
            }

        }
    }
}
