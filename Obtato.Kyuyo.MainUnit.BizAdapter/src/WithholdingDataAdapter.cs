using System;
using Obtato.Kyuyo.DataContract;

/// <summary>
/// 源泉徴収簿設定アダプター
/// </summary>
public static partial class WithholdingDataAdapter
{
    public static WithholdingDataContainerData GetWithholdingDataContainerData()
    {
        try
        {
            return GetWithholdingDataContainerDataInternal();
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }

    public static bool SetWithholdingDataContainerData(WithholdingDataContainerData data)
    {
        try
        {
            return SetWithholdingDataContainerDataInternal(data);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの書き込みに失敗", e);
        }
    }
}
