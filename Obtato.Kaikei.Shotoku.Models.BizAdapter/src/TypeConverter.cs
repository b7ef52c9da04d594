/*
 * Converts between native field encodings and managed values: PsDouble and PsLong slots with an
 * int null flag, yyyymmdd int dates, fixed-size zero-terminated text fields, and the parts of a
 * PsKamokuId.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public static class TypeConverter
    {
        public static unsafe double? Managed(PsDouble* value)
        {
            double? result;
            // A nonzero flag at byte 8 means no value; otherwise the number is taken from
            // NativeModule.GetPsDoubleValue rather than read directly.
            if (*(int*)((byte*)value + 8) != 0)
            {
                result = default;
                return result;
            }
            result = new double?(NativeModule.GetPsDoubleValue(value));
            return result;
        }
        public static unsafe int? Managed(PsLong* value)
        {
            int? result;
            int val;
            // PsLong uses the same scheme, with the flag at byte 4 and the int read directly from
            // byte 0.
            if (*(int*)((byte*)value + 4) != 0)
            {
                result = default;
                return result;
            }
            val = *(int*)value;
            result = new int?(val);
            return result;
        }
        public static unsafe PsDouble* Native(PsDouble* d, double? value)
        {
            // null becomes 0 with flag 1, which Managed reads back as null; a real value gets flag
            // 0. Both branches return d itself.
            if (!value.HasValue)
            {
                *(double*)(d) = 0;
                *(int*)((byte*)d + 8) = 1;
                return d;
            }
            *(double*)(d) = value.Value;
            *(int*)((byte*)d + 8) = 0;
            return d;
        }
        public static unsafe PsLong* Native(PsLong* d, int? value)
        {
            if (!value.HasValue)
            {
                *(int*)(d) = 0;
                *(int*)((byte*)d + 4) = 1;
                return d;
            }
            *(int*)(d) = value.Value;
            *(int*)((byte*)d + 4) = 0;
            return d;
        }
        /// <summary>
        /// A native date is one int, yyyymmdd; 0 is no date.
        /// </summary>
        public static System.DateTime? Managed(int value)
        {
            if (value == 0)
            {
                return null;
            }
            // Splits the int into year, month and day; a value whose last two digits are 00 makes
            // the DateTime constructor throw ArgumentOutOfRangeException.
            return new System.DateTime(value / 10000, value / 100 % 100, value % 100);
        }
        public static int Native(System.DateTime? value)
        {
            if (!value.HasValue)
            {
                return 0;
            }
            // Packs only the date part; the time of day is dropped.
            return value.Value.Year * 10000 + value.Value.Month * 100 + value.Value.Day;
        }
        /// <summary>
        /// Writes text into a native field of size bytes in the code page new string(sbyte*) reads,
        /// cut to fit and ended with a zero byte; null writes an empty field.
        /// </summary>
        public static unsafe void Native(sbyte* field, int size, string value)
        {
            string text = value ?? "";
            byte[] bytes = System.Text.Encoding.Default.GetBytes(text);
            // Drops one character at a time until the encoded text fits in size-1 bytes; for
            // example, size 5 with "ABCDEF" keeps "ABCD", which is 4 bytes, and the zero goes at
            // index 4.
            while (bytes.Length > size - 1)
            {
                text = text.Substring(0, text.Length - 1);
                bytes = System.Text.Encoding.Default.GetBytes(text);
            }
            System.Runtime.InteropServices.Marshal.Copy(bytes, 0, (System.IntPtr)field, bytes.Length);
            field[bytes.Length] = 0;
        }
        public static unsafe CommonDef.ShinkokuKind GetShinkokuKind(PsKamokuId id)
        {
            // Reads byte 8 of the copied PsKamokuId, while GetKanjoId below reads its int at 0.
            return (CommonDef.ShinkokuKind)(*((byte*)&id + 8));
        }
        public static unsafe int GetKanjoId(PsKamokuId id)
        {
            return *(int*)&id;
        }
        public static unsafe void SetShinkokuKind(PsKamokuId* pPsKamokuId, CommonDef.ShinkokuKind kind)
        {
            *(sbyte*)((byte*)pPsKamokuId + 8) = unchecked((sbyte)(int)kind);
        }
        /// <summary>
        /// Besides the id at 0, the int at 4 is always reset to 0.
        /// </summary>
        public static unsafe void SetKanjoId(PsKamokuId* pPsKamokuId, int kanjoId)
        {
            *(int*)(pPsKamokuId) = kanjoId;
            *(int*)((byte*)pPsKamokuId + 4) = 0;
        }
    }
}
