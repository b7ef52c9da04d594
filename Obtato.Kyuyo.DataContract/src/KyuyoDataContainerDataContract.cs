using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// Members go over the wire by name, and code that casts uses their order. Obsolete members
    /// stay so that later numeric values do not shift.
    /// </summary>
    [DataContract]
    public enum KyuyoViewKind
    {
        /// <summary>
        /// 年調個人別情報
        /// </summary>
        [Obsolete("給与13開発中に削除します。使わないで下さい")]
        [EnumMember]
        NenchoKojinbetsuView,
        /// <summary>
        /// 過不足税額一覧表
        /// </summary>
        [Obsolete("給与14開発中に削除します。使わないで下さい")]
        [EnumMember]
        過不足税額一覧表,
        /// <summary>
        /// 給与明細個人別
        /// </summary>
        [EnumMember]
        給与明細個人別,
        /// <summary>
        /// 賞与明細個人別
        /// </summary>
        [EnumMember]
        賞与明細個人別,
        /// <summary>
        /// 年調金種表
        /// </summary>
        [Obsolete("給与14開発中に削除します。使わないで下さい")]
        [EnumMember]
        年調金種表,
        /// <summary>
        /// 源泉徴収総括表
        /// </summary>
        [Obsolete("現時点で未使用。要削除")]
        [EnumMember]
        源泉徴収票,
        /// <summary>
        /// 給与支払報告書（総括表）_源泉処理簿印刷
        /// </summary>
        [Obsolete("現時点で未使用。要削除")]
        [EnumMember]
        給与支払報告書総括表,
        /// <summary>
        /// 法定調書合計表印刷
        /// </summary>
        [Obsolete("現時点で未使用。要削除")]
        [EnumMember]
        法定調書合計表印刷,
        /// <summary>
        /// 法定調書合計表資料
        /// </summary>
        [Obsolete("現時点で未使用。要削除")]
        [EnumMember]
        法定調書合計表資料,
        /// <summary>
        /// 次年度更新確認ビュー
        /// </summary>
        [EnumMember]
        次年度更新,
        /// <summary>
        /// 所得税徴収高計算書印刷
        /// </summary>
        [EnumMember]
        所得税徴収高計算書用資料,
        /// <summary>
        /// 従業員_個人別
        /// </summary>
        [EnumMember]
        従業員_個人別,
        /// <summary>
        /// 事業所
        /// </summary>
        [EnumMember]
        事業所,
        /// <summary>
        /// マイナンバー
        /// </summary>
        [EnumMember]
        マイナンバー管理,
        /// <summary>
        /// 給与賞与明細画面 (the year-end module opens it with the main unit brought forward)
        /// </summary>
        [EnumMember]
        給与賞与明細画面,
        // The payroll main unit's screens (part 062 opens them).
        [EnumMember]
        FormBonusPayslip,
        [EnumMember]
        FormBonusCheck,
        [EnumMember]
        FormBonusSummary,
        [EnumMember]
        FormMatchingList,
        [EnumMember]
        FormCheck,
        [EnumMember]
        FormMatchingPay,
        [EnumMember]
        FormKintai,
        [EnumMember]
        FormEdit,
        [EnumMember]
        FormMonthOutline,
        [EnumMember]
        FormMonthProcessing,
        [EnumMember]
        FormPayslip,
        [EnumMember]
        FormType,
        [EnumMember]
        FormPayslipList,
        [EnumMember]
        FormSalaryDaicho,
    }

    /// <summary>
    /// 清算の方法
    /// </summary>
    [DataContract]
    public enum AdjustmentType
    {
        /// <summary>
        /// 清算しない
        /// </summary>
        [EnumMember]
        なし,
        /// <summary>
        /// 現金で精算
        /// </summary>
        [EnumMember]
        現金精算,
        /// <summary>
        /// 給与で精算
        /// </summary>
        [EnumMember]
        給与精算,
        /// <summary>
        /// 賞与で精算
        /// </summary>
        [EnumMember]
        賞与精算,
        // The year-end adjustment kinds of the payroll main unit (part 062).
        [EnumMember]
        Addition,
        [EnumMember]
        Deduction,
        [EnumMember]
        Pool,
    }

    /// <summary>
    /// 年収見積もり結果
    /// </summary>
    [DataContract]
    public enum CalculateAnnualIncomeResult
    {
        /// <summary>
        /// ErrorByWindowDisabled is returned when the estimate could not run, with the window
        /// apparently hidden.
        /// </summary>
        [EnumMember]
        Succeed,
        [EnumMember]
        ErrorByWindowDisabled, // ウィンドウが非表示状態だったっぽい
        /// <summary>
        /// Nothing was calculated (the year-end module's NullKyuyoService answers this while the
        /// payroll program is not connected).
        /// </summary>
        [EnumMember]
        未処理,
    }

}
