/*
 * Reads and saves an employee's previous-job data as a ZenshokuInfoContainerData, and copies that
 * data into a native EmployeeTableData record. The public get and set methods delegate to internal
 * counterparts and wrap any exception from them in a SystemException, keeping the original as the
 * inner exception. FillEmployeeTableData writes the taxed-on-previous-job flag, entrance date and
 * three amounts through a raw pointer.
 */
using System;
using Obtato.Kyuyo.DataContract;

/// <summary>
/// 前職情報に関連するアダプターが集約しているクラスです。
/// </summary>
public static partial class ZenshokuAdapter
{
    /// <summary>
    /// The pointer must refer to a live, writable EmployeeTableData; five fields are written and
    /// all others are left as they were, with the flag stored as byte 1 for true and 0 for false.
    /// </summary>
    private static unsafe void FillEmployeeTableData(EmployeeTableData* refEmpData, ZenshokuInfoContainerData hZenshokuInfoData)
    {
        // 計算済みかどうかセット
        refEmpData->m_bHaveZenshoKou = Convert.ToByte(hZenshokuInfoData.EmployeeEntranceInfo.IsTaxedOnPreviousJob);

        // Only year, month and day are passed to EncodeDateValue, so the time of day is dropped.
        DateTime entranceDate = hZenshokuInfoData.EmployeeEntranceInfo.EntranceDate;
        refEmpData->m_uZenshoNyusha = Module1.EncodeDateValue(entranceDate.Year, entranceDate.Month, entranceDate.Day);

        // 支給金額合計
        refEmpData->m_dZenshoShikyu = Decimal.ToDouble(hZenshokuInfoData.PreviousJobInfo.TotalPaymentAmount);

        // 社会保険支払額合計
        refEmpData->m_dZenshoShahoSP = Decimal.ToDouble(hZenshokuInfoData.PreviousJobInfo.TotalSocialInsAmount);

        // 所得税額
        refEmpData->m_dZenshoZeigaku = Decimal.ToDouble(hZenshokuInfoData.PreviousJobInfo.IncomeTax);
    }

    /// <summary>
    /// 前職情報を取得する
    /// </summary>
    public static ZenshokuInfoContainerData GetZenshokuInfoContainerData(int empId)
    {
        try
        {
            return GetZenshokuInfoContainerDataInternal(empId);
        }
        catch (Exception e)
        {
            // Every exception, whatever its cause, becomes a SystemException with the read-failure
            // message; callers needing the real cause must look at InnerException.
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }

    /// <summary>
    /// 前職情報を保存する
    /// </summary>
    public static void SetZenshokuInfoContainerData(ref ZenshokuInfoContainerData containerData)
    {
        try
        {
            // Passed by ref so the internal call can replace the caller's container instance.
            SetZenshokuInfoContainerDataInternal(ref containerData);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの書き込みに失敗", e);
        }
    }
}
