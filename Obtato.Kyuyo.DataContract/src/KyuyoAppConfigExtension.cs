using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// Tells listeners which master data changed. Add new kinds at the end so that existing numeric
    /// values stay put.
    /// </summary>
    [DataContract]
    public enum UpdateKind
    {
        /// <summary>
        /// 社員が変化した
        /// </summary>
        [EnumMember]
        EmployeeModified,
        /// <summary>
        /// 地方自治体が変化した
        /// </summary>
        [EnumMember]
        LocalGovernmentModified,
        /// <summary>
        /// 部門が変化した
        /// </summary>
        [EnumMember]
        DepartmentModified,
        /// <summary>
        /// 扶養者が変化した
        /// </summary>
        [EnumMember]
        DependentsModified,
        /// <summary>
        /// 事業所情報が変化した
        /// </summary>
        [EnumMember]
        CompanyInfoModified,
        /// <summary>
        /// 年末調整情報が変化した
        /// </summary>
        [EnumMember]
        NenchoInfoModified,
        /// <summary>
        /// 給与支払形態が変化した
        /// </summary>
        [EnumMember]
        PaymentRuleModified,
        /// <summary>
        /// 締日情報が変化した
        /// </summary>
        [EnumMember]
        PaymentCloseDateModified,
        /// <summary>
        /// 社会保険情報が変化した
        /// </summary>
        [EnumMember]
        SocInsModified,
        /// <summary>
        /// 労働保険情報が変化した
        /// </summary>
        [EnumMember]
        LaborInsModified,
        /// <summary>
        /// 源泉所得税表が変化した
        /// </summary>
        [EnumMember]
        PaytableModified,
        /// <summary>
        /// 有給残情報が変化した
        /// </summary>
        [EnumMember]
        PayvacationModified,
        /// <summary>
        /// 支給控除項目が変化した
        /// </summary>
        [EnumMember]
        PayitemModified,
        /// <summary>
        /// 所定労働日数が変化した
        /// </summary>
        [EnumMember]
        WorkdayModified,
        /// <summary>
        /// 単価が変化した
        /// </summary>
        [EnumMember]
        UnitpriceModified,
        /// <summary>
        /// 経過日数が変化した
        /// </summary>
        [EnumMember]
        ProgressModified,
        /// <summary>
        /// 引き継ぎ金融情報が変化した
        /// </summary>
        [EnumMember]
        FinanceModified,
        /// <summary>
        /// マイナンバーが変化した
        /// </summary>
        [EnumMember]
        MynumberModified,
        /// <summary>
        /// ユーザーが変化した
        /// </summary>
        [EnumMember]
        UserModified,
    }

    /// <summary>
    /// SUCCEEDED is 0, so a default result reads as success.
    /// </summary>
    [DataContract]
    public enum OpenViewResult
    {
        /// <summary>
        /// 正常処理
        /// </summary>
        [EnumMember]
        SUCCEEDED,
        /// <summary>
        /// 例外発生
        /// </summary>
        [EnumMember]
        EXCEPTION,
        /// <summary>
        /// 賞与未登録
        /// </summary>
        [EnumMember]
        NO_BONUS_AVAILABLE,
        /// <summary>
        /// No view was opened (the year-end module's NullKyuyoService answers this while the payroll
        /// program is not connected).
        /// </summary>
        [EnumMember]
        未処理,
        // Values of the payroll main unit (part 062) that have no counterpart above.
        [EnumMember]
        NoCandidateView,
    }

    /// <summary>
    /// 製品の種類
    /// </summary>
    [DataContract]
    public enum ProductKind
    {
        /// <summary>
        /// 給与 Pro
        /// </summary>
        [EnumMember]
        Pro,
        /// <summary>
        /// 給与 LD
        /// </summary>
        [EnumMember]
        Ltd,
        // The grades the year-end modules compare with (parts 036 and 078).
        [EnumMember]
        ゼロ,
        [EnumMember]
        Core,
        // The trial edition the print frame (part 031) limits, and the kind its empty model collection reports.
        [EnumMember]
        TrialEdition,
        [EnumMember]
        PROC_KUBUN_NOT_SPECIFY,
        // The kind the withholding ledger's model collection reports (part 011).
        [EnumMember]
        NenchoZenbu,
    }
}
