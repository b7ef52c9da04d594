using Obtato.Kyuyo.DataContract;

/// <summary>
/// 調整項目テーブルアダプタークラス
/// </summary>
public static class AdjustTaxAdapter
{
    /// <summary>
    /// Frees a native parameter block; histDate is released before the struct itself, because
    /// deleting param first would leave that field unreadable.
    /// </summary>
    private unsafe static void DeleteAdjustTaxParam(AdjustTaxParam* param)
    {
        Module1.FreeRawBlock(param->histDate);
        Module1.delete(param);
    }
}
