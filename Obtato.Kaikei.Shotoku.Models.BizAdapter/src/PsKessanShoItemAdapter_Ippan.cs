/*
 * Hands a new native Ippan item object to the base, which opens and owns it.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public unsafe class PsKessanShoItemAdapter_Ippan : PsKessanShoItemAdapter
    {
        public PsKessanShoItemAdapter_Ippan(
            CommonDef.ShinkokuKind kind) 
            : base(kind, (CPsKessanShoItemAdapter*)CPsKessanShoItemAdapter_Ippan.New())
        {
        }

    }
}
