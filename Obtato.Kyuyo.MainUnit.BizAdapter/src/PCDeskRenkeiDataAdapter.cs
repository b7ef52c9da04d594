using System;
using System.Collections.Generic;
using Obtato.Kyuyo.DataContract;

/// <summary>
/// PCDesk連携用データアダプター
/// </summary>
public static partial class PCDeskRenkeiDataAdapter
{
    public static List<PCDeskRenkeiData> GetPCDeskRenkeiDataList()
    {
        try
        {
            return GetPCDeskRenkeiDataListInternal();
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }

    public static bool SetPCDeskRenkeData(PCDeskRenkeiData pcDeskRenkeiData)
    {
        try
        {
            return SetPCDeskRenkeDataInternal(pcDeskRenkeiData);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの書き込みに失敗", e);
        }
    }

    public static PCDeskRenkeiData GetPCDeskRenkeiDataByIdYear(int empId, int year)
    {
        try
        {
            return GetPCDeskRenkeiDataByIdYearInternal(empId, year);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }
}
