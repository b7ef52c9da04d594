/*
 * Copies data between the employee and year-end adjustment table structs and the portal container.
 * One direction builds fresh basic-info and nencho-status objects from both structs, and the other
 * writes back only the year-end adjustment flag.
 */
using Obtato.Kyuyo.DataContract;

public static partial class PortalEmployeeConverter
{
    public unsafe static void FillPortalEmployeeContainerData(
        PortalEmployeeContainerData hEmployeeContainerData, EmployeeTableData* refEmployeeTableData, YearEndAdjustmentTableData* refYEndTableData)
    {
        hEmployeeContainerData.EmployeeID = refEmployeeTableData->No;

        // Any objects already on the container are replaced, not updated.
        hEmployeeContainerData.EmployeeBasicInfo = new EmployeeBasicInfoData();
        FillEmployeeBasicInfoData(hEmployeeContainerData.EmployeeBasicInfo, refEmployeeTableData, refYEndTableData);

        hEmployeeContainerData.NenchoStatus = new EmployeeNenchoStatusData();
        FillEmployeeNenchoStatusData(hEmployeeContainerData.NenchoStatus, refYEndTableData);
    }

    public unsafe static void FillEmployeeTableData(EmployeeTableData* refEmployeeTblData, ref PortalEmployeeContainerData refPortalEmpData)
    {
        // The bool is stored in the struct as sbyte 1 or 0.
        refEmployeeTblData->EnableNenmatu = (sbyte)(refPortalEmpData.NenchoStatus.Do年末調整を行う ? 1 : 0);
    }
}
