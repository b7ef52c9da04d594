/*
 * Turns Int16 codes into the 明細項目 enums for pay kind, pay item kind and pay item value type. It
 * also exposes the container read, which forwards to its Internal method and wraps any exception
 * in a SystemException.
 */
using System;
using Obtato.Kyuyo.DataContract;
using 明細項目 = Obtato.Kyuyo.DataContract.明細項目;

public partial class MeisaiKomokuContainerAdapter
{
    /// <summary>
    /// -1 and every value outside -1 to 2 both give Err, so the two cases cannot be told apart; 2
    /// maps to MaxCnt, not to Err.
    /// </summary>
    private static 明細項目.PayKind ConvertPayPayKind(Int16 from)
    {
        switch (from)
        {
            case -1: return 明細項目.PayKind.Err;   // SYSTEM_MAX = -1
            case  0: return 明細項目.PayKind.Pay;   // Pay        = 0
            case  1: return 明細項目.PayKind.Deduc; // Deduc      = 1
            case  2: return 明細項目.PayKind.MaxCnt;// MaxCnt     = 2
            default: return 明細項目.PayKind.Err;
        }
    }
    /// <summary>
    /// Follows the same pattern as ConvertPayPayKind: 0 to 4 map one to one, and every other value,
    /// including -1, gives Err.
    /// </summary>
    private static 明細項目.PayItemKind ConvertPayItemKind(Int16 from)
    {
        switch (from)
        {
            case -1: return 明細項目.PayItemKind.Err; // SYSTEM_MAX      = -1
            case 0: return 明細項目.PayItemKind.Normal; // Normal          = 0
            case 1: return 明細項目.PayItemKind.Line1; // Line1           = 1
            case 2: return 明細項目.PayItemKind.Line2; // Line2           = 2
            case 3: return 明細項目.PayItemKind.Line3; // Line3           = 3
            case 4: return 明細項目.PayItemKind.Sum; // Sum             = 4
            default: return 明細項目.PayItemKind.Err;
        }
    }
    /// <summary>
    /// There is no error member here: an unknown code such as 9 falls back to Input, and 3 gives
    /// MaxCnt.
    /// </summary>
    private static 明細項目.PayItemValType ConvertPayItemValType(Int16 from)
    {
        switch (from)
        {
            case 0: return 明細項目.PayItemValType.Input; // INPUT 入力項目 ATTR1=0
            case 1: return 明細項目.PayItemValType.Any;  // ANY 任意項目     ATTR1=1
            case 2: return 明細項目.PayItemValType.Calc; // CALC 計算項目    ATTR1=2
            case 3: return 明細項目.PayItemValType.MaxCnt;  // SYSTEM_MAX      = 3
            default: return 明細項目.PayItemValType.Input;
        }
    }

    /// <summary>
    /// 明細項目を取得する
    /// </summary>
    public static MeisaiKomokuContainerData GetMeisaiKomokuContainerData()
    {
        try
        {
            return GetMeisaiKomokuContainerDataInternal();
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }
}
