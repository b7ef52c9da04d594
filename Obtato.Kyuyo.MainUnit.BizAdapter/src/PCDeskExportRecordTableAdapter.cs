/*
 * Converts export history records between native structs and PCDeskExportRecordData, and exposes
 * Get, Append and Delete, which forward to Internal methods and rethrow failures as
 * SystemException. The payload is a block of 144 fixed slots of 256 bytes each, read into and
 * written from a List<string> in slot order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.DataContract;

public static partial class PCDeskExportRecordTableAdapter
{
    private static unsafe PCDeskExportRecordData Parse(_PCDeskExportRecordRec_BizAdapter* src)
    {
        var dst = new PCDeskExportRecordData();

        dst.Sequence = src->SEQ;
        dst.EmployeeID = src->EMPLOYEE_ID;

        // 個別分下部の配列を切り出す
        var list = new List<string>();
        var listTop = (sbyte*)&(src->data_00);

        // 4608 / 32 is 144 slots of 256 bytes, so the loop walks 36864 bytes from data_00 and
        // always yields 144 strings; a slot whose first byte is zero becomes an empty string.
        uint count = 4608 / 32; // Record 数

        do
        {
            list.Add(new string(listTop));
            listTop += 256;
            --count;
        }
        while (count > 0);
        dst.ExportData = list;

        // ExportDateTime
        dst.ExportDateTime = new DateTime(src->DATE_TIME.year, src->DATE_TIME.mon, src->DATE_TIME.day, src->DATE_TIME.hour, src->DATE_TIME.min, src->DATE_TIME.sec);
        return dst;
    }

    private static unsafe void Parse(List<string> src, _PcDeskExportDataBinary_BizAdapter* dst)
    {
        // Writes only when the list has exactly 144 entries; any other count leaves dst unchanged
        // and reports nothing to the caller.
        if (144 == src.Count)
        {
            int index = 0;
            var TotalDataTop = (sbyte*)dst;
            do
            {
            	BizAdapterUtil.CopyStringToChar(TotalDataTop, 256, src[index]);
                ++index;
                TotalDataTop += 256;
            }
            while (index < 144);
        }
    }

    /// <summary>
    /// Reads the same 144 by 256 byte layout as the record parser, but starts at the first byte of
    /// the struct itself.
    /// </summary>
    private static unsafe List<string> Parse(_PcDeskExportDataBinary_BizAdapter* src)
    {
        var dst = new List<string>();

        var TotalDataTop = (sbyte*)src;
        uint count = 4608 / 32; // Record 数

        do
        {
            dst.Add(new string(TotalDataTop));
            TotalDataTop += 256;
            --count;
        }
        while (count > 0);

        return dst;
    }

    /// <summary>
    /// The DateTime constructor throws ArgumentOutOfRangeException for an invalid stamp, for
    /// example a month of 0.
    /// </summary>
    private static unsafe DateTime Parse(_PcDeskExportDate_BizAdapter* dateTime)
    {
        return new DateTime(dateTime->year, dateTime->mon, dateTime->day, dateTime->hour, dateTime->min, dateTime->sec);
    }

	/// <summary>
	/// 従業員の出力履歴を取得
	/// </summary>
	public static List<PCDeskExportRecordData> Get(uint employeeId)
	{
		try
		{
			return GetInternal(employeeId);
		}
		catch (Exception e)
		{
			throw new SystemException("DBの読み込みに失敗", e);
		}
	}

	/// <summary>
	/// 出力履歴を追加
	/// </summary>
	public static bool Append(PCDeskExportRecordData src)
	{
		try
		{
			return AppendInternal(src);
		}
		catch (Exception e)
		{
			throw new SystemException("DBの書き込みに失敗", e);
		}
	}

	/// <summary>
	/// 出力履歴を削除
	/// </summary>
	public static bool Delete(int sequence)
	{
		try
		{
			return DeleteInternal(sequence);
		}
		catch (Exception e)
		{
			throw new SystemException("DBレコードの削除に失敗", e);
		}
	}
}
