/*
 * Fills LocalGovernmentInfoData from the native local government record, and exposes the common
 * master read, which forwards to its Internal method and wraps any exception in a SystemException.
 */
using System;
using Obtato.Kyuyo.DataContract;

public static partial class ShinkokushoCommonMasterAdapter
{
    /// <summary>
    /// 構造体から ComUnitLocalGovernmentInfo へコピー
    /// </summary>
    private static unsafe void FillLocalGovernmentInfoData(ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData hLocalGovern, LocalGovernmentTableData* srcData)
    {
        // local_Id and DISP_ORDER are both cast to Int64 before they are stored.
        hLocalGovern.ID = (Int64)srcData->local_Id;
        hLocalGovern.DispOrder = (Int64)srcData->DISP_ORDER;
        // Each text field is a zero-terminated byte buffer read up to its first zero. Name comes
        // from GOVERNMENT_NAME and GovernmentName from SHIHOU_GOV_NAME, so the two are not
        // interchangeable.
        hLocalGovern.Code = new string( (sbyte*)srcData->CODE);
        hLocalGovern.LevyingNumber = new string( (sbyte*)srcData->HAZEI_CODE);
        hLocalGovern.Name = new string((sbyte*)srcData->GOVERNMENT_NAME);
        hLocalGovern.GovernmentName = new string((sbyte*)srcData->SHIHOU_GOV_NAME);
        hLocalGovern.ZipCode = new string( (sbyte*)srcData->ZIP_CD);
        hLocalGovern.Address = new string( (sbyte*)srcData->ADDRESS);
    }
    /// <summary>
    /// 共通マスタのデータを取得
    /// </summary>
    public static ShinkokushoCommonMasterContainerData GetShinkokushoCommonMasterContainerData()
    {
        try
        {
            return GetShinkokushoCommonMasterContainerDataInternal();
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }
}
