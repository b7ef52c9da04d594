namespace Obtato.Kaikei.Shotoku.Interface
{
    /// <summary>所得税確定申告書（申告書B）の印刷対象インタフェース</summary>
    public interface IKakuteiBPrintTarget : IKaikeiPrintTarget
    {
    }
}
