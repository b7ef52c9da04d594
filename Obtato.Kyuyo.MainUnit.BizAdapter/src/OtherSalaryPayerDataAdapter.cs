using System;
using Obtato.Kyuyo.DataContract;

/// <summary>
/// 他の給与支払者データアダプター
/// </summary>
public static partial class OtherSalaryPayerDataAdapter
{
    public static OtherSalaryPayerData GetOtherSalaryPayerData(int empId, int year)
    {
        try
        {
            return GetOtherSalaryPayerDataInternal(empId, year);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }

    public static bool SetOtherSalaryPayerData(OtherSalaryPayerData data)
    {
        try
        {
            return SetOtherSalaryPayerDataInternal(data);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの書き込みに失敗", e);
        }
    }
}
