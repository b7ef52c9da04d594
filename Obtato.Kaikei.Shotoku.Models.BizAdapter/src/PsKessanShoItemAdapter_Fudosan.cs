/*
 * Hands a new native Fudosan item object to the base, which opens it for kind and owns it.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public unsafe class PsKessanShoItemAdapter_Fudosan : PsKessanShoItemAdapter
    {
        public PsKessanShoItemAdapter_Fudosan(
            CommonDef.ShinkokuKind kind) 
            : base(kind, (CPsKessanShoItemAdapter*)CPsKessanShoItemAdapter_Fudosan.New())
        {
        }
    }
}
