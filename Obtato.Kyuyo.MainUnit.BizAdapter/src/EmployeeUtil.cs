/*
 * Maps stored integer codes and enum values to the data contract's enum types, one switch per
 * mapping. Every unknown input falls back to a fixed default rather than throwing.
 */
using Obtato.Kyuyo.DataContract;

public static class EmployeeUtil
{
    /// <summary>
    /// Codes 0 to 4 map in order, and any other code, such as 5 or -1, gives 在職, so after
    /// conversion it cannot be told apart from code 0.
    /// </summary>
    public static EmployeeBasicInfoData.就業状況区分 CnvToWorkingStatus(int status)
    {
        switch (status)
        {
            case 0: return EmployeeBasicInfoData.就業状況区分.在職;
            case 1: return EmployeeBasicInfoData.就業状況区分.退職通知済み;
            case 2: return EmployeeBasicInfoData.就業状況区分.退職_普通;
            case 3: return EmployeeBasicInfoData.就業状況区分.休職_給与有り;
            case 4: return EmployeeBasicInfoData.就業状況区分.長期休暇中;
            default: return EmployeeBasicInfoData.就業状況区分.在職;
        }
    }

    /// <summary>
    /// Codes 0 to 3 map in order, and any other value gives 月給制, the same result as 0.
    /// </summary>
    public static EmployeeBasicInfoData.支給形態区分 CnvToPaymentSystemType(int status)
    {
        switch (status)
        {
            case 0: return EmployeeBasicInfoData.支給形態区分.月給制;
            case 1: return EmployeeBasicInfoData.支給形態区分.日給制;
            case 2: return EmployeeBasicInfoData.支給形態区分.時給制;
            case 3: return EmployeeBasicInfoData.支給形態区分.年俸;
            default: return EmployeeBasicInfoData.支給形態区分.月給制;
        }
    }

    /// <summary>
    /// Only code 1 yields 甲; 0 and every other value yield 乙.
    /// </summary>
    public static EmployeeBasicInfoData.従業員税区分 CnvToIncomeTaxType(int status)
    {
        switch (status)
        {
            case 0: return EmployeeBasicInfoData.従業員税区分.乙;
            case 1: return EmployeeBasicInfoData.従業員税区分.甲;
            default: return EmployeeBasicInfoData.従業員税区分.乙;
        }
    }

    /// <summary>
    /// The codes jump from 2 to 10 for 提出予定, so 3 to 9 and any other unlisted value give 未処理.
    /// CnvToLong maps back to the same codes.
    /// </summary>
    public static EmployeeNenchoStatusData.ShinkokushoStatus CnvToShinkokushoStatus(int status)
    {
        switch (status)
        {
            case 0: return EmployeeNenchoStatusData.ShinkokushoStatus.未処理;
            case 1: return EmployeeNenchoStatusData.ShinkokushoStatus.完了;
            case 2: return EmployeeNenchoStatusData.ShinkokushoStatus.提出済;
            case 10: return EmployeeNenchoStatusData.ShinkokushoStatus.提出予定;
            default: return EmployeeNenchoStatusData.ShinkokushoStatus.未処理;
        }
    }


    /// <summary>
    /// Any value other than Addition, Deduction or Pool gives 無.
    /// </summary>
    public static YAdjType CnvToAdjustType(Obtato.Kyuyo.DataContract.AdjustmentType status)
    {
        switch (status)
        {
            case Obtato.Kyuyo.DataContract.AdjustmentType.Addition:
                return YAdjType.支;
            case Obtato.Kyuyo.DataContract.AdjustmentType.Deduction:
                return YAdjType.控;
            case Obtato.Kyuyo.DataContract.AdjustmentType.Pool:
                return YAdjType.貯;
            default:
            	return YAdjType.無;
        }
    }

    /// <summary>
    /// 無 or any other unlisted value returns default(AdjustmentType), the enum's zero value. A
    /// round trip starting at 無 therefore ends at whatever the overload above maps that zero value
    /// to.
    /// </summary>
    public static Obtato.Kyuyo.DataContract.AdjustmentType CnvToAdjustType(YAdjType status)
    {
        switch (status)
        {
            case YAdjType.支:
                return Obtato.Kyuyo.DataContract.AdjustmentType.Addition;
            case YAdjType.控:
                return Obtato.Kyuyo.DataContract.AdjustmentType.Deduction;
            case YAdjType.貯:
                return Obtato.Kyuyo.DataContract.AdjustmentType.Pool;
            default:
                return default(Obtato.Kyuyo.DataContract.AdjustmentType);
        }
    }

    /// <summary>
    /// 提出予定 gives 10. Any unnamed value gives 0, which CnvToShinkokushoStatus reads back as 未処理.
    /// </summary>
    public static int CnvToLong(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus status)
    {
        switch (status)
        {
            case EmployeeNenchoStatusData.ShinkokushoStatus.未処理: return 0;
            case EmployeeNenchoStatusData.ShinkokushoStatus.完了: return 1;
            case EmployeeNenchoStatusData.ShinkokushoStatus.提出済: return 2;
            case EmployeeNenchoStatusData.ShinkokushoStatus.提出予定: return 10;
            default: return 0;
        }
    }

    /// <summary>
    /// Codes 0 to 7 map in order, and any other short gives その他, the same as code 3.
    /// </summary>
    public static EmployeeBasicInfoData.従業員区分Type CnvToEmployType(short employType)
    {
        switch (employType)
        {
            case 0: return EmployeeBasicInfoData.従業員区分Type.自動車運転者;
            case 1: return EmployeeBasicInfoData.従業員区分Type.役員;
            case 2: return EmployeeBasicInfoData.従業員区分Type.農林水産鉱業員;
            case 3: return EmployeeBasicInfoData.従業員区分Type.その他;
            case 4: return EmployeeBasicInfoData.従業員区分Type.年末調整適用外;
            case 5: return EmployeeBasicInfoData.従業員区分Type.日雇労働者;
            case 6: return EmployeeBasicInfoData.従業員区分Type.非居住者;
            case 7: return EmployeeBasicInfoData.従業員区分Type.乙欄適用者;
            default: return EmployeeBasicInfoData.従業員区分Type.その他;
        }
    }
}
