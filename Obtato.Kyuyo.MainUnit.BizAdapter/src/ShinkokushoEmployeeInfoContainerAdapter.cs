/*
 * Loads the employee info container for the given employee id through its Internal method and
 * rethrows any failure as a SystemException with the read-failure message.
 */
using System;
using Obtato.Kyuyo.DataContract;

public static partial class ShinkokushoEmployeeInfoContainerAdapter
{
    /// <summary>
    /// 従業員情報を取得する
    /// </summary>
    public static ShinkokushoEmployeeInfoContainerData GetShinkokushoEmployeeInfoContainerData(Int32 lEmpId)
    {
        try
        {
            return GetShinkokushoEmployeeInfoContainerDataInternal(lEmpId);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }
}
