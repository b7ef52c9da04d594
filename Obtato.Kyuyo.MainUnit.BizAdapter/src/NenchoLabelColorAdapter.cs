/*
 * Reads label colour data: FillLabelColorData copies one native label record into a
 * LabelColorData, and GetLabelColorContainerData forwards to its Internal method and wraps any
 * exception in a SystemException.
 */
using System;
using Obtato.Kyuyo.DataContract;

public static partial class NenchoLabelColorAdapter
{
    /// <summary>
    /// ﾗﾍﾞﾙ色情報を構造体から LabelColorData へコピー
    /// </summary>
    private static unsafe void FillLabelColorData(LabelColorContainerData.LabelColorData refDest, NenchoLabelColor* refSrc)
    {
        refDest.ID = refSrc->LABEL_ID;
        // LABEL_NAME must contain a zero byte within its buffer, because the sbyte* string
        // constructor reads up to the first zero.
        refDest.Name = new string((sbyte*)refSrc->LABEL_NAME);
        refDest.ColorR = refSrc->LABEL_R;
        refDest.ColorG = refSrc->LABEL_G;
        refDest.ColorB = refSrc->LABEL_B;
    }

    /// <summary>
    /// ﾗﾍﾞﾙ色情報リストを取得する
    /// </summary>
    public static LabelColorContainerData GetLabelColorContainerData()
    {
        try
        {
            return GetLabelColorContainerDataInternal();
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }
}
