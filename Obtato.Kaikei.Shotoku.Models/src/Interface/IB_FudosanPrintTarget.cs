namespace Obtato.Kaikei.Shotoku.Interface
{
    /// <summary>青色申告決算書（不動産所得用）の印刷対象インタフェース</summary>
    public interface IB_FudosanPrintTarget : IKaikeiPrintTarget
    {
    }
}
