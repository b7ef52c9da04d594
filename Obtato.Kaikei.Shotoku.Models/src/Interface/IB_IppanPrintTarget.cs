namespace Obtato.Kaikei.Shotoku.Interface
{
    /// <summary>青色申告決算書（一般用）の印刷対象インタフェース</summary>
    public interface IB_IppanPrintTarget : IKaikeiPrintTarget
    {
    }
}
