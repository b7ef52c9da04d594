namespace Obtato.Kaikei.Shotoku.Interface
{
    /// <summary>収支内訳書（一般用）の印刷対象インタフェース</summary>
    public interface IW_IppanPrintTarget : IKaikeiPrintTarget
    {
    }
}
