namespace Obtato.Kaikei.Shotoku.Interface
{
    /// <summary>収支内訳書（不動産所得用）の印刷対象インタフェース</summary>
    public interface IW_FudosanPrintTarget : IKaikeiPrintTarget
    {
    }
}
