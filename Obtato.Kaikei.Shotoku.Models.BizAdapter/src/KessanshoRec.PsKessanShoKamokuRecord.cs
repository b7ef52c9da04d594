/*
 * Maps the 13-byte KessanshoKamokuBuffer record onto properties: bytes 0 to 8 are handled as one
 * PsKamokuId through TypeConverter, and itemId is a plain int at 9 to 12.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public partial class KessanshoRec
    {
        public class PsKessanShoKamokuRecord : KessanshoKamokuBuffer
        {
            public unsafe CommonDef.ShinkokuKind kind
            {
                get
                {
                    // The PsKamokuId is copied into the call, and its byte 8 is read as the kind.
                    return TypeConverter.GetShinkokuKind(*(PsKamokuId*)(this.pContent));
                }
                set
                {
                    TypeConverter.SetShinkokuKind((PsKamokuId*)(this.pContent), value);
                }
            }

            public unsafe int kanjoId
            {
                get
                {
                    return TypeConverter.GetKanjoId(*(PsKamokuId*)(this.pContent));
                }
                set
                {
                    // SetKanjoId writes the id at 0 and also zeroes bytes 4..7.
                    TypeConverter.SetKanjoId((PsKamokuId*)(this.pContent), value);
                }
            }

            public unsafe int itemId
            {
                get
                {
                    return *(int*)((byte*)this.pContent + 9);
                }
                set
                {
                    *(int*)((byte*)this.pContent + 9) = value;
                }
            }
        }
    }
}
