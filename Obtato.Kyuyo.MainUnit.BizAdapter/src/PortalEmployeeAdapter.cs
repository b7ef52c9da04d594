/*
 * Wraps the portal employee reads and one write so that any exception from the matching Internal
 * method reaches callers as a SystemException, with the cause kept as InnerException and a message
 * that tells reads from writes.
 */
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

    public static EmployeeBasicInfoData GetEmployeeBasicInfoData(Int32 lYear, Int32 lEmpId)
    {
        try
        {
            return GetEmployeeBasicInfoDataInternal(lYear, lEmpId);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }

    /// <summary>
    /// lYear and lEmpId go to the Internal method unchanged; what an unknown employee returns is
    /// decided there.
    /// </summary>
    public static EmployeeNenchoStatusData GetEmployeeNenchoStatusData(Int32 lYear, Int32 lEmpId)
    {
        try
        {
            return GetEmployeeNenchoStatusDataInternal(lYear, lEmpId);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }

    /// <summary>
    /// refPortalEmpData is passed by ref, so the Internal method can replace the caller's
    /// reference, and nothing here restores it if the write then fails.
    /// </summary>
    public static void SetPortalEmployeeContainerData(Int32 lYear, ref PortalEmployeeContainerData refPortalEmpData)
    {
        try
        {
            SetPortalEmployeeContainerDataInternal(lYear, ref refPortalEmpData);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの書き込みに失敗", e);
        }
    }
}
