using System;
using System.Collections.Generic;
using Obtato.Kyuyo.DataContract;

/// <summary>
/// 年調集計アダプター
/// </summary>
public static partial class NenchoSummaryAdapter
{
    /// <summary>
    /// 従業員ごとの年調集計情報を取得する
    /// </summary>
    public static NenchoSummaryContainerData GetNenchoSummaryContainerData(List<long> employeeIdList, int year)
    {
        try
        {
            return GetNenchoSummaryContainerDataInternal(employeeIdList, year);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }
}
