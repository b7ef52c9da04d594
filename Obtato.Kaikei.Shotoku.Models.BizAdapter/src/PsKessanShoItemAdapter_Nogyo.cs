/*
 * Hands a new native Nogyo item object to the base, which opens and owns it.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public unsafe class PsKessanShoItemAdapter_Nogyo : PsKessanShoItemAdapter
    {
        public PsKessanShoItemAdapter_Nogyo(
            CommonDef.ShinkokuKind kind) 
            : base(kind, (CPsKessanShoItemAdapter*)CPsKessanShoItemAdapter_Nogyo.New())
        {
        }
    }
}
