/*
 * Reads, writes and deletes single double cells keyed by target table, table, row and column.
 * GetDouble returns the nullable result unchanged and wraps any exception as a SystemException.
 * SetDouble and Delete instead turn a false result into a SystemException and let exceptions from
 * their Internal calls propagate unwrapped.
 */
using System;

using Obtato.Kyuyo.DataContract;

public static partial class R2KaihiHanyoAdapter
{
    /// <summary>
    /// 支払処理年月から年調テーブルIDを取得して double 値で取得します
    /// </summary>
    public static Double? GetDouble(long targetTableId, long tableId, long rowId, long colId)
    {
        try {
            return GetDoubleInternal(targetTableId, tableId, rowId, colId);
        }catch(Exception e){
            throw new SystemException("R2回避汎用テーブルから double 値の取得に失敗", e);
        }
    }

    /// <summary>
    /// 支払処理年月から年調テーブルIDを取得して double 値を設定します。
    /// </summary>
    public static void SetDouble(long targetTableId, long tableId, long rowId, long colId, double value)
    {
        // Only a false return is converted here; the thrown SystemException carries no inner
        // exception.
        if (!SetDoubleInternal(targetTableId, tableId, rowId, colId, value))
        {
            throw new SystemException("R2回避汎用テーブルへの double 値の更新に失敗");
        }
    }

    /// <summary>
    /// 支払処理年月から年調テーブルIDを取得して値を削除します。
    /// 集計後は削除されている筈なので、このメソッドの呼び出しは不要です。
    /// </summary>
    public static void Delete(long targetTableId, long tableId, long rowId, long colId)
    {
        if (!DeleteInternal(targetTableId, tableId, rowId, colId))
        {
            throw new SystemException("R2回避汎用テーブルへの 値の削除に失敗");
        }
    }
}
