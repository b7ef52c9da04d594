/*
 * Exposes three static entry points: settling the year-end excess or shortfall tax, reading each
 * employee's salary and bonus lock status, and reading settlement info. Each hands off to its
 * matching Internal method and rethrows any failure as a SystemException with a Japanese message,
 * keeping the original as the inner exception. A helper also releases an AdjustTaxParam block
 * along with its histDate field.
 */
using System;
using System.Collections.Generic;
using Obtato.Kyuyo.DataContract;

/// <summary>
/// 調整項目テーブルアダプタークラス
/// </summary>
public static partial class AdjustTaxAdapter
{
    private unsafe static void DeleteAdjustTaxParam(AdjustTaxParam* param)
    {
        // histDate is reached through param, so it goes to Module1.FreeRawBlock before param
        // itself is handed to Module1.delete.
        Module1.FreeRawBlock(param->histDate);
        Module1.delete(param);
    }

    /// <summary>
    /// 年調の過不足税額を精算する
    /// </summary>
    public static AdjustTaxResultContainerData AdjustTax(AdjustTaxParamContainerData containerData)
    {
        try
        {
            return AdjustTaxInternal(containerData);
        }
        catch (Exception e)
        {
            throw new SystemException("年調精算に失敗", e);
        }
    }

    /// <summary>
    /// 従業員ごとの給与・賞与のロック情報を取得する
    /// </summary>
    public static LockStatusContainerData GetLockStatusContainerData(List<long> employeeIds)
    {
        try
        {
            return GetLockStatusContainerDataInternal(employeeIds);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }

    /// <summary>
    /// 年調精算情報を取得する
    /// </summary>
    public static AdjustTaxInfoContainerData GetAdjustTaxInfoContainerData()
    {
        try
        {
            return GetAdjustTaxInfoContainerDataInternal();
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }
}
