using System;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// 	従業員基本情報マスター
    /// </summary>
    [DataContract]
    public class EmployeeBasicInfoData
    {
        /// <summary>
        /// Explicit backing fields behave the same as auto-properties; DataMember sits on the
        /// property, so the serialized name is the property name.
        /// </summary>
        private string _従業員コード;

        /// <summary>
        /// 従業員コード
        /// </summary>
        [DataMember]
        public String 従業員コード
        {
            get { return this._従業員コード; }
            set { this._従業員コード = value; }
        }

        private string _氏;

        /// <summary>
        /// 氏
        /// </summary>
        [DataMember]
        public String 氏
        {
            get { return this._氏; }
            set { this._氏 = value; }
        }

        private string _名;

        /// <summary>
        /// 名
        /// </summary>
        [DataMember]
        public String 名
        {
            get { return this._名; }
            set { this._名 = value; }
        }

        private string _氏フリガナ;

        /// <summary>
        /// 氏フリガナ
        /// </summary>
        [DataMember]
        public String 氏フリガナ
        {
            get { return this._氏フリガナ; }
            set { this._氏フリガナ = value; }
        }

        private string _名フリガナ;

        /// <summary>
        /// 名フリガナ
        /// </summary>
        [DataMember]
        public String 名フリガナ
        {
            get { return this._名フリガナ; }
            set { this._名フリガナ = value; }
        }

        /// <summary>
        /// 部門ID
        /// </summary>
        [DataMember]
        public Int64 部門ID { get; set; }

        /// <summary>
        /// 	支給形態
        /// </summary>
        [DataContract]
        public enum 支給形態区分
        {
            [EnumMember]
            月給制,
            [EnumMember]
            日給月給制,
            [EnumMember]
            日給制,
            [EnumMember]
            時給制,
            // The employment kinds that part 075's PaymentTypeComparer ranks.
            [EnumMember]
            常用雇用者,
            [EnumMember]
            日雇雇用者,
            [EnumMember]
            議員役員,
            [EnumMember]
            税務署提出者,
            // Values of the payroll main unit (part 062) that have no counterpart above.
            [EnumMember]
            年俸,
            // The value the print frame (part 031) starts from before any employee is read.
            [EnumMember]
            不明,
        }

        /// <summary>
        /// 	支給形態
        /// </summary>
        [DataMember]
        public 支給形態区分 支給形態 { get; set; }

        /// <summary>
        /// 状況区分
        /// </summary>
        [DataContract]
        public enum 就業状況区分
        {
            [EnumMember]
            在職,
            [EnumMember]
            休職_給与無し,
            [EnumMember]
            休職_給与有り,
            [EnumMember]
            退職_普通,
            [EnumMember]
            退職_死亡,
            // Working statuses of part 075's employee sort and employed check that have no counterpart above.
            [EnumMember]
            退職通知済み,
            [EnumMember]
            出向中,
            [EnumMember]
            在籍中_途中稼動開始,
            // Values of the payroll main unit (part 062) that have no counterpart above.
            [EnumMember]
            長期休暇中,
            // The status of an employee not yet joined (part 031's employee sort).
            [EnumMember]
            入社前,
        }

        /// <summary>
        /// 状況区分
        /// </summary>
        [DataMember]
        public 就業状況区分 就業状況 { get; set; }

        /// <summary>
        /// 入社年月日
        /// </summary>
        [DataMember]
        public DateTime 入社年月日 { get; set; }

        /// <summary>
        /// 退職年月日
        /// </summary>
        [DataMember]
        public DateTime 退職年月日 { get; set; }

        /// <summary>
        /// 従業員区分
        /// </summary>
        [DataContract]
        public enum 従業員区分Type
        {
            /// <summary>
            /// The order determines the underlying integer values. Code that stores or compares
            /// them as numbers depends on this order, even though the serializer uses the names.
            /// </summary>
            [EnumMember]
            役員,
            [EnumMember]
            従業員兼務役員_販管部門,
            [EnumMember]
            従業員兼務役員_製造部門,
            [EnumMember]
            従業員_販管部門,
            [EnumMember]
            従業員_製造直接部門,
            [EnumMember]
            従業員_製造間接部門,
            [EnumMember]
            家族従業員_事業所得,
            [EnumMember]
            家族従業員_兼業不動産,
            // Values of the payroll main unit (part 062) that have no counterpart above.
            [EnumMember]
            自動車運転者,
            [EnumMember]
            農林水産鉱業員,
            [EnumMember]
            その他,
            [EnumMember]
            年末調整適用外,
            [EnumMember]
            日雇労働者,
            [EnumMember]
            非居住者,
            [EnumMember]
            乙欄適用者,
        }

        /// <summary>
        /// 従業員区分
        /// </summary>
        [DataMember]
        public 従業員区分Type 従業員区分 { get; set; }

        /// <summary>
        /// 税区分
        /// </summary>
        [DataContract]
        public enum 従業員税区分
        {
            /// <summary>
            /// Withholding column 甲 or 乙. A new value would need every consumer to handle it.
            /// </summary>
            [EnumMember]
            甲,
            [EnumMember]
            乙,
        }

        /// <summary>
        /// 税区分
        /// </summary>
        [DataMember]
        public 従業員税区分 税区分 { get; set; }

        /// <summary>
        /// 収入が２千万円を超える
        /// </summary>
        [DataMember]
        public bool Is収入が二千万円超 { get; set; }

        /// <summary>
        /// 配偶者特別控除の対象
        /// </summary>
        [DataMember]
        public bool Is配偶者特別控除の対象 { get; set; }

        /// <summary>
        /// 役職名
        /// </summary>
        [DataMember]
        public String 役職名 { get; set; }

        /// <summary>
        /// 締切日グループ並び順
        /// </summary>
        [DataMember]
        public Int64 締切日グループ並び順 { get; set; }

        /// <summary>
        /// 締切グループID
        /// </summary>
        [DataMember]
        public Int64 締切グループID { get; set; }

        /// <summary>
        /// 締切日グループ
        /// </summary>
        [DataMember]
        public String 締切日グループ名 { get; set; }

    }

}
