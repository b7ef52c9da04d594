using System;
using Obtato.Kyuyo.DataContract;

/// <summary>
/// 給与支払報告書 総括表アダプター
/// </summary>
public static partial class KyuyoShiharaiSokatsuhyoAdapter
{
    /// <summary>
    /// 総括表データを取得する
    /// </summary>
    /// <param name="includeLittlePay">少額の支払者を含めるか</param>
    public static KyuyoShiharaiSokatsuhyoContainer GetKyuyoShiharaiSokatsuhyoContainerData(bool includeLittlePay)
    {
        try
        {
            return GetKyuyoShiharaiSokatsuhyoContainerDataInternal(includeLittlePay);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }
}
