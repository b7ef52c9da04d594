using System;
using Obtato.Kyuyo.DataContract;

public static partial class PortalEmployeeAdapter
{
    /// <summary>
    /// lYear is passed through to the Internal method unchanged, and read failures are wrapped in a
    /// SystemException.
    /// </summary>
    public static PortalEmployeeListContainerData GetPortalEmployeeListContainerData(Int32 lYear)
    {
        try
        {
            return GetPortalEmployeeListContainerDataInternal(lYear);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }
}
